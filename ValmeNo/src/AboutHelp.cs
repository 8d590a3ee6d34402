/*
 * A fixed-size help window that shows a title and one label of text above a Close button. The
 * public constructor supplies the panel's help, and the protected one takes any title and text.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace ValmeNo
{
    /// <summary>
    /// How to use the panel. DebuggingHelp shows its own text in the same window.
    /// </summary>
    class AboutHelp : Form
    {
        private IContainer components = null;
        private Label HelpTextLabel;
        private Button HelpCloseButton;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The label has a fixed size of 400 by 250, so longer text wraps inside it and is cut off
        /// at the bottom.
        /// </summary>
        private void InitializeComponent()
        {
            this.HelpTextLabel = new System.Windows.Forms.Label();
            this.HelpCloseButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // HelpTextLabel
            // 
            this.HelpTextLabel.Location = new System.Drawing.Point(12, 12);
            this.HelpTextLabel.Name = "HelpTextLabel";
            this.HelpTextLabel.Size = new System.Drawing.Size(400, 250);
            this.HelpTextLabel.TabIndex = 0;
            // 
            // HelpCloseButton
            // 
            this.HelpCloseButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.HelpCloseButton.Location = new System.Drawing.Point(337, 272);
            this.HelpCloseButton.Name = "HelpCloseButton";
            this.HelpCloseButton.Size = new System.Drawing.Size(75, 23);
            this.HelpCloseButton.TabIndex = 1;
            this.HelpCloseButton.Text = "&Close";
            this.HelpCloseButton.UseVisualStyleBackColor = true;
            // 
            // AboutHelp
            // 
            this.AcceptButton = this.HelpCloseButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(424, 307);
            this.Controls.Add(this.HelpTextLabel);
            this.Controls.Add(this.HelpCloseButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AboutHelp";
            this.Padding = new System.Windows.Forms.Padding(9);
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Paragraphs are separated by "\n\n", which the label shows as blank lines.
        /// </summary>
        public AboutHelp()
            : this("Help",
                   "The panel lists the Cytaro cards found, with their type and firmware, and the version of the Cytaro driver.\n\n" +
                   "Brightness: the slider sets the brightness of every card.\n\n" +
                   "Pictures: choose a stock picture, or \"Load Your Own Image...\", and press the button to send it to every card. " +
                   "For your own image, the Image Control dialog can rotate or mirror it and add a text in a colour of your choice.\n\n" +
                   "\"Show Cytaro information in images\" writes each card's firmware, type, group, ID and IP address on its picture, " +
                   "in the colour of the button beside it.\n\n" +
                   "BootLogo (ISA and PCI cards): stores the default logo or a custom one, shown temporarily or permanently.\n\n" +
                   "Debugging switches the driver's debug logging. Exit closes the panel.")
        {
        }

        protected AboutHelp(string title, string text)
        {
            // InitializeComponent must run first, because it creates HelpTextLabel.
            InitializeComponent();
            this.Text = title;
            HelpTextLabel.Text = text;
        }
    }
}
