/*
 * Starts the Windows Forms application: it registers a handler that shows any unhandled exception
 * in a message box and writes it to the console, pauses when an argument is "wait", sets up visual
 * styles and then runs the main form through SingleApplication.Run.
 */
using System;
using System.Windows.Forms;
using SingleInstance;

namespace PMS
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            // Show unhandled exceptions before program close
            AppDomain currentDomain = AppDomain.CurrentDomain;
            currentDomain.UnhandledException += new UnhandledExceptionEventHandler(MyHandler);

            foreach (string s in args)
            {
                // Each "wait" argument adds its own 2000 ms pause, so two of them delay start-up
                // by four seconds.
                if (s == "wait") 
                    System.Threading.Thread.Sleep(2000);
            }

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            bool ret = false;
            ret = SingleApplication.Run(new FrmMain());
        }
        
        /// <summary>
        /// Handle exceptions with an exception box.
        /// </summary>
        static void MyHandler(object sender, UnhandledExceptionEventArgs args)
        {
            Exception e = (Exception)args.ExceptionObject;
            MessageBox.Show(e.Message + Environment.NewLine + e.ToString(), "JALVIRIA PMS ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            Console.WriteLine("MyHandler caught : " + e.Message);
        }
    }
}
