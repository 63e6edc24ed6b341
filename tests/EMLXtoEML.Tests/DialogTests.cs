/*
 * Checks the window's smaller buttons: About, Exit, Activate, Website and Preview. Each test opens
 * its own window and answers the windows and questions that a click brings up. The activation
 * tests check that a wrong key is refused and that the window stays not activated. A stored name
 * and code are read back from the current user's registry.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace EMLXtoEML.Tests
{
    public class DialogTests : IDisposable
    {
        /// <summary>
        /// The current user's key in which a name and code are stored as Client_ID and
        /// Activation_Code.
        /// </summary>
        private const string ActivationKey = @"SOFTWARE\Fendatix Technologies";
        private readonly Form1 form = Ui.Open();

        public void Dispose()
        {
            this.form.Dispose();
        }

        [Fact]
        public void AboutOpensTheAboutBoxAndCloseClosesIt()
        {
            Assert.Equal("About", Ui.Button(this.form, "btnAbout").Text);
            Form opened = null;
            Ui.Click(this.form, "btnAbout", about => { opened = about; Ui.Press("closeButton")(about); });
            Assert.Equal("AboutForm", opened.GetType().Name);
            Assert.False(opened.Visible);
        }

        [Fact]
        public void ExitAsksAndNoKeepsTheWindowOpen()
        {
            Assert.Equal("Exit", Ui.Button(this.form, "btnExit").Text);
            string asked = null;
            Ui.Click(this.form, "btnExit", Ui.Reply(DialogResult.No, text => asked = text));
            // Answering No keeps the window open and visible.
            Assert.Equal("Do you want to Quit...", asked);
            Assert.True(this.form.Visible);
            Ui.Click(this.form, "btnExit", Ui.Reply(DialogResult.Yes));
            // Answering Yes closes and disposes the window.
            Assert.True(this.form.IsDisposed);
        }

        [Fact]
        public void WrongKeyIsRefusedAndCancelClosesTheActivation()
        {
            Form opened = null;
            Ui.Click(this.form, "btnActivate", activation =>
                {
                    opened = activation;
                    Ui.Field<TextBox>(activation, "nameTextBox").Text = "A User";
                    Ui.Field<TextBox>(activation, "keyTextBox").Text = "0123456789ABCDEF0123456789ABCDEF";
                    Ui.Press("activateButton")(activation);
                },
                Ui.Reply(DialogResult.OK));
            Assert.IsType<ActivationForm>(opened);
            Assert.False(opened.Visible);
            // A refused key creates no registry key at all.
            Assert.Null(Registry.CurrentUser.OpenSubKey(ActivationKey));
            Assert.EndsWith("- Not Activated", this.form.Text);
            Ui.Click(this.form, "btnActivate", Ui.Press("cancelButton"));
            Assert.True(this.form.Enabled);
            // Cancel closes the activation window and leaves the main window enabled.
            Assert.Empty(Application.OpenForms.OfType<ActivationForm>());
        }

        [Fact]
        public void StoredNameWithAWrongCodeIsNotActivated()
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(ActivationKey))
            {
                key.SetValue("Client_ID", "A User");
                key.SetValue("Activation_Code", "0123456789ABCDEF0123456789ABCDEF");
            }
            try
            {
                // The stored name and code do not match, so validation returns false.
                Assert.False(this.form.validate_software_activation());
            }
            finally
            {
                // Runs in finally, so later tests see no stored activation even if the assertion
                // fails.
                Registry.CurrentUser.DeleteSubKeyTree(ActivationKey);
            }
        }

        [Fact]
        public void WebsiteAndPreviewLeaveTheWindowOpen()
        {
            Ui.Click(this.form, "btnWebsite");
            Ui.Click(this.form, "btnPreview");
            Assert.True(this.form.Visible);
            // Neither button leaves any other window open.
            Assert.Equal(new Form[] { this.form }, Application.OpenForms.Cast<Form>());
        }
    }
}
