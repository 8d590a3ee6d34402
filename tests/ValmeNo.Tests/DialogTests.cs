/*
 * Checks the About and Help windows, the fade-out that Exit starts and Cancel in the Boot logo
 * dialog, on a panel run with one ISA card and answered through queued actions.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ValmeNo.Tests
{
    public class DialogTests : PanelTest
    {
        public DialogTests()
        {
            // An ISA card, as the boot logo menu stays off without an ISA or PCI card.
            WriteCards("ISA 32 24 2.1.0.4");
            Start();
        }

        [Fact]
        public void AboutShowsTheAssemblysAttributesAndOkClosesIt()
        {
            string[] shown = null;
            // Texts of every control in nesting order, with the form's title appended last.
            Answer(about => { shown = All(about).Select(c => c.Text).Concat(new[] { about.Text }).ToArray(); Press(about, "OK"); });

            Menu("aboutToolStripMenuItem").PerformClick();

            Assert.Equal(new[] { "ValmeNo", "Version 5.8.0.0", "Copyright © Northwind", "Northwind", "Control panel for Cytaro display cards", "&OK", "About ValmeNo" }, shown);
        }

        [Fact]
        public void HelpShowsHowToUseThePanelAndCloses()
        {
            string text = null;
            Answer(help => { text = help.Controls.Find("HelpTextLabel", true)[0].Text; Press(help, "Close"); });

            Menu("helpToolStripMenuItem").PerformClick();

            Assert.Contains("Brightness: the slider sets the brightness of every card.", text);
            Assert.Empty(Unexpected);
        }

        [Fact]
        public void ExitStartsTheFadeOut()
        {
            Timer fade = Field<Timer>(Panel, "OpacityTimer");

            Menu("exitToolStripMenuItem").PerformClick();

            Assert.True(fade.Enabled);
            WaitFor(() => Panel.Opacity < 1);
            // The fade is stopped once it has begun, so it runs no further.
            fade.Stop();
        }

        [Fact]
        public void CancelInTheBootLogoDialogDoesNothing()
        {
            Answer(dialog => { Tick(dialog, "CustomLogoRadioButton"); Press(dialog, "Cancel"); });

            Menu("bootLogoToolStripMenuItem").PerformClick();

            Assert.True(Find<Button>("MainButton").Enabled);
            // The field keeps ushort.MaxValue: Cancel passes no mode to the panel.
            Assert.Equal(ushort.MaxValue, Field<ushort>(Panel, "fromBootLogoDialogSetmode"));
            Assert.Empty(Unexpected);
        }
    }
}
