/*
 * An About dialog whose title, labels and description are all filled from the attributes of the
 * executing assembly when it is constructed.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;

namespace ValmeNo
{
    class AboutBox : Form
    {
        private IContainer components = null;
        private Label TitleLabel;
        private Label VersionLabel;
        private Label CopyrightLabel;
        private Label CompanyLabel;
        private TextBox DescriptionTextBox;
        private Button AboutOkButton;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The OK button carries DialogResult.OK and is the AcceptButton, so Enter or a click
        /// closes the dialog when it is shown modally.
        /// </summary>
        private void InitializeComponent()
        {
            this.TitleLabel = new System.Windows.Forms.Label();
            this.VersionLabel = new System.Windows.Forms.Label();
            this.CopyrightLabel = new System.Windows.Forms.Label();
            this.CompanyLabel = new System.Windows.Forms.Label();
            this.DescriptionTextBox = new System.Windows.Forms.TextBox();
            this.AboutOkButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // TitleLabel
            // 
            this.TitleLabel.Location = new System.Drawing.Point(12, 12);
            this.TitleLabel.Name = "TitleLabel";
            this.TitleLabel.Size = new System.Drawing.Size(270, 17);
            this.TitleLabel.TabIndex = 0;
            // 
            // VersionLabel
            // 
            this.VersionLabel.Location = new System.Drawing.Point(12, 35);
            this.VersionLabel.Name = "VersionLabel";
            this.VersionLabel.Size = new System.Drawing.Size(270, 17);
            this.VersionLabel.TabIndex = 1;
            // 
            // CopyrightLabel
            // 
            this.CopyrightLabel.Location = new System.Drawing.Point(12, 58);
            this.CopyrightLabel.Name = "CopyrightLabel";
            this.CopyrightLabel.Size = new System.Drawing.Size(270, 17);
            this.CopyrightLabel.TabIndex = 2;
            // 
            // CompanyLabel
            // 
            this.CompanyLabel.Location = new System.Drawing.Point(12, 81);
            this.CompanyLabel.Name = "CompanyLabel";
            this.CompanyLabel.Size = new System.Drawing.Size(270, 17);
            this.CompanyLabel.TabIndex = 3;
            // 
            // DescriptionTextBox
            // 
            this.DescriptionTextBox.Location = new System.Drawing.Point(12, 104);
            this.DescriptionTextBox.Multiline = true;
            this.DescriptionTextBox.Name = "DescriptionTextBox";
            this.DescriptionTextBox.ReadOnly = true;
            this.DescriptionTextBox.Size = new System.Drawing.Size(270, 60);
            this.DescriptionTextBox.TabIndex = 4;
            this.DescriptionTextBox.TabStop = false;
            // 
            // AboutOkButton
            // 
            this.AboutOkButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.AboutOkButton.Location = new System.Drawing.Point(207, 176);
            this.AboutOkButton.Name = "AboutOkButton";
            this.AboutOkButton.Size = new System.Drawing.Size(75, 23);
            this.AboutOkButton.TabIndex = 5;
            this.AboutOkButton.Text = "&OK";
            this.AboutOkButton.UseVisualStyleBackColor = true;
            // 
            // AboutBox
            // 
            this.AcceptButton = this.AboutOkButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(294, 211);
            this.Controls.Add(this.TitleLabel);
            this.Controls.Add(this.VersionLabel);
            this.Controls.Add(this.CopyrightLabel);
            this.Controls.Add(this.CompanyLabel);
            this.Controls.Add(this.DescriptionTextBox);
            this.Controls.Add(this.AboutOkButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AboutBox";
            this.Padding = new System.Windows.Forms.Padding(9);
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        public AboutBox()
        {
            InitializeComponent();
            // Everything shown here comes from the assembly's attributes, which the build file
            // sets.
            Assembly assembly = Assembly.GetExecutingAssembly();
            // Each of these four attributes must be present: GetCustomAttribute gives null for a
            // missing one, and reading its property then throws.
            string title = assembly.GetCustomAttribute<AssemblyTitleAttribute>().Title;
            this.Text = "About " + title;
            TitleLabel.Text = title;
            VersionLabel.Text = "Version " + assembly.GetName().Version.ToString();
            CopyrightLabel.Text = assembly.GetCustomAttribute<AssemblyCopyrightAttribute>().Copyright;
            CompanyLabel.Text = assembly.GetCustomAttribute<AssemblyCompanyAttribute>().Company;
            DescriptionTextBox.Text = assembly.GetCustomAttribute<AssemblyDescriptionAttribute>().Description;
        }
    }
}
