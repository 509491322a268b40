using System;
using System.Threading;
using System.Windows.Forms;

namespace CydeRen
{
    static class Program
    {
        //set this to an appropriate GUID in your application
        private static string S_appGuid = "{421023bc-5ede-47db-982c-d87dc9a16898}";

        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            //our primary protection - a Mutex
            using (Mutex mutex = new Mutex(false, "Global\\" + S_appGuid))
            {
                // A zero timeout tests the mutex without waiting. If another instance holds it,
                // this process exits before any form is shown.
                if (!mutex.WaitOne(0, false))
                {
                    return;
                }

                // The mutex is held inside this using block until the form closes, so the
                // single-instance lock lasts for the whole run.
                Application.Run(new FormLabel());
            }
        }
    }
}
