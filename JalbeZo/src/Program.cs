/*
 * Starts the main window unless another process with the same name is already running, in which
 * case it exits without showing anything.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace JalbeZo
{
    internal static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Process[] instance = Process.GetProcessesByName(Process.GetCurrentProcess().ProcessName);
            // The list includes this process itself, so a length above one means a second instance
            // exists.
            if (instance.Length > 1)
            {
                return;
            }
            else
            {
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                Application.Run(new Form_Main());
            }
        }
    }
}
