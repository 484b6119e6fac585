using System;
using System.Windows.Forms;

namespace TelmeRix
{
    static class Program
    {
        /// <summary>
        /// Form1 hides itself once shown and lives in the tray. Mono's NotifyIcon does not join the
        /// container that Form1 disposes, so the tray icon is disposed here, while the display is
        /// still there.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Form1 form = new Form1();
            Application.Run(form);
            form.notifyIcon1.Dispose();
        }
    }
}
