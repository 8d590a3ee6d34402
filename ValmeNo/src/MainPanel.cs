/*
 * Finds the connected cards through the device library, shows their type and firmware, sets their
 * brightness, and sends each one a picture or, on ISA and PCI cards, stores a boot logo. The
 * constructor lists the cards once and starts a poll thread that re-lists them every 500 ms while
 * the window is active, always updating controls through Invoke. Pressing the main button disables
 * the controls and starts TransferThread, which renders, converts and writes a picture per card
 * and then restores the controls. The boot-logo menu feeds a mode and an optional file path into
 * that same transfer through fromBootLogoDialogSetmode, where UInt16.MaxValue means an ordinary
 * transfer and 0 to 3 mean a boot-logo request.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Resources;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DalbeRix;
using ValmeNo.Properties;

namespace ValmeNo
{
    public partial class MainPanel : Form
    {
        /// <summary>
        /// Sets the shared state before the controls exist, builds the form, then enumerates the
        /// cards once to fill the list box, the driver version and the brightness. The poll thread
        /// is started both when cards are found and when none are; an unsupported card or an
        /// exception returns without starting it.
        /// </summary>
        public MainPanel()
        {
            // UInt16.MaxValue marks that no boot-logo request is pending. MainButton_Click and
            // TransferThread test for it, the boot-logo menu sets it, and the end of
            // TransferThread resets it.
            fromBootLogoDialogSetmode = UInt16.MaxValue;
            // The poll loop keeps running only while this is true; MainPanel_Activated and
            // MainPanel_Deactivate toggle it from then on.
            repeatcytarodetection = true;
            InitializeComponent();
            // The button's back color doubles as the color of the card information text that
            // TransferThread draws, so red is used until the color dialog picks another.
            AddColorSystemTextButton.BackColor = Color.Red;
            detectTimeout(this);

            try
            {
                // These lists live only for the constructor; each later operation enumerates the
                // cards again instead of keeping device objects between calls.
                List<DDCytaroDescriptor> alistCytaroDescriptor = new List<DDCytaroDescriptor>();
                List<DDCytaroDevice> alistCytaroDevice = new List<DDCytaroDevice>();

                DDCytaroControl controlCytaro = new DDCytaroControl();
                // EnumerateAll returns an untyped array whose elements are cast to descriptors one
                // by one; the same enumerate-and-wrap steps recur in the transfer, brightness and
                // poll code.
                System.Array allCytaroObjs = (System.Array)controlCytaro.EnumerateAll();

                int AllCytaroArraylength = allCytaroObjs.GetLength(0);
                for (uint i = 0; i < AllCytaroArraylength; i++)
                {
                    alistCytaroDescriptor.Add((DDCytaroDescriptor)allCytaroObjs.GetValue(i));
                }


                // Each descriptor is wrapped in its own device object, index for index, so
                // alistCytaroDevice[i] always belongs to alistCytaroDescriptor[i].
                for (int i = 0; i < AllCytaroArraylength; i++)
                {
                    DDCytaroDevice deviceCytaro = new DDCytaroDevice();
                    deviceCytaro.SetDescriptor(alistCytaroDescriptor[i]);
                    alistCytaroDevice.Add(deviceCytaro);
                }

                // With no cards, every control that acts on a card is disabled and the error
                // picture is shown; the poll thread is still started so that cards plugged in
                // later bring the controls back.
                if (AllCytaroArraylength == 0)
                {
                    MessageBox.Show("No Cytaro device found ! \nConnect your cards and try this application again ! ", "ValmeNo", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    alistCytaroDevice.Clear();
                    alistCytaroDescriptor.Clear();
                    MainButton.Enabled = false;
                    CompanyLogoRadioButton.Enabled = false;
                    CytaroWorldRadioButton.Enabled = false;
                    TestPatternRadioButton.Enabled = false;
                    CustomImageRadioButton.Enabled = false;
                    BrightnessLabel.Enabled = false;
                    MainTrackBar.Enabled = false;
                    MainCheckBox.Enabled = false;
                    AddColorSystemTextButton.Enabled = false;
                    ErrorPicture.Visible = true;
                    bootLogoToolStripMenuItem.Visible = true;
                    bootLogoToolStripMenuItem.Enabled = false;
                    CytaroAutoDetectionThread = new System.Threading.Thread(this.DetectCytaroDevices);
                    CytaroAutoDetectionThread.Start();
                    return;
                }
                else
                {
                    ushort FirmwareVersionCytaro1 = 0;
                    ushort FirmwareVersionCytaro2 = 0;
                    ushort FirmwareVersionCytaro3 = 0;
                    ushort FirmwareVersionCytaro4 = 0;
                    string szCurrentType = null;

                    // The list box is cleared so the per-card lines below start from an empty
                    // text.
                    MainTextBox.Clear();

                    // Each card adds two lines: its type string and its firmware as four dotted
                    // parts, so parts 5, 1, 0 and 3 show as 5.1.0.3.
                    for (int i = 0; i < AllCytaroArraylength; i++)
                    {
                        try
                        {
                            szCurrentType = alistCytaroDevice[i].GetTypeString();

                            alistCytaroDevice[i].GetFirmwareVersion(out FirmwareVersionCytaro1, out FirmwareVersionCytaro2,
                                                                     out FirmwareVersionCytaro3, out FirmwareVersionCytaro4);


                            MainTextBox.AppendText("Cytaro Device      " + (i + 1) + " :   " + szCurrentType + "\r\n");
                            MainTextBox.AppendText("Firmware Version " + (i + 1) + " :   " + FirmwareVersionCytaro1.ToString() + "." + FirmwareVersionCytaro2.ToString() +
                                                            "." + FirmwareVersionCytaro3.ToString() + "." + FirmwareVersionCytaro4.ToString() + "\r\n");

                            // One ISA or PCI card among those listed is enough to set
                            // bootlogohandling, which decides whether the boot-logo menu item is
                            // enabled here and at every later re-enable.
                            if (alistCytaroDevice[i].GetType() == DDCytaroType.DDCytaroTypeISA ||
                                alistCytaroDevice[i].GetType() == DDCytaroType.DDCytaroTypePCI)
                            {
                                bootlogohandling = true;
                            }

                            if (bootlogohandling)
                            {
                                bootLogoToolStripMenuItem.Enabled = true;
                            }

                        }
                        catch (System.Exception)
                        {
                            // Any exception while reading one card's type or firmware is taken as
                            // an unsupported card: the controls are disabled as in the no-card
                            // case, and since no poll thread exists afterwards, nothing re-enables
                            // them while the program runs.
                            MessageBox.Show("Unsupported Cytaro device found ! \nPlease remove all unsupported Cytaro cards and try again !\n\n" +
                                                    "(Cytaro cards with old firmware: < V5.0 CytaroUSB)\n" +
                                                    "(Cytaro cards with old firmware: < V2.0 CytaroNET)\n" +
                                                    "(Cytaro cards with old firmware: < V1.2 CytaroMEDIA)", "ValmeNo",
                                                     MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

                            alistCytaroDevice.Clear();
                            alistCytaroDescriptor.Clear();
                            MainButton.Enabled = false;
                            CompanyLogoRadioButton.Enabled = false;
                            CytaroWorldRadioButton.Enabled = false;
                            TestPatternRadioButton.Enabled = false;
                            CustomImageRadioButton.Enabled = false;
                            BrightnessLabel.Enabled = false;
                            MainTrackBar.Enabled = false;
                            MainCheckBox.Enabled = false;
                            AddColorSystemTextButton.Enabled = false;
                            ErrorPicture.Visible = true;
                            bootLogoToolStripMenuItem.Visible = true;
                            bootLogoToolStripMenuItem.Enabled = false;
                            return;
                        }
                    }

                    // Only the first card is opened; its driver version and brightness stand for
                    // all cards in the window.
                    alistCytaroDevice[0].Open();

                    alistCytaroDevice[0].GetDriverVersion(out FirmwareVersionCytaro1, out FirmwareVersionCytaro2,
                                                                 out FirmwareVersionCytaro3, out FirmwareVersionCytaro4);

                    // The read-only box shows the driver version as "V" followed by the four
                    // dotted parts.
                    DriverVersionTextBox.AppendText("V " + FirmwareVersionCytaro1.ToString() + "." + FirmwareVersionCytaro2.ToString() +
                                                                "." + FirmwareVersionCytaro3.ToString() + "." + FirmwareVersionCytaro4.ToString());

                    // Setting Value raises MainTrackBar_ValueChanged, which writes this brightness
                    // back to every card; when it equals the designer value of 255, no event fires
                    // because the value does not change.
                    MainTrackBar.Value = alistCytaroDevice[0].GetBrightness(false);

                    // The card is closed and the local lists dropped before the poll thread takes
                    // over the listing.
                    alistCytaroDevice[0].Close();

                    alistCytaroDevice.Clear();
                    alistCytaroDescriptor.Clear();

                    CytaroAutoDetectionThread = new System.Threading.Thread(this.DetectCytaroDevices);
                    CytaroAutoDetectionThread.Start();

                    return;

                }
            }

            catch (System.Exception ex)
            {
                // Exceptions from the enumeration or the first card land here and are shown as
                // text in the list box; this path starts no poll thread.
                MainTextBox.Clear();
                MainTextBox.AppendText(ex.ToString());
                MainTextBox.AppendText("");
            }
        }


        //***************************************************************************
        //***************************************************************************
        ushort fromBootLogoDialogSetmode;
        /// <summary>
        /// Written on the UI thread by MainPanel_Activated and MainPanel_Deactivate and read by the
        /// poll thread; volatile makes each loop test see the latest write.
        /// </summary>
        volatile bool repeatcytarodetection;


        //***************************************************************************
        //***************************************************************************
        private void detectTimeout(Object sender)
        {
            List<DDCytaroDescriptor> alistCytaroDescriptor = new List<DDCytaroDescriptor>();
            List<DDCytaroDevice> alistCytaroDevice = new List<DDCytaroDevice>();

            DDCytaroControl controlCytaro = new DDCytaroControl();
            System.Array allCytaroObjs = (System.Array)controlCytaro.EnumerateAll();
        }


        //***************************************************************************
        //***************************************************************************
        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The timer fades the window out and then exits.
            OpacityTimer.Start();
        }


        //***************************************************************************
        //***************************************************************************
        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The box is shown modally, so Dispose runs only after the user closes it.
            AboutBox aboutbox = new AboutBox();
            aboutbox.ShowDialog();
            aboutbox.Dispose();
        }


        //***************************************************************************
        //***************************************************************************
        private void debuggingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Shown modally like the about box and disposed once it closes.
            DebuggingControl debuggingDialog = new DebuggingControl();
            debuggingDialog.ShowDialog();
            debuggingDialog.Dispose();
        }



        //***************************************************************************
        //***************************************************************************
        private void bootLogoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The boot-logo dialog runs modally and hands back a mode: UInt16.MaxValue means
            // nothing was requested, while 0 to 3 select temporary or permanent and default or
            // custom logo, matching the status messages that TransferThread draws.
            BootlogoControl bootlogoDialog = new BootlogoControl();
            bootlogoDialog.ShowDialog();
            fromBootLogoDialogSetmode = bootlogoDialog.setmoderesult;


            if (fromBootLogoDialogSetmode != UInt16.MaxValue)
            {
                // The path may be null, in which case TransferThread falls back to the built-in
                // DDGroup picture for the logo.
                fromBootLogoDialogBitmapPath = bootlogoDialog.bitmapresult;
                bootlogoDialog.Dispose();

                // PerformClick runs MainButton_Click, which skips the file dialog because a mode
                // is now set and starts the transfer; the mode stays set until the end of
                // TransferThread resets it.
                MainButton.PerformClick();
            }

            bootlogoDialog.Dispose();
        }


        //***************************************************************************
        //***************************************************************************
        private void OpacityTimer_Tick(object sender, EventArgs e)
        {
            // Each 20 ms tick lowers the opacity by 0.04, so from full opacity the fade takes
            // about 25 ticks, roughly half a second, before the timer stops and the application
            // exits.
            if (this.Opacity > 0)
            {
                this.Opacity -= 0.04;
            }
            else
            {
                this.OpacityTimer.Stop();
                Application.Exit();
            }

        }

        /// <summary>
        /// Stretches b over a new bitmap of nWidth by nHeight through Graphics.DrawImage; the
        /// caller owns and disposes the result, and b is not disposed here.
        /// </summary>
        public Bitmap ResizeBitmap(Bitmap b, int nWidth, int nHeight)
        {
            Bitmap result = new Bitmap(nWidth, nHeight);
            using (Graphics g = Graphics.FromImage(result))
                g.DrawImage(b, 0, 0, nWidth, nHeight);
            return result;
        }


        //***************************************************************************
        //***************************************************************************
        private void MainButton_Click(object sender, EventArgs e)
        {
            // The transfer runs off the UI thread, which it asks to update the controls and to show
            // its dialogs. The controls are disabled before it starts.
            Thread TransferThread = new System.Threading.Thread(this.TransferThread);

            // The exit item stays disabled for the whole transfer, and the poll loop reads its
            // Enabled state to tell whether a transfer is running, so the order of these resets
            // matters to the poll thread.
            MainButton.Enabled = false;
            exitToolStripMenuItem.Enabled = false;
            debuggingToolStripMenuItem.Enabled = false;
            bootLogoToolStripMenuItem.Enabled = false;

            CompanyLogoRadioButton.Enabled = false;
            CytaroWorldRadioButton.Enabled = false;
            TestPatternRadioButton.Enabled = false;
            CustomImageRadioButton.Enabled = false;
            MainCheckBox.Enabled = false;
            AddColorSystemTextButton.Enabled = false;

            // The preview box sits at the same place and size as the list box and hides it; it
            // only receives an image when a custom picture is loaded.
            PreviewPictureBox.Visible = true;

            // The file dialog appears only for a user-chosen custom picture and not for a
            // boot-logo request, which brings its own path from the boot-logo dialog.
            if ((CustomImageRadioButton.Checked) && (fromBootLogoDialogSetmode == UInt16.MaxValue))
            {
                aboutToolStripMenuItem.Enabled = false;
                // Cancelling the file dialog restores every control disabled above and returns
                // without starting the thread; the boot-logo item comes back only when
                // bootlogohandling allows it.
                if (OpenCustomImageFileDialog.ShowDialog() != DialogResult.OK)
                {
                    MainButton.Enabled = true;
                    exitToolStripMenuItem.Enabled = true;
                    debuggingToolStripMenuItem.Enabled = true;
                    if (bootlogohandling)
                    {
                        bootLogoToolStripMenuItem.Enabled = true;
                    }
                    else
                    {
                        bootLogoToolStripMenuItem.Enabled = false;
                    }
                    aboutToolStripMenuItem.Enabled = true;
                    CompanyLogoRadioButton.Enabled = true;
                    CytaroWorldRadioButton.Enabled = true;
                    TestPatternRadioButton.Enabled = true;
                    CustomImageRadioButton.Enabled = true;
                    MainCheckBox.Enabled = true;
                    AddColorSystemTextButton.Enabled = true;
                    return;
                }
            }

            // Start is called with no argument, so the sender parameter of TransferThread receives
            // null.
            TransferThread.Start();
        }


        //***************************************************************************
        //***************************************************************************
        private void TransferThread(Object sender)
        {
            // Enumerates the cards again and handles them in order: pick a picture, draw it at
            // 1280x1024 with overlays and effects, scale to the card, convert to RGB565, then
            // write it for display or store it as a boot logo. An exception ends the loop and is
            // shown in the list box; the pause and UI reset after the try run on every path except
            // the custom-image cancel.
            try
            {
                // These locals survive across loop passes, so the effects, text and color picked
                // in the dialog for the first card are applied to every later card as well.
                int cardlines = 0;
                int cardcolumns = 0;
                int cardpixels = 0;
                string effects = string.Empty;
                string textoverpicture = string.Empty;
                Color textcolor = new Color();

                List<DDCytaroDescriptor> alistCytaroDescriptor = new List<DDCytaroDescriptor>();
                // The transfer enumerates on its own, so it sees exactly the cards present when
                // the button was pressed.
                List<DDCytaroDevice> alistCytaroDevice = new List<DDCytaroDevice>();

                DDCytaroControl controlCytaro = new DDCytaroControl();
                System.Array allCytaroObjs = (System.Array)controlCytaro.EnumerateAll();

                int AllCytaroArraylength = allCytaroObjs.GetLength(0);
                for (uint i = 0; i < AllCytaroArraylength; i++)
                {
                    alistCytaroDescriptor.Add((DDCytaroDescriptor)allCytaroObjs.GetValue(i));
                }

                for (int i = 0; i < AllCytaroArraylength; i++)
                {
                    DDCytaroDevice deviceCytaro = new DDCytaroDevice();
                    deviceCytaro.SetDescriptor(alistCytaroDescriptor[i]);
                    alistCytaroDevice.Add(deviceCytaro);

                    // Each card is opened at the start of its pass and closed at the end, before
                    // the next card is opened.
                    alistCytaroDevice[i].Open();

                    // Cards of the PSL type are opened and closed but receive no picture.
                    if (alistCytaroDevice[i].GetType() != DDCytaroType.DDCytaroTypePSL)
                    {
                        // Images are read from the assembly's resources by name; the watermark and
                        // the info overlay are loaded fresh for each card because each pass
                        // disposes its copies.
                        ResourceManager ImageResourceManager = new ResourceManager("ValmeNo.Properties.Resources", this.GetType().Assembly);

                        System.Drawing.Bitmap LocalBitmap = null;
                        System.Drawing.Bitmap LocalBitmapInfoOver = null;
                        System.Drawing.Bitmap LocalBitmapWatermark = null;

                        LocalBitmapWatermark = (System.Drawing.Bitmap)ImageResourceManager.GetObject("Watermark");
                        LocalBitmapInfoOver = (System.Drawing.Bitmap)ImageResourceManager.GetObject("BootLogoInfo");

                        // Only one radio button is checked at a time, so at most one of these
                        // built-in pictures is chosen; a custom choice leaves LocalBitmap to the
                        // code below.
                        if (CompanyLogoRadioButton.Checked == true)
                        {
                            LocalBitmap = (System.Drawing.Bitmap)ImageResourceManager.GetObject("DDGroup");
                        }

                        if (CytaroWorldRadioButton.Checked == true)
                            LocalBitmap = (System.Drawing.Bitmap)ImageResourceManager.GetObject("CytaroWorld");

                        if (TestPatternRadioButton.Checked == true)
                            LocalBitmap = (System.Drawing.Bitmap)ImageResourceManager.GetObject("TestPattern");

                        // For a custom image, the first card opens the effects dialog on the UI
                        // thread; later cards reuse its choices and load the same file again.
                        if ((CustomImageRadioButton.Checked == true) && (i == 0) && (fromBootLogoDialogSetmode == UInt16.MaxValue))
                        {
                            bool cancelled = false;
                            // Invoke blocks this thread until the delegate and its modal dialog
                            // finish, so cancelled and the effect locals are set before they are
                            // read below.
                            Invoke((MethodInvoker)delegate
                            {
                                // The picture to send is previewed in place of the card list while
                                // the dialog is open.
                                MainTextBox.Visible = false;
                                PreviewPictureBox.Load(OpenCustomImageFileDialog.FileName);
                                FoundLabel.Text = "Picture to transfer:";

                                ImageControl controldialog = new ImageControl();

                                if (MainCheckBox.Checked)
                                {
                                    // The dialog receives "1" or "0" as text to reflect whether
                                    // card information will be drawn on the picture.
                                    controldialog.controlinputsys = "1";
                                }
                                else
                                {
                                    controldialog.controlinputsys = "0";
                                }

                                // The dialog's results are read only when it returns
                                // DialogResult.Cancel; a controlresult of "CANCEL" then means the
                                // user aborted, and any other value is the effects string.
                                if (controldialog.ShowDialog(MainGroupBox) == DialogResult.Cancel)
                                {
                                    if (controldialog.controlresult != "CANCEL")
                                    {
                                        // The effects string is tested letter by letter below: T
                                        // draws the text, R rotates, M mirrors and W blends in the
                                        // watermark.
                                        effects = controldialog.controlresult;
                                        textoverpicture = controldialog.controltext;
                                        textcolor = controldialog.controltextcolor;
                                        controldialog.Dispose();

                                        // The custom file becomes the picture only after the
                                        // dialog confirms.
                                        LocalBitmap = new System.Drawing.Bitmap(OpenCustomImageFileDialog.FileName);
                                    }
                                    else
                                    {
                                        FoundLabel.Text = "Found the following Cytaro cards:";
                                        PreviewPictureBox.Visible = false;
                                        PreviewPictureBox.Image = null;
                                        MainTextBox.Visible = true;

                                        CompanyLogoRadioButton.Enabled = true;
                                        CytaroWorldRadioButton.Enabled = true;
                                        TestPatternRadioButton.Enabled = true;
                                        CustomImageRadioButton.Enabled = true;
                                        MainCheckBox.Enabled = true;
                                        MainButton.Enabled = true;
                                        AddColorSystemTextButton.Enabled = true;
                                        aboutToolStripMenuItem.Enabled = true;
                                        debuggingToolStripMenuItem.Enabled = true;
                                        if (bootlogohandling)
                                        {
                                            bootLogoToolStripMenuItem.Enabled = true;
                                        }
                                        else
                                        {
                                            bootLogoToolStripMenuItem.Enabled = false;
                                        }
                                        exitToolStripMenuItem.Enabled = true;
                                        // Ending the transfer here skips the common reset at the end
                                        // of the method, which is why the controls are re-enabled here
                                        // by hand.
                                        cancelled = true;
                                        return;
                                    }
                                }

                                // The about item was disabled by MainButton_Click before the file
                                // dialog and is restored once the effects dialog has closed.
                                aboutToolStripMenuItem.Enabled = true;
                            });
                            // Cancel can only happen on the first card, so closing it is the only
                            // device cleanup needed before leaving.
                            if (cancelled)
                            {
                                alistCytaroDevice[i].Close();
                                return;
                            }
                        }

                        if ((CustomImageRadioButton.Checked == true) && (i > 0) && (fromBootLogoDialogSetmode == UInt16.MaxValue))
                        {
                            // Later cards reload the file because the previous pass disposed its
                            // picture after scaling it.
                            LocalBitmap = new System.Drawing.Bitmap(OpenCustomImageFileDialog.FileName);
                        }

                        // A boot-logo request overrides the radio choice: the file from the
                        // boot-logo dialog is used, or DDGroup when that dialog gave no path.
                        if (fromBootLogoDialogSetmode != UInt16.MaxValue)
                        {
                            if (fromBootLogoDialogBitmapPath == null)
                            {
                                LocalBitmap = (System.Drawing.Bitmap)ImageResourceManager.GetObject("DDGroup");
                            }
                            else
                            {
                                LocalBitmap = new System.Drawing.Bitmap(fromBootLogoDialogBitmapPath);
                            }

                            // On ISA and PCI cards the information check box is cleared so no card
                            // data is drawn into the logo; the box stays cleared after the
                            // transfer.
                            if ((alistCytaroDevice[i].GetType() == DDCytaroType.DDCytaroTypeISA) || 
                                (alistCytaroDevice[i].GetType() == DDCytaroType.DDCytaroTypePCI))
                            {
                                Invoke((MethodInvoker)delegate
                                {
                                    MainCheckBox.Checked = false;
                                });
                            }
                        }

                        // The card's lines and columns set the final bitmap size, and its pixel
                        // count sizes the two output buffers.
                        cardlines = alistCytaroDescriptor[i].GetLines();
                        cardcolumns = alistCytaroDescriptor[i].GetColumns();
                        cardpixels = alistCytaroDescriptor[i].GetPixels();

                        // Everything is composed on a 1280x1024 canvas first, so overlay positions
                        // and font sizes are fixed in that space and scale with the card; on a
                        // 640x480 card, text drawn at y = 200 lands at y = 93.75.
                        System.Drawing.Bitmap NewLocalBitmap = ResizeBitmap(LocalBitmap, 1280, 1024);
                        System.Drawing.Bitmap NewLocalBitmapinfo = ResizeBitmap(LocalBitmapInfoOver, 1280, 1024);


                        // The sources are disposed as soon as their stretched copies exist; the
                        // watermark is kept because it is flipped and scaled later.
                        LocalBitmap.Dispose();

                        LocalBitmapInfoOver.Dispose();

                        // The information block draws firmware, type, display group, ID and, for
                        // cards other than USB, the IP address, in 40-pixel steps from y = 40,
                        // using the color picked with the color button.
                        if (MainCheckBox.Checked)
                        {
                            string devicename = "Dev: ";
                            string idname = "ID : ";

                            UInt16 fwVersion1 = 0;
                            UInt16 fwVersion2 = 0;
                            UInt16 fwVersion3 = 0;
                            UInt16 fwVersion4 = 0;
                            UInt16 displaygroup = 0;

                            string fwstring = string.Empty;

                            alistCytaroDevice[i].GetFirmwareVersion(out fwVersion1, out fwVersion2, out fwVersion3, out fwVersion4);

                            displaygroup = alistCytaroDevice[i].GetDisplayGroup();


                            devicename += alistCytaroDevice[i].GetTypeString();
                            fwstring = "FW:  " + fwVersion1.ToString() + "." + fwVersion2.ToString() + "." +
                                         fwVersion3.ToString() + "." + fwVersion4.ToString();

                            System.Drawing.Graphics backdrop = System.Drawing.Graphics.FromImage(NewLocalBitmap);
                            System.Drawing.SolidBrush brush = new System.Drawing.SolidBrush(AddColorSystemTextButton.BackColor);
                            // A 32-point font on the 1280x1024 canvas; it shrinks or grows with
                            // the final scaling to the card size.
                            System.Drawing.Font font = new System.Drawing.Font("Arial", 16 * 2);

                            backdrop.DrawString(fwstring, font, brush, new System.Drawing.PointF(0, 40));
                            backdrop.DrawString(devicename, font, brush, new System.Drawing.PointF(0, 80));
                            backdrop.DrawString("Grp: " + displaygroup.ToString(), font, brush, new System.Drawing.PointF(0, 120));

                            idname += alistCytaroDescriptor[i].GetDisplayIdString().ToString();
                            backdrop.DrawString(idname, font, brush, new System.Drawing.PointF(0, 160));


                            // USB cards get no IP line, so their block ends with the ID line.
                            if (alistCytaroDevice[i].GetType() != DDCytaroType.DDCytaroTypeUSB)
                            {
                                string ipname = "IP:   ";
                                ipname += alistCytaroDevice[i].GetIPAddressHuman().ToString();
                                backdrop.DrawString(ipname, font, brush, new System.Drawing.PointF(0, 200));
                            }

                            backdrop.Dispose();
                            brush.Dispose();
                            font.Dispose();
                        }


                        // The user's text is drawn at the canvas origin in the color chosen in the
                        // effects dialog; outside a custom image effects stays empty, so no letter
                        // test below succeeds.
                        if (effects.IndexOf("T") != -1)
                        {
                            System.Drawing.Graphics backdroptext = System.Drawing.Graphics.FromImage(NewLocalBitmap);
                            System.Drawing.SolidBrush textbrush = new System.Drawing.SolidBrush(textcolor);
                            System.Drawing.Font textfont = new System.Drawing.Font("Arial", 16 * 2);
                            backdroptext.DrawString(textoverpicture, textfont, textbrush, new System.Drawing.PointF(0, 0));
                            backdroptext.Dispose();
                            textbrush.Dispose();
                            textfont.Dispose();
                        }


                        // Picture and watermark are turned together so that the watermark stays
                        // aligned with the picture.
                        if (effects.IndexOf("R") != -1)
                        {
                            NewLocalBitmap.RotateFlip(RotateFlipType.Rotate270FlipNone);
                            LocalBitmapWatermark.RotateFlip(RotateFlipType.Rotate270FlipNone);
                        }


                        // M without R mirrors picture and watermark horizontally.
                        if ((effects.IndexOf("M") != -1) && (effects.IndexOf("R") == -1))
                        {
                            NewLocalBitmap.RotateFlip(RotateFlipType.RotateNoneFlipX);
                            LocalBitmapWatermark.RotateFlip(RotateFlipType.RotateNoneFlipX);
                        }

                        // With both M and R, the picture already turned by 270 degrees is turned
                        // 180 degrees more and flipped, which amounts to a 90-degree turn followed
                        // by a horizontal flip.
                        if ((effects.IndexOf("M") != -1) && (effects.IndexOf("R") != -1))
                        {
                            NewLocalBitmap.RotateFlip(RotateFlipType.Rotate180FlipX);
                            LocalBitmapWatermark.RotateFlip(RotateFlipType.Rotate180FlipX);
                        }

                        // The status message for a boot-logo mode is drawn in red on the info
                        // overlay; for an ordinary transfer the mode is UInt16.MaxValue, which
                        // matches none of 0 to 3, so nothing is drawn.
                        System.Drawing.Graphics backdropformessage = System.Drawing.Graphics.FromImage(NewLocalBitmapinfo);
                        Color colourformessage = Color.Red;
                        System.Drawing.SolidBrush brushformessage = new System.Drawing.SolidBrush(colourformessage);
                        System.Drawing.Font fontformessage = new System.Drawing.Font("Arial", 24 * 2);
                        if (fromBootLogoDialogSetmode == 0x0)
                        {
                            backdropformessage.DrawString("Temporary showing default logo", fontformessage, brushformessage, new System.Drawing.PointF(160, 400));
                        }
                        else if (fromBootLogoDialogSetmode == 0x1)
                        {
                            backdropformessage.DrawString("Permanently showing default logo", fontformessage, brushformessage, new System.Drawing.PointF(140, 400));
                        }
                        else if (fromBootLogoDialogSetmode == 0x2)
                        {
                            backdropformessage.DrawString("Temporary showing custom logo", fontformessage, brushformessage, new System.Drawing.PointF(150, 400));
                        }
                        else if (fromBootLogoDialogSetmode == 0x3)
                        {
                            backdropformessage.DrawString("Permanently showing custom logo", fontformessage, brushformessage, new System.Drawing.PointF(130, 400));
                        }
                        backdropformessage.Dispose();
                        brushformessage.Dispose();
                        fontformessage.Dispose();


                        // The three 1280x1024 images are scaled to cardcolumns by cardlines, so
                        // GetPixel below stays inside each of them.
                        System.Drawing.Bitmap CardBitmap = ResizeBitmap(NewLocalBitmap, cardcolumns, cardlines);
                        System.Drawing.Bitmap CardBitmapWatermark = ResizeBitmap(LocalBitmapWatermark, cardcolumns, cardlines);
                        System.Drawing.Bitmap CardBitmapInfoOver = ResizeBitmap(NewLocalBitmapinfo, cardcolumns, cardlines);
                        NewLocalBitmap.Dispose();
                        NewLocalBitmapinfo.Dispose();
                        LocalBitmapWatermark.Dispose();

                        // Both buffers are sized from GetPixels, while the loop below fills
                        // cardlines * cardcolumns entries. GetPixels must therefore be at least
                        // GetLines * GetColumns, or the index runs past the end.
                        UInt16[] datatowrite = new UInt16[cardpixels];
                        UInt16[] datatowriteInfoOver = new UInt16[cardpixels];

                        // pixelindex advances row by row, so the pixel at (column, line) is stored
                        // at line * cardcolumns + column.
                        int pixelindex = 0;
                        UInt16 rgb565 = 0;

                        for (int lines = 0; lines < cardlines; lines++)
                        {
                            for (int column = 0; column < cardcolumns; column++)
                            {


                                // All three sources are sampled at the same point, so picture,
                                // watermark and overlay line up pixel for pixel.
                                System.Drawing.Color color = CardBitmap.GetPixel(column, lines);
                                System.Drawing.Color watermarkcolor = CardBitmapWatermark.GetPixel(column, lines);
                                System.Drawing.Color bootlogoinfoover = CardBitmapInfoOver.GetPixel(column, lines);

                                // Only for a custom image can W blend in the watermark: its black
                                // pixels let the picture through, and any other watermark pixel
                                // replaces the picture pixel. For built-in pictures color stays
                                // the picture pixel.
                                if (CustomImageRadioButton.Checked)
                                {
                                    if (effects.IndexOf("W") != -1)
                                    {
                                        if ((watermarkcolor.R == 0) && (watermarkcolor.G == 0) && (watermarkcolor.B == 0))
                                            color = CardBitmap.GetPixel(column, lines);
                                        else
                                            color = CardBitmapWatermark.GetPixel(column, lines);
                                    }
                                    else
                                        color = CardBitmap.GetPixel(column, lines);
                                }

                                // In boot-logo mode, black pixels of the info overlay are treated
                                // as transparent, so the second buffer shows the picture under the
                                // status message. Outside that mode, color stays as chosen above.
                                if (fromBootLogoDialogSetmode != UInt16.MaxValue)
                                {
                                    if ((bootlogoinfoover.R == 0) && (bootlogoinfoover.G == 0) && (bootlogoinfoover.B == 0))
                                        bootlogoinfoover = CardBitmap.GetPixel(column, lines);
                                    else
                                        bootlogoinfoover = CardBitmapInfoOver.GetPixel(column, lines);
                                }


                                // The channels are packed as RGB565. For (200, 100, 50): red
                                // 200/8*8 = 200, shifted by 8 gives 51200 (25 << 11); green
                                // 100/4*8 = 200, shifted by 2 gives 800 (25 << 5); blue 50/8 = 6;
                                // the sum is 52006. White gives 63488 + 2016 + 31 = 65535.
                                int intRed, intGreen, intBlue;
                                intRed = color.R / 8;
                                intRed *= 8;
                                intRed <<= 8;

                                intGreen = color.G / 4;
                                intGreen *= 8;
                                intGreen <<= 2;

                                intBlue = color.B / 8;

                                rgb565 = (UInt16)(intRed + intGreen + intBlue);

                                // The first buffer holds the picture with its overlays; it is what
                                // a plain transfer writes and what a boot logo stores.
                                datatowrite[pixelindex] = rgb565;

                                // The same packing fills the second buffer from the overlay pixel,
                                // which in boot-logo mode is the picture with the red status
                                // message on top.
                                intRed = bootlogoinfoover.R / 8;
                                intRed *= 8;
                                intRed <<= 8;

                                intGreen = bootlogoinfoover.G / 4;
                                intGreen *= 8;
                                intGreen <<= 2;

                                intBlue = bootlogoinfoover.B / 8;

                                rgb565 = (UInt16)(intRed + intGreen + intBlue);

                                datatowriteInfoOver[pixelindex] = rgb565;


                                pixelindex++;
                            }
                        }

                        // The scaled bitmaps are disposed right after the conversion since only
                        // the buffers are needed from here on.
                        CardBitmap.Dispose();
                        if (CardBitmapWatermark != null)
                        {
                            CardBitmapWatermark.Dispose();
                        }
                        CardBitmapInfoOver.Dispose();


                        // An ordinary transfer switches on display power and backlight and then
                        // writes the picture buffer.
                        if (fromBootLogoDialogSetmode == UInt16.MaxValue)
                        {
                            alistCytaroDevice[i].SetDisplayPower(true);
                            alistCytaroDevice[i].SetBacklight(true);

                            // The length is in bytes, two per 16-bit pixel. For example,
                            // cardpixels = 1000 sends 2000 bytes.
                            alistCytaroDevice[i].Write(datatowrite, cardpixels * 2);
                        }
                        else
                        {
                            // The mode maps to two flags, custom logo from bit 1 and permanent
                            // from bit 0: 0 sets neither, 1 only permanent, 2 only custom, 3 both.
                            try
                            {
                                bool usebootlogo = false;
                                bool usepermanent = false;

                                if (fromBootLogoDialogSetmode == 0)
                                {
                                    usebootlogo = false;
                                    usepermanent = false;
                                }
                                else if (fromBootLogoDialogSetmode == 1)
                                {
                                    usebootlogo = false;
                                    usepermanent = true;
                                }
                                else if (fromBootLogoDialogSetmode == 2)
                                {
                                    usebootlogo = true;
                                    usepermanent = false;
                                }
                                else if (fromBootLogoDialogSetmode == 3)
                                {
                                    usebootlogo = true;
                                    usepermanent = true;
                                }

                                // Only ISA and PCI cards take a boot logo, and only after the user
                                // confirms for that card; the question runs on the UI thread and
                                // Invoke returns its answer to this thread.
                                if ((alistCytaroDevice[i].GetType() == DDCytaroType.DDCytaroTypeISA) ||
                                    (alistCytaroDevice[i].GetType() == DDCytaroType.DDCytaroTypePCI))
                                {
                                    if ((DialogResult)Invoke((Func<DialogResult>)(() => MessageBox.Show("Do you want to set the\nbootlogo on Cytaro Nr." + (i + 1).ToString() + " ?\n" +
                                                         "\"" + alistCytaroDevice[i].GetTypeString().ToString() + "\"",
                                                         "Bootlogo setting", MessageBoxButtons.YesNo, MessageBoxIcon.Question))) == DialogResult.Yes)
                                    {
                                        // Display power and backlight are switched on before the
                                        // logo is stored and shown.
                                        alistCytaroDevice[i].SetDisplayPower(true);
                                        alistCytaroDevice[i].SetBacklight(true);

                                        bool bootlogostored = true;
                                        try
                                        {
                                            // The logo is stored from the picture buffer, with the
                                            // length given in bytes and the format as uncompressed
                                            // little-endian RGB565.
                                            alistCytaroDevice[i].SetCustomerBootlogo(datatowrite, (UInt32)cardpixels * 2,
                                                                                       usebootlogo, usepermanent,
                                                                                       DDCytaroPixelFormat.DDCytaroPixelFormatRGB565LE,
                                                                                       DDCytaroImageCompression.DDCytaroImageCompressionNone);
                                        }
                                        catch (System.Exception)
                                        {
                                            // A failure to store the logo is reported on the UI
                                            // thread, and the status image below is then skipped.
                                            Invoke((MethodInvoker)delegate
                                            {
                                                MessageBox.Show("Bootlogo could not be set on Cytaro Nr." + (i + 1).ToString() + "\n" +
                                                                 "\"" + alistCytaroDevice[i].GetTypeString().ToString() + "\"" + "\n" +
                                                                 "This might happen if CytaroNetBusWdf was installed in RAW mode.",
                                                                 "Bootlogo not set", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                            });
                                            bootlogostored = false;
                                        }


                                        if (bootlogostored)
                                        {
                                            // After storing, the card is shown the overlay buffer,
                                            // that is the picture with the mode message on top.
                                            alistCytaroDevice[i].Write(datatowriteInfoOver, cardpixels * 2);
                                        }
                                    }
                                }
                            }
                            catch (System.Security.SecurityException ex)
                            {
                                // A SecurityException from this block is reported as missing
                                // rights to write the registry; the loop then goes on to the next
                                // card.
                                Invoke((MethodInvoker)delegate
                                {
                                    MessageBox.Show("No rights to write in registry!" + System.Environment.NewLine + 
                                                         "Please run program with administrative rights to modify these values!" + System.Environment.NewLine +
                                                         "Error: " + ex.ToString(), 
                                                         "No admin rights to modify registry",
                                                         MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                });
                            }
                        }

                        Invoke((MethodInvoker)delegate
                        {
                            // Progress uses integer math: 100 / n rounds down before multiplying,
                            // so with three cards the bar shows 33, 66 and 99, and with one card
                            // it shows 100.
                            progressBarTransfer.Value = 100 / (AllCytaroArraylength) * (i + 1);
                            ProcessPercentageLabel.Text = progressBarTransfer.Value + "%";
                        });

                        // The buffer reference is dropped before the next card allocates its own.
                        datatowrite = null;

                    }
                    // Every card, PSL cards included, is closed at the end of its pass.
                    alistCytaroDevice[i].Close();
                }

                alistCytaroDevice.Clear();
                alistCytaroDescriptor.Clear();

            }
            catch (System.Exception ex)
            {
                // An exception ends the loop; its text goes into the list box, which the reset
                // below makes visible again.
                Invoke((MethodInvoker)delegate
                {
                    MainTextBox.Clear();
                    MainTextBox.AppendText(ex.ToString());
                    MainTextBox.AppendText("");
                });
            }

            // The one-second pause keeps the final progress visible before the reset clears it.
            System.Threading.Thread.Sleep(1000);

            // The reset restores every control that MainButton_Click disabled and clears the
            // boot-logo mode, so the next press is an ordinary transfer unless the boot-logo menu
            // sets a mode again.
            Invoke((MethodInvoker)delegate
            {
                FoundLabel.Text = "Found the following Cytaro cards:";
                        
                MainTextBox.Visible = true;
                PreviewPictureBox.Visible = false;
                PreviewPictureBox.Image = null;

                progressBarTransfer.Value = 0;
                ProcessPercentageLabel.Text = "0%";
                MainButton.Enabled = true;
                aboutToolStripMenuItem.Enabled = true;
                debuggingToolStripMenuItem.Enabled = true;
                if (bootlogohandling)
                {
                    bootLogoToolStripMenuItem.Enabled = true;
                }
                else
                {
                    bootLogoToolStripMenuItem.Enabled = false;
                }
                exitToolStripMenuItem.Enabled = true;
                CompanyLogoRadioButton.Enabled = true;
                CytaroWorldRadioButton.Enabled = true;
                TestPatternRadioButton.Enabled = true;
                CustomImageRadioButton.Enabled = true;
                MainCheckBox.Enabled = true;
                AddColorSystemTextButton.Enabled = true;

                fromBootLogoDialogSetmode = UInt16.MaxValue;
            });
        }


        //***************************************************************************
        //***************************************************************************
        private void MainTrackBar_ValueChanged(object sender, EventArgs e)
        {
            // Each move of the track bar enumerates the cards present at that moment and writes
            // the new value to each of them with the device storage location; an error stops at
            // the failing card and is shown in the list box.
            try
            {

                List<DDCytaroDescriptor> alistCytaroDescriptor = new List<DDCytaroDescriptor>();
                List<DDCytaroDevice> alistCytaroDevice = new List<DDCytaroDevice>();

                DDCytaroControl controlCytaro = new DDCytaroControl();
                System.Array allCytaroObjs = (System.Array)controlCytaro.EnumerateAll();

                int AllCytaroArraylength = allCytaroObjs.GetLength(0);
                for (uint i = 0; i < AllCytaroArraylength; i++)
                {
                    alistCytaroDescriptor.Add((DDCytaroDescriptor)allCytaroObjs.GetValue(i));
                }

                for (int i = 0; i < AllCytaroArraylength; i++)
                {
                    DDCytaroDevice deviceCytaro = new DDCytaroDevice();
                    deviceCytaro.SetDescriptor(alistCytaroDescriptor[i]);
                    alistCytaroDevice.Add(deviceCytaro);


                    alistCytaroDevice[i].Open();
                    // The cast to Byte holds because the track bar's Maximum is 255. Every change
                    // enumerates, opens and closes all cards again.
                    alistCytaroDevice[i].SetBrightness((Byte)MainTrackBar.Value, DDCytaroStorageLocation.DDCytaroStorageLocationDevice);
                    alistCytaroDevice[i].Close();
                }

                alistCytaroDevice.Clear();
                alistCytaroDescriptor.Clear();

            }
            catch (System.Exception ex)
            {
                MainTextBox.Clear();
                MainTextBox.AppendText(ex.ToString());
                MainTextBox.AppendText("");
            }
        }


        //***************************************************************************
        //***************************************************************************
        private void CustomImageRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            // Red text marks the custom-image choice while it is selected.
            if (CustomImageRadioButton.Checked == true)
                CustomImageRadioButton.ForeColor = Color.Red;
            else
                CustomImageRadioButton.ForeColor = Color.Black;
        }


        //***************************************************************************
        //***************************************************************************
        private void MainCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // The color button is only visible while card information is to be drawn, since its
            // color is used only for that text.
            if (MainCheckBox.Checked == true)
            {
                AddColorSystemTextButton.Show();
            }
            else
            {
                AddColorSystemTextButton.Hide();
            }
        }


        //***************************************************************************
        //***************************************************************************
        private void AddColorSystemText_Click(object sender, EventArgs e)
        {
            // A cancelled color dialog leaves the previous color in place.
            if (CytaroSystemTextColorDialog.ShowDialog() == DialogResult.OK)
            {
                AddColorSystemTextButton.BackColor = CytaroSystemTextColorDialog.Color;
            }
        }


        //***************************************************************************
        //***************************************************************************
        string fromBootLogoDialogBitmapPath;
        /// <summary>
        /// Set whenever an ISA or PCI card is seen; every re-enable of the boot-logo menu item
        /// follows it.
        /// </summary>
        bool bootlogohandling;

        //***************************************************************************
        //***************************************************************************
        Thread CytaroAutoDetectionThread;

        //***************************************************************************
        //***************************************************************************
        private void DetectCytaroDevices(Object sender)
        {
            // Loops until repeatcytarodetection turns false, and the thread then ends;
            // MainPanel_Activated may start a new one later.
            while (repeatcytarodetection)
            {
                try
                {
                    // Each pass first waits 500 ms, so a cleared flag ends the loop within about
                    // one pass.
                    System.Threading.Thread.Sleep(500);

                    List<DDCytaroDescriptor> alistCytaroDescriptor = new List<DDCytaroDescriptor>();
                    List<DDCytaroDevice> alistCytaroDevice = new List<DDCytaroDevice>();

                    DDCytaroControl controlCytaro = new DDCytaroControl();
                    System.Array allCytaroObjs = (System.Array)controlCytaro.EnumerateAll();

                    int AllCytaroArraylength = allCytaroObjs.GetLength(0);
                    for (uint i = 0; i < AllCytaroArraylength; i++)
                    {
                        alistCytaroDescriptor.Add((DDCytaroDescriptor)allCytaroObjs.GetValue(i));
                    }


                    for (int i = 0; i < AllCytaroArraylength; i++)
                    {
                        DDCytaroDevice deviceCytaro = new DDCytaroDevice();
                        deviceCytaro.SetDescriptor(alistCytaroDescriptor[i]);
                        alistCytaroDevice.Add(deviceCytaro);
                    }

                    // The list and the controls belong to the UI thread, so the pass updates them there.
                    Invoke((MethodInvoker)delegate
                    {
                        // With no cards the window switches to the error picture and disables the
                        // card controls, as in the constructor.
                        if (AllCytaroArraylength == 0)
                        {
                            alistCytaroDevice.Clear();
                            alistCytaroDescriptor.Clear();

                            MainTextBox.Clear();

                            MainButton.Enabled = false;
                            CompanyLogoRadioButton.Enabled = false;
                            CytaroWorldRadioButton.Enabled = false;
                            TestPatternRadioButton.Enabled = false;
                            CustomImageRadioButton.Enabled = false;
                            BrightnessLabel.Enabled = false;
                            MainTrackBar.Enabled = false;
                            MainCheckBox.Enabled = false;
                            AddColorSystemTextButton.Enabled = false;
                            MainTextBox.Visible = false;
                            ErrorPicture.Visible = true;
                            bootLogoToolStripMenuItem.Visible = true;
                            bootLogoToolStripMenuItem.Enabled = false;
                        }
                        else if (AllCytaroArraylength > 0)
                        {
                            // The exit item is disabled only during a transfer, so a pass that
                            // finds cards mid-transfer leaves the controls as they are instead of
                            // re-enabling them.
                            if (exitToolStripMenuItem.Enabled)
                            {
                                MainButton.Enabled = true;
                                CompanyLogoRadioButton.Enabled = true;
                                CytaroWorldRadioButton.Enabled = true;
                                TestPatternRadioButton.Enabled = true;
                                CustomImageRadioButton.Enabled = true;
                                BrightnessLabel.Enabled = true;
                                MainTrackBar.Enabled = true;
                                MainCheckBox.Enabled = true;
                                AddColorSystemTextButton.Enabled = true;

                                ErrorPicture.Visible = false;
                                MainTextBox.Visible = true;
                                if (bootlogohandling)
                                {
                                    bootLogoToolStripMenuItem.Enabled = true;
                                }
                                else
                                {
                                    bootLogoToolStripMenuItem.Enabled = false;
                                }
                                exitToolStripMenuItem.Enabled = true;





                                ushort FirmwareVersionCytaro1 = 0;
                                ushort FirmwareVersionCytaro2 = 0;
                                ushort FirmwareVersionCytaro3 = 0;
                                ushort FirmwareVersionCytaro4 = 0;
                                string szCurrentType = null;

                                MainTextBox.Clear();

                                // The list is rebuilt on each pass; a card whose type or firmware
                                // cannot be read is left out without a message.
                                for (int i = 0; i < AllCytaroArraylength; i++)
                                {
                                    try
                                    {
                                        szCurrentType = alistCytaroDevice[i].GetTypeString();

                                        alistCytaroDevice[i].GetFirmwareVersion(out FirmwareVersionCytaro1, out FirmwareVersionCytaro2,
                                                                                 out FirmwareVersionCytaro3, out FirmwareVersionCytaro4);

                                        MainTextBox.AppendText("Cytaro Device      " + (i + 1) + " :   " + szCurrentType + "\r\n");
                                        MainTextBox.AppendText("Firmware Version " + (i + 1) + " :   " + FirmwareVersionCytaro1.ToString() + "." + FirmwareVersionCytaro2.ToString() +
                                                                        "." + FirmwareVersionCytaro3.ToString() + "." + FirmwareVersionCytaro4.ToString() + "\r\n");


                                        if (alistCytaroDevice[i].GetType() == DDCytaroType.DDCytaroTypeISA ||
                                            alistCytaroDevice[i].GetType() == DDCytaroType.DDCytaroTypePCI)
                                        {
                                            bootlogohandling = true;
                                        }
                                        else if (i == 0)
                                        {
                                            // The first card starts the flag afresh, so, as in
                                            // the constructor, any ISA or PCI card sets it.
                                            bootlogohandling = false;
                                        }

                                        // The driver version box shows the first card's driver
                                        // version, replacing the previous text.
                                        alistCytaroDevice[0].Open();

                                        alistCytaroDevice[0].GetDriverVersion(out FirmwareVersionCytaro1, out FirmwareVersionCytaro2,
                                                                                     out FirmwareVersionCytaro3, out FirmwareVersionCytaro4);

                                        DriverVersionTextBox.Clear();

                                        DriverVersionTextBox.AppendText("V " + FirmwareVersionCytaro1.ToString() + "." + FirmwareVersionCytaro2.ToString() +
                                                                                    "." + FirmwareVersionCytaro3.ToString() + "." + FirmwareVersionCytaro4.ToString());


                                        alistCytaroDevice[0].Close();

                                        if (bootlogohandling)
                                        {
                                            bootLogoToolStripMenuItem.Enabled = true;
                                        }

                                    }
                                    catch (System.Exception)
                                    {
                                    }
                                }
                            }
                        }
                        // Update repaints the changed controls before Invoke hands control back to
                        // the poll thread.
                        this.Update();
                    });
                }
                catch (System.Exception)
                {
                }
            }
        }

        /// <summary>
        /// Restarts polling when the window gets focus; the flag is set first so that a thread
        /// still inside its pass keeps looping instead of ending.
        /// </summary>
        private void MainPanel_Activated(object sender, EventArgs e)
        {
            repeatcytarodetection = true;

            // The thread is replaced only when it has ended, so at most one poll loop runs. There is
            // none when the constructor stopped at an unsupported card or an error.
            if (CytaroAutoDetectionThread != null && !CytaroAutoDetectionThread.IsAlive)
            {
                CytaroAutoDetectionThread = new System.Threading.Thread(this.DetectCytaroDevices);
                CytaroAutoDetectionThread.Start();
            }
        }

        /// <summary>
        /// Losing focus stops polling after the current pass, so the card list is not refreshed
        /// while another window is active.
        /// </summary>
        private void MainPanel_Deactivate(object sender, EventArgs e)
        {
            repeatcytarodetection = false;
        }



        //***************************************************************************
        //***************************************************************************
        private void helpToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Shown modally like the other dialogs and disposed once it closes.
            AboutHelp helpDialog = new AboutHelp();
            helpDialog.ShowDialog();
            helpDialog.Dispose();
        }


    }
}
