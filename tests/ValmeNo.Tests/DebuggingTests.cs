/*
 * Checks the Debugging dialog on a one-card list: its boxes write DebugLevel -1 under each
 * service's registry key and delete it again, Help opens the debugging howto, and Export Log
 * copies the setup log from the system directory or reports a missing or locked log. Each test
 * queues its answers before clicking the menu item, and the queued actions run in the order the
 * dialogs appear.
 */
using System;
using System.IO;
using Microsoft.Win32;
using Xunit;

namespace ValmeNo.Tests
{
    public class DebuggingTests : PanelTest
    {
        public DebuggingTests()
        {
            WriteCards("USB 32 24 5.2.0.1");
            Start();
        }

        /// <summary>
        /// The service key must exist, since OpenSubKey gives null for a missing key; a missing
        /// value reads as null.
        /// </summary>
        static object DebugLevel(string service)
        {
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(@"SYSTEM\CurrentControlSet\Services\" + service))
            {
                return key.GetValue("DebugLevel");
            }
        }

        [Fact]
        public void TheBoxesWriteAndDeleteDebugLevelAndTouchOnlyWithMainClass()
        {
            object main = null, touch = null, netBus = null, touchWithoutMain = null;
            Answer(dialog =>
            {
                Tick(dialog, "EnableMainClassDebuggingCheckBox");
                Tick(dialog, "EnableCytaroTouchDebuggingCheckBox");
                Tick(dialog, "EnableNetBusDebuggingCheckBox");
                // The values are read while the dialog is still open, so the boxes write the
                // registry as they change, not on close.
                main = DebugLevel("CytaroMainWdf");
                touch = DebugLevel("CytaroTouch");
                netBus = DebugLevel("CytaroNetBusWdf");
                // Main is unticked before touch, so touch's value stays at -1; the second dialog
                // unticks touch with main ticked, and only then is it deleted.
                Tick(dialog, "EnableMainClassDebuggingCheckBox", false);
                Tick(dialog, "EnableNetBusDebuggingCheckBox", false);
                Tick(dialog, "EnableCytaroTouchDebuggingCheckBox", false);
                touchWithoutMain = DebugLevel("CytaroTouch");
                dialog.Close();
            });
            bool touchShown = false;
            Answer(dialog =>
            {
                // Read on reopening, while touch's DebugLevel is still -1.
                touchShown = ((System.Windows.Forms.CheckBox)dialog.Controls.Find("EnableCytaroTouchDebuggingCheckBox", true)[0]).Checked;
                Tick(dialog, "EnableMainClassDebuggingCheckBox");
                Tick(dialog, "EnableCytaroTouchDebuggingCheckBox", false);
                Tick(dialog, "EnableMainClassDebuggingCheckBox", false);
                dialog.Close();
            });

            // Each click opens the dialog once, answered by the next queued action.
            Menu("debuggingToolStripMenuItem").PerformClick();
            Menu("debuggingToolStripMenuItem").PerformClick();

            Assert.Equal(-1, main);
            Assert.Equal(-1, touch);
            Assert.Equal(-1, netBus);
            Assert.Null(DebugLevel("CytaroMainWdf"));
            Assert.Null(DebugLevel("CytaroNetBusWdf"));
            Assert.Equal(-1, touchWithoutMain);
            Assert.True(touchShown);
            Assert.Null(DebugLevel("CytaroTouch"));
            Assert.Empty(Unexpected);
        }

        [Fact]
        public void HelpShowsTheHowtoOnDebugging()
        {
            string title = null;
            // Help is pressed before the Debugging dialog closes; the help window is the second
            // dialog answered.
            Answer(dialog => { Press(dialog, "Help"); dialog.Close(); });
            Answer(help => { title = help.Text; Press(help, "Close"); });

            Menu("debuggingToolStripMenuItem").PerformClick();

            Assert.Equal("Howto on debugging", title);
            Assert.Empty(Unexpected);
        }

        [Fact]
        public void ExportLogCopiesTheSetupLogToTheChosenFile()
        {
            // The program's log path, joined with a backslash as on Windows; the finally block
            // deletes it so it cannot reach other tests.
            string log = Environment.SystemDirectory + "\\CytaroSetup.log";
            string copy = Path.Combine(Folder, "copy.log");
            File.WriteAllText(log, "CytaroSetup: services installed\n");
            Answer(dialog => { Press(dialog, "Export Log"); dialog.Close(); });
            Answer(save => ChooseFile(save, copy));
            try
            {
                Menu("debuggingToolStripMenuItem").PerformClick();
            }
            finally
            {
                File.Delete(log);
            }

            Assert.Equal("CytaroSetup: services installed\n", File.ReadAllText(copy));
            Assert.Empty(Unexpected);
        }

        [Fact]
        public void ExportLogSaysSoWhenTheSetupLogIsMissingOrLocked()
        {
            string log = Environment.SystemDirectory + "\\CytaroSetup.log";
            // The log is removed first so the first export meets a missing file.
            File.Delete(log);
            string missing = null, locked = null;
            Answer(dialog => { Press(dialog, "Export Log"); dialog.Close(); });
            Answer(box => { missing = Field<string>(box, "msgbox_text"); Press(box, "OK"); });
            Menu("debuggingToolStripMenuItem").PerformClick();

            Assert.StartsWith("CytaroSetup.log file does not exist!", missing);
            // A failed export must not create the log.
            Assert.False(File.Exists(log));

            Answer(dialog => { Press(dialog, "Export Log"); dialog.Close(); });
            Answer(box => { locked = Field<string>(box, "msgbox_text"); Press(box, "OK"); });
            try
            {
                // FileShare.None keeps the log locked for the whole menu click, so the program's
                // read of it fails.
                using (new FileStream(log, FileMode.Create, FileAccess.ReadWrite, FileShare.None))
                {
                    Menu("debuggingToolStripMenuItem").PerformClick();
                }
            }
            finally
            {
                File.Delete(log);
            }

            Assert.StartsWith("CytaroSetup.log file is not readable!", locked);
            Assert.Empty(Unexpected);
        }
    }
}
