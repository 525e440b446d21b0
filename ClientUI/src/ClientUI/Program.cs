using System;
using System.Windows.Forms;

namespace ClientUI
{
    static class Program
    {
        /// <summary>
        /// The start: opens the main window.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new frmData());
        }
    }
}
