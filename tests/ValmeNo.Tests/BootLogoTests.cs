/*
 * Runs the boot logo menu through its four settings, default or custom logo with temporary or
 * permanent storage, on one USB, one ISA and one PCI card. Each pass queues answers for the logo
 * dialog, the file dialog and two questions, captures what the program prints, and checks the
 * boot-logo lines and the pictures saved beside the list.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ValmeNo.Tests
{
    public class BootLogoTests : PanelTest
    {
        [Fact]
        public void StoresEachModeOnEveryIsaOrPciCardTheUserConfirms()
        {
            // The question names card 2, the ISA card; its 160 by 128 size puts the pixel checked
            // below, (80, 64), at its middle.
            WriteCards("USB 32 24 5.2.0.1", "ISA 160 128 2.1.0.4", "PCI 32 24 1.0.0.0");
            string custom = Path.Combine(Folder, "logo.png");
            using (Bitmap logo = new Bitmap(8, 8))
            {
                using (Graphics g = Graphics.FromImage(logo))
                {
                    g.Clear(Color.Blue);
                }
                logo.Save(custom);
            }
            Start();
            TextWriter console = Console.Out;
            StringWriter printed = new StringWriter();
            // Console output is captured here and restored in the finally block, so a failed
            // assert does not leave it redirected.
            Console.SetOut(printed);
            try
            {
                for (int mode = 0; mode < 4; mode++)
                {
                    // Mode 0 is default and temporary, 1 default and permanent, 2 custom and
                    // temporary, 3 custom and permanent.
                    bool own = mode >= 2, permanent = mode % 2 == 1;
                    // The previous mode's pictures and printed text are cleared, so each mode's
                    // checks see only what that mode produced.
                    foreach (string picture in Directory.GetFiles(Folder, "card*.png"))
                    {
                        File.Delete(picture);
                    }
                    printed.GetStringBuilder().Clear();
                    string question = null;
                    Answer(dialog =>
                    {
                        Tick(dialog, own ? "CustomLogoRadioButton" : "DefaultLogoRadioButton");
                        Tick(dialog, permanent ? "PermanentRadioButton" : "TemporaryRadioButton");
                        if (mode == 2)
                        {
                            Press(dialog, "Bitmap...");
                        }
                        Press(dialog, "OK");
                    });
                    if (mode == 2)
                    {
                        Answer(files => ChooseFile(files, custom));
                    }
                    Answer(ask => { question = Field<string>(ask, "msgbox_text"); Press(ask, "Yes"); });
                    // The second question is answered No only in mode 0, which is why that mode
                    // expects one boot-logo line instead of two.
                    Answer(ask => Press(ask, mode == 0 ? "No" : "Yes"));

                    Transfer(Menu("bootLogoToolStripMenuItem"));

                    Assert.Equal("Do you want to set the\nbootlogo on Cytaro Nr.2 ?\n\"CytaroISA\"", question);
                    string[] lines = printed.ToString().Split('\n').Where(line => line.Contains("boot logo")).ToArray();
                    string flags = " custom " + own + " permanent " + permanent;
                    Assert.Equal(mode == 0 ? 1 : 2, lines.Length);
                    Assert.EndsWith("card2-bootlogo.png" + flags, lines[0].TrimEnd());
                    Assert.Null(Picture("card1.png"));
                    Color logo = Picture("card2-bootlogo.png").GetPixel(80, 64);
                    // Only mode 2 picks the blue file; mode 3 ticks the custom box without
                    // choosing a file and still expects white.
                    Assert.Equal(mode == 2 ? Color.Blue.ToArgb() : Color.White.ToArgb(), logo.ToArgb());
                    // The card then shows the logo with the status message in red.
                    Assert.True(HasColour(Picture("card2.png"), c => c.R > c.G + 60));
                }
            }
            finally
            {
                Console.SetOut(console);
            }
            Assert.Empty(Unexpected);
        }
    }
}
