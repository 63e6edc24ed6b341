/*
 * An About dialog, laid out entirely in code. The constructor builds the labels, link labels,
 * group boxes, logo picture and close button, then sets the caption and info text from looked-up
 * strings. The caption includes the assembly title, read through reflection. Each attribute helper
 * reads the first matching attribute on the executing assembly and returns an empty string when
 * none is present. The close button's click handler closes the form.
 */
namespace EMLXtoEML {
  using System;
  using System.Runtime.CompilerServices;
  using System.ComponentModel;
  using System.Drawing;
  using System.Windows.Forms;
	using System.Reflection;
	using System.Reflection.Emit;
	using System.Security.Cryptography;
	using System.IO;
	using System.Resources;
  internal class AboutForm : Form {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public AboutForm() {
			InitializeComponent();
      // The end of InitializeComponent also sets Text, so this caption only sticks because it is
      // assigned afterwards. Keep this order if the layout code is moved.
      this.Text = string.Format(StringTable.StringLookup.GetString(4518), GetAssemblyTitle());
			// infoLabel starts with no text and zero width; AutoSize lets it grow to fit the text
			// assigned here.
			infoLabel.Text = StringTable.StringLookup.GetString(4540);
    }

#region Assembly Attribute Accessors

		[MethodImpl(MethodImplOptions.NoInlining)]
    public string GetAssemblyTitle() {
      // The false argument skips inherited attributes. Only attributes declared on this assembly
      // count.
      object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyTitleAttribute), false);
      if (attributes.Length > 0) {
        AssemblyTitleAttribute titleAttribute = (AssemblyTitleAttribute)attributes[0];
        // An empty title is treated like a missing attribute and falls through to the file-name
        // fallback.
        if (titleAttribute.Title != "") {
          return titleAttribute.Title;
        }
      }
      return System.IO.Path.GetFileNameWithoutExtension(Assembly.GetExecutingAssembly().CodeBase);
    }

		[MethodImpl(MethodImplOptions.NoInlining)]
    public string GetVersion() {
      return Assembly.GetExecutingAssembly().GetName().Version.ToString();
    }

		[MethodImpl(MethodImplOptions.NoInlining)]
    public string GetDescription() {
      object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyDescriptionAttribute), false);
      if (attributes.Length == 0) {
        return "";
      }
      return ((AssemblyDescriptionAttribute)attributes[0]).Description;
    }

		[MethodImpl(MethodImplOptions.NoInlining)]
    public string GetProduct() {
      object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyProductAttribute), false);
      if (attributes.Length == 0) {
        return "";
      }
      return ((AssemblyProductAttribute)attributes[0]).Product;
    }

		[MethodImpl(MethodImplOptions.NoInlining)]
    public string GetCopyright() {
      object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyCopyrightAttribute), false);
      if (attributes.Length == 0) {
        return "";
      }
      return ((AssemblyCopyrightAttribute)attributes[0]).Copyright;
    }

		[MethodImpl(MethodImplOptions.NoInlining)]
    public string GetCompany() {
      object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyCompanyAttribute), false);
      if (attributes.Length == 0) {
        return "";
      }
      return ((AssemblyCompanyAttribute)attributes[0]).Company;
    }
