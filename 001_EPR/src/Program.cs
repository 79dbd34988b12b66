/*
 * Runs the Windows Forms application only when no other process holds the named mutex, and shows a
 * splash form until the main form first appears. The main form is built while the splash is
 * visible. Start-up exceptions are logged, not shown. The settings helpers read and write the
 * IsInstall setting.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using System.ServiceProcess;
using EPRLibrary;
using System.Management;
using EPR.Properties;

namespace EPR
{
    static class Program
    {
        private static bool IsDone = false;
        /// <summary>
        /// Held in a static field so the acquired mutex stays referenced while the application
        /// runs.
        /// </summary>
        private static Mutex mutex;
        
        [STAThread]
        static void Main()
        {
            try
            {
                if (IsOtherInstanceRunning())
                {
                    MessageBox.Show("This program cannot be run simultaneously.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                else
                {
                    Application.EnableVisualStyles();
                    Application.SetCompatibleTextRenderingDefault(false);
                    // The splash paints start-up progress while the main page initialises and
                    // closes when the main page shows.
                    frmSplash splash = new frmSplash();
                    splash.Show();
                    splash.setText("Loading report definitions ...");
                    frmMainPage main = new frmMainPage();
                    main.Shown += delegate { splash.Close(); };
                    Application.Run(main);
                }
            }
            catch (Exception ex)
            {
                CLogger.Log(@"Error occurred in Main(), Application Program.cs " + ex.Message);
            }
        }
        
        private static void exitEPR(object sender, EventArgs e)
        { }
        
        public static string GetAppSettingKey(string _keyname)
        {
            return EPR.Properties.Settings.Default.IsInstall;
        }
        /// <summary>
        /// Saves straight away so the new value persists across runs.
        /// </summary>
        public static void SetAppSettingKey(string _keyname, string _value)
        {
            EPR.Properties.Settings.Default.IsInstall = _value;
            EPR.Properties.Settings.Default.Save();
        }
        public static bool IsOtherInstanceRunning()
        {
            String mutexName = Application.ProductName + "_MultiStartPrevent";
            mutex = new Mutex(false, mutexName);
            // A zero timeout tests the mutex without blocking, and success means this process now
            // owns the name.
            if (mutex.WaitOne(0, true))
                return false;
            else
                return true;
        }
       
    }
}
