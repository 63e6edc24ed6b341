/*
 * Entry point that sets up visual styles and text rendering, runs Initialize, then shows Form1 as
 * the main window until it closes.
 */
using System.Windows.Forms;


namespace Startup
{
    internal static class Program
    {
        [System.STAThread]
        private static void Main()
        {
            System.Windows.Forms.Application.EnableVisualStyles();
            // This call must come before any window is created.
            System.Windows.Forms.Application.SetCompatibleTextRenderingDefault(false);
            App.Placeholder.Bootstrap.Initialize();
            System.Windows.Forms.Application.Run(new EMLXtoEML.Form1());
        }
    }
}
