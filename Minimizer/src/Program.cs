using System;
using System.Windows.Forms;

namespace Minimizer
{
    static class Program
    {
        /// <summary>
        /// Starts the main window, on the database named on the command line if there is one.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new frmMain(args.Length > 0 ? args[0] : null));
        }
    }
}
