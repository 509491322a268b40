/*
 * Reads and writes values in Windows INI files through the kernel32 private-profile functions,
 * passing file, section and key straight through. The three timebase readers each build a
 * nine-slot array, fill slots 1 to 8 with built-in defaults, then let keys "1" to "8" of the given
 * section override them one by one.
 */
using System;
using System.Text;
using System.Windows.Forms;

namespace VelroDor
{
    public class Class_Ini
    {
        //***********************************************************************
        // WIN32 API函数声明
        //***********************************************************************
        [System.Runtime.InteropServices.DllImport("kernel32")]
        private static extern int GetPrivateProfileInt(string lpAppName, string lpKeyName, int nDefault, string lpFileName);

        [System.Runtime.InteropServices.DllImport("kernel32")]
        private static extern int GetPrivateProfileString(string lpAppName, string lpKeyName, string lpDefault, System.Text.StringBuilder lpReturnedString, int nSize, string lpFileName);

        [System.Runtime.InteropServices.DllImport("kernel32")]
        private static extern bool WritePrivateProfileString(string lpAppName, string lpKeyName, string lpString, string lpFileName);


        /// <summary>
        /// When the key is missing, the kernel32 call returns def, so callers get their fallback
        /// without a separate check.
        /// </summary>
        public int GetInt(string filename, string section, string key, int def)
        {
            return GetPrivateProfileInt(section, key, def, filename);
        }


        public string GetString(string filename, string section, string key, string def)
        {
            // The value is read into a 1024-character buffer, so a longer value comes back cut
            // short.
            System.Text.StringBuilder templet = new System.Text.StringBuilder(1024);

            GetPrivateProfileString(section, key, def, templet, 1024, filename);

            return (templet.ToString());
        }


        /// <summary>
        /// Stores the number as decimal text, which GetInt reads back as an integer.
        /// </summary>
        public void WriteInt(string filename, string section, string key, int iVal)
        {
            WritePrivateProfileString(section, key, iVal.ToString(), filename);
        }


        public void WriteString(string filename, string section, string key, string strVal)
        {
            WritePrivateProfileString(section, key, strVal, filename);
        }


        public int[] Get_DefaultDyeTimebase(string strFilename, string strSection)
        {
            // Slot 0 is never set or read here, so it stays 0 and the steps are indexed 1 to 8.
            int[] iData = new int[9];

            iData[1] = 2000;
            iData[2] = 1000;
            iData[3] = 500;
            iData[4] = 250;
            iData[5] = 120;
            iData[6] = 60;
            iData[7] = 30;
            iData[8] = 10;

            for (int iLoop = 1; iLoop < 9; iLoop++)
            {
                // The key is the loop number as text, so key "3" of the section replaces iData[3];
                // if it is missing, the default stays, for example 500 here.
                iData[iLoop] = GetInt(strFilename, strSection, System.Convert.ToString(iLoop), iData[iLoop]);
            }

            return (iData);
        }


        public int[] Get_DefaultWaterTimebase(string strFilename, string strSection)
        {
            // Same override as the dye table, with its own defaults.
            int[] iData = new int[9];

            iData[1] = 4000;
            iData[2] = 2000;
            iData[3] = 1000;
            iData[4] = 500;
            iData[5] = 250;
            iData[6] = 125;
            iData[7] = 60;
            iData[8] = 30;

            for (int iLoop = 1; iLoop < 9; iLoop++)
            {
                iData[iLoop] = GetInt(strFilename, strSection, System.Convert.ToString(iLoop), iData[iLoop]);
            }

            return (iData);
        }


        public int[] Get_DefaultPasteTimebase(string strFilename, string strSection)
        {
            // Same override again, with the paste defaults.
            int[] iData = new int[9];

            iData[1] = 6000;
            iData[2] = 4400;
            iData[3] = 3200;
            iData[4] = 2200;
            iData[5] = 1400;
            iData[6] = 800;
            iData[7] = 400;
            iData[8] = 200;

            for (int iLoop = 1; iLoop < 9; iLoop++)
            {
                iData[iLoop] = GetInt(strFilename, strSection, System.Convert.ToString(iLoop), iData[iLoop]);
            }

            return (iData);
        }
    }
}
