/*
 * Starts the Windows Forms application as a single instance. A named mutex in the Global namespace
 * is tried without waiting, and a second launch that finds it held simply returns. Otherwise Form1
 * runs, and the mutex stays owned until Application.Run ends and the using block disposes it.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using System.Resources;

namespace DalleTor
{
    static class Program
    {
        static string S_appGuid = "{8f35e891-ffdf-41f9-891f-f04c22ea797d}";

        ///<summary>
        ///The main entry point for the application.
        ///</summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            using (Mutex mutex = new Mutex(false, "Global\\" + S_appGuid))
            {
                if (!mutex.WaitOne(0, false))
                {
                    return;
                }
                Application.Run(new Form1());
            }
        }
    }
}
