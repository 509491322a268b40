using System.IO;

namespace AlreRex
{
    /// <summary>
    /// Tells which machine folders under the data folder (for example "C:\MelroRia\Data\") hold a
    /// Solution.mdb.
    /// </summary>
    internal class Class_Com
    {
        /// <summary>
        /// The machine number of each of the six slots: [1] is Machine 6x (M64), [2] to [5] are M1
        /// to M4, slot 0 is unused.
        /// </summary>
        public static readonly int[] iSlotMachine = { 0, 64, 1, 2, 3, 4 };

        private string strPathFolder = "";

        public string PathFolder
        {
            set
            {
                strPathFolder = value;
            }
        }

        /// <summary>
        /// One flag per slot of iSlotMachine: true when PathFolder + "M&lt;n&gt;\Solution.mdb" exists.
        /// </summary>
        public bool[] Get_SolutionFolder
        {
            get
            {
                bool[] bFolder = new bool[6];
                for (int i = 1; i < 6; i++)
                {
                    bFolder[i] = File.Exists(strPathFolder + "M" + iSlotMachine[i] + "\\Solution.mdb");
                }
                return bFolder;
            }
        }
    }
}
