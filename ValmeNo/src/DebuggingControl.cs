/*
 * Shows a small debugging dialog that turns a "DebugLevel" value on or off under four service keys
 * in HKLM\SYSTEM\CurrentControlSet\Services, and exports a setup log. On load, each check box is
 * enabled only if its service key exists, and it is checked when that key already holds a
 * DebugLevel value. Setting Checked raises the CheckedChanged handlers, which write the value as
 * DWORD -1 or delete it, but only when the process runs as an administrator. The CytaroTouch
 * handler also reads the MainClass box, so the order of those two boxes matters. The export button
 * copies CytaroSetup.log from the system directory to a file the user picks.
 */
using System;
using System.IO;
using System.Security.Principal;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using DalbeRix;
using Microsoft.Win32;

using System.ComponentModel;
using System.Drawing;

namespace ValmeNo
{
	/// <summary>
	/// A fixed dialog without an icon or taskbar entry, centred on its parent, that fades in as it
	/// opens. Each check box maps to one service key, and the registry is the only store of its
	/// state.
	/// </summary>
	internal class DebuggingControl : System.Windows.Forms.Form
	{
		/// <summary>
		/// Holds the timer so that Dispose releases it together with the form.
		/// </summary>
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Raises the opacity steps of the fade-in every 50 ms.
		/// </summary>
		private Timer OpacityTimer;
		private CheckBox EnableMainClassDebuggingCheckBox;
		private Label StatusLabel;
		private CheckBox EnableNetBusDebuggingCheckBox;
		private CheckBox EnableNetServiceDebuggingCheckBox;
		private Button ExportButton;
		private Button InfoButton;
		/// <summary>
		/// Save dialog for the export. It suggests the name Customer_CytaroSetup, filters to *.log,
		/// and restores the working directory after it closes.
		/// </summary>
		private SaveFileDialog saveLogfile;
		private Label HelpLabel;
		private Label ExportLabel;
        private CheckBox EnableCytaroTouchDebuggingCheckBox;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// components is null if InitializeComponent has not run, so the check avoids a null
			// dereference during early disposal.
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this.OpacityTimer = new System.Windows.Forms.Timer(this.components);
            this.EnableMainClassDebuggingCheckBox = new System.Windows.Forms.CheckBox();
            this.StatusLabel = new System.Windows.Forms.Label();
            this.EnableNetBusDebuggingCheckBox = new System.Windows.Forms.CheckBox();
            this.EnableNetServiceDebuggingCheckBox = new System.Windows.Forms.CheckBox();
            this.ExportButton = new System.Windows.Forms.Button();
            this.InfoButton = new System.Windows.Forms.Button();
            this.saveLogfile = new System.Windows.Forms.SaveFileDialog();
            this.HelpLabel = new System.Windows.Forms.Label();
            this.ExportLabel = new System.Windows.Forms.Label();
            this.EnableCytaroTouchDebuggingCheckBox = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // OpacityTimer
            // 
            this.OpacityTimer.Interval = 50;
            this.OpacityTimer.Tick += new System.EventHandler(this.OpacityTimer_Tick);
            // 
            // EnableMainClassDebuggingCheckBox
            // 
            this.EnableMainClassDebuggingCheckBox.AutoSize = true;
            this.EnableMainClassDebuggingCheckBox.Location = new System.Drawing.Point(27, 38);
            this.EnableMainClassDebuggingCheckBox.Name = "EnableMainClassDebuggingCheckBox";
            this.EnableMainClassDebuggingCheckBox.Size = new System.Drawing.Size(202, 17);
            this.EnableMainClassDebuggingCheckBox.TabIndex = 0;
            this.EnableMainClassDebuggingCheckBox.Text = "Cytaro MainClass Debugging enabled";
            this.EnableMainClassDebuggingCheckBox.UseVisualStyleBackColor = true;
            this.EnableMainClassDebuggingCheckBox.CheckedChanged += new System.EventHandler(this.EnableMainClassDebuggingCheckBox_CheckedChanged);
            // 
            // StatusLabel
            // 
            this.StatusLabel.AutoSize = true;
            this.StatusLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.StatusLabel.Location = new System.Drawing.Point(24, 20);
            this.StatusLabel.Name = "StatusLabel";
            this.StatusLabel.Size = new System.Drawing.Size(37, 13);
            this.StatusLabel.TabIndex = 1;
            this.StatusLabel.Text = "Status";
            // 
            // EnableNetBusDebuggingCheckBox
            // 
            this.EnableNetBusDebuggingCheckBox.AutoSize = true;
            this.EnableNetBusDebuggingCheckBox.Location = new System.Drawing.Point(27, 70);
            this.EnableNetBusDebuggingCheckBox.Name = "EnableNetBusDebuggingCheckBox";
            this.EnableNetBusDebuggingCheckBox.Size = new System.Drawing.Size(189, 17);
            this.EnableNetBusDebuggingCheckBox.TabIndex = 2;
            this.EnableNetBusDebuggingCheckBox.Text = "Cytaro NetBus Debugging enabled";
            this.EnableNetBusDebuggingCheckBox.UseVisualStyleBackColor = true;
            this.EnableNetBusDebuggingCheckBox.CheckedChanged += new System.EventHandler(this.EnableNetBusDebuggingCheckBox_CheckedChanged);
            // 
            // EnableNetServiceDebuggingCheckBox
            // 
            this.EnableNetServiceDebuggingCheckBox.AutoSize = true;
            this.EnableNetServiceDebuggingCheckBox.Location = new System.Drawing.Point(27, 86);
            this.EnableNetServiceDebuggingCheckBox.Name = "EnableNetServiceDebuggingCheckBox";
            this.EnableNetServiceDebuggingCheckBox.Size = new System.Drawing.Size(207, 17);
            this.EnableNetServiceDebuggingCheckBox.TabIndex = 3;
            this.EnableNetServiceDebuggingCheckBox.Text = "Cytaro NetService Debugging enabled";
            this.EnableNetServiceDebuggingCheckBox.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.EnableNetServiceDebuggingCheckBox.UseVisualStyleBackColor = true;
            this.EnableNetServiceDebuggingCheckBox.CheckedChanged += new System.EventHandler(this.EnableNetServiceDebuggingCheckBox_CheckedChanged);
            // 
            // ExportButton
            // 
            this.ExportButton.Location = new System.Drawing.Point(27, 149);
            this.ExportButton.Name = "ExportButton";
            this.ExportButton.Size = new System.Drawing.Size(75, 23);
            this.ExportButton.TabIndex = 5;
            this.ExportButton.Text = "&Export Log";
            this.ExportButton.UseVisualStyleBackColor = true;
            this.ExportButton.Click += new System.EventHandler(this.ExportButton_Click);
            // 
            // InfoButton
            // 
            this.InfoButton.Location = new System.Drawing.Point(27, 120);
            this.InfoButton.Name = "InfoButton";
            this.InfoButton.Size = new System.Drawing.Size(75, 23);
            this.InfoButton.TabIndex = 4;
            this.InfoButton.Text = "&Help";
            this.InfoButton.UseVisualStyleBackColor = true;
            this.InfoButton.Click += new System.EventHandler(this.InfoButton_Click);
            // 
            // saveLogfile
            // 
            this.saveLogfile.FileName = "Customer_CytaroSetup";
            this.saveLogfile.Filter = "log file (*.log)|*.log";
            this.saveLogfile.RestoreDirectory = true;
            this.saveLogfile.Title = "Save the CytaroSetup Log-File";
            // 
            // HelpLabel
            // 
            this.HelpLabel.AutoSize = true;
            this.HelpLabel.Location = new System.Drawing.Point(117, 125);
            this.HelpLabel.Name = "HelpLabel";
            this.HelpLabel.Size = new System.Drawing.Size(106, 13);
            this.HelpLabel.TabIndex = 6;
            this.HelpLabel.Text = "Howto on debugging";
            // 
            // ExportLabel
            // 
            this.ExportLabel.AutoSize = true;
            this.ExportLabel.Location = new System.Drawing.Point(118, 154);
            this.ExportLabel.Name = "ExportLabel";
            this.ExportLabel.Size = new System.Drawing.Size(105, 13);
            this.ExportLabel.TabIndex = 7;
            this.ExportLabel.Text = "Export logfile for help";
            // 
            // EnableCytaroTouchDebuggingCheckBox
            // 
            this.EnableCytaroTouchDebuggingCheckBox.AutoSize = true;
            this.EnableCytaroTouchDebuggingCheckBox.Location = new System.Drawing.Point(27, 54);
            this.EnableCytaroTouchDebuggingCheckBox.Name = "EnableCytaroTouchDebuggingCheckBox";
            this.EnableCytaroTouchDebuggingCheckBox.Size = new System.Drawing.Size(182, 17);
            this.EnableCytaroTouchDebuggingCheckBox.TabIndex = 1;
            this.EnableCytaroTouchDebuggingCheckBox.Text = "CytaroTouch Debugging enabled";
            this.EnableCytaroTouchDebuggingCheckBox.UseVisualStyleBackColor = true;
            this.EnableCytaroTouchDebuggingCheckBox.CheckedChanged += new System.EventHandler(this.EnableCytaroTouchDebuggingCheckBox_CheckedChanged);
            // 
            // DebuggingControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(271, 197);
            this.Controls.Add(this.EnableCytaroTouchDebuggingCheckBox);
            this.Controls.Add(this.ExportLabel);
            this.Controls.Add(this.HelpLabel);
            this.Controls.Add(this.InfoButton);
            this.Controls.Add(this.ExportButton);
            this.Controls.Add(this.EnableNetServiceDebuggingCheckBox);
            this.Controls.Add(this.EnableNetBusDebuggingCheckBox);
            this.Controls.Add(this.StatusLabel);
            this.Controls.Add(this.EnableMainClassDebuggingCheckBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DebuggingControl";
            this.Padding = new System.Windows.Forms.Padding(9);
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Debugging";
            this.Load += new System.EventHandler(this.DebuggingControl_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

		public DebuggingControl()
		{
			InitializeComponent();
			// The form starts almost invisible and OpacityTimer_Tick raises its opacity to full.
			Opacity = 0.04;
			OpacityTimer.Start();
		}

		#region Assembly Attribute Accessors

		/// <summary>
		/// Returns the assembly's title attribute, or the file name taken from CodeBase when the
		/// attribute is missing or empty. The accessors in this region read only metadata of the
		/// executing assembly.
		/// </summary>
		public string AssemblyTitle
		{
			get
			{
				// Get all Title attributes on this assembly
				object[] attributes = System.Reflection.Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(System.Reflection.AssemblyTitleAttribute), false);
				// If there is at least one Title attribute
				if (attributes.Length > 0)
				{
					// Select the first one
					System.Reflection.AssemblyTitleAttribute titleAttribute = (System.Reflection.AssemblyTitleAttribute)attributes[0];
					// If it is not an empty string, return it
					if (titleAttribute.Title != "")
					{
						return titleAttribute.Title;
					}
				}
				// If there was no Title attribute, or if the Title attribute was the empty string, return the .exe name
				return System.IO.Path.GetFileNameWithoutExtension(System.Reflection.Assembly.GetExecutingAssembly().CodeBase);
			}
		}

		public string AssemblyVersion
		{
			get
			{
				return System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
			}
		}

		public string AssemblyDescription
		{
			get
			{
				// Get all Description attributes on this assembly
				object[] attributes = System.Reflection.Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(System.Reflection.AssemblyDescriptionAttribute), false);
				// If there aren't any Description attributes, return an empty string
				if (attributes.Length == 0)
				{
					return "";
				}
				// If there is a Description attribute, return its value
				return ((System.Reflection.AssemblyDescriptionAttribute)attributes[0]).Description;
			}
		}

