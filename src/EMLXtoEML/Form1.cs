/*
 * Collects .emlx file paths into a list view and converts each one to an .eml file with the
 * Redemption library, in two passes. Choosing files or a folder fills FileList, which
 * putFileToListBox turns into list rows and then clears, so the rows alone drive conversion.
 * Convert starts a worker thread running startConversion, which imports every row into an MSG file
 * in a fresh temp folder and then passes that folder's listing to convertToEML. convertToEML saves
 * each file as RFC822 under a timestamped output subfolder and advances the progress bar. A
 * registry-based activation check sets strActivationStatus, and the value "Not Activated" caps a
 * run at five items.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Text;
using System.Drawing;
using System.Threading;
using System.ComponentModel;
using System.Diagnostics;
using Microsoft.Win32;
using Redemption;
using System.Security.Cryptography;

namespace EMLXtoEML
{
    public class Form1 : Form
    {

        /// <summary>
        /// Disposes the designer container only when called with disposing true, then lets the base
        /// form release its own handle and controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if ( disposing && (components != null) ) 
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

		/// <summary>
		/// Builds every control, wires the click handlers plus Load and FormClosing, and suspends
		/// layout until all properties are set so the form lays out once at the end.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
			this.lblTitle = new System.Windows.Forms.Label();
			this.listView1 = new System.Windows.Forms.ListView();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
			this.txtSaveToPath = new System.Windows.Forms.TextBox();
			this.progBar = new System.Windows.Forms.ProgressBar();
			this.folderBrowser1 = new System.Windows.Forms.FolderBrowserDialog();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.btnChooseOutputPath = new System.Windows.Forms.Button();
			this.btnActivate = new System.Windows.Forms.Button();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.btnAbout = new System.Windows.Forms.Button();
			this.btnClear = new System.Windows.Forms.Button();
			this.btnRemove = new System.Windows.Forms.Button();
			this.btnExit = new System.Windows.Forms.Button();
			this.btnPreview = new System.Windows.Forms.Button();
			this.btnWebsite = new System.Windows.Forms.Button();
			this.btnConvert = new System.Windows.Forms.Button();
			this.btnChooseAFolder = new System.Windows.Forms.Button();
			this.btnChooseEMLXFile = new System.Windows.Forms.Button();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.SuspendLayout();
			// 
			// lblTitle
			// 
			this.lblTitle.AutoSize = true;
			this.lblTitle.Location = new System.Drawing.Point(-12, 106);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new System.Drawing.Size(784, 13);
			this.lblTitle.TabIndex = 1;
			this.lblTitle.Text = resources.GetString("lblTitle.Text");
			// 
			// listView1
			// 
			this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader6});
			this.listView1.FullRowSelect = true;
			this.listView1.GridLines = true;
			this.listView1.Location = new System.Drawing.Point(4, 183);
			this.listView1.Name = "listView1";
			this.listView1.Size = new System.Drawing.Size(615, 174);
			this.listView1.TabIndex = 4;
			this.listView1.UseCompatibleStateImageBehavior = false;
			this.listView1.View = System.Windows.Forms.View.Details;
			// 
			// columnHeader1
			// 
			this.columnHeader1.Text = "Path";
			this.columnHeader1.Width = 150;
			// 
			// columnHeader2
			// 
			this.columnHeader2.Text = "Filename";
			this.columnHeader2.Width = 150;
			// 
			// columnHeader3
			// 
			this.columnHeader3.Text = "Size";
			this.columnHeader3.Width = 150;
			// 
			// columnHeader4
			// 
			this.columnHeader4.Text = "Created";
			this.columnHeader4.Width = 150;
			// 
			// columnHeader6
			// 
			this.columnHeader6.Text = "Modified";
			this.columnHeader6.Width = 150;
			// 
			// txtSaveToPath
			// 
			this.txtSaveToPath.Location = new System.Drawing.Point(8, 30);
			this.txtSaveToPath.Name = "txtSaveToPath";
			this.txtSaveToPath.Size = new System.Drawing.Size(621, 20);
			this.txtSaveToPath.TabIndex = 6;
			// 
			// progBar
			// 
			this.progBar.Location = new System.Drawing.Point(4, 523);
			this.progBar.Name = "progBar";
			this.progBar.Size = new System.Drawing.Size(755, 22);
			this.progBar.TabIndex = 7;
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.txtSaveToPath);
			this.groupBox1.Controls.Add(this.btnChooseOutputPath);
			this.groupBox1.Location = new System.Drawing.Point(4, 375);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(755, 74);
			this.groupBox1.TabIndex = 18;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Output Folder";
			// 
			// btnChooseOutputPath
			// 
			this.btnChooseOutputPath.Image = ((System.Drawing.Image)(EMLXtoEML.Properties.Resources.GetImageResource16()));
			this.btnChooseOutputPath.Location = new System.Drawing.Point(635, 21);
			this.btnChooseOutputPath.Name = "btnChooseOutputPath";
			this.btnChooseOutputPath.Size = new System.Drawing.Size(114, 36);
			this.btnChooseOutputPath.TabIndex = 5;
			this.btnChooseOutputPath.Text = "Choose Path        ";
			this.btnChooseOutputPath.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btnChooseOutputPath.UseVisualStyleBackColor = true;
			this.btnChooseOutputPath.Click += new System.EventHandler(this.btnChooseOutputPath_Click);
			// 
			// btnActivate
			// 
			this.btnActivate.Image = ((System.Drawing.Image)(EMLXtoEML.Properties.Resources.GetImageResource13()));
			this.btnActivate.Location = new System.Drawing.Point(12, 473);
			this.btnActivate.Name = "btnActivate";
			this.btnActivate.Size = new System.Drawing.Size(97, 36);
			this.btnActivate.TabIndex = 17;
			this.btnActivate.Text = "Activate";
			this.btnActivate.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btnActivate.UseVisualStyleBackColor = true;
			this.btnActivate.Click += new System.EventHandler(this.btnActivate_Click);
			// 
			// pictureBox1
			// 
			this.pictureBox1.Image = ((System.Drawing.Image)(EMLXtoEML.Properties.Resources.GetImageResource08()));
			this.pictureBox1.Location = new System.Drawing.Point(-1, 0);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(765, 100);
			this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pictureBox1.TabIndex = 16;
			this.pictureBox1.TabStop = false;
			// 
			// btnAbout
			// 
			this.btnAbout.Image = ((System.Drawing.Image)(EMLXtoEML.Properties.Resources.GetImageResource12()));
			this.btnAbout.Location = new System.Drawing.Point(514, 135);
			this.btnAbout.Name = "btnAbout";
			this.btnAbout.Size = new System.Drawing.Size(120, 36);
			this.btnAbout.TabIndex = 15;
			this.btnAbout.Text = "About";
			this.btnAbout.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btnAbout.UseVisualStyleBackColor = true;
			this.btnAbout.Click += new System.EventHandler(this.btnAbout_Click);
			// 
			// btnClear
			// 
			this.btnClear.Image = ((System.Drawing.Image)(EMLXtoEML.Properties.Resources.GetImageResource05()));
			this.btnClear.Location = new System.Drawing.Point(625, 313);
			this.btnClear.Name = "btnClear";
			this.btnClear.Size = new System.Drawing.Size(134, 36);
			this.btnClear.TabIndex = 14;
			this.btnClear.Text = "Clear List";
			this.btnClear.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btnClear.UseVisualStyleBackColor = true;
			this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
			// 
			// btnRemove
			// 
			this.btnRemove.Image = ((System.Drawing.Image)(EMLXtoEML.Properties.Resources.GetImageResource10()));
			this.btnRemove.Location = new System.Drawing.Point(625, 271);
			this.btnRemove.Name = "btnRemove";
			this.btnRemove.Size = new System.Drawing.Size(134, 36);
			this.btnRemove.TabIndex = 13;
			this.btnRemove.Text = "Remove Item";
			this.btnRemove.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btnRemove.UseVisualStyleBackColor = true;
			this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
			// 
			// btnExit
			// 
			this.btnExit.ForeColor = System.Drawing.Color.Red;
			this.btnExit.Image = ((System.Drawing.Image)(EMLXtoEML.Properties.Resources.GetImageResource09()));
			this.btnExit.Location = new System.Drawing.Point(639, 135);
			this.btnExit.Name = "btnExit";
			this.btnExit.Size = new System.Drawing.Size(120, 36);
			this.btnExit.TabIndex = 12;
			this.btnExit.Text = "Exit";
			this.btnExit.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btnExit.UseVisualStyleBackColor = true;
			this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
			// 
			// btnPreview
			// 
			this.btnPreview.Image = ((System.Drawing.Image)(EMLXtoEML.Properties.Resources.GetImageResource11()));
			this.btnPreview.Location = new System.Drawing.Point(389, 136);
			this.btnPreview.Name = "btnPreview";
			this.btnPreview.Size = new System.Drawing.Size(120, 36);
			this.btnPreview.TabIndex = 11;
			this.btnPreview.Text = "Preview";
			this.btnPreview.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btnPreview.UseVisualStyleBackColor = true;
			this.btnPreview.Click += new System.EventHandler(this.btnPreview_Click);
			// 
			// btnWebsite
			// 
			this.btnWebsite.Image = ((System.Drawing.Image)(EMLXtoEML.Properties.Resources.GetImageResource03()));
			this.btnWebsite.Location = new System.Drawing.Point(113, 473);
			this.btnWebsite.Name = "btnWebsite";
			this.btnWebsite.Size = new System.Drawing.Size(132, 36);
			this.btnWebsite.TabIndex = 10;
			this.btnWebsite.Text = "Visit Website";
			this.btnWebsite.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btnWebsite.UseVisualStyleBackColor = true;
			this.btnWebsite.Click += new System.EventHandler(this.btnWebsite_Click);
			// 
			// btnConvert
			// 
			this.btnConvert.Image = ((System.Drawing.Image)(EMLXtoEML.Properties.Resources.GetImageResource06()));
			this.btnConvert.Location = new System.Drawing.Point(280, 473);
			this.btnConvert.Name = "btnConvert";
			this.btnConvert.Size = new System.Drawing.Size(247, 36);
			this.btnConvert.TabIndex = 8;
			this.btnConvert.Text = "Convert";
			this.btnConvert.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btnConvert.UseVisualStyleBackColor = true;
			this.btnConvert.Click += new System.EventHandler(this.btnConvert_Click);
			// 
			// btnChooseAFolder
			// 
			this.btnChooseAFolder.Image = ((System.Drawing.Image)(EMLXtoEML.Properties.Resources.GetImageResource02()));
			this.btnChooseAFolder.Location = new System.Drawing.Point(625, 229);
			this.btnChooseAFolder.Name = "btnChooseAFolder";
			this.btnChooseAFolder.Size = new System.Drawing.Size(134, 36);
			this.btnChooseAFolder.TabIndex = 9;
			this.btnChooseAFolder.Text = "Choose a Folder";
			this.btnChooseAFolder.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btnChooseAFolder.UseVisualStyleBackColor = true;
			this.btnChooseAFolder.Click += new System.EventHandler(this.btnChooseAFolder_Click);
			// 
			// btnChooseEMLXFile
			// 
			this.btnChooseEMLXFile.Image = ((System.Drawing.Image)(EMLXtoEML.Properties.Resources.GetImageResource01()));
			this.btnChooseEMLXFile.Location = new System.Drawing.Point(625, 185);
			this.btnChooseEMLXFile.Name = "btnChooseEMLXFile";
			this.btnChooseEMLXFile.Size = new System.Drawing.Size(134, 36);
			this.btnChooseEMLXFile.TabIndex = 2;
			this.btnChooseEMLXFile.Text = "Choose .emlx File";
			this.btnChooseEMLXFile.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btnChooseEMLXFile.UseVisualStyleBackColor = true;
			this.btnChooseEMLXFile.Click += new System.EventHandler(this.btnChooseEMLXFile_Click);
			// 
			// Form1
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(764, 555);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.btnActivate);
			this.Controls.Add(this.pictureBox1);
			this.Controls.Add(this.btnAbout);
			this.Controls.Add(this.btnClear);
			this.Controls.Add(this.btnRemove);
			this.Controls.Add(this.btnExit);
			this.Controls.Add(this.btnPreview);
			this.Controls.Add(this.btnWebsite);
			this.Controls.Add(this.btnChooseAFolder);
			this.Controls.Add(this.btnConvert);
			this.Controls.Add(this.progBar);
			this.Controls.Add(this.listView1);
			this.Controls.Add(this.btnChooseEMLXFile);
			this.Controls.Add(this.lblTitle);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.Name = "Form1";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = ".emlx to .eml Converter and .mbox to .eml Converter";
			this.Load += new System.EventHandler(this.Form1_Load);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
        private System.ComponentModel.IContainer components;        
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Button btnChooseEMLXFile;
        private System.Windows.Forms.ListView listView1;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.Button btnChooseOutputPath;
        private System.Windows.Forms.TextBox txtSaveToPath;
        private System.Windows.Forms.ProgressBar progBar;
        private System.Windows.Forms.Button btnChooseAFolder;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.Button btnConvert;
        private FolderBrowserDialog folderBrowser1;
        private System.Windows.Forms.Button btnWebsite;
        private System.Windows.Forms.Button btnPreview;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.Button btnRemove;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.Button btnAbout;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Button btnActivate;
        private System.Windows.Forms.GroupBox groupBox1;

        /// <summary>
        /// Message currently being built or read; both conversion passes reuse this one field.
        /// </summary>
        private Redemption.RDOMail msgGot;
        private string filePathOutput;
        /// <summary>
        /// Chosen paths waiting to be shown; set by the two chooser handlers and nulled by
        /// putFileToListBox once rendered.
        /// </summary>
        private string[] FileList;
        private string fullPathN;
        private string justFileNameN;
        private int iTempCountNum;
        /// <summary>
        /// Files found in the temp folder, handed from startConversion to convertToEML as the
        /// second pass's input.
        /// </summary>
        private string[] strArrayFileNames;
        private string inputFullPath;
        private int countingItems;
        /// <summary>
        /// Per-run temp folder holding the intermediate MSG-format files from the first pass.
        /// </summary>
        private string tempFolder;
        /// <summary>
        /// Either "Activated" or "Not Activated", set by checkIfActivated; startConversion compares
        /// it to cap the item count.
        /// </summary>
        private string strActivationStatus;
        /// <summary>
        /// Items imported in the current run; reset to zero at the start of each startConversion.
        /// </summary>
        private int userFeedClick;
        /// <summary>
        /// Items saved by convertToEML so far; it is copied into the progress bar after each file.
        /// </summary>
        private int totalCounting;

        public Form1()
        {
			// Lets the worker threads set control properties directly, which startConversion and
			// convertToEML do throughout.
			Control.CheckForIllegalCrossThreadCalls = false;
            InitializeComponent();  
            // The output path can only be filled through the folder dialog, because typing into
            // the box is disabled.
            txtSaveToPath.Enabled = false;
        }

        private void btnChooseEMLXFile_Click(object sender, EventArgs e)
        {
            OpenFileDialog fileSelectorDialog = new OpenFileDialog();
            fileSelectorDialog.InitialDirectory = "c://";
            fileSelectorDialog.Filter = ".emlx files (*.emlx)|*.emlx";        
            fileSelectorDialog.FilterIndex = 2;
            fileSelectorDialog.RestoreDirectory = true;
            fileSelectorDialog.ShowReadOnly = true;
            fileSelectorDialog.Multiselect = true;
            fileSelectorDialog.Title = "Select (.emlx) File(s) to Convert...";
           
            // With Multiselect on, FileNames holds every picked file, so several .emlx files can
            // be queued at once.
            if (fileSelectorDialog.ShowDialog() == DialogResult.OK)
            {
                String[] chosenFiles = null;
                chosenFiles = fileSelectorDialog.FileNames;
                FileList = new string[chosenFiles.Length];
                Array.Copy(chosenFiles, 0, FileList, 0, chosenFiles.Length);
				iTempCountNum = FileList.Length;
                putFileToListBox(); //call the populate list method        
            }
        }

        /// <summary>
        /// Replaces all rows with one row per FileList path: full path, file name, size, creation
        /// time and last write time.
        /// </summary>
        private void putFileToListBox()
        {
            // When reached from the folder-chooser thread, the work is posted to the UI thread and
            // this thread returns at once.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new MethodInvoker(putFileToListBox));
                return;
            }
            // Clearing first means a new selection replaces the list rather than adding to it.
            listView1.Items.Clear();
            progBar.Value = 0; 
			

			System.Text.StringBuilder s = new System.Text.StringBuilder();
			System.IO.FileInfo info;
			long temp;
			string strFileSizeNew;
			string strDateTimeCreated;
			string strDateTimeModified;

			foreach (String WholePath in FileList)
			{				
				s.Append(WholePath);
				fullPathN = WholePath;
				justFileNameN = System.IO.Path.GetFileName(fullPathN); //reduces to just the filename
				info = new System.IO.FileInfo(fullPathN);
				// Multiplying by 1024 and then dividing by 1048576 leaves the byte count divided
				// by 1024. For example, 5,120 bytes gives 5,242,880 / 1,048,576 = 5, shown as
				// "5.00".
				temp = info.Length*1024;
				strFileSizeNew = String.Format("{0:n}", temp / 1048576.00);
				strDateTimeCreated = System.IO.File.GetCreationTime(fullPathN).ToString();
				strDateTimeModified = System.IO.File.GetLastWriteTime(fullPathN).ToString();
				ListViewItem i = new ListViewItem(fullPathN);						
				i.SubItems.Add(justFileNameN);
				listView1.Items.Add(i);
				i.SubItems.Add(strFileSizeNew);
				i.SubItems.Add(strDateTimeCreated);
				i.SubItems.Add(strDateTimeModified);
			}						
			// From here the list view rows are the only record of the chosen paths.
			FileList = null;
        }

        /// <summary>
        /// Queues every .emlx file directly in the picked folder; GetFiles without a SearchOption
        /// does not look into subfolders.
        /// </summary>
        private void btnChooseAFolder_Click(object sender, EventArgs e)
        {           
            String[] chosenFiles = null;

            if (folderBrowser1.ShowDialog() == DialogResult.OK)
            {
                    chosenFiles = System.IO.Directory.GetFiles(folderBrowser1.SelectedPath, "*.emlx");
                    FileList = new string[chosenFiles.Length];
                    Array.Copy(chosenFiles, 0, FileList, 0, chosenFiles.Length);
					iTempCountNum = FileList.Length;
                
                // The list is filled on a separate thread, but putFileToListBox immediately
                // marshals itself back to the UI thread.
                ThreadStart ts = new ThreadStart(putFileToListBox);
                Thread aThread = new Thread(ts);
               
                    aThread.Priority = ThreadPriority.Highest;
                    aThread.Start();

                
            }
        }      

        /// <summary>
        /// Requires at least one row first; the picked folder becomes the base under which
        /// convertToEML creates a timestamped subfolder.
        /// </summary>
        private void btnChooseOutputPath_Click(object sender, EventArgs e)
        {
            if (listView1.Items.Count != 0)
            {
                if (folderBrowser1.ShowDialog() == DialogResult.OK)
                {
					filePathOutput = System.IO.Path.GetFullPath(folderBrowser1.SelectedPath);
                    txtSaveToPath.Text = filePathOutput;
                }
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("First Choose (.emlx) Folder or File(s)...", "Error Message");
            }
        }

        private void btnConvert_Click(object sender, EventArgs e)
        {
            if (listView1.Items.Count != 0)
            {
                // Because the box is disabled, a non-empty value can only have come from
                // btnChooseOutputPath_Click.
                if (txtSaveToPath.Text != "")
                {
                    // Runs the conversion off the UI thread so the form keeps responding; the
                    // button is disabled once startConversion begins.
                    ThreadStart ts = new ThreadStart(startConversion);
                    Thread aThread = new Thread(ts);
                
                        aThread.Priority = ThreadPriority.Highest;                        
                        aThread.Start();
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("Please Choose Output Folder...", "Error Message");                    
                }
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("First Choose (.emlx) Folder or File(s)...", "Error Message");
            }
        }

        /// <summary>
        /// First pass: imports every row's .emlx file into a standalone MSG-format file in a new
        /// temp folder, then calls convertToEML on that folder's contents.
        /// </summary>
        private void startConversion()
        {
            string path;
            try
            {
                btnConvert.Enabled = false;
                btnConvert.Text = "Loading...";

                // The folder name is month-day-year-hour-minute-second; two runs within the same
                // second reuse one folder, because CreateDirectory does nothing when it already
                // exists.
                string strNow = String.Format("{0:MM-dd-yy-HH-mm-ss}", DateTime.Now);
                string strTemp = Path.GetTempPath(); 

                tempFolder = Path.Combine(strTemp, strNow);
                Directory.CreateDirectory(tempFolder);

                countingItems = listView1.Items.Count;

                Redemption.RDOSession oSessionToGetMessage = new RDOSession();
                userFeedClick = 0;

                foreach (ListViewItem item in listView1.Items)
                {
                    inputFullPath = item.Text;

                    string filenameWithoutExt = Path.GetFileNameWithoutExtension(inputFullPath);

                    // The temp name keeps only the input's base name with ".eml", so inputs that
                    // share a base name map to the same temp path.
                    path = tempFolder + @"\" + filenameWithoutExt + ".eml";
                    // Creates a new MSG file at path with message class "InetMailStore.Message";
                    // Import then parses the .emlx file as RFC822 content into it.
                    msgGot = oSessionToGetMessage.CreateMessageFromMsgFile(path, "InetMailStore.Message", rdoSaveAsType.olMSG);
                    msgGot.Import(inputFullPath, (int)rdoSaveAsType.olRFC822);
                    userFeedClick = userFeedClick + 1;
                    msgGot.Sent = true;
                    msgGot.Save();
                    // In an unactivated run, the fifth import lists the temp folder and converts
                    // what is there, then returns so the final call below is skipped. Eight rows
                    // therefore yield five outputs.
                    if (strActivationStatus == "Not Activated" && userFeedClick == 5)
                    {
                        strArrayFileNames = Directory.GetFiles(tempFolder);
                        convertToEML();
                        return;
                    }
                }            

                // Lists every file in the temp folder, which holds only this run's files unless a
                // run started in the same second.
                strArrayFileNames = Directory.GetFiles(tempFolder);
                convertToEML();                
            }
            catch (Exception exp)
            {   
                // Any failure in the pass resets the Convert button and then opens Form3 modally.
                MessageBox.Show("Unable to process (.emlx) file/folder because it appears to be corrupted...  " + Environment.NewLine + "The current version of the program doesn't supports ‘Apple Mail EMLX Format Version 2 & above’. To solve this issue, we have upgraded the software. Contact our Support now to avail of this free upgrade." + Environment.NewLine + exp.Message);                
                btnConvert.Text = "Convert";
                btnConvert.Enabled = true;   
                Form3 RegNew = new Form3();
                RegNew.ShowDialog();                
            }   
        }

        /// <summary>
        /// Second pass: opens each temp MSG file and saves it in RFC822 form into a new timestamped
        /// subfolder of the chosen output path, keeping the temp file's name.
        /// </summary>
        private void convertToEML()
        {   
            btnConvert.Text = "Convert";

            string strNow = String.Format("{0:MM-dd-yy-HH-mm-ss}", DateTime.Now);
            filePathOutput = Path.Combine(txtSaveToPath.Text, strNow);

            System.IO.Directory.CreateDirectory(filePathOutput);

            string finalFilePath = "";
            Redemption.RDOSession oSessionToGetMessage = new RDOSession();

            int numItems = listView1.Items.Count;
            // The maximum is the row count, while the loop walks the temp files, so a run capped
            // at five items leaves the bar short of full.
            progBar.Maximum = numItems;
            totalCounting = 0;

            try
            {
                foreach (string currentFile in strArrayFileNames)
                {
                    string fileName = Path.GetFileName(currentFile);

                    finalFilePath = filePathOutput + @"\" + fileName;

                    // Opens the existing MSG file; the false argument asks Redemption not to
                    // create a new one.
                    msgGot = oSessionToGetMessage.GetMessageFromMsgFile(currentFile, false);

                    msgGot.SaveAs(finalFilePath, rdoSaveAsType.olRFC822_Redemption);
                    msgGot.Save();
                    msgGot = null;
                    totalCounting = totalCounting + 1;

                    // Progress goes up by one per saved file; with 10 rows, the bar is at 3/10
                    // after three files.
                    progBar.Value = totalCounting;
                }

                btnConvert.Text = "Done";

                MessageBox.Show("Conversion Done Successfully...", "Error Message");

                btnConvert.Enabled = true;
            }
            catch (Exception exp)
            {
                System.Windows.Forms.MessageBox.Show(exp.ToString());
                btnConvert.Enabled = true;
            }
            
        }

        /// <summary>
        /// Only rows still in the list are converted, because startConversion reads the rows and
        /// not FileList.
        /// </summary>
        private void btnRemove_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem eachItem in listView1.SelectedItems)
            {
                listView1.Items.Remove(eachItem);
            }  
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            listView1.Items.Clear();
        }                
       
        private void btnWebsite_Click(object sender, EventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start("http://www.fendatix.com/thunderbird-recovery.html");
            }
            catch { }
        }

        /// <summary>
        /// Opens the same link as btnWebsite, using the system's default handler; any failure to
        /// launch is ignored.
        /// </summary>
        private void btnPreview_Click(object sender, EventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start("http://www.fendatix.com/thunderbird-recovery.html");
            }
            catch { }
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnAbout_Click(object sender, EventArgs e)
        {
            AboutForm aboutForm = new AboutForm();
            aboutForm.ShowDialog();
        }

        /// <summary>
        /// Asks before every close, including the one started by btnExit; answering No cancels the
        /// close.
        /// </summary>
        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            DialogResult dialogResult;
            dialogResult = MessageBox.Show("Do you want to Quit...", "Software Alert", MessageBoxButtons.YesNo);
            if( dialogResult  == DialogResult.No)
            {
                e.Cancel = true;
            }
        }       

        /// <summary>
        /// Disables this form while the activation dialog is open; the FormClosed handler enables
        /// it again. It then rechecks activation so the title and status match whatever the dialog
        /// stored.
        /// </summary>
        private void btnActivate_Click(object sender, EventArgs e)
        {
            ActivationForm abForm = null;
            if (abForm == null) 
            {
                this.Enabled = false;               
                
                abForm = new ActivationForm();
                abForm.Owner = this;
                abForm.StartPosition = FormStartPosition.CenterScreen;
                abForm.FormClosed += delegate { abForm = null; this.Enabled = true; };
                abForm.ShowDialog();
            }
            checkIfActivated();
        }

        /// <summary>
        /// Sets strActivationStatus, the window title and the state of the Activate and Website
        /// buttons from validate_software_activation.
        /// </summary>
        private void checkIfActivated()
        {
            if (validate_software_activation())
            {
                try
                {
                    strActivationStatus = "Activated";
                    this.Text = "EMLX to EML Converter Software";
                    btnActivate.Enabled = false;
                    btnActivate.Text = "Activated...";
                    btnWebsite.Enabled = false;
                }
                catch (Exception va)
                {
                    System.Windows.Forms.MessageBox.Show(va.Message);
                }
            }
            else
            {
                try
                {
                    strActivationStatus = "Not Activated";
                    this.Text = "EMLX to EML Converter Software - Not Activated";
                    btnActivate.Enabled = true;
                }
                catch (Exception va)
                {
                    System.Windows.Forms.MessageBox.Show(va.Message);
                }
            }
        }

        /// <summary>
        /// Returns true only when the current user's key holds non-empty Client_ID and
        /// Activation_Code values, and the uppercase MD5 hex of salt + Client_ID + salt exactly
        /// equals the stored code. A missing key returns false.
        /// </summary>
        public bool validate_software_activation()
        {
            string licencedName = "";
            string activationCode = "";
            string regName = @"SOFTWARE\Fendatix Technologies";
            RegistryKey regKey = Registry.CurrentUser.OpenSubKey(regName);
            if (regKey == null) 
            {
                return false;
            }
            else
            {
                string[] names = regKey.GetValueNames();
                foreach (string name in names)
                {
                    var Value = regKey.GetValue(name);
                    // Values with other names are ignored; non-string values are compared through
                    // their ToString form.
                    if (name == "Client_ID")
                    {
                        licencedName = Value.ToString();
                    }
                    else if (name == "Activation_Code")
                    {
                        activationCode = Value.ToString();
                    }
                }
                if (licencedName != "" && activationCode != "")
                {
                    // The same fixed salt wraps both sides of the name before hashing.
                    string salt = "ACTIVATION_SALT_PLACEHOLDER";
                    licencedName = salt + licencedName + salt;
                    // getMd5Hash returns lowercase hex, so it is uppercased to match the stored
                    // code's form.
                    string s = this.getMd5Hash(licencedName).ToUpper();
                    if (s == activationCode)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Hashes the input's bytes in the default encoding. Each of the 16 MD5 bytes becomes two
        /// lowercase hex digits, for a 32-character string; for example, the byte 10 becomes "0a".
        /// </summary>
        public string getMd5Hash(string input)
        {
            MD5 md5Hash = MD5.Create();
            byte[] data = md5Hash.ComputeHash(Encoding.Default.GetBytes(input));
            StringBuilder sBuilder = new StringBuilder();
            for (int i = 0; i < data.Length; i++)
            {
                sBuilder.Append(data[i].ToString("x2"));
            }
            return sBuilder.ToString();
        }

        /// <summary>
        /// Runs the activation check on load, so strActivationStatus is set before any conversion
        /// can start.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            checkIfActivated();
        }
    }
}
