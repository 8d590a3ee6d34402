using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DalbeRix;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ValmeNo.Tests
{
    /// <summary>
    /// Runs MainPanel on the stand-in's cards, from a card list of the test's own (CYTARO_CARDS),
    /// and answers the dialogs it opens with the actions a test queues, in order. A dialog that
    /// no action is queued for is closed and listed in Unexpected, so no test hangs on it.
    /// </summary>
    public abstract class PanelTest : IDisposable
    {
        protected readonly string Folder = Path.Combine(Path.GetTempPath(), "valmeno-" + Guid.NewGuid().ToString("N"));
        protected readonly List<string> Unexpected = new List<string>();
        protected MainPanel Panel;
        readonly Queue<Action<Form>> answers = new Queue<Action<Form>>();
        readonly HashSet<Form> seen = new HashSet<Form>();
        readonly System.Windows.Forms.Timer dialogs = new System.Windows.Forms.Timer { Interval = 100 };

        protected PanelTest()
        {
            // As on Windows under a debugger: a control touched from another thread than its own
            // throws.
            Control.CheckForIllegalCrossThreadCalls = true;
            Directory.CreateDirectory(Folder);
            Environment.SetEnvironmentVariable("CYTARO_CARDS", Path.Combine(Folder, "cards.txt"));
            dialogs.Tick += AnswerDialogs;
            dialogs.Start();
        }

        protected void WriteCards(params string[] cards)
        {
            File.WriteAllLines(Path.Combine(Folder, "cards.txt"), cards);
        }

        /// <summary>
        /// Starts the panel. Unless the test needs its polling for cards, the panel is then
        /// deactivated, which ends the detection thread, so that no pass lists the cards anew
        /// while the test runs.
        /// </summary>
        protected void Start(bool polling = false)
        {
            Panel = new MainPanel();
            Panel.Show();
            if (!polling)
            {
                Deactivate();
            }
        }

        /// <summary>
        /// Deactivates the panel, as the program does, and waits for the detection thread to end.
        /// </summary>
        protected void Deactivate()
        {
            typeof(Form).GetMethod("OnDeactivate", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Panel, new object[] { EventArgs.Empty });
            Thread detection = Field<Thread>(Panel, "CytaroAutoDetectionThread");
            WaitFor(() => detection == null || !detection.IsAlive);
        }

        protected T Find<T>(string name) where T : Control
        {
            return (T)Panel.Controls.Find(name, true).Single();
        }

        protected ToolStripMenuItem Menu(string name)
        {
            return (ToolStripMenuItem)Panel.MainMenuStrip.Items[name];
        }

        protected T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        protected void Answer(Action<Form> answer)
        {
            answers.Enqueue(answer);
        }

        /// <summary>
        /// Pumps this thread's messages, which the panel's other threads wait on, until the
        /// condition holds.
        /// </summary>
        protected void WaitFor(Func<bool> condition, int seconds = 60)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!condition())
            {
                Assert.True(DateTime.Now < end, "timed out; unexpected dialogs: " + string.Join(" | ", Unexpected) + "; answers left: " + answers.Count);
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        /// <summary>
        /// Clicks the panel's main button, or the menu item that starts a transfer, and waits
        /// until the transfer has given the panel back.
        /// </summary>
        protected void Transfer(ToolStripMenuItem item = null)
        {
            Button main = Find<Button>("MainButton");
            if (item != null)
            {
                item.PerformClick();
            }
            else
            {
                main.PerformClick();
            }
            WaitFor(() => main.Enabled && Find<Label>("ProcessPercentageLabel").Text == "0%" && answers.Count == 0);
        }

        protected static void Press(Form form, string text)
        {
            All(form).OfType<Button>().First(b => b.Text.Replace("&", "") == text).PerformClick();
        }

        protected static void Tick(Form form, string name, bool on = true)
        {
            Control box = form.Controls.Find(name, true).Single();
            if (box is CheckBox)
            {
                ((CheckBox)box).Checked = on;
            }
            else
            {
                ((RadioButton)box).Checked = true;
            }
        }

        /// <summary>
        /// Types the path into a file dialog and accepts it.
        /// </summary>
        protected static void ChooseFile(Form form, string path)
        {
            All(form).OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
            ((Button)form.AcceptButton).PerformClick();
        }

        protected static IEnumerable<Control> All(Control parent)
        {
            foreach (Control child in parent.Controls)
            {
                yield return child;
                foreach (Control grandchild in All(child))
                {
                    yield return grandchild;
                }
            }
        }

        /// <summary>
        /// The card at this place in the list, as the program reaches it.
        /// </summary>
        protected static DDCytaroDevice Card(int index)
        {
            Array all = (Array)new DDCytaroControl().EnumerateAll();
            DDCytaroDevice device = new DDCytaroDevice();
            device.SetDescriptor(all.GetValue(index));
            return device;
        }

        /// <summary>
        /// A picture the stand-in saved for a card (cardN.png, cardN-bootlogo.png), or null
        /// when the card was sent nothing.
        /// </summary>
        protected Bitmap Picture(string file)
        {
            string path = Path.Combine(Folder, file);
            if (!File.Exists(path))
            {
                return null;
            }
            using (Bitmap picture = new Bitmap(path))
            {
                return new Bitmap(picture);
            }
        }

        protected static bool HasColour(Bitmap picture, Func<Color, bool> test)
        {
            for (int y = 0; y < picture.Height; y++)
            {
                for (int x = 0; x < picture.Width; x++)
                {
                    if (test(picture.GetPixel(x, y)))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        void AnswerDialogs(object sender, EventArgs e)
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
            {
                lock (seen)
                {
                    if (form is MainPanel || !form.Visible || !form.IsHandleCreated || !seen.Add(form))
                    {
                        continue;
                    }
                }
                Action<Form> answer = answers.Count > 0 ? answers.Dequeue() : null;
                if (answer == null)
                {
                    Unexpected.Add(form.Text + ": " + string.Join(" ", All(form).Select(c => c.Text)));
                    answer = f => f.Close();
                }
                // Once answered, the form may be shown again (a file dialog reuses its form).
                form.BeginInvoke(new Action(() =>
                {
                    try
                    {
                        answer(form);
                    }
                    catch (Exception error)
                    {
                        // The program's handler failed: the test fails, and the dialog is closed.
                        Unexpected.Add(form.Text + ": " + error.GetBaseException().Message);
                        form.Close();
                    }
                    lock (seen)
                    {
                        seen.Remove(form);
                    }
                }));
            }
        }

        public void Dispose()
        {
            if (Panel != null)
            {
                Deactivate();
                Panel.Dispose();
            }
            dialogs.Dispose();
            // What the program does not dispose is freed by the finalizer; let it run now, while
            // no other thread draws.
            GC.Collect();
            GC.WaitForPendingFinalizers();
            Environment.SetEnvironmentVariable("CYTARO_CARDS", null);
            Directory.Delete(Folder, true);
        }
    }
}