		public string AssemblyProduct
		{
			get
			{
				// Get all Product attributes on this assembly
				object[] attributes = System.Reflection.Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(System.Reflection.AssemblyProductAttribute), false);
				// If there aren't any Product attributes, return an empty string
				if (attributes.Length == 0)
				{
					return "";
				}
				// If there is a Product attribute, return its value
				return ((System.Reflection.AssemblyProductAttribute)attributes[0]).Product;
			}
		}

		public string AssemblyCopyright
		{
			get
			{
				// Get all Copyright attributes on this assembly
				object[] attributes = System.Reflection.Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(System.Reflection.AssemblyCopyrightAttribute), false);
				// If there aren't any Copyright attributes, return an empty string
				if (attributes.Length == 0)
				{
					return "";
				}
				// If there is a Copyright attribute, return its value
				return ((System.Reflection.AssemblyCopyrightAttribute)attributes[0]).Copyright;
			}
		}

		public string AssemblyCompany
		{
			get
			{
				// Get all Company attributes on this assembly
				object[] attributes = System.Reflection.Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(System.Reflection.AssemblyCompanyAttribute), false);
				// If there aren't any Company attributes, return an empty string
				if (attributes.Length == 0)
				{
					return "";
				}
				// If there is a Company attribute, return its value
				return ((System.Reflection.AssemblyCompanyAttribute)attributes[0]).Company;
			}
		}
		#endregion

		private void OpacityTimer_Tick(object sender, System.EventArgs e)
		{
			// Each tick adds 0.08, so from 0.04 the form reaches 1.0 after about twelve ticks,
			// roughly 0.6 s. Form.Opacity clamps values above 1 to 1, so the equality test is met
			// once the sum overshoots and the timer stops.
			Opacity += 0.08;
			if (Opacity == 1)
				OpacityTimer.Stop();
		}

        /// <summary>
        /// Sets up each box from the registry. The try block has an empty catch, so any exception
        /// silently stops the rest, and boxes not yet handled keep their designer defaults: enabled
        /// and unchecked.
        /// </summary>
        private void DebuggingControl_Load(object sender, System.EventArgs e)
        {
            try
            {
                WindowsPrincipal windowsprincipal = new WindowsPrincipal(WindowsIdentity.GetCurrent());
                Boolean BIsAdmin = windowsprincipal.IsInRole(WindowsBuiltInRole.Administrator);

                // A non-admin user is only warned. The boxes still work, but the handlers then
                // refuse to write and show their own message.
                if (!BIsAdmin)
                {
                    MessageBox.Show("Program is not started as administrator!" + System.Environment.NewLine +
                        "In order to use debugging, please start the program "
                        + "with administartive rights!", "Resticted access",
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                };

                // The keys open read-only. OpenSubKey returns null for a missing key, and that
                // null is what disables the matching box below.
                RegistryKey rk = Registry.LocalMachine;
                RegistryKey rkmw = rk.OpenSubKey("SYSTEM\\CurrentControlSet\\Services\\CytaroMainWdf");
                RegistryKey rkct = rk.OpenSubKey("SYSTEM\\CurrentControlSet\\Services\\CytaroTouch");
                RegistryKey rkbw = rk.OpenSubKey("SYSTEM\\CurrentControlSet\\Services\\CytaroNetBusWdf");
                RegistryKey rkns = rk.OpenSubKey("SYSTEM\\CurrentControlSet\\Services\\CytaroNetService");

                object o = null;

                // A box is enabled only when its key exists. The handlers rely on this, because
                // they open the key for writing and use it without a null check.
                if (rkmw == null)
                {
                    EnableMainClassDebuggingCheckBox.Enabled = false;
                }
                else
                {
                    EnableMainClassDebuggingCheckBox.Enabled = true;
                }

                if (rkct == null)
                {
                    EnableCytaroTouchDebuggingCheckBox.Enabled = false;
                }
                else
                {
                    EnableCytaroTouchDebuggingCheckBox.Enabled = true;
                }

                if (rkbw == null)
                {
                    EnableNetBusDebuggingCheckBox.Enabled = false;
                }
                else
                {
                    EnableNetBusDebuggingCheckBox.Enabled = true;
                }

                if (rkns == null)
                {
                    EnableNetServiceDebuggingCheckBox.Enabled = false;
                }
                else
                {
                    EnableNetServiceDebuggingCheckBox.Enabled = true;
                }

                // A box counts as on when a DebugLevel value exists at all, whatever its data, so
                // even 0 shows as checked. The boxes start unchecked, so only a change to true
                // raises CheckedChanged. The handler then finds the value present and writes
                // nothing. For a non-admin user it shows its "No effects" message, once per such
                // key.
                if (rkmw != null && EnableMainClassDebuggingCheckBox.Enabled)
                {
                    o = rkmw.GetValue("DebugLevel");
                    if (o != null)
                    {
                        EnableMainClassDebuggingCheckBox.Checked = true;
                    }
                    else
                    {
                        EnableMainClassDebuggingCheckBox.Checked = false;
                    }
                    o = null;
                }

                // This runs after the MainClass box is set because the CytaroTouch handler, fired
                // by the assignment below, reads the MainClass box.
                if (rkct != null && EnableCytaroTouchDebuggingCheckBox.Enabled)
                {
                    o = rkct.GetValue("DebugLevel");
                    if (o != null)
                    {
                        EnableCytaroTouchDebuggingCheckBox.Checked = true;
                    }
                    else
                    {
                        EnableCytaroTouchDebuggingCheckBox.Checked = false;
                    }
                    o = null;
                }

                if (rkbw != null && EnableNetBusDebuggingCheckBox.Enabled)
                {
                    o = rkbw.GetValue("DebugLevel");
                    if (o != null)
                    {
                        EnableNetBusDebuggingCheckBox.Checked = true;
                    }
                    else
                    {
                        EnableNetBusDebuggingCheckBox.Checked = false;
                    }
                    o = null;
                }

                if (rkns != null && EnableNetServiceDebuggingCheckBox.Enabled)
                {
                    o = rkns.GetValue("DebugLevel");
                    if (o != null)
                    {
                        EnableNetServiceDebuggingCheckBox.Checked = true;
                    }
                    else
                    {
                        EnableNetServiceDebuggingCheckBox.Checked = false;
                    }
                    o = null;
                }

                // Keys that were not found are null, so the null-conditional call closes only the
                // ones that were opened.
                rkmw?.Close();
                rkct?.Close();
                rkbw?.Close();
                rkns?.Close();
                rk.Close();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Checks admin rights on every toggle, so a change by a non-admin user only shows a
        /// message and the registry stays as it is, even though the box has already flipped.
        /// </summary>
        private void EnableMainClassDebuggingCheckBox_CheckedChanged(
              object sender, EventArgs e)
        {
                WindowsPrincipal windowsprincipal = new WindowsPrincipal(WindowsIdentity.GetCurrent());
                Boolean BIsAdmin = windowsprincipal.IsInRole(WindowsBuiltInRole.Administrator);

                if (BIsAdmin)
                {
                    if (EnableMainClassDebuggingCheckBox.Checked)
                    {
                        RegistryKey rk = Registry.LocalMachine;
                        // Opening with writable true needs write access to the HKLM key, which is
                        // why the admin check comes first.
                        RegistryKey rkma = rk.OpenSubKey("SYSTEM\\CurrentControlSet\\Services\\CytaroMainWdf", true);

                        object o = rkma.GetValue("DebugLevel");

                        // An existing DebugLevel is never overwritten, so a value set by other
                        // means keeps its data while the box is checked.
                        if (o == null)
                        {
                            // Storing int -1 as a DWORD sets all 32 bits of the value.
                            rkma.SetValue("DebugLevel", -1, RegistryValueKind.DWord);
                        }
                        rkma.Close();
                        rk.Close();
                    }
                    else
                    {
                        RegistryKey rk = Registry.LocalMachine;
                        RegistryKey rkma = rk.OpenSubKey("SYSTEM\\CurrentControlSet\\Services\\CytaroMainWdf", true);

                        object o = rkma.GetValue("DebugLevel");

                        // Deletion runs only when the value exists, because
                        // RegistryKey.DeleteValue(string) throws if the value is missing.
                        // Unchecking this box does not touch the CytaroTouch value.
                        if (o != null)
                        {
                            rkma.DeleteValue("DebugLevel");
                        }
                        rkma.Close();
                        rk.Close();
                    }
                }
                else
                {
                    MessageBox.Show("No effects, since no admin rights available", "No debugging options written",
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
        }

        private void EnableCytaroTouchDebuggingCheckBox_CheckedChanged(
              object sender, EventArgs e)
        {
            // Follows the same write/delete pattern as the MainClass handler, against the
            // CytaroTouch key, but adds the gate described below.
            WindowsPrincipal windowsprincipal = new WindowsPrincipal(WindowsIdentity.GetCurrent());
            Boolean BIsAdmin = windowsprincipal.IsInRole(WindowsBuiltInRole.Administrator);

			//Only write/delete the value, if the MainWDF is enabled
            if (BIsAdmin)
            {
				// CytaroTouch is written only while the MainClass box is checked. Otherwise the
				// toggle changes the box but writes nothing and shows no message, so box and
				// registry can disagree.
				if (EnableMainClassDebuggingCheckBox.Checked)
				{
					// Checked creates DebugLevel = -1 if it is absent. Unchecked removes it if
					// present. Both paths close the writable key before returning.
					if (EnableCytaroTouchDebuggingCheckBox.Checked)
					{
						RegistryKey rk = Registry.LocalMachine;
						RegistryKey rkma = rk.OpenSubKey("SYSTEM\\CurrentControlSet\\Services\\CytaroTouch", true);

						object o = rkma.GetValue("DebugLevel");

						if (o == null)
						{
							rkma.SetValue("DebugLevel", -1, RegistryValueKind.DWord);
						}
						rkma.Close();
						rk.Close();
					}
					else
					{
						RegistryKey rk = Registry.LocalMachine;
						RegistryKey rkma = rk.OpenSubKey("SYSTEM\\CurrentControlSet\\Services\\CytaroTouch", true);

						object o = rkma.GetValue("DebugLevel");

						if (o != null)
						{
							rkma.DeleteValue("DebugLevel");
						}
						rkma.Close();
						rk.Close();
					}
				}
            }
            else
            {
                MessageBox.Show("No effects, since no admin rights available", "No debugging options written",
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Toggles DebugLevel on the CytaroNetBusWdf key. It has the same admin check and
        /// create-if-absent / delete-if-present rule as MainClass, with no dependency on other
        /// boxes.
        /// </summary>
        private void EnableNetBusDebuggingCheckBox_CheckedChanged(
              object sender, EventArgs e)
        {
            WindowsPrincipal windowsprincipal = new WindowsPrincipal(WindowsIdentity.GetCurrent());
            Boolean BIsAdmin = windowsprincipal.IsInRole(WindowsBuiltInRole.Administrator);

            if (BIsAdmin)
            {
                if (EnableNetBusDebuggingCheckBox.Checked)
                {
                    RegistryKey rk = Registry.LocalMachine;
                    RegistryKey rkma = rk.OpenSubKey("SYSTEM\\CurrentControlSet\\Services\\CytaroNetBusWdf", true);

                    // An existing value is kept as it is when the box is checked, so the data
                    // stays whatever it was.
                    object o = rkma.GetValue("DebugLevel");

                    if (o == null)
                    {
                        rkma.SetValue("DebugLevel", -1, RegistryValueKind.DWord);
                    }
                    rkma.Close();
                    rk.Close();
                }
                else
                {
                    RegistryKey rk = Registry.LocalMachine;
                    RegistryKey rkma = rk.OpenSubKey("SYSTEM\\CurrentControlSet\\Services\\CytaroNetBusWdf", true);

                    object o = rkma.GetValue("DebugLevel");

                    if (o != null)
                    {
                        rkma.DeleteValue("DebugLevel");
                    }
                    rkma.Close();
                    rk.Close();
                }
            }
            else
            {
                MessageBox.Show("No effects, since no admin rights available", "No debugging options written",
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Toggles DebugLevel on the CytaroNetService key by the same rules as the NetBus handler.
        /// It is independent of the other boxes.
        /// </summary>
        private void EnableNetServiceDebuggingCheckBox_CheckedChanged(
              object sender, EventArgs e)
        {
            WindowsPrincipal windowsprincipal = new WindowsPrincipal(WindowsIdentity.GetCurrent());
            Boolean BIsAdmin = windowsprincipal.IsInRole(WindowsBuiltInRole.Administrator);

            if (BIsAdmin)
            {
                if (EnableNetServiceDebuggingCheckBox.Checked)
                {
                    RegistryKey rk = Registry.LocalMachine;
                    RegistryKey rkma = rk.OpenSubKey("SYSTEM\\CurrentControlSet\\Services\\CytaroNetService", true);

                    object o = rkma.GetValue("DebugLevel");

                    if (o == null)
                    {
                        rkma.SetValue("DebugLevel", -1, RegistryValueKind.DWord);
                    }
                    rkma.Close();
                    rk.Close();
                }
                else
                {
                    RegistryKey rk = Registry.LocalMachine;
                    RegistryKey rkma = rk.OpenSubKey("SYSTEM\\CurrentControlSet\\Services\\CytaroNetService", true);

                    // Reading before deleting keeps DeleteValue from throwing when the value is
                    // already gone.
                    object o = rkma.GetValue("DebugLevel");

                    if (o != null)
                    {
                        rkma.DeleteValue("DebugLevel");
                    }
                    rkma.Close();
                    rk.Close();
                }
                
            }
            else
            {
                MessageBox.Show("No effects, since no admin rights available", "No debugging options written",
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }

        }

        /// <summary>
        /// Opens the help form as a modal dialog and disposes it once ShowDialog returns, since a
        /// form shown modally is hidden on close rather than disposed.
        /// </summary>
        private void InfoButton_Click(object sender, EventArgs e)
        {
            DebuggingHelp dhelp = new DebuggingHelp();
           
            dhelp.ShowDialog();
            dhelp.Dispose();
        }

        /// <summary>
        /// Copies the setup log in four steps: check that it exists, probe that it can be read,
        /// read the whole text, then write it to the path the user chooses. Each failure ends the
        /// method after a message box.
        /// </summary>
        private void ExportButton_Click(Object sender, EventArgs e)
        {
            Stream myStream = null;
            String filename = null;
            String filecontent = null;
            FileStream logfile = null;

            //First read filecontents from CytaroSetup logfile
            filename = Environment.SystemDirectory + "\\CytaroSetup.log";
            
            // The source path is the Windows system directory plus "\CytaroSetup.log". If the file
            // is missing, the method ends before any dialog opens.
            if (!File.Exists(filename))
            {
                MessageBox.Show("CytaroSetup.log file does not exist!\n" +
                "Please check your Cytaro driver installation!", "File not found",
                 MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            else
            {
                // This handle is only a readability probe. FileShare.None plus one byte read
                // surfaces a lock held by another process, or a denied access, before any content
                // is read.
                try
                {
                    logfile = new FileStream(filename,
                    FileMode.Open, FileAccess.Read, FileShare.None);

                    // ReadByte returns -1 on an empty file without throwing, so an empty log
                    // passes the probe and is exported as an empty file.
                    logfile.ReadByte();
                }
                catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException)
                {
                    MessageBox.Show("CytaroSetup.log file is not readable!\n" + 
                        "Please check your access rights\n" + 
                        "or copy the file yourself from here:\n" +
                        filename + "!", "File not readable",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // The probe handle must be closed before ReadAllText. Its FileShare.None would
                // otherwise make this process's own second open fail.
                logfile.Close();
                logfile.Dispose();

                // Loads the full log into memory as text, detecting its encoding. Errors from this
                // separate open are outside the try above and are not caught.
                filecontent = System.IO.File.ReadAllText(filename);

                // The dialog starts on the desktop. RestoreDirectory, set in the designer, puts
                // the process's working directory back afterwards.
                saveLogfile.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
                if (saveLogfile.ShowDialog() == DialogResult.OK)
                {
                    // OpenFile creates the chosen file or overwrites it. A null stream skips
                    // writing without any message.
                    if ((myStream = saveLogfile.OpenFile()) != null)
                    {
                        // StreamWriter on a bare stream writes UTF-8 without a byte-order mark, so
                        // the copy may be encoded differently from the source log.
                        StreamWriter s = new StreamWriter(myStream);
                        s.Write(filecontent);
                        // Flush pushes the writer's buffer into myStream. Closing the stream
                        // directly, without closing the writer, would otherwise lose the buffered
                        // text.
                        s.Flush();

                        myStream.Close();
                        myStream.Dispose();
                    }
                }
                // The dialog is disposed after every export attempt, whether the user saved or
                // cancelled.
                saveLogfile.Dispose();
            }
        }

    }
}
