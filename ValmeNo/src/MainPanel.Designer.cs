namespace ValmeNo
{
    partial class MainPanel
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainPanel));
            this.MainGroupBox = new System.Windows.Forms.GroupBox();
            this.AddColorSystemTextButton = new System.Windows.Forms.Button();
            this.MainCheckBox = new System.Windows.Forms.CheckBox();
            this.ProcessPercentageLabel = new System.Windows.Forms.Label();
            this.progressBarTransfer = new System.Windows.Forms.ProgressBar();
            this.ProcessLabel = new System.Windows.Forms.Label();
            this.CustomImageRadioButton = new System.Windows.Forms.RadioButton();
            this.DriverVersionTextBox = new System.Windows.Forms.TextBox();
            this.MainButton = new System.Windows.Forms.Button();
            this.MainTrackBar = new System.Windows.Forms.TrackBar();
            this.BrightnessLabel = new System.Windows.Forms.Label();
            this.TestPatternRadioButton = new System.Windows.Forms.RadioButton();
            this.CytaroWorldRadioButton = new System.Windows.Forms.RadioButton();
            this.CompanyLogoRadioButton = new System.Windows.Forms.RadioButton();
            this.DriverVersionLabel = new System.Windows.Forms.Label();
            this.FoundLabel = new System.Windows.Forms.Label();
            this.ErrorPicture = new System.Windows.Forms.PictureBox();
            this.MainTextBox = new System.Windows.Forms.TextBox();
            this.PreviewPictureBox = new System.Windows.Forms.PictureBox();
            this.MenuStripMainPanel = new System.Windows.Forms.MenuStrip();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.debuggingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bootLogoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.OpacityTimer = new System.Windows.Forms.Timer(this.components);
            this.OpenCustomImageFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.CytaroSystemTextColorDialog = new System.Windows.Forms.ColorDialog();
            this.MainGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MainTrackBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ErrorPicture)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PreviewPictureBox)).BeginInit();
            this.MenuStripMainPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // MainGroupBox
            // 
            this.MainGroupBox.Controls.Add(this.AddColorSystemTextButton);
            this.MainGroupBox.Controls.Add(this.MainCheckBox);
            this.MainGroupBox.Controls.Add(this.ProcessPercentageLabel);
            this.MainGroupBox.Controls.Add(this.progressBarTransfer);
            this.MainGroupBox.Controls.Add(this.ProcessLabel);
            this.MainGroupBox.Controls.Add(this.CustomImageRadioButton);
            this.MainGroupBox.Controls.Add(this.DriverVersionTextBox);
            this.MainGroupBox.Controls.Add(this.MainButton);
            this.MainGroupBox.Controls.Add(this.MainTrackBar);
            this.MainGroupBox.Controls.Add(this.BrightnessLabel);
            this.MainGroupBox.Controls.Add(this.TestPatternRadioButton);
            this.MainGroupBox.Controls.Add(this.CytaroWorldRadioButton);
            this.MainGroupBox.Controls.Add(this.CompanyLogoRadioButton);
            this.MainGroupBox.Controls.Add(this.DriverVersionLabel);
            this.MainGroupBox.Controls.Add(this.FoundLabel);
            this.MainGroupBox.Controls.Add(this.ErrorPicture);
            this.MainGroupBox.Controls.Add(this.MainTextBox);
            this.MainGroupBox.Controls.Add(this.PreviewPictureBox);
            this.MainGroupBox.Location = new System.Drawing.Point(12, 53);
            this.MainGroupBox.Name = "MainGroupBox";
            this.MainGroupBox.Size = new System.Drawing.Size(528, 301);
            this.MainGroupBox.TabIndex = 0;
            this.MainGroupBox.TabStop = false;
            this.MainGroupBox.Text = "ValmeNo";
            // 
            // AddColorSystemTextButton
            // 
            this.AddColorSystemTextButton.Location = new System.Drawing.Point(297, 271);
            this.AddColorSystemTextButton.Name = "AddColorSystemTextButton";
            this.AddColorSystemTextButton.Size = new System.Drawing.Size(22, 21);
            this.AddColorSystemTextButton.TabIndex = 19;
            this.AddColorSystemTextButton.UseVisualStyleBackColor = true;
            this.AddColorSystemTextButton.Visible = false;
            this.AddColorSystemTextButton.Click += new System.EventHandler(this.AddColorSystemText_Click);
            // 
            // MainCheckBox
            // 
            this.MainCheckBox.AutoSize = true;
            this.MainCheckBox.Location = new System.Drawing.Point(93, 274);
            this.MainCheckBox.Name = "MainCheckBox";
            this.MainCheckBox.Size = new System.Drawing.Size(186, 17);
            this.MainCheckBox.TabIndex = 18;
            this.MainCheckBox.Text = "Show Cytaro information in images";
            this.MainCheckBox.UseVisualStyleBackColor = true;
            this.MainCheckBox.CheckedChanged += new System.EventHandler(this.MainCheckBox_CheckedChanged);
            // 
            // ProcessPercentageLabel
            // 
            this.ProcessPercentageLabel.AutoSize = true;
            this.ProcessPercentageLabel.Location = new System.Drawing.Point(337, 250);
            this.ProcessPercentageLabel.Name = "ProcessPercentageLabel";
            this.ProcessPercentageLabel.Size = new System.Drawing.Size(21, 13);
            this.ProcessPercentageLabel.TabIndex = 17;
            this.ProcessPercentageLabel.Text = "0%";
            // 
            // progressBarTransfer
            // 
            this.progressBarTransfer.Enabled = false;
            this.progressBarTransfer.Location = new System.Drawing.Point(85, 245);
            this.progressBarTransfer.Name = "progressBarTransfer";
            this.progressBarTransfer.Size = new System.Drawing.Size(246, 23);
            this.progressBarTransfer.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.progressBarTransfer.TabIndex = 16;
            // 
            // ProcessLabel
            // 
            this.ProcessLabel.AutoSize = true;
            this.ProcessLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ProcessLabel.Location = new System.Drawing.Point(20, 250);
            this.ProcessLabel.Name = "ProcessLabel";
            this.ProcessLabel.Size = new System.Drawing.Size(48, 13);
            this.ProcessLabel.TabIndex = 15;
            this.ProcessLabel.Text = "Process:";
            // 
            // CustomImageRadioButton
            // 
            this.CustomImageRadioButton.AutoSize = true;
            this.CustomImageRadioButton.Location = new System.Drawing.Point(383, 132);
            this.CustomImageRadioButton.Name = "CustomImageRadioButton";
            this.CustomImageRadioButton.Size = new System.Drawing.Size(140, 17);
            this.CustomImageRadioButton.TabIndex = 4;
            this.CustomImageRadioButton.TabStop = true;
            this.CustomImageRadioButton.Text = "Load Your Own Image...";
            this.CustomImageRadioButton.UseVisualStyleBackColor = true;
            this.CustomImageRadioButton.CheckedChanged += new System.EventHandler(this.CustomImageRadioButton_CheckedChanged);
            // 
            // DriverVersionTextBox
            // 
            this.DriverVersionTextBox.Cursor = System.Windows.Forms.Cursors.Default;
            this.DriverVersionTextBox.Enabled = false;
            this.DriverVersionTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DriverVersionTextBox.Location = new System.Drawing.Point(383, 32);
            this.DriverVersionTextBox.Name = "DriverVersionTextBox";
            this.DriverVersionTextBox.ReadOnly = true;
            this.DriverVersionTextBox.Size = new System.Drawing.Size(112, 20);
            this.DriverVersionTextBox.TabIndex = 11;
            this.DriverVersionTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // MainButton
            // 
            this.MainButton.ForeColor = System.Drawing.Color.Red;
            this.MainButton.Image = ((System.Drawing.Image)(resources.GetObject("MainButton.Image")));
            this.MainButton.Location = new System.Drawing.Point(416, 215);
            this.MainButton.Name = "MainButton";
            this.MainButton.Size = new System.Drawing.Size(66, 64);
            this.MainButton.TabIndex = 6;
            this.MainButton.UseVisualStyleBackColor = true;
            this.MainButton.Click += new System.EventHandler(this.MainButton_Click);
            // 
            // MainTrackBar
            // 
            this.MainTrackBar.LargeChange = 32;
            this.MainTrackBar.Location = new System.Drawing.Point(437, 164);
            this.MainTrackBar.Maximum = 255;
            this.MainTrackBar.Name = "MainTrackBar";
            this.MainTrackBar.Size = new System.Drawing.Size(88, 45);
            this.MainTrackBar.SmallChange = 16;
            this.MainTrackBar.TabIndex = 5;
            this.MainTrackBar.TickFrequency = 255;
            this.MainTrackBar.TickStyle = System.Windows.Forms.TickStyle.Both;
            this.MainTrackBar.Value = 255;
            this.MainTrackBar.ValueChanged += new System.EventHandler(this.MainTrackBar_ValueChanged);
            // 
            // BrightnessLabel
            // 
            this.BrightnessLabel.AutoSize = true;
            this.BrightnessLabel.Location = new System.Drawing.Point(383, 177);
            this.BrightnessLabel.Name = "BrightnessLabel";
            this.BrightnessLabel.Size = new System.Drawing.Size(56, 13);
            this.BrightnessLabel.TabIndex = 7;
            this.BrightnessLabel.Text = "Brightness";
            // 
            // TestPatternRadioButton
            // 
            this.TestPatternRadioButton.AutoSize = true;
            this.TestPatternRadioButton.Location = new System.Drawing.Point(383, 109);
            this.TestPatternRadioButton.Name = "TestPatternRadioButton";
            this.TestPatternRadioButton.Size = new System.Drawing.Size(112, 17);
            this.TestPatternRadioButton.TabIndex = 3;
            this.TestPatternRadioButton.Text = "Elvolix Testpattern";
            this.TestPatternRadioButton.UseVisualStyleBackColor = true;
            // 
            // CytaroWorldRadioButton
            // 
            this.CytaroWorldRadioButton.AutoSize = true;
            this.CytaroWorldRadioButton.Location = new System.Drawing.Point(383, 86);
            this.CytaroWorldRadioButton.Name = "CytaroWorldRadioButton";
            this.CytaroWorldRadioButton.Size = new System.Drawing.Size(112, 17);
            this.CytaroWorldRadioButton.TabIndex = 2;
            this.CytaroWorldRadioButton.Text = "Cytaro World Logo";
            this.CytaroWorldRadioButton.UseVisualStyleBackColor = true;
            // 
            // CompanyLogoRadioButton
            // 
            this.CompanyLogoRadioButton.AutoSize = true;
            this.CompanyLogoRadioButton.Checked = true;
            this.CompanyLogoRadioButton.ForeColor = System.Drawing.SystemColors.ControlText;
            this.CompanyLogoRadioButton.Location = new System.Drawing.Point(383, 63);
            this.CompanyLogoRadioButton.Name = "CompanyLogoRadioButton";
            this.CompanyLogoRadioButton.Size = new System.Drawing.Size(100, 17);
            this.CompanyLogoRadioButton.TabIndex = 1;
            this.CompanyLogoRadioButton.TabStop = true;
            this.CompanyLogoRadioButton.Text = "Northwind Logo";
            this.CompanyLogoRadioButton.UseVisualStyleBackColor = true;
            // 
            // DriverVersionLabel
            // 
            this.DriverVersionLabel.AutoSize = true;
            this.DriverVersionLabel.Location = new System.Drawing.Point(381, 16);
            this.DriverVersionLabel.Name = "DriverVersionLabel";
            this.DriverVersionLabel.Size = new System.Drawing.Size(105, 13);
            this.DriverVersionLabel.TabIndex = 1;
            this.DriverVersionLabel.Text = "Cytaro Driver Version";
            // 
            // FoundLabel
            // 
            this.FoundLabel.AutoSize = true;
            this.FoundLabel.Location = new System.Drawing.Point(6, 16);
            this.FoundLabel.Name = "FoundLabel";
            this.FoundLabel.Size = new System.Drawing.Size(163, 13);
            this.FoundLabel.TabIndex = 0;
            this.FoundLabel.Text = "Found the following Cytaro cards:";
            // 
            // ErrorPicture
            // 
            this.ErrorPicture.Enabled = false;
            this.ErrorPicture.Image = ((System.Drawing.Image)(resources.GetObject("ErrorPicture.Image")));
            this.ErrorPicture.Location = new System.Drawing.Point(87, 42);
            this.ErrorPicture.Name = "ErrorPicture";
            this.ErrorPicture.Size = new System.Drawing.Size(192, 180);
            this.ErrorPicture.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.ErrorPicture.TabIndex = 13;
            this.ErrorPicture.TabStop = false;
            this.ErrorPicture.Visible = false;
            // 
            // MainTextBox
            // 
            this.MainTextBox.Cursor = System.Windows.Forms.Cursors.Default;
            this.MainTextBox.Enabled = false;
            this.MainTextBox.Location = new System.Drawing.Point(9, 32);
            this.MainTextBox.Multiline = true;
            this.MainTextBox.Name = "MainTextBox";
            this.MainTextBox.ReadOnly = true;
            this.MainTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.MainTextBox.Size = new System.Drawing.Size(360, 206);
            this.MainTextBox.TabIndex = 10;
            // 
            // PreviewPictureBox
            // 
            this.PreviewPictureBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PreviewPictureBox.Location = new System.Drawing.Point(9, 32);
            this.PreviewPictureBox.Name = "PreviewPictureBox";
            this.PreviewPictureBox.Size = new System.Drawing.Size(360, 206);
            this.PreviewPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.PreviewPictureBox.TabIndex = 14;
            this.PreviewPictureBox.TabStop = false;
            this.PreviewPictureBox.Visible = false;
            this.PreviewPictureBox.WaitOnLoad = true;
            // 
            // MenuStripMainPanel
            // 
            this.MenuStripMainPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.MenuStripMainPanel.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.debuggingToolStripMenuItem,
            this.exitToolStripMenuItem,
            this.aboutToolStripMenuItem,
            this.bootLogoToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.MenuStripMainPanel.Location = new System.Drawing.Point(0, 0);
            this.MenuStripMainPanel.Name = "MenuStripMainPanel";
            this.MenuStripMainPanel.Size = new System.Drawing.Size(544, 40);
            this.MenuStripMainPanel.TabIndex = 1;
            this.MenuStripMainPanel.Text = "MainMenu";
            // 
            // debuggingToolStripMenuItem
            // 
            this.debuggingToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("debuggingToolStripMenuItem.Image")));
            this.debuggingToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.debuggingToolStripMenuItem.Name = "debuggingToolStripMenuItem";
            this.debuggingToolStripMenuItem.Size = new System.Drawing.Size(110, 36);
            this.debuggingToolStripMenuItem.Text = "&Debugging";
            this.debuggingToolStripMenuItem.Click += new System.EventHandler(this.debuggingToolStripMenuItem_Click);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(37, 36);
            this.exitToolStripMenuItem.Text = "E&xit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.aboutToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("aboutToolStripMenuItem.Image")));
            this.aboutToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(84, 36);
            this.aboutToolStripMenuItem.Text = "&About";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // bootLogoToolStripMenuItem
            // 
            this.bootLogoToolStripMenuItem.Enabled = false;
            this.bootLogoToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("bootLogoToolStripMenuItem.Image")));
            this.bootLogoToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.bootLogoToolStripMenuItem.Name = "bootLogoToolStripMenuItem";
            this.bootLogoToolStripMenuItem.Size = new System.Drawing.Size(103, 36);
            this.bootLogoToolStripMenuItem.Text = "&BootLogo";
            this.bootLogoToolStripMenuItem.Click += new System.EventHandler(this.bootLogoToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.helpToolStripMenuItem.Image = global::ValmeNo.Properties.Resources.Icon_help;
            this.helpToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(76, 36);
            this.helpToolStripMenuItem.Text = "Help";
            this.helpToolStripMenuItem.Click += new System.EventHandler(this.helpToolStripMenuItem_Click);
            // 
            // OpacityTimer
            // 
            this.OpacityTimer.Interval = 20;
            this.OpacityTimer.Tick += new System.EventHandler(this.OpacityTimer_Tick);
            // 
            // OpenCustomImageFileDialog
            // 
            this.OpenCustomImageFileDialog.Filter = "Bitmap (*.bmp)|*.bmp|JPEG (*.jpg)|*.jpg|Portable Net Graphics (*.png)|*.png|GIF (*.gif)|*.gif";
            this.OpenCustomImageFileDialog.FilterIndex = 2;
            this.OpenCustomImageFileDialog.Title = "Load custom image file to transfer...";
            // 
            // MainPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(544, 362);
            this.Controls.Add(this.MainGroupBox);
            this.Controls.Add(this.MenuStripMainPanel);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.MenuStripMainPanel;
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(560, 400);
            this.MinimumSize = new System.Drawing.Size(560, 400);
            this.Name = "MainPanel";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ValmeNo Version 5.8";
            this.Deactivate += new System.EventHandler(this.MainPanel_Deactivate);
            this.Activated += new System.EventHandler(this.MainPanel_Activated);
            this.MainGroupBox.ResumeLayout(false);
            this.MainGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MainTrackBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ErrorPicture)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PreviewPictureBox)).EndInit();
            this.MenuStripMainPanel.ResumeLayout(false);
            this.MenuStripMainPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.GroupBox MainGroupBox;
        private System.Windows.Forms.Label DriverVersionLabel;
        private System.Windows.Forms.MenuStrip MenuStripMainPanel;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.Label BrightnessLabel;
        private System.Windows.Forms.RadioButton TestPatternRadioButton;
        private System.Windows.Forms.RadioButton CytaroWorldRadioButton;
        private System.Windows.Forms.RadioButton CompanyLogoRadioButton;
        private System.Windows.Forms.TrackBar MainTrackBar;
        private System.Windows.Forms.Button MainButton;
        private System.Windows.Forms.TextBox DriverVersionTextBox;
        private System.Windows.Forms.TextBox MainTextBox;
        private System.Windows.Forms.Timer OpacityTimer;
        private System.Windows.Forms.RadioButton CustomImageRadioButton;
        private System.Windows.Forms.OpenFileDialog OpenCustomImageFileDialog;
        private System.Windows.Forms.PictureBox ErrorPicture;
        private System.Windows.Forms.Label FoundLabel;
        private System.Windows.Forms.ProgressBar progressBarTransfer;
        private System.Windows.Forms.Label ProcessLabel;
        private System.Windows.Forms.PictureBox PreviewPictureBox;
        private System.Windows.Forms.Label ProcessPercentageLabel;
        private System.Windows.Forms.CheckBox MainCheckBox;
        private System.Windows.Forms.ToolStripMenuItem debuggingToolStripMenuItem;
        private System.Windows.Forms.Button AddColorSystemTextButton;
        private System.Windows.Forms.ColorDialog CytaroSystemTextColorDialog;
        private System.Windows.Forms.ToolStripMenuItem bootLogoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
    }
}
