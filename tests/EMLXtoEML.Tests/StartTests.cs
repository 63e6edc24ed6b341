/*
 * Starts the program through its entry point, checks that the first window opened is a Form1 whose
 * title marks it as not activated, and answers the next window with Yes.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace EMLXtoEML.Tests
{
    public class StartTests
    {
        [Fact]
        public void StartOpensTheMainWindowNotActivated()
        {
            string title = null;
            // Answer returns only after both replies have run, so the title has been recorded by
            // the time the assertion below reads it.
            Ui.Answer(() => typeof(Form1).Assembly.EntryPoint.Invoke(null, null),
                main => { title = main.Text; Assert.True(main is Form1); main.Close(); },
                Ui.Reply(DialogResult.Yes));
            Assert.EndsWith("- Not Activated", title);
        }
    }
}
