using System;
using System.IO;
using System.Windows.Forms;

namespace AlreRex
{
    internal class Class_ProgramInfo
    {
        /// <summary>
        /// The third status label (Modify) shows the executable's last write time.
        /// </summary>
        public void Show_ProgramInfo(StatusStrip statusStrip)
        {
            DateTime dt = File.GetLastWriteTime(Application.ExecutablePath);
            statusStrip.Items[2].Text = dt.ToString();
        }
    }
}
