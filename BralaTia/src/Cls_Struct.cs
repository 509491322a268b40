using System.Drawing;

public struct CalibrationCell_Stru
{
    public int nValveNo;
    public int nType;
    public bool bModify;
    public bool bNew;
    /// <summary>
    /// Holds the calibrated times per step and is null until it is allocated.
    /// </summary>
    public int[] nTime;
}

public struct Main_Stru
{
    public bool bFlag;
    public string strMachineNo;
    public string strFileName;

    public Color cDraw;

    public TypeRange_Stru[] struTypeRange;

    public int iMaxCell;
    public int nActiveRow;
    /// <summary>
    /// One slot per valve number, 0 to iMaxCell; a slot with no valve keeps nValveNo -1.
    /// </summary>
    public CalibrationCell_Stru[] struCalibrationCell;
    public Range_Stru struRange;
}


public struct Range_Stru
{
    public int nFrom;
    public int nTo;
    public int[] nSection;
}


public struct TypeRange_Stru
{
    public int nFrom;
    public int nTo;
    public int nType;
    public bool bEnable;
}
