/*
 * Checks what the panel shows at start: the card list with firmware versions, the driver version
 * and card 1's brightness; the disabled controls and error picture with no cards, and recovery
 * once the detection thread finds one; an unsupported card; and the boot logo menu staying off
 * without an ISA or PCI card.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace ValmeNo.Tests
{
    public class StartTests : PanelTest
    {
        [Fact]
        public void ListsTheCardsTheDriverVersionAndTheBrightnessOfCardOne()
        {
            WriteCards("USB 32 24 5.2.0.1", "ISA 40 30 2.1.0.4");
            // The brightness is set through the interop before the panel starts, so the trackbar
            // can only have got 77 from the card.
            DalbeRix.DDCytaroDevice first = Card(0);
            first.Open();
            first.SetBrightness(77, DalbeRix.DDCytaroStorageLocation.DDCytaroStorageLocationDevice);

            Start();

            Assert.Equal("Cytaro Device      1 :   CytaroUSB\r\nFirmware Version 1 :   5.2.0.1\r\n" +
                         "Cytaro Device      2 :   CytaroISA\r\nFirmware Version 2 :   2.1.0.4\r\n", Find<TextBox>("MainTextBox").Text);
            Assert.Equal("V 1.0.0.0", Find<TextBox>("DriverVersionTextBox").Text);
            Assert.Equal(77, Find<TrackBar>("MainTrackBar").Value);
            Assert.True(Menu("bootLogoToolStripMenuItem").Enabled);
            Assert.Empty(Unexpected);
        }

        [Fact]
        public void WithoutCardsSaysSoDisablesTheControlsAndComesBackWhenACardIsAdded()
        {
            WriteCards();
            string message = null;
            Answer(box => { message = Field<string>(box, "msgbox_text"); Press(box, "OK"); });

            // Polling keeps the detection thread running, which the second half needs to notice
            // the card written later.
            Start(polling: true);

            Assert.Contains("No Cytaro device found", message);
            Assert.False(Find<Button>("MainButton").Enabled);
            Assert.False(Find<TrackBar>("MainTrackBar").Enabled);
            Assert.False(Menu("bootLogoToolStripMenuItem").Enabled);
            Assert.True(Find<PictureBox>("ErrorPicture").Visible);

            WriteCards("PCI 32 24 1.0.0.0");
            WaitFor(() => Find<TextBox>("MainTextBox").Text.Contains("CytaroPCI") && Menu("bootLogoToolStripMenuItem").Enabled);

            Assert.True(Find<Button>("MainButton").Enabled);
            Assert.True(Find<TrackBar>("MainTrackBar").Enabled);
            Assert.False(Find<PictureBox>("ErrorPicture").Visible);
        }

        [Fact]
        public void AnUnsupportedCardDisablesThePanelWhichStaysSoWhenActivated()
        {
            // This list differs from ones that pass elsewhere only in the USB card's firmware,
            // 4.9.0.0.
            WriteCards("ISA 32 24 2.1.0.4", "USB 32 24 4.9.0.0");
            string message = null;
            Answer(box => { message = Field<string>(box, "msgbox_text"); Press(box, "OK"); });

            Start();
            // Activation after the warning must not start a detection thread; the field stays
            // null.
            typeof(Form).GetMethod("OnActivated", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Panel, new object[] { EventArgs.Empty });

            Assert.Contains("Unsupported Cytaro device found", message);
            Assert.False(Find<Button>("MainButton").Enabled);
            Assert.False(Menu("bootLogoToolStripMenuItem").Enabled);
            Assert.Null(Field<System.Threading.Thread>(Panel, "CytaroAutoDetectionThread"));
        }

        [Fact]
        public void LeavesTheBootLogoMenuOffWithoutAnIsaOrPciCard()
        {
            // A NET card with an IP address counts as neither ISA nor PCI.
            WriteCards("USB 32 24 5.2.0.1", "NET 32 24 2.0.0.0 127.0.0.1");

            Start();

            Assert.False(Menu("bootLogoToolStripMenuItem").Enabled);
        }
    }
}
