/*
 * Value types holding the main form's settings, scan buffers and progress counters, and the bottle
 * records passed to and from its dialogs. During a scan, each machine's AutoScanDiluteCellStru
 * entries are merged into one list, and Dilute_Stru compares a bottle's stored source with the
 * proposed one.
 */
namespace AlreRex
{
    public struct Form_MainStru
    {
        public string strFolder;
        public string strDriver;
        /// <summary>
        /// "M" plus the machine number, for example "M1" or "M64".
        /// </summary>
        public string strMachine;
        /// <summary>
        /// Six slots: [1] is Machine 6x (M64), [2] to [5] are M1 to M4. Slot 0 is unused.
        /// </summary>
        public bool[] bMachineFolder;
        public bool[] bMachine;
        public bool bPaste;
        /// <summary>
        /// 0 blocks no bottle from editing, 1 blocks bottles 201 to 208 and 2 blocks 601 to 608.
        /// </summary>
        public int iPasteType;
        public int iMaxDiluteCell;
        public int iMaxAllDiluteCell;
        /// <summary>
        /// Slot 0 is never read by the scan, and a value of 0 means no machine.
        /// </summary>
        public int[] iOptimizeSequ;
        public AutoScanDiluteCellStru[] struAutoScanDiluteCell;
        /// <summary>
        /// Slot 0 holds the bottle's stored source and is never returned as a candidate.
        /// </summary>
        public AutoScanDiluteCellStru[] struAllAutoScanDiluteCell;
        public SelectSolutionInfo_Stru struSelectSolutionInfo;
        public Progress_Stru struProgress;
        public DiluteRangeStru struDiluteRange;
    }

    public struct Progress_Stru
    {
        /// <summary>
        /// Serves as the running progress value, raised before each draw and clamped to iMax.
        /// </summary>
        public int iMin;
        public int iMax;
    }

    public struct SelectSolutionInfo_Stru
    {
        public int iSelectUnit;
        public int iDiluteUnit;
        public int iSelectTarget;
        public double fSelectConc;
        /// <summary>
        /// Stays 0 when the source bottle is not found.
        /// </summary>
        public double fDiluteConc;
    }

    public struct SourceDiluteInfo_Stru
    {
        public int iMachineNo;
        public int iBottle;
        public int iDiluteFromMachine;
        public int iDiluteFromBottle;
        public double fConc;
        public string strUnit;
        public string strProductCode;
    }

    public struct SelectDiluteInfo_Stru
    {
        public int iMachineFrom;
        public int iBottleNo;
        public double fConc;
        public double fDispWt;
    }

    public struct Form_DiluteFromStru
    {
        public string strPath;
        public SelectSolutionInfo_Stru struSelectSolutionInfo;
        public SourceDiluteInfo_Stru struSourceDiluteInfo;
        public SelectDiluteInfo_Stru struSelectDiluteInfo;
        public bool[] bMachine;
        public bool[] bMachineFolder;
        public bool bAddDyeLessThen02;
        public CalculTarget_Stru struCalculTarget;
    }

    public struct CalculTarget_Stru
    {
        public CalculBottle_Stru struOrg;
    }

    public struct CalculBottle_Stru
    {
        public int iBottle;
        public double fConc;
    }

    public struct DiluteRangeStru
    {
        /// <summary>
        /// Inclusive bounds on a candidate's target weight.
        /// </summary>
        public int iFrom;
        public int iTo;
    }

    /// <summary>
    /// One candidate source bottle; iMachine -99 marks an unused entry.
    /// </summary>
    public struct AutoScanDiluteCellStru
    {
        public int iMachine;
        public int iBottle;
        public double fConc;
        public double fTargetWt;
    }

    public struct Dilute_Stru
    {
        public int iMachine;
        public int iBottle;
        public int iAutoMachine;
        public int iAutoBottle;
        /// <summary>
        /// Rounded from the candidate's fTargetWt, so the scan shows whole numbers.
        /// </summary>
        public int iAutoTargetWt;
    }
}
