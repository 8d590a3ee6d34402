/*
 * Tests of the card panel's transfer behaviour. Each test writes a set of card lines, starts the
 * panel, sets controls by name and runs a transfer. It then checks the pictures written for each
 * card, the progress label's text and which controls are enabled or visible afterwards. Dialog
 * answers are registered with Answer before the step that opens those dialogs, one per expected
 * dialog, in the order the dialogs are expected. OwnImage writes a two-colour PNG so that rotation
 * can be checked from single pixel colours.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using DalbeRix;
using Xunit;

namespace ValmeNo.Tests
{
    public class TransferTests : PanelTest
    {
        [Fact]
        public void TheSliderSetsTheBrightnessOfEveryCard()
        {
            WriteCards("USB 32 24 5.2.0.1", "ISA 40 30 2.1.0.4");
            Start();

            // One slider change must reach both cards, which are read back by index.
            Find<TrackBar>("MainTrackBar").Value = 100;

            Assert.Equal(100, Card(0).GetBrightness(false));
            Assert.Equal(100, Card(1).GetBrightness(false));
        }

        [Fact]
        public void SendsTheStockPictureToEveryCardButPslAndMovesTheProgress()
        {
            // The second and third fields are the picture size: 32x24 and 40x30 are the sizes
            // checked below.
            WriteCards("USB 32 24 5.2.0.1", "ISA 40 30 2.1.0.4", "PSL 16 12 1.0.0.0");
            Start();
            Find<RadioButton>("CytaroWorldRadioButton").Checked = true;
            List<string> progress = new List<string>();
            Label percentage = Find<Label>("ProcessPercentageLabel");
            // Recording every text change keeps the intermediate percentages that the final text
            // alone would lose.
            percentage.TextChanged += (sender, e) => progress.Add(percentage.Text);

            Transfer();

            // The steps are one and two thirds of three cards, truncated (33, 66), then a reset to
            // 0%; no 100% step is recorded.
            Assert.Equal(new[] { "33%", "66%", "0%" }, progress.ToArray());
            Bitmap first = Picture("card1.png");
            Assert.Equal(new Size(32, 24), first.Size);
            // (16, 12) is the centre of the 32x24 picture.
            Assert.Equal(Color.White.ToArgb(), first.GetPixel(16, 12).ToArgb());
            Assert.Equal(new Size(40, 30), Picture("card2.png").Size);
            // Null means no picture was written for the PSL card.
            Assert.Null(Picture("card3.png"));
        }

        [Fact]
        public void WritesEachCardsInformationInTheChosenColourOnlyWhenAsked()
        {
            WriteCards("USB 128 96 5.2.0.1", "NET 128 96 2.0.0.0 127.0.0.1");
            Start();

            Transfer();
            // The test c.B > c.R + 60 finds clearly blue pixels; with the check box off, none may
            // appear.
            Assert.False(HasColour(Picture("card1.png"), c => c.B > c.R + 60));

            Find<CheckBox>("MainCheckBox").Checked = true;
            // The dialog's colour is set before its answer presses OK, so clicking the button
            // picks blue, which also becomes the button's back colour.
            Field<ColorDialog>(Panel, "CytaroSystemTextColorDialog").Color = Color.Blue;
            Answer(colours => Press(colours, "OK"));
            Find<Button>("AddColorSystemTextButton").PerformClick();
            Transfer();

            Assert.Equal(Color.Blue.ToArgb(), Find<Button>("AddColorSystemTextButton").BackColor.ToArgb());
            Assert.True(HasColour(Picture("card1.png"), c => c.B > c.R + 60));
            Assert.True(HasColour(Picture("card2.png"), c => c.B > c.R + 60));
        }

        /// <summary>
        /// Left half orange, right half blue.
        /// </summary>
        string OwnImage()
        {
            string file = Path.Combine(Folder, "own.png");
            using (Bitmap image = new Bitmap(40, 20))
            using (Graphics g = Graphics.FromImage(image))
            {
                // Orange fills the left 20 columns and blue the right 20, so a quarter turn puts
                // each colour in a known half.
                g.FillRectangle(new SolidBrush(Color.FromArgb(255, 128, 64)), 0, 0, 20, 20);
                g.FillRectangle(Brushes.Blue, 20, 0, 20, 20);
                image.Save(file, ImageFormat.Png);
            }
            return file;
        }

        [Fact]
        public void SendsOwnImageRotatedWithTextInTheChosenColour()
        {
            WriteCards("USB 40 30 5.2.0.1", "MEDIA 40 30 1.2.0.0");
            string image = OwnImage();
            Start();
            Find<RadioButton>("CustomImageRadioButton").Checked = true;
            string label = null;
            bool preview = false;
            // The answers serve, in turn, the file chooser, the image options control and the
            // colour dialog opened by AddTextColorButton.
            Answer(files => ChooseFile(files, image));
            Answer(control =>
            {
                // The label and preview are read while the options control is open, because after
                // the transfer the label shows its card list text again.
                label = Find<Label>("FoundLabel").Text;
                preview = Find<PictureBox>("PreviewPictureBox").Image != null;
                Tick(control, "RotateCheckBox");
                Tick(control, "AddTextCheckBox");
                control.Controls.Find("AddTextTextBox", true)[0].Text = "HELLO";
                Field<ColorDialog>(control, "AddTextColorPickerDialog").Color = Color.Lime;
                ((Button)control.Controls.Find("AddTextColorButton", true)[0]).PerformClick();
                Press(control, "Accept");
            });
            Answer(colours => Press(colours, "OK"));

            Transfer();

            Assert.Equal("Picture to transfer:", label);
            Assert.True(preview);
            Assert.Equal("Found the following Cytaro cards:", Find<Label>("FoundLabel").Text);
            foreach (string card in new[] { "card1.png", "card2.png" })
            {
                Bitmap picture = Picture(card);
                // Rotated a quarter turn left: the right half on top. The orange is packed
                // as RGB565, 31/32/8, which the card shows as 255/129/65.
                Assert.Equal(Color.Blue.ToArgb(), picture.GetPixel(30, 4).ToArgb());
                Assert.Equal(Color.FromArgb(255, 129, 65).ToArgb(), picture.GetPixel(30, 25).ToArgb());
                // Clearly green pixels show that the lime "HELLO" text was drawn.
                Assert.True(HasColour(picture, c => c.G > c.R + 60 && c.G > c.B + 60));
            }
        }

        [Fact]
        public void CancelInTheFileOrTheImageDialogGivesThePanelBack()
        {
            WriteCards("USB 40 30 5.2.0.1");
            string image = OwnImage();
            Start();
            Find<RadioButton>("CustomImageRadioButton").Checked = true;

            // Cancelling the file dialog must leave the main button and the menu usable.
            Answer(files => Press(files, "Cancel"));
            Find<Button>("MainButton").PerformClick();
            Assert.True(Find<Button>("MainButton").Enabled);
            Assert.True(Menu("aboutToolStripMenuItem").Enabled);

            Answer(files => ChooseFile(files, image));
            // Cancelling the options control after a file was chosen must restore the text box,
            // hide the preview and write no picture.
            Answer(control => Press(control, "Cancel"));
            Transfer();

            Assert.True(Find<TextBox>("MainTextBox").Visible);
            Assert.False(Find<PictureBox>("PreviewPictureBox").Visible);
            Assert.True(Find<RadioButton>("CompanyLogoRadioButton").Enabled);
            Assert.True(Menu("exitToolStripMenuItem").Enabled);
            Assert.Null(Picture("card1.png"));
            Assert.Empty(Unexpected);
        }
    }
}