#endregion

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void closeButton_Click(object sender, EventArgs e) {
      Close();
    }
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void Dispose(bool disposing) {
      // The child-component container is released only on explicit disposal, not when called from
      // a finalizer.
      if (disposing && components != null) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void InitializeComponent() {
      this.headerLabel1 = new System.Windows.Forms.Label();
      this.linkLabel3 = new System.Windows.Forms.LinkLabel();
      this.linkLabel2 = new System.Windows.Forms.LinkLabel();
      this.groupBox2 = new System.Windows.Forms.GroupBox();
      this.infoLabel = new System.Windows.Forms.Label();
      this.linkLabel1 = new System.Windows.Forms.LinkLabel();
      this.headerLabel4 = new System.Windows.Forms.Label();
      this.captionLabel3 = new System.Windows.Forms.Label();
      this.headerLabel3 = new System.Windows.Forms.Label();
      this.headerLabel2 = new System.Windows.Forms.Label();
      this.closeButton = new System.Windows.Forms.Button();
      this.captionLabel2 = new System.Windows.Forms.Label();
      this.groupBox1 = new System.Windows.Forms.GroupBox();
      this.captionLabel1 = new System.Windows.Forms.Label();
      this.headerLabel5 = new System.Windows.Forms.Label();
      this.logoPictureBox = new System.Windows.Forms.PictureBox();
      this.noteLabel = new System.Windows.Forms.Label();
      this.groupBox2.SuspendLayout();
      this.groupBox1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.logoPictureBox)).BeginInit();
      this.SuspendLayout();			// 
			// headerLabel1
			// 
      this.headerLabel1.AutoSize = true;
      this.headerLabel1.Location = new System.Drawing.Point(190, 16);
      this.headerLabel1.Name = StringTable.StringLookup.GetString(386);
      this.headerLabel1.Size = new System.Drawing.Size(83, 13);
      this.headerLabel1.TabIndex = 5;
      this.headerLabel1.Text = StringTable.StringLookup.GetString(5112);			// 
			// linkLabel3
			// 
      this.linkLabel3.AutoSize = true;
      this.linkLabel3.Location = new System.Drawing.Point(132, 74);
      this.linkLabel3.Name = StringTable.StringLookup.GetString(5144);
      this.linkLabel3.Size = new System.Drawing.Size(121, 13);
      this.linkLabel3.TabIndex = 5;
      this.linkLabel3.TabStop = true;
      this.linkLabel3.Text = StringTable.StringLookup.GetString(5168);			// 
			// linkLabel2
			// 
      this.linkLabel2.AutoSize = true;
      this.linkLabel2.Location = new System.Drawing.Point(132, 47);
      this.linkLabel2.Name = StringTable.StringLookup.GetString(5216);
      this.linkLabel2.Size = new System.Drawing.Size(258, 13);
      this.linkLabel2.TabIndex = 4;
      this.linkLabel2.TabStop = true;
      this.linkLabel2.Text = StringTable.StringLookup.GetString(5240);			// 
			// groupBox2
			// 
      this.groupBox2.Controls.Add(this.noteLabel);
      this.groupBox2.Controls.Add(this.infoLabel);
      this.groupBox2.Location = new System.Drawing.Point(8, 206);
      this.groupBox2.Name = StringTable.StringLookup.GetString(5346);
      this.groupBox2.Size = new System.Drawing.Size(475, 117);
      this.groupBox2.TabIndex = 9;
      this.groupBox2.TabStop = false;
      this.groupBox2.Text = StringTable.StringLookup.GetString(5368);			// 
			// infoLabel
			// 
      this.infoLabel.AutoSize = true;
      this.infoLabel.Location = new System.Drawing.Point(13, 20);
      this.infoLabel.Name = StringTable.StringLookup.GetString(5388);
      this.infoLabel.Size = new System.Drawing.Size(0, 13);
      this.infoLabel.TabIndex = 0;			// 
			// linkLabel1
			// 
      this.linkLabel1.AutoSize = true;
      this.linkLabel1.Location = new System.Drawing.Point(132, 20);
      this.linkLabel1.Name = StringTable.StringLookup.GetString(5404);
      this.linkLabel1.Size = new System.Drawing.Size(133, 13);
      this.linkLabel1.TabIndex = 3;
      this.linkLabel1.TabStop = true;
      this.linkLabel1.Text = StringTable.StringLookup.GetString(5428);			// 
			// headerLabel4
			// 
      this.headerLabel4.AutoSize = true;
      this.headerLabel4.Location = new System.Drawing.Point(289, 48);
      this.headerLabel4.Name = StringTable.StringLookup.GetString(904);
      this.headerLabel4.Size = new System.Drawing.Size(63, 13);
      this.headerLabel4.TabIndex = 11;
      this.headerLabel4.Text = StringTable.StringLookup.GetString(5482);			// 
			// captionLabel3
			// 
      this.captionLabel3.AutoSize = true;
      this.captionLabel3.Location = new System.Drawing.Point(7, 74);
      this.captionLabel3.Name = StringTable.StringLookup.GetString(5510);
      this.captionLabel3.Size = new System.Drawing.Size(75, 13);
      this.captionLabel3.TabIndex = 2;
      this.captionLabel3.Text = StringTable.StringLookup.GetString(5526);			// 
			// headerLabel3
			// 
      this.headerLabel3.AutoSize = true;
      this.headerLabel3.Location = new System.Drawing.Point(190, 48);
      this.headerLabel3.Name = StringTable.StringLookup.GetString(44);
      this.headerLabel3.Size = new System.Drawing.Size(90, 13);
      this.headerLabel3.TabIndex = 8;
      this.headerLabel3.Text = StringTable.StringLookup.GetString(5556);			// 
			// headerLabel2
			// 
      this.headerLabel2.AutoSize = true;
      this.headerLabel2.Location = new System.Drawing.Point(289, 16);
      this.headerLabel2.Name = StringTable.StringLookup.GetString(202);
      this.headerLabel2.Size = new System.Drawing.Size(117, 13);
      this.headerLabel2.TabIndex = 6;
      this.headerLabel2.Text = StringTable.StringLookup.GetString(5594);			// 
			// closeButton
			// 
      this.closeButton.Location = new System.Drawing.Point(205, 329);
      this.closeButton.Name = StringTable.StringLookup.GetString(1034);
      this.closeButton.Size = new System.Drawing.Size(75, 23);
      this.closeButton.TabIndex = 10;
      this.closeButton.Text = StringTable.StringLookup.GetString(5638);
      this.closeButton.UseVisualStyleBackColor = true;
      this.closeButton.Click += new System.EventHandler(this.closeButton_Click);			// 
			// captionLabel2
			// 
      this.captionLabel2.AutoSize = true;
      this.captionLabel2.Location = new System.Drawing.Point(7, 47);
      this.captionLabel2.Name = StringTable.StringLookup.GetString(464);
      this.captionLabel2.Size = new System.Drawing.Size(77, 13);
      this.captionLabel2.TabIndex = 1;
      this.captionLabel2.Text = StringTable.StringLookup.GetString(5646);			// 
			// groupBox1
			// 
      this.groupBox1.Controls.Add(this.linkLabel3);
      this.groupBox1.Controls.Add(this.linkLabel2);
      this.groupBox1.Controls.Add(this.linkLabel1);
      this.groupBox1.Controls.Add(this.captionLabel3);
      this.groupBox1.Controls.Add(this.captionLabel2);
      this.groupBox1.Controls.Add(this.captionLabel1);
      this.groupBox1.Location = new System.Drawing.Point(8, 101);
      this.groupBox1.Name = StringTable.StringLookup.GetString(5676);
      this.groupBox1.Size = new System.Drawing.Size(475, 100);
      this.groupBox1.TabIndex = 7;
      this.groupBox1.TabStop = false;
      this.groupBox1.Text = StringTable.StringLookup.GetString(5698);			// 
			// captionLabel1
			// 
      this.captionLabel1.AutoSize = true;
      this.captionLabel1.Location = new System.Drawing.Point(7, 20);
      this.captionLabel1.Name = StringTable.StringLookup.GetString(592);
      this.captionLabel1.Size = new System.Drawing.Size(79, 13);
      this.captionLabel1.TabIndex = 0;
      this.captionLabel1.Text = StringTable.StringLookup.GetString(5746);			// 
			// headerLabel5
			// 
      this.headerLabel5.AutoSize = true;
      this.headerLabel5.Font = new System.Drawing.Font(StringTable.StringLookup.GetString(0), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.headerLabel5.Location = new System.Drawing.Point(190, 78);
      this.headerLabel5.Name = StringTable.StringLookup.GetString(726);
      this.headerLabel5.Size = new System.Drawing.Size(286, 13);
      this.headerLabel5.TabIndex = 12;
      this.headerLabel5.Text = StringTable.StringLookup.GetString(5774);			// 
			// logoPictureBox
			// 
      this.logoPictureBox.Image = ((System.Drawing.Image)(global::EMLXtoEML.Properties.Resources.GetImageResource15()));
      this.logoPictureBox.Location = new System.Drawing.Point(18, 14);
      this.logoPictureBox.Name = StringTable.StringLookup.GetString(2110);
      this.logoPictureBox.Size = new System.Drawing.Size(124, 77);
      this.logoPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
      this.logoPictureBox.TabIndex = 13;
      this.logoPictureBox.TabStop = false;			// 
			// noteLabel
			// 
      this.noteLabel.AutoSize = true;
      this.noteLabel.Location = new System.Drawing.Point(8, 96);
      this.noteLabel.Name = StringTable.StringLookup.GetString(5894);
      this.noteLabel.Size = new System.Drawing.Size(192, 13);
      this.noteLabel.TabIndex = 14;
      this.noteLabel.Text = StringTable.StringLookup.GetString(5912);			// 
			// AboutForm
			// 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(491, 355);
      this.Controls.Add(this.logoPictureBox);
      this.Controls.Add(this.headerLabel1);
      this.Controls.Add(this.groupBox2);
      this.Controls.Add(this.headerLabel4);
      this.Controls.Add(this.headerLabel3);
      this.Controls.Add(this.headerLabel2);
      this.Controls.Add(this.closeButton);
      this.Controls.Add(this.groupBox1);
      this.Controls.Add(this.headerLabel5);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = StringTable.StringLookup.GetString(5990);
      this.Padding = new System.Windows.Forms.Padding(9);
      this.ShowIcon = false;
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = StringTable.StringLookup.GetString(5990);
      this.groupBox2.ResumeLayout(false);
      this.groupBox2.PerformLayout();
      this.groupBox1.ResumeLayout(false);
      this.groupBox1.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.logoPictureBox)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.Label headerLabel1;
    private System.Windows.Forms.LinkLabel linkLabel3;
    private System.Windows.Forms.LinkLabel linkLabel2;
    private System.Windows.Forms.GroupBox groupBox2;
    private System.Windows.Forms.Label infoLabel;
    private System.Windows.Forms.LinkLabel linkLabel1;
    private System.Windows.Forms.Label headerLabel4;
    private System.Windows.Forms.Label captionLabel3;
    private System.Windows.Forms.Label headerLabel3;
    private System.Windows.Forms.Label headerLabel2;
    private System.Windows.Forms.Button closeButton;
    private System.Windows.Forms.Label captionLabel2;
    private System.Windows.Forms.GroupBox groupBox1;
    private System.Windows.Forms.Label captionLabel1;
    private System.Windows.Forms.Label headerLabel5;
    private System.Windows.Forms.PictureBox logoPictureBox;
    private System.Windows.Forms.Label noteLabel;
  }
}
