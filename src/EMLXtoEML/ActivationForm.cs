/*
 * Dialog that checks a user-typed name and key and, when they match, stores both in the current
 * user's registry hive. An activate click builds a string from the name, hashes it with MD5 into
 * uppercase hex, and compares that text to the typed key. The registeredName and activationKey
 * fields carry the values from that click into Write, so Write relies on activateButton_Click
 * having set them first. Every caption, registry path and value name comes from StringLookup by
 * number.
 */
using System;
using System.Text;
using System.Security.Cryptography;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Security.Principal;
using System.IO;
using System.Runtime.CompilerServices;
using Microsoft.Win32;


namespace EMLXtoEML
{
	public class ActivationForm : Form
    {
        /// <summary>
        /// Set by activateButton_Click and read by Write; both stay null until an activate click
        /// gets past both text checks.
        /// </summary>
        string registeredName;
        string activationKey;
        private IContainer components;
        private Label nameLabel;
        private Button activateButton;
        private Button cancelButton;
        private TextBox nameTextBox;
        private Label keyLabel;
        private TextBox keyTextBox;
        private GroupBox detailsGroupBox;
        private PictureBox bannerPictureBox;
        public ActivationForm()
        {
            // Initialize runs before InitializeComponent, which reads every control name and
            // caption from StringLookup.
            App.Placeholder.Bootstrap.Initialize();
            this.InitializeComponent();
        }

