using System;
//====================================
//COMPORT   8
//DataBits  8
//StopBits  ONE
//Parity    None
//====================================
/// <summary>
/// Comport - Parity
/// </summary>
public class COMPORT_PARITY
{
    /// <summary>
    /// These codes are the values that Set_Comport's parity switch matches.
    /// </summary>
    public const int iNone = 0;
    public const int iEven = 1;
    public const int iOdd = 2;

    /// <summary>
    /// Display text for each parity setting, paired with the codes above.
    /// </summary>
    public const string strNone = "None";
    public const string strEven = "Even";
    public const string strOdd = "Odd";
}
/// <summary>
/// Comport - StopBits
/// </summary>
public class COMPORT_STOPBITS
{
    /// <summary>
    /// Codes 0 and 1 stand for one and two stop bits. Set_Comport maps them to StopBits.One and
    /// StopBits.Two.
    /// </summary>
    public const int i1Bits = 0;
    public const int i2Bits = 1;
    /// <summary>
    /// Display text for each stop-bit setting.
    /// </summary>
    public const string str1 = "1";
    public const string str2 = "2";
}

/// <summary>
/// Work type - Download / Upload
/// </summary>
public class WORK_TYPE
{
    /// <summary>
    /// The numbering starts at 1, so 0 is not a valid work type.
    /// </summary>
    public const int DownLoad = 1;
    public const int UpLoad = 2;
}
/// <summary>
/// Mouse type
/// </summary>
public class CURSOR_TYPE
{
    /// <summary>
    /// These are the values Cursor_Invoke switches on.
    /// </summary>
    public const int iDefault = 0;
    public const int iWait = 1;
}


/// <summary>
/// Comport list - strComport[1..10] hold "COMn", index 0 is unused
/// </summary>
public struct Comport_Ary_Stru
{
    public string[] strComport;
}


/// <summary>
/// PLC Type - DVP12SA / DVP12SA2
/// </summary>
public class PLC_Type
{
    /// <summary>
    /// The code and display text for each model are paired by name.
    /// </summary>
    public const int iDVP12SA = 0;
    public const int iDVP12SA2 = 1;

    public const string strDVP12SA = "DVP-12SA";
    public const string strDVP12SA2 = "DVP-12SA2";
}

//==============================================
//**********************************
//System On/Off
//**********************************
public class CHANNEL_NO
{
    /// <summary>
    /// Channel 0 means no channel. Working channels run from 1 to 6.
    /// </summary>
    public const int iNone = 0;
    public const int iBT1 = 1;
    public const int iBT2 = 2;
    public const int iBT3 = 3;
    public const int iAW = 4;
    public const int iBT5 = 5;
    public const int iFinish = 6;
    /// <summary>
    /// One greater than the highest channel number, so an array of this length can be indexed
    /// directly by channel number 0 to 6.
    /// </summary>
    public const int iMAX = 7;
}


/// <summary>
/// PLC area - DVP12SA: M550~M553
/// </summary>
public class PLC_DVP12SA_AREA
{
    //中控端 -- 命令區
    public const string MASTER_strRangeM550_M550__M550_M550 = "550";

    //中控端 -- 回報區: 以下命令都可能是手動和自動的答覆訊號
    public const string MASTER_strRangeM551_M551__M551_M551 = "551";
    //====================================================================================
    //System-Vision-Alignment
    //A300-0
    public const string MASTER_strRangeM552_M552__M552_M552 = "552";
    //====================================================================================
    //Communication-Detector
    //A300-1
    public const string MASTER_strRangeM553_M553__M553_M553 = "553";
}

/// <summary>
/// PLC area - DVP12SA2: M550~M553
/// </summary>
public class PLC_DVP12SA2_AREA
{
    //中控端 -- 命令區
    public const string MASTER_strRangeM550_M550__M550_M550 = "550";

    //中控端 -- 回報區: 以下命令都可能是手動和自動的答覆訊號
    public const string MASTER_strRangeM551_M551__M551_M551 = "551";
    //====================================================================================
    //System-Vision-Alignment
    //A300-0
    public const string MASTER_strRangeM552_M552__M552_M552 = "552";
    //====================================================================================
    //Communication-Detector
    //A300-1
    public const string MASTER_strRangeM553_M553__M553_M553 = "553";
}
