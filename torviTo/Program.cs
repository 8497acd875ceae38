using System;
using System.Windows.Forms;

namespace cs_torviTo
{
    static class Program
    {
        /// <summary>
        /// The viewer's entry point. The client passes the path of its configuration file; the
        /// main window reads that file (PMS.exe.config) from the configuration folder itself.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Form1(args));
        }
    }
}
