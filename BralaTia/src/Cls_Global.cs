/*
 * Integer constants for valve kinds and for column positions, plus a from/to pair of ints; in each
 * constant set, Max equals the count of values below it (5 and 10).
 */
using System;
using System.Text;
using System.Windows.Forms;

public class ValveType
{
    public const int None = 0;
    public const int Dye  = 1;
    public const int Aux  = 2;
    public const int Water  = 3;
    public const int Paste  = 4;
    public const int Max  = 5;
}

public class CoeffTime_Column
{
    public const int Type  =0;
    /// <summary>
    /// Time1 to Time8 follow Type and No, so Time n sits at column n+1.
    /// </summary>
    public const int No    =1;
    public const int Time1 =2;
    public const int Time2 =3;
    public const int Time3 =4;
    public const int Time4 =5;
    public const int Time5 =6;
    public const int Time6 =7;
    public const int Time7 =8;
    public const int Time8 =9;
    public const int Max   =10;
}

public struct BlockRange_Stru
{
    public int nFrom;
    public int nTo;
}