        private void activateButton_Click(object sender, System.EventArgs e)
        {
            // The name is checked before the key. A failed check shows its own error and leaves
            // the form open. Once both checks pass, the form closes after ValidateKey whether or
            // not the key matched.
            if (this.nameTextBox.Text != StringTable.StringLookup.GetString(1350))
            {
                this.registeredName = this.nameTextBox.Text;
				if (this.keyTextBox.Text != StringTable.StringLookup.GetString(1370))
                {
                    // The same entry is placed on both sides of the name, so the hash depends only
                    // on the name. The typed key must equal that hash's hex text after
                    // upper-casing.
                    string salted = StringTable.StringLookup.GetString(1352) + this.registeredName + StringTable.StringLookup.GetString(1352);
                    string md5Hash = this.getMd5Hash(salted).ToUpper();
                    this.activationKey = this.keyTextBox.Text;
                    this.ValidateKey(md5Hash, this.activationKey);
                    this.Close();
					return;
                }
				System.Windows.Forms.MessageBox.Show(StringTable.StringLookup.GetString(1374), StringTable.StringLookup.GetString(1428), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
				return;
            }
			System.Windows.Forms.MessageBox.Show(StringTable.StringLookup.GetString(1476), StringTable.StringLookup.GetString(1518), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
        }
        /// <summary>
        /// Equals here is ordinal and case-sensitive, which is why the caller upper-cases the hash:
        /// a key typed in lowercase hex fails. Exceptions thrown by Write, such as a registry
        /// access error, land in the catch, which shows their message instead of the success box.
        /// </summary>
        private void ValidateKey(string expectedKey, string enteredKey)
        {
            try
            {
                string expected = expectedKey;
                if (expected.Equals(enteredKey))
                {
                    this.Write();
					System.Windows.Forms.MessageBox.Show(StringTable.StringLookup.GetString(1564), StringTable.StringLookup.GetString(1628), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                }
                else
                {
					System.Windows.Forms.MessageBox.Show(StringTable.StringLookup.GetString(1682), StringTable.StringLookup.GetString(1780), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                }
            }
            catch (System.Exception objectException)
            {
                System.Windows.Forms.MessageBox.Show(objectException.Message);
            }
        }
        public string getMd5Hash(string input)
        {
            MD5 mD = MD5.Create();
            // On .NET Framework, Encoding.Default is the machine's ANSI code page, so a name
            // holding non-ASCII characters can hash differently on machines with different code
            // pages.
            byte[] array = mD.ComputeHash(Encoding.Default.GetBytes(input));
            StringBuilder stringBuilder = new StringBuilder();
            for (int i = 0; i < array.Length; i++)
            {
                // Each of the 16 hash bytes is formatted with the format string from entry 1824,
                // and the results are joined in byte order.
                stringBuilder.Append(array[i].ToString(StringTable.StringLookup.GetString(1824)));
            }
            return stringBuilder.ToString();
        }
        public void Write()
        {
            // The key is deleted first, with the missing-key error turned off, so earlier values
            // are cleared before the new name and key are written. DeleteSubKey still throws if
            // the key has subkeys of its own.
            Microsoft.Win32.Registry.CurrentUser.DeleteSubKey(StringTable.StringLookup.GetString(1832), false);
            string name = StringTable.StringLookup.GetString(1832);
            Microsoft.Win32.RegistryKey registryKey = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(name);
            registryKey.SetValue(StringTable.StringLookup.GetString(1882), this.registeredName, Microsoft.Win32.RegistryValueKind.String);
            registryKey.SetValue(StringTable.StringLookup.GetString(1896), this.activationKey, Microsoft.Win32.RegistryValueKind.String);
        }

        private void cancelButton_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }
        private void nameTextBox_TextChanged(object sender, System.EventArgs e)
        {
        }
        private void ActivationForm_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout is suspended while controls are placed and resumed at the end, so positions apply
        /// in one pass. The name and key labels and text boxes sit inside detailsGroupBox, while
        /// the banner, group box and both buttons are added to the form itself.
        /// </summary>
        private void InitializeComponent()
        {
            this.nameLabel = new System.Windows.Forms.Label();
            this.activateButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.nameTextBox = new System.Windows.Forms.TextBox();
            this.keyLabel = new System.Windows.Forms.Label();
            this.keyTextBox = new System.Windows.Forms.TextBox();
            this.detailsGroupBox = new System.Windows.Forms.GroupBox();
            this.bannerPictureBox = new PictureBox();
            this.detailsGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bannerPictureBox)).BeginInit();
            this.SuspendLayout();
            
            this.nameLabel.AutoSize = true;
            this.nameLabel.Location = new System.Drawing.Point(8, 25);
            this.nameLabel.Name = StringTable.StringLookup.GetString(386);
            this.nameLabel.Size = new System.Drawing.Size(52, 13);
            this.nameLabel.TabIndex = 10;
            this.nameLabel.Text = StringTable.StringLookup.GetString(1906);
            
            this.activateButton.Location = new System.Drawing.Point(130, 189);
            this.activateButton.Name = StringTable.StringLookup.GetString(1034);
            this.activateButton.Size = new System.Drawing.Size(91, 30);
            this.activateButton.TabIndex = 6;
            this.activateButton.Text = StringTable.StringLookup.GetString(1930);
            this.activateButton.UseVisualStyleBackColor = true;
            this.activateButton.Click += new System.EventHandler(this.activateButton_Click);
            
            this.cancelButton.Location = new System.Drawing.Point(247, 189);
            this.cancelButton.Name = StringTable.StringLookup.GetString(560);
            this.cancelButton.Size = new System.Drawing.Size(91, 30);
            this.cancelButton.TabIndex = 7;
            this.cancelButton.Text = StringTable.StringLookup.GetString(1960);
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            
            this.nameTextBox.Location = new System.Drawing.Point(95, 22);
            this.nameTextBox.Name = StringTable.StringLookup.GetString(1976);
            this.nameTextBox.Size = new System.Drawing.Size(282, 20);
            this.nameTextBox.TabIndex = 8;
            this.nameTextBox.TextChanged += new System.EventHandler(this.nameTextBox_TextChanged);
            
            this.keyLabel.AutoSize = true;
            this.keyLabel.Location = new System.Drawing.Point(8, 75);
            this.keyLabel.Name = StringTable.StringLookup.GetString(202);
            this.keyLabel.Size = new System.Drawing.Size(78, 13);
            this.keyLabel.TabIndex = 11;
            this.keyLabel.Text = StringTable.StringLookup.GetString(1996);
            
            this.keyTextBox.Location = new System.Drawing.Point(95, 68);
            this.keyTextBox.Name = StringTable.StringLookup.GetString(2030);
            this.keyTextBox.Size = new System.Drawing.Size(282, 20);
            this.keyTextBox.TabIndex = 9;
            
            this.detailsGroupBox.Controls.Add(this.nameLabel);
            this.detailsGroupBox.Controls.Add(this.keyTextBox);
            this.detailsGroupBox.Controls.Add(this.keyLabel);
            this.detailsGroupBox.Controls.Add(this.nameTextBox);
            this.detailsGroupBox.Location = new System.Drawing.Point(21, 67);
            this.detailsGroupBox.Name = StringTable.StringLookup.GetString(2050);
            this.detailsGroupBox.Size = new System.Drawing.Size(395, 100);
            this.detailsGroupBox.TabIndex = 12;
            this.detailsGroupBox.TabStop = false;
            this.detailsGroupBox.Text = StringTable.StringLookup.GetString(2072);
            
            this.bannerPictureBox.Image = EMLXtoEML.Properties.Resources.GetImageResource17();
            this.bannerPictureBox.Location = new System.Drawing.Point(0, 0);
            this.bannerPictureBox.Name = StringTable.StringLookup.GetString(2110);
            this.bannerPictureBox.Size = new System.Drawing.Size(424, 60);
            this.bannerPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.bannerPictureBox.TabIndex = 13;
            this.bannerPictureBox.TabStop = false;
            
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(425, 244);
            this.Controls.Add(this.bannerPictureBox);
            this.Controls.Add(this.detailsGroupBox);
            this.Controls.Add(this.activateButton);
            this.Controls.Add(this.cancelButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = StringTable.StringLookup.GetString(2136);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = StringTable.StringLookup.GetString(2168);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ActivationForm_FormClosing);
            this.detailsGroupBox.ResumeLayout(false);
            this.detailsGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bannerPictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
