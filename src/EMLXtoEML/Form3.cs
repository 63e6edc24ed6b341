/*
 * Dialog with fixed captions and two buttons: one closes it, and the other runs an external
 * command on a library file beside the program's executable. registerButton_Click goes through
 * RegisterLibrary, which builds the file path and hands it to registerDLL. A confirmation box
 * appears only when that command exits with code zero.
 */
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;


namespace EMLXtoEML
{
    public class Form3 : Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label noteLabel;
        private System.Windows.Forms.Label descriptionLabel;
        private System.Windows.Forms.Label titleLabel;
        private System.Windows.Forms.Label footerLabel;
        private System.Windows.Forms.Button closeButton;
        private System.Windows.Forms.Label hintLabel2;
        private System.Windows.Forms.Label hintLabel1;
        private System.Windows.Forms.Label hintTitleLabel;
        private System.Windows.Forms.Button registerButton;
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Control names, captions and the bold font family all come from StringLookup. Entries
        /// 202, 386, 560 and 1034 also name controls in ActivationForm, so changing one of them
        /// changes both forms.
        /// </summary>
        private void InitializeComponent()
        {
            this.noteLabel = new System.Windows.Forms.Label();
            this.descriptionLabel = new System.Windows.Forms.Label();
            this.titleLabel = new System.Windows.Forms.Label();
            this.footerLabel = new System.Windows.Forms.Label();
            this.closeButton = new System.Windows.Forms.Button();
            this.hintLabel2 = new System.Windows.Forms.Label();
            this.hintLabel1 = new System.Windows.Forms.Label();
            this.hintTitleLabel = new System.Windows.Forms.Label();
            this.registerButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.noteLabel.AutoSize = true;
            this.noteLabel.Font = new System.Drawing.Font(StringTable.StringLookup.GetString(0), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.noteLabel.Location = new System.Drawing.Point(12, 92);
            this.noteLabel.Name = StringTable.StringLookup.GetString(44);
            this.noteLabel.Size = new System.Drawing.Size(378, 13);
            this.noteLabel.TabIndex = 6;
            this.noteLabel.Text = StringTable.StringLookup.GetString(60);
            this.descriptionLabel.AutoSize = true;
            this.descriptionLabel.Location = new System.Drawing.Point(12, 66);
            this.descriptionLabel.Name = StringTable.StringLookup.GetString(202);
            this.descriptionLabel.Size = new System.Drawing.Size(367, 13);
            this.descriptionLabel.TabIndex = 5;
            this.descriptionLabel.Text = StringTable.StringLookup.GetString(218);
            this.titleLabel.AutoSize = true;
            this.titleLabel.Font = new System.Drawing.Font(StringTable.StringLookup.GetString(0), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.titleLabel.Location = new System.Drawing.Point(103, 28);
            this.titleLabel.Name = StringTable.StringLookup.GetString(386);
            this.titleLabel.Size = new System.Drawing.Size(187, 13);
            this.titleLabel.TabIndex = 4;
            this.titleLabel.Text = StringTable.StringLookup.GetString(402);
            this.footerLabel.AutoSize = true;
            this.footerLabel.Location = new System.Drawing.Point(93, 243);
            this.footerLabel.Name = StringTable.StringLookup.GetString(464);
            this.footerLabel.Size = new System.Drawing.Size(197, 13);
            this.footerLabel.TabIndex = 14;
            this.footerLabel.Text = StringTable.StringLookup.GetString(480);
            this.closeButton.Location = new System.Drawing.Point(174, 288);
            this.closeButton.Name = StringTable.StringLookup.GetString(560);
            this.closeButton.Size = new System.Drawing.Size(75, 23);
            this.closeButton.TabIndex = 13;
            this.closeButton.Text = StringTable.StringLookup.GetString(578);
            this.closeButton.UseVisualStyleBackColor = true;
            this.closeButton.Click += new System.EventHandler(this.closeButton_Click);
            this.hintLabel2.AutoSize = true;
            this.hintLabel2.Location = new System.Drawing.Point(63, 224);
            this.hintLabel2.Name = StringTable.StringLookup.GetString(592);
            this.hintLabel2.Size = new System.Drawing.Size(269, 13);
            this.hintLabel2.TabIndex = 12;
            this.hintLabel2.Text = StringTable.StringLookup.GetString(608);
            this.hintLabel1.AutoSize = true;
            this.hintLabel1.Location = new System.Drawing.Point(21, 190);
            this.hintLabel1.Name = StringTable.StringLookup.GetString(726);
            this.hintLabel1.Size = new System.Drawing.Size(358, 13);
            this.hintLabel1.TabIndex = 11;
            this.hintLabel1.Text = StringTable.StringLookup.GetString(742);
            this.hintTitleLabel.AutoSize = true;
            this.hintTitleLabel.Font = new System.Drawing.Font(StringTable.StringLookup.GetString(0), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.hintTitleLabel.Location = new System.Drawing.Point(21, 173);
            this.hintTitleLabel.Name = StringTable.StringLookup.GetString(904);
            this.hintTitleLabel.Size = new System.Drawing.Size(331, 13);
            this.hintTitleLabel.TabIndex = 10;
            this.hintTitleLabel.Text = StringTable.StringLookup.GetString(920);
            this.registerButton.Location = new System.Drawing.Point(73, 123);
            this.registerButton.Name = StringTable.StringLookup.GetString(1034);
            this.registerButton.Size = new System.Drawing.Size(264, 36);
            this.registerButton.TabIndex = 9;
            this.registerButton.Text = StringTable.StringLookup.GetString(1052);
            this.registerButton.UseVisualStyleBackColor = true;
            this.registerButton.Click += new System.EventHandler(this.registerButton_Click);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(397, 324);
            this.Controls.Add(this.footerLabel);
            this.Controls.Add(this.closeButton);
            this.Controls.Add(this.hintLabel2);
            this.Controls.Add(this.hintLabel1);
            this.Controls.Add(this.hintTitleLabel);
            this.Controls.Add(this.registerButton);
            this.Controls.Add(this.noteLabel);
            this.Controls.Add(this.descriptionLabel);
            this.Controls.Add(this.titleLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = StringTable.StringLookup.GetString(1130);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = StringTable.StringLookup.GetString(1144);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public Form3()
        {
            App.Placeholder.Bootstrap.Initialize();
            this.InitializeComponent();
        }
        private void registerButton_Click(object sender, System.EventArgs e)
        {
            this.RegisterLibrary();
        }

        /// <summary>
        /// Runs the command built from dllPath with no window and blocks the UI thread until it
        /// exits. Failures to start are shown as a message box rather than thrown. Returns whether
        /// the command started and exited with code 0.
        /// </summary>
        public static bool registerDLL(string dllPath)
        {
            try
            {
                // Entries 1192 and 1204 are placed around the path to form the argument string,
                // and entry 1210 names the program that is run.
                string argument = StringTable.StringLookup.GetString(1192) + dllPath + StringTable.StringLookup.GetString(1204);
                Process process = new Process();
                process.StartInfo.FileName = StringTable.StringLookup.GetString(1210);
                process.StartInfo.Arguments = argument;
                // UseShellExecute must be false before standard output can be redirected, and
                // CreateNoWindow keeps a console from appearing.
                process.StartInfo.UseShellExecute = false;
                process.StartInfo.CreateNoWindow = true;
                process.StartInfo.RedirectStandardOutput = true;
                process.Start();
                process.WaitForExit();
                // ExitCode is read before Close, because Close frees the process handle and the
                // code can no longer be read afterward.
                bool registered = process.ExitCode == 0;
                process.Close();
                return registered;
            }
            catch (System.Exception objectException)
            {
                System.Windows.Forms.MessageBox.Show(objectException.Message);
                return false;
            }
        }

        /// <summary>
        /// A command that starts but returns a nonzero code shows no message at all. Only a failure
        /// to start is reported, from inside registerDLL.
        /// </summary>
        private void RegisterLibrary()
        {
            string directory = System.IO.Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath);
			string fileName = StringTable.StringLookup.GetString(1238);
            string path = System.IO.Path.Combine(directory, fileName);
			if (Form3.registerDLL(path))
            {
                System.Windows.Forms.MessageBox.Show(StringTable.StringLookup.GetString(1270));
            }
        }
        private void closeButton_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }
    }
}
