using System;
using System.Windows.Forms;

namespace lanviVioExample
{
    static class Program
    {
        /// <summary>
        /// Shows the lanviVio grid helpers and text box extensions on one form.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new frmExample());
        }
    }
}
