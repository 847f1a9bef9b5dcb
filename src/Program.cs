/*
 * Starts the program by creating the main window, handing it any command-line arguments before it
 * is shown, then running the message loop on it.
 */
using System;
using System.Windows.Forms;

namespace TelReTrans
{
    static class Program
    {
        /// <summary>
        /// Der Haupteinstiegspunkt für die Anwendung.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            String[] commandLineArgs = Environment.GetCommandLineArgs();
            TelReTransMain TelReTransMain = new TelReTransMain();
            // Element 0 is the executable path, so this is true only when real arguments follow;
            // the full array, path included, is passed on.
            if(commandLineArgs.Length > 1)
            {
                TelReTransMain.remoteSteuerung(commandLineArgs);
            }
            Application.Run(TelReTransMain);
        }
    }
}
