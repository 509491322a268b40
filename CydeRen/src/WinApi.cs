/*
 * Holds no state, so the members need no setup and no particular call order; the two Ini methods
 * pass their arguments straight to the kernel32 calls.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace CydeRen
{
    /// <summary>
    /// Reads and writes INI file settings through the kernel32 profile functions, and finds and
    /// posts to another program's window through user32.
    /// </summary>
    public class WinApi
    {
        [DllImport("kernel32", EntryPoint = "WritePrivateProfileString", CharSet = CharSet.Unicode)]
        public static extern long WritePrivateProfileString(string section, string key, string val, string fileName);


        [DllImport("kernel32", EntryPoint = "GetPrivateProfileString", CharSet = CharSet.Unicode)]
        public static extern int GetPrivateProfileString(string section, string key, string def, StringBuilder retVal, int size, string fileName);

        /// <summary>
        /// Discards the API's return value, so the caller gets no sign of whether the write
        /// succeeded.
        /// </summary>
        public static void IniWriteValue(string Section, string Key, string Value, string iniFileName)
        {
            WritePrivateProfileString(Section, Key, Value, iniFileName);
        }

        /// <summary>
        /// Reads into a 255-character buffer, so at most 254 characters come back and longer values
        /// are cut off. A missing section, key or file yields the empty default.
        /// </summary>
        public static string IniReadValue(string Section, string Key, string iniFileName)
        {
            StringBuilder temp = new StringBuilder(255);
            GetPrivateProfileString(Section, Key, "", temp, 255, iniFileName);
            return temp.ToString();
        }

        /// <summary>
        /// Returns IntPtr.Zero when no matching window exists; null for either argument makes it
        /// match any value.
        /// </summary>
        [DllImport("user32", EntryPoint = "FindWindow", CharSet = CharSet.Unicode)]
        public static extern IntPtr FindWindow(string className, string windowName);

        /// <summary>
        /// Queues the message and returns without waiting for it to be handled; false means it
        /// could not be posted.
        /// </summary>
        [DllImport("user32", EntryPoint = "PostMessage", CharSet = CharSet.Unicode)]
        public static extern bool PostMessage(IntPtr hWnd, int msg, int wParam, int lParam);

    }
}
