/*
 * Exercises the converter window end to end, with one fresh window and two fresh temp folders for
 * each test. Each test writes .emlx files into the input folder and picks the input folder before
 * the output folder, because the output choice is refused while the list is empty. It then
 * converts and checks the message text shown and the .eml files found anywhere under the output
 * folder. Listing finishes on the window's own thread, so tests wait for it before acting on the
 * list.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace EMLXtoEML.Tests
{
    public class ConvertTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so each test gets its own unique input and
        /// output folders.
        /// </summary>
        private readonly string input = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"))).FullName;
        private readonly string output = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"))).FullName;
        private readonly Form1 form = Ui.Open();

        public void Dispose()
        {
            this.form.Dispose();
            // The window's temp folder is named by the second: a later test must not reuse it.
            string temp = Ui.Field<string>(this.form, "tempFolder");
            if (temp != null)
            {
                Directory.Delete(temp, true);
            }
            Directory.Delete(this.input, true);
            Directory.Delete(this.output, true);
        }

        /// <summary>
        /// For n = 1 this is 49 characters long, and that count is what Emlx writes as the length
        /// prefix.
        /// </summary>
        private string Message(int n)
        {
            return "From: a" + n + "@example.com\r\nSubject: note " + n + "\r\n\r\nBody " + n + "\r\n";
        }

        // Writes an .emlx as Apple Mail does: the message's length, the message, a property list.
        private void Emlx(string name, string message, int length)
        {
            File.WriteAllText(Path.Combine(this.input, name + ".emlx"), length + "\n" + message + "<?xml version=\"1.0\"?>\n<plist version=\"1.0\"><dict/></plist>\n", Encoding.ASCII);
        }

        private void ChooseFolder(string button, string path)
        {
            Ui.Field<FolderBrowserDialog>(this.form, "folderBrowser1").SelectedPath = path;
            Ui.Click(this.form, button, Ui.Accept);
        }

        private void ChooseInput()
        {
            ChooseFolder("btnChooseAFolder", this.input);
            Listed();
        }

        // putFileToListBox fills the list on the window's thread, once it handles messages, and clears FileList last.
        private void Listed()
        {
            // DoEvents runs the window's queued messages on this thread; without it the fill never
            // runs and FileList never goes null.
            Ui.WaitFor(() => { Application.DoEvents(); return Ui.Field<string[]>(this.form, "FileList") == null; });
        }

        private void ChooseInputAndOutput()
        {
            ChooseInput();
            // The output folder comes second: with the list still empty, this choice only shows
            // "First Choose (.emlx) Folder or File(s)...".
            ChooseFolder("btnChooseOutputPath", this.output);
        }

        private string Convert()
        {
            string shown = null;
            Ui.Click(this.form, "btnConvert", Ui.Reply(DialogResult.OK, text => shown = text));
            // Stays null when no text is passed back.
            return shown;
        }

        private string[] Converted()
        {
            // Searches subfolders too, because each conversion writes into its own folder below
            // the output folder.
            return Directory.GetFiles(this.output, "*", SearchOption.AllDirectories);
        }

        [Fact]
        public void ConvertWritesEachMessageAsEml()
        {
            Emlx("first", Message(1), Message(1).Length);
            Emlx("second", Message(2), Message(2).Length);
            ChooseInputAndOutput();
            Assert.Equal("Conversion Done Successfully...", Convert());
            // A second conversion in the same window also writes into <output folder>/<timestamp>.
            Assert.Equal("Conversion Done Successfully...", Convert());
            string[] files = Converted();
            // Two conversions write each name twice, once per subfolder, so duplicates are dropped
            // before comparing.
            Assert.Equal(new[] { "first.eml", "second.eml" }, files.Select(Path.GetFileName).Distinct().OrderBy(f => f));
            // Every file sits exactly one folder below the output folder.
            Assert.All(files, f => Assert.Equal(this.output, Path.GetDirectoryName(Path.GetDirectoryName(f))));
            // The .eml holds only the message: the length line and the property list are both
            // stripped.
            Assert.All(files, f => Assert.Equal(Message(f.EndsWith("first.eml") ? 1 : 2), File.ReadAllText(f)));
        }

        [Fact]
        public void NotActivatedConversionStopsAfterFiveMessages()
        {
            for (int n = 0; n < 6; n++)
            {
                Emlx("m" + n, Message(n), Message(n).Length);
            }
            ChooseInputAndOutput();
            Assert.Equal("Conversion Done Successfully...", Convert());
            // Six messages are given, so exactly one beyond the limit of five is left unconverted.
            Assert.Equal(5, Converted().Length);
        }

        [Fact]
        public void TruncatedEmlxShowsTheErrorAndOpensForm3()
        {
            // The declared length of 5000 is far larger than the whole file, so reading the
            // message fails.
            Emlx("cut", Message(1), 5000);
            ChooseInputAndOutput();
            string shown = null, registerError = null;
            Form opened = null;
            Ui.Click(this.form, "btnConvert", Ui.Reply(DialogResult.OK, text => shown = text),
                form3 => { opened = form3; Ui.Press("registerButton")(form3); Ui.Press("closeButton")(form3); },
                Ui.Reply(DialogResult.OK, text => registerError = text));
            Assert.StartsWith("Unable to process (.emlx) file/folder", shown);
            // The failed file leaves nothing behind in the output folder.
            Assert.Empty(Converted());
            Assert.IsType<Form3>(opened);
            Assert.False(opened.Visible);
            // The register command's name is a hidden string: under the stand-in it fails to start.
            Assert.NotEmpty(registerError);
        }

        [Fact]
        public void ChooseEmlxFileListsTheChosenFiles()
        {
            foreach (string name in new[] { "alpha", "beta", "gamma" })
            {
                Emlx(name, Message(1), Message(1).Length);
            }
            Ui.Click(this.form, "btnChooseEMLXFile", dialog =>
            {
                // As a person does: the folder, then two names, each typed in File name and opened.
                ComboBox fileName = dialog.Controls.OfType<ComboBox>().Single(c => c.DropDownStyle == ComboBoxStyle.DropDown);
                // Typing a folder into File name and accepting moves the dialog into that folder
                // rather than opening a file.
                fileName.Text = this.input;
                Ui.Accept(dialog);
                // Two quoted names select both files at once; gamma is not chosen and must not be
                // listed.
                fileName.Text = "\"alpha.emlx\" \"beta.emlx\"";
                Ui.Accept(dialog);
            });
            ListView list = Ui.Field<ListView>(this.form, "listView1");
            // Each item is the full path with the bare file name as its second column; both sides
            // are sorted so list order does not matter.
            Assert.Equal(new[] { "alpha.emlx", "beta.emlx" }.Select(f => Path.Combine(this.input, f) + " " + f),
                list.Items.Cast<ListViewItem>().Select(i => i.Text + " " + i.SubItems[1].Text).OrderBy(t => t));
        }

        [Fact]
        public void RemoveItemAndClearListEmptyTheList()
        {
            Emlx("first", Message(1), Message(1).Length);
            Emlx("second", Message(2), Message(2).Length);
            ListView list = Ui.Field<ListView>(this.form, "listView1");
            ChooseFolder("btnChooseAFolder", this.input);
            // Choose a Folder leaves the list to the window's own thread: nothing fills it meanwhile.
            System.Threading.Thread.Sleep(500);
            Assert.Empty(list.Items);
            Listed();
            // Removing the selected first item must leave only the second.
            list.Items[0].Selected = true;
            string kept = list.Items[1].Text;
            Ui.Click(this.form, "btnRemove");
            Assert.Equal(new[] { kept }, list.Items.Cast<ListViewItem>().Select(i => i.Text));
            Ui.Click(this.form, "btnClear");
            Assert.Empty(list.Items);
            string shown = null;
            Ui.Click(this.form, "btnChooseOutputPath", Ui.Reply(DialogResult.OK, text => shown = text));
            // After Clear the list is empty, so choosing an output folder is refused again.
            Assert.Equal("First Choose (.emlx) Folder or File(s)...", shown);
        }

        [Fact]
        public void ConvertNeedsFilesAndAnOutputFolder()
        {
            // The file list is checked before the output folder, so with neither chosen the file
            // message wins.
            Assert.Equal("First Choose (.emlx) Folder or File(s)...", Convert());
            Emlx("first", Message(1), Message(1).Length);
            ChooseInput();
            Assert.Equal("Please Choose Output Folder...", Convert());
            Assert.Empty(Converted());
        }
    }
}
