using System;
using System.Windows.Forms;

namespace TelmeRix
{
    static class Program
    {
        /// <summary>
        /// Form1 hides itself once shown and lives in the tray.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Form1());
        }
    }
}
