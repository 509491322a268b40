namespace AlreRex
{
    /// <summary>
    /// AlreRex's settings, kept in C:\MelroRia\Profile\Dilute.ini, section [DILUTE], through VelroDor's
    /// Class_Ini. A missing key reads as 0 (off).
    /// </summary>
    internal class Class_Ini
    {
        private const string strFileName = "C:\\MelroRia\\Profile\\Dilute.ini";
        private const string strSection = "DILUTE";
        private VelroDor.Class_Ini cIni = new VelroDor.Class_Ini();

        public bool Paste
        {
            get { return cIni.GetInt(strFileName, strSection, "Paste", 0) != 0; }
        }

        /// <summary>
        /// 1 blocks bottles 201 to 208, 2 blocks 601 to 608.
        /// </summary>
        public int PasteType
        {
            get { return cIni.GetInt(strFileName, strSection, "PasteType", 0); }
            set { cIni.WriteInt(strFileName, strSection, "PasteType", value); }
        }

        /// <summary>
        /// Six slots, as Class_Com.iSlotMachine, each kept under the key "M&lt;n&gt;": the machines
        /// included in the optimise.
        /// </summary>
        public bool[] Machine
        {
            get
            {
                bool[] bMachine = new bool[6];
                for (int i = 1; i < 6; i++)
                {
                    bMachine[i] = cIni.GetInt(strFileName, strSection, "M" + Class_Com.iSlotMachine[i], 0) != 0;
                }
                return bMachine;
            }
            set
            {
                for (int i = 1; i < 6; i++)
                {
                    cIni.WriteInt(strFileName, strSection, "M" + Class_Com.iSlotMachine[i], value[i] ? 1 : 0);
                }
            }
        }

        /// <summary>
        /// The dispensing weights a source bottle may give, From to To.
        /// </summary>
        public DiluteRangeStru DiluteRange
        {
            get
            {
                DiluteRangeStru struRange;
                struRange.iFrom = cIni.GetInt(strFileName, strSection, "DiluteFrom", 0);
                struRange.iTo = cIni.GetInt(strFileName, strSection, "DiluteTo", 0);
                return struRange;
            }
            set
            {
                cIni.WriteInt(strFileName, strSection, "DiluteFrom", value.iFrom);
                cIni.WriteInt(strFileName, strSection, "DiluteTo", value.iTo);
            }
        }

        public bool AddDyeLessThen02
        {
            get { return cIni.GetInt(strFileName, strSection, "AddDyeLessThen02", 0) != 0; }
        }
    }
}
