/*
 * A modal dialog in which the user picks the default or a custom boot logo, and whether it shows
 * temporarily or permanently. OK packs both choices into setmoderesult and, for a custom logo with
 * a file chosen, sets bitmapresult. The caller reads these after the dialog closes.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace ValmeNo
{
    class BootlogoControl : Form
    {
        private IContainer components = null;
        private GroupBox LogoGroupBox;
        private RadioButton DefaultLogoRadioButton;
        private RadioButton CustomLogoRadioButton;
        private GroupBox ShowGroupBox;
        private RadioButton TemporaryRadioButton;
        private RadioButton PermanentRadioButton;
        private Button BitmapButton;
        private TextBox BitmapTextBox;
        private Button BootlogoOkButton;
        private Button BootlogoCancelButton;
        private OpenFileDialog OpenBitmapFileDialog;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Default and Temporary start checked, and the bitmap button stays disabled until Custom
        /// is ticked. The two group boxes make each pair of radio buttons exclusive on its own.
        /// </summary>
        private void InitializeComponent()
        {
            this.LogoGroupBox = new System.Windows.Forms.GroupBox();
            this.DefaultLogoRadioButton = new System.Windows.Forms.RadioButton();
            this.CustomLogoRadioButton = new System.Windows.Forms.RadioButton();
            this.BitmapButton = new System.Windows.Forms.Button();
            this.BitmapTextBox = new System.Windows.Forms.TextBox();
            this.ShowGroupBox = new System.Windows.Forms.GroupBox();
            this.TemporaryRadioButton = new System.Windows.Forms.RadioButton();
            this.PermanentRadioButton = new System.Windows.Forms.RadioButton();
            this.BootlogoOkButton = new System.Windows.Forms.Button();
            this.BootlogoCancelButton = new System.Windows.Forms.Button();
            this.OpenBitmapFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.LogoGroupBox.SuspendLayout();
            this.ShowGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // LogoGroupBox
            // 
            this.LogoGroupBox.Controls.Add(this.DefaultLogoRadioButton);
            this.LogoGroupBox.Controls.Add(this.CustomLogoRadioButton);
            this.LogoGroupBox.Controls.Add(this.BitmapButton);
            this.LogoGroupBox.Controls.Add(this.BitmapTextBox);
            this.LogoGroupBox.Location = new System.Drawing.Point(12, 12);
            this.LogoGroupBox.Name = "LogoGroupBox";
            this.LogoGroupBox.Size = new System.Drawing.Size(250, 95);
            this.LogoGroupBox.TabIndex = 0;
            this.LogoGroupBox.TabStop = false;
            this.LogoGroupBox.Text = "Logo";
            // 
            // DefaultLogoRadioButton
            // 
            this.DefaultLogoRadioButton.AutoSize = true;
            this.DefaultLogoRadioButton.Checked = true;
            this.DefaultLogoRadioButton.Location = new System.Drawing.Point(15, 20);
            this.DefaultLogoRadioButton.Name = "DefaultLogoRadioButton";
            this.DefaultLogoRadioButton.Size = new System.Drawing.Size(84, 17);
            this.DefaultLogoRadioButton.TabIndex = 0;
            this.DefaultLogoRadioButton.TabStop = true;
            this.DefaultLogoRadioButton.Text = "Default logo";
            this.DefaultLogoRadioButton.UseVisualStyleBackColor = true;
            // 
            // CustomLogoRadioButton
            // 
            this.CustomLogoRadioButton.AutoSize = true;
            this.CustomLogoRadioButton.Location = new System.Drawing.Point(15, 43);
            this.CustomLogoRadioButton.Name = "CustomLogoRadioButton";
            this.CustomLogoRadioButton.Size = new System.Drawing.Size(85, 17);
            this.CustomLogoRadioButton.TabIndex = 1;
            this.CustomLogoRadioButton.Text = "Custom logo";
            this.CustomLogoRadioButton.UseVisualStyleBackColor = true;
            this.CustomLogoRadioButton.CheckedChanged += new System.EventHandler(this.CustomLogoRadioButton_CheckedChanged);
            // 
            // BitmapButton
            // 
            this.BitmapButton.Enabled = false;
            this.BitmapButton.Location = new System.Drawing.Point(15, 64);
            this.BitmapButton.Name = "BitmapButton";
            this.BitmapButton.Size = new System.Drawing.Size(75, 23);
            this.BitmapButton.TabIndex = 2;
            this.BitmapButton.Text = "&Bitmap...";
            this.BitmapButton.UseVisualStyleBackColor = true;
            this.BitmapButton.Click += new System.EventHandler(this.BitmapButton_Click);
            // 
            // BitmapTextBox
            // 
            this.BitmapTextBox.Location = new System.Drawing.Point(96, 66);
            this.BitmapTextBox.Name = "BitmapTextBox";
            this.BitmapTextBox.ReadOnly = true;
            this.BitmapTextBox.Size = new System.Drawing.Size(145, 20);
            this.BitmapTextBox.TabIndex = 3;
            this.BitmapTextBox.TabStop = false;
            // 
            // ShowGroupBox
            // 
            this.ShowGroupBox.Controls.Add(this.TemporaryRadioButton);
            this.ShowGroupBox.Controls.Add(this.PermanentRadioButton);
            this.ShowGroupBox.Location = new System.Drawing.Point(12, 113);
            this.ShowGroupBox.Name = "ShowGroupBox";
            this.ShowGroupBox.Size = new System.Drawing.Size(250, 68);
            this.ShowGroupBox.TabIndex = 1;
            this.ShowGroupBox.TabStop = false;
            this.ShowGroupBox.Text = "Show";
            // 
            // TemporaryRadioButton
            // 
            this.TemporaryRadioButton.AutoSize = true;
            this.TemporaryRadioButton.Checked = true;
            this.TemporaryRadioButton.Location = new System.Drawing.Point(15, 20);
            this.TemporaryRadioButton.Name = "TemporaryRadioButton";
            this.TemporaryRadioButton.Size = new System.Drawing.Size(80, 17);
            this.TemporaryRadioButton.TabIndex = 0;
            this.TemporaryRadioButton.TabStop = true;
            this.TemporaryRadioButton.Text = "Temporarily";
            this.TemporaryRadioButton.UseVisualStyleBackColor = true;
            // 
            // PermanentRadioButton
            // 
            this.PermanentRadioButton.AutoSize = true;
            this.PermanentRadioButton.Location = new System.Drawing.Point(15, 43);
            this.PermanentRadioButton.Name = "PermanentRadioButton";
            this.PermanentRadioButton.Size = new System.Drawing.Size(84, 17);
            this.PermanentRadioButton.TabIndex = 1;
            this.PermanentRadioButton.Text = "Permanently";
            this.PermanentRadioButton.UseVisualStyleBackColor = true;
            // 
            // BootlogoOkButton
            // 
            this.BootlogoOkButton.Location = new System.Drawing.Point(106, 192);
            this.BootlogoOkButton.Name = "BootlogoOkButton";
            this.BootlogoOkButton.Size = new System.Drawing.Size(75, 23);
            this.BootlogoOkButton.TabIndex = 2;
            this.BootlogoOkButton.Text = "&OK";
            this.BootlogoOkButton.UseVisualStyleBackColor = true;
            this.BootlogoOkButton.Click += new System.EventHandler(this.BootlogoOkButton_Click);
            // 
            // BootlogoCancelButton
            // 
            this.BootlogoCancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.BootlogoCancelButton.Location = new System.Drawing.Point(187, 192);
            this.BootlogoCancelButton.Name = "BootlogoCancelButton";
            this.BootlogoCancelButton.Size = new System.Drawing.Size(75, 23);
            this.BootlogoCancelButton.TabIndex = 3;
            this.BootlogoCancelButton.Text = "Cancel";
            this.BootlogoCancelButton.UseVisualStyleBackColor = true;
            // 
            // OpenBitmapFileDialog
            // 
            this.OpenBitmapFileDialog.Filter = "Bitmap (*.bmp)|*.bmp|JPEG (*.jpg)|*.jpg|Portable Net Graphics (*.png)|*.png|GIF (*.gif)|*.gif";
            this.OpenBitmapFileDialog.Title = "Load custom boot logo...";
            // 
            // BootlogoControl
            // 
            this.AcceptButton = this.BootlogoOkButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.BootlogoCancelButton;
            this.ClientSize = new System.Drawing.Size(274, 227);
            this.Controls.Add(this.LogoGroupBox);
            this.Controls.Add(this.ShowGroupBox);
            this.Controls.Add(this.BootlogoOkButton);
            this.Controls.Add(this.BootlogoCancelButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BootlogoControl";
            this.Padding = new System.Windows.Forms.Padding(9);
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Boot Logo";
            this.LogoGroupBox.ResumeLayout(false);
            this.LogoGroupBox.PerformLayout();
            this.ShowGroupBox.ResumeLayout(false);
            this.ShowGroupBox.PerformLayout();
            this.ResumeLayout(false);

        }

        private ushort _setmode = UInt16.MaxValue;
        private string _bitmap;

        public BootlogoControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The mode code: 0 default temporary, 1 default permanent, 2 custom temporary, 3 custom
        /// permanent. UInt16.MaxValue until OK is pressed, so Cancel or closing the window leaves
        /// it there.
        /// </summary>
        public ushort setmoderesult
        {
            get
            {
                return _setmode;
            }
            private set
            {
                _setmode = value;
            }
        }

        /// <summary>
        /// The chosen bitmap file for a custom logo; null when none was chosen.
        /// </summary>
        public string bitmapresult
        {
            get
            {
                return _bitmap;
            }
            private set
            {
                _bitmap = value;
            }
        }

        void BootlogoOkButton_Click(object sender, EventArgs e)
        {
            // Custom adds 2 and Permanent adds 1. So custom and permanent gives 3, and default and
            // temporary gives 0.
            setmoderesult = (ushort)((CustomLogoRadioButton.Checked ? 2 : 0) + (PermanentRadioButton.Checked ? 1 : 0));

            // A custom logo with no file chosen still yields mode 2 or 3 while bitmapresult stays
            // null. A path left in the box after switching back to Default is not passed on.
            if (CustomLogoRadioButton.Checked && (BitmapTextBox.Text != string.Empty))
            {
                bitmapresult = BitmapTextBox.Text;
            }

            // The OK button sets no DialogResult of its own, so callers tell OK from Cancel by
            // setmoderesult.
            this.Close();
        }

        private void BitmapButton_Click(object sender, EventArgs e)
        {
            // Cancelling the file dialog keeps the previous path.
            if (OpenBitmapFileDialog.ShowDialog() == DialogResult.OK)
            {
                BitmapTextBox.Text = OpenBitmapFileDialog.FileName;
            }
        }

        /// <summary>
        /// A bitmap file can be chosen only for a custom logo.
        /// </summary>
        private void CustomLogoRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            BitmapButton.Enabled = CustomLogoRadioButton.Checked;
        }
    }
}
