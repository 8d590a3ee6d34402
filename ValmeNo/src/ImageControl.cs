/*
 * Shows a small fixed-size dialog where the user picks image operations (rotate 90°, mirror, add
 * text with a chosen color) and reports the choice as a short string of letter codes. Accept
 * builds that string and stores any entered text; Cancel stores "CANCEL"; both close the form. The
 * caller reads controlresult, controltext and controltextcolor after the form closes. The text box
 * and color button are only usable while Add Text is checked.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ValmeNo
{
    class ImageControl : Form
    {
        private IContainer components = null;
        private GroupBox ControlGroupBox;
        private CheckBox WatermarkCheckBox;
        private CheckBox RotateCheckBox;
        private Button ControlAcceptButton;
        private Label ControlLabel;
        private Button ControlCancelButton;
        private CheckBox MirrorCheckBox;
        private CheckBox AddTextCheckBox;
        private TextBox AddTextTextBox;
        private Button AddTextColorButton;
        private ColorDialog AddTextColorPickerDialog;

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
            this.ControlGroupBox = new System.Windows.Forms.GroupBox();
            this.AddTextColorButton = new System.Windows.Forms.Button();
            this.AddTextTextBox = new System.Windows.Forms.TextBox();
            this.AddTextCheckBox = new System.Windows.Forms.CheckBox();
            this.MirrorCheckBox = new System.Windows.Forms.CheckBox();
            this.ControlCancelButton = new System.Windows.Forms.Button();
            this.ControlLabel = new System.Windows.Forms.Label();
            this.WatermarkCheckBox = new System.Windows.Forms.CheckBox();
            this.RotateCheckBox = new System.Windows.Forms.CheckBox();
            this.ControlAcceptButton = new System.Windows.Forms.Button();
            this.AddTextColorPickerDialog = new System.Windows.Forms.ColorDialog();
            this.ControlGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // ControlGroupBox
            // 
            this.ControlGroupBox.Controls.Add(this.AddTextColorButton);
            this.ControlGroupBox.Controls.Add(this.AddTextTextBox);
            this.ControlGroupBox.Controls.Add(this.AddTextCheckBox);
            this.ControlGroupBox.Controls.Add(this.MirrorCheckBox);
            this.ControlGroupBox.Controls.Add(this.ControlCancelButton);
            this.ControlGroupBox.Controls.Add(this.ControlLabel);
            this.ControlGroupBox.Controls.Add(this.WatermarkCheckBox);
            this.ControlGroupBox.Controls.Add(this.RotateCheckBox);
            this.ControlGroupBox.Controls.Add(this.ControlAcceptButton);
            this.ControlGroupBox.Location = new System.Drawing.Point(12, 12);
            this.ControlGroupBox.Name = "ControlGroupBox";
            this.ControlGroupBox.Size = new System.Drawing.Size(170, 188);
            this.ControlGroupBox.TabIndex = 0;
            this.ControlGroupBox.TabStop = false;
            this.ControlGroupBox.Text = "Controls";
            // 
            // AddTextColorButton
            // 
            this.AddTextColorButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.AddTextColorButton.Enabled = false;
            this.AddTextColorButton.Location = new System.Drawing.Point(138, 93);
            this.AddTextColorButton.Name = "AddTextColorButton";
            this.AddTextColorButton.Size = new System.Drawing.Size(24, 19);
            this.AddTextColorButton.TabIndex = 7;
            this.AddTextColorButton.UseVisualStyleBackColor = true;
            this.AddTextColorButton.Click += new System.EventHandler(this.AddTextColorButton_Click);
            // 
            // AddTextTextBox
            // 
            this.AddTextTextBox.Enabled = false;
            this.AddTextTextBox.Location = new System.Drawing.Point(30, 92);
            this.AddTextTextBox.MaxLength = 50;
            this.AddTextTextBox.Name = "AddTextTextBox";
            this.AddTextTextBox.Size = new System.Drawing.Size(102, 20);
            this.AddTextTextBox.TabIndex = 5;
            // 
            // AddTextCheckBox
            // 
            this.AddTextCheckBox.AutoSize = true;
            this.AddTextCheckBox.Location = new System.Drawing.Point(30, 71);
            this.AddTextCheckBox.Name = "AddTextCheckBox";
            this.AddTextCheckBox.Size = new System.Drawing.Size(69, 17);
            this.AddTextCheckBox.TabIndex = 4;
            this.AddTextCheckBox.Text = "Add Text";
            this.AddTextCheckBox.UseVisualStyleBackColor = true;
            this.AddTextCheckBox.CheckedChanged += new System.EventHandler(this.AddTextCheckBox_CheckedChanged);
            // 
            // MirrorCheckBox
            // 
            this.MirrorCheckBox.AutoSize = true;
            this.MirrorCheckBox.Location = new System.Drawing.Point(30, 57);
            this.MirrorCheckBox.Name = "MirrorCheckBox";
            this.MirrorCheckBox.Size = new System.Drawing.Size(84, 17);
            this.MirrorCheckBox.TabIndex = 3;
            this.MirrorCheckBox.Text = "Mirror Image";
            this.MirrorCheckBox.UseVisualStyleBackColor = true;
            // 
            // ControlCancelButton
            // 
            this.ControlCancelButton.Location = new System.Drawing.Point(103, 153);
            this.ControlCancelButton.Name = "ControlCancelButton";
            this.ControlCancelButton.Size = new System.Drawing.Size(61, 23);
            this.ControlCancelButton.TabIndex = 1;
            this.ControlCancelButton.Text = "Cancel";
            this.ControlCancelButton.UseVisualStyleBackColor = true;
            this.ControlCancelButton.Click += new System.EventHandler(this.ControlCancelButton_Click);
            // 
            // ControlLabel
            // 
            this.ControlLabel.AutoSize = true;
            this.ControlLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ControlLabel.Location = new System.Drawing.Point(27, 23);
            this.ControlLabel.Name = "ControlLabel";
            this.ControlLabel.Size = new System.Drawing.Size(76, 13);
            this.ControlLabel.TabIndex = 3;
            this.ControlLabel.Text = "To all displays:";
            // 
            // WatermarkCheckBox
            // 
            this.WatermarkCheckBox.AutoSize = true;
            this.WatermarkCheckBox.Enabled = false;
            this.WatermarkCheckBox.Location = new System.Drawing.Point(30, 121);
            this.WatermarkCheckBox.Name = "WatermarkCheckBox";
            this.WatermarkCheckBox.Size = new System.Drawing.Size(90, 17);
            this.WatermarkCheckBox.TabIndex = 6;
            this.WatermarkCheckBox.Text = "Watermarked";
            this.WatermarkCheckBox.UseVisualStyleBackColor = true;
            this.WatermarkCheckBox.Visible = false;
            // 
            // RotateCheckBox
            // 
            this.RotateCheckBox.AutoSize = true;
            this.RotateCheckBox.Location = new System.Drawing.Point(30, 43);
            this.RotateCheckBox.Name = "RotateCheckBox";
            this.RotateCheckBox.Size = new System.Drawing.Size(77, 17);
            this.RotateCheckBox.TabIndex = 2;
            this.RotateCheckBox.Text = "Rotate 90°";
            this.RotateCheckBox.UseVisualStyleBackColor = true;
            // 
            // ControlAcceptButton
            // 
            this.ControlAcceptButton.Location = new System.Drawing.Point(6, 153);
            this.ControlAcceptButton.Name = "ControlAcceptButton";
            this.ControlAcceptButton.Size = new System.Drawing.Size(61, 23);
            this.ControlAcceptButton.TabIndex = 0;
            this.ControlAcceptButton.Text = "Accept";
            this.ControlAcceptButton.UseVisualStyleBackColor = true;
            this.ControlAcceptButton.Click += new System.EventHandler(this.ControlAcceptButton_Click);
            // 
            // ImageControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(194, 213);
            this.ControlBox = false;
            this.Controls.Add(this.ControlGroupBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(200, 245);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(200, 245);
            this.Name = "ImageControl";
            this.Padding = new System.Windows.Forms.Padding(9);
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Image Control";
            this.ControlGroupBox.ResumeLayout(false);
            this.ControlGroupBox.PerformLayout();
            this.ResumeLayout(false);

        }

        private string _result;
        private string _text;
        private string _sysinfo;
        /// <summary>
        /// Default text color, also painted onto the color button by the constructor so the swatch
        /// matches the value returned if the picker is never opened.
        /// </summary>
        private System.Drawing.Color _textcolor = Color.Blue;

        public ImageControl()
        {
            InitializeComponent();
            AddTextColorButton.BackColor = _textcolor;
        }

        void ControlAcceptButton_Click(object sender, EventArgs e)
        {
            // Letters are appended in a fixed order, so checking rotate and add text yields "RT".
            // Accepting with nothing checked yields an empty string.
            string result = string.Empty;

            //Watermarked
            if (WatermarkCheckBox.Checked)
                result += "W";

            //Rotate 90
            if (RotateCheckBox.Checked)
                result += "R";

            //Mirror
            if (MirrorCheckBox.Checked)
                result += "M";

            //Addtext
            if (AddTextCheckBox.Checked)
            {
                result += "T";
                // Set only when T is chosen, so otherwise it keeps its earlier value, which is
                // null on a new form.
                controltext = AddTextTextBox.Text;
            }

            controlresult = result;

            this.Close();
        }

        void ControlCancelButton_Click(object sender, EventArgs e)
        {
            // Lets the caller tell a cancel apart from an accept with no options, which gives an
            // empty string.
            controlresult = "CANCEL";
            this.Close();
        }

        public string controlresult
        {
            get
            {
                return _result;
            }
            private set
            {
                _result = value;
            }
        }

        public string controlinputsys
        {
            get
            {
                return _sysinfo;
            }
            set
            {
                _sysinfo = value;
            }
        }

        public string controltext
        {
            get
            {
                return _text;
            }
            private set
            {
                _text = value;
            }
        }

        public Color controltextcolor
        {
            get
            {
                return _textcolor;
            }
            private set
            {
                _textcolor = value;
            }
        }

        private void AddTextColorButton_Click(object sender, EventArgs e)
        {
            // Only an OK result changes the color; cancelling the picker keeps the previous color
            // and swatch.
            if (AddTextColorPickerDialog.ShowDialog() == DialogResult.OK)
            {
                controltextcolor = AddTextColorPickerDialog.Color;
                AddTextColorButton.BackColor = AddTextColorPickerDialog.Color;
            }
        }

        /// <summary>
        /// Mirrors the disabled designer state at startup, so text entry and color choice are
        /// available only while Add Text is checked.
        /// </summary>
        private void AddTextCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (AddTextCheckBox.Checked == true)
            {
                AddTextTextBox.Enabled = true;
                AddTextColorButton.Enabled = true;
            }
            else
            {
                AddTextTextBox.Enabled = false;
                AddTextColorButton.Enabled = false;
            }
        }
    }
}
