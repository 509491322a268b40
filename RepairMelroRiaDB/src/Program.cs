/*
 * Starts the Windows Forms app with its main form, guarded by a machine-wide named mutex so that a
 * second launch exits while another instance holds it.
 */
using System;
using System.Threading;
using System.Windows.Forms;

namespace RepairMelroRiaDB
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            //防止程序开两次
            using (Mutex mutex = new Mutex(false, "Global\\" + S_appGuid))
            {
                //有实例在运行
                if (!mutex.WaitOne(0, false))
                {
                    // A zero-timeout WaitOne polls without blocking, so a running instance makes
                    // this launch return before any window opens.
                    return;
                }

                //没有实例在运行
                Application.Run(new FormRepairMelroRiaDB());
            }
            
        }
        private static string S_appGuid = "{3d34c0f8-8cb7-421e-afb6-04b98400f76b}";
    }
}
