using System;
using System.Windows.Forms;

namespace JalbeZo
{
    /// <summary>
    /// Form_Main's state: one row per port (1 to 10), the roles still free, the port checks and
    /// the ports of the dispenser and the iCAMS1000.
    /// </summary>
    public struct FORM_MAIN_Stru
    {
        public CELL_RFID_Stru struCellRFID;
        public int[] iType;
        public bool bCAMS1000;
        public bool bDispenser;
        public bool bColorCans;
        public bool bLowConcSolution;
        public bool bHighConcSolution;
        public bool bMultiItem;
        public int iCAMS1000_Comport;
        public int iDispenser_Comport;
        public int iRFIDTotalComport;
        public UserCtrl_Comport[] csmmcRFID;
        public string strInusedMsg;
    }

    public struct CELL_RFID_Stru
    {
        public RFID_ITEM_Stru[] struRFID;
    }

    /// <summary>
    /// One row: its port, its controls, its role and whether the port is taken.
    /// </summary>
    public struct RFID_ITEM_Stru
    {
        public RFID_MULTI_ITEM_Stru struMultiItem;
        public string strComport;
        public Label lblNo;
        public Label lblComport;
        public Label lblScanValue;
        public ComboBox cbTarget;
        public RFID_FLASH_Stru struFlash;
        public int iRFIDType;
        public bool bUsing;
        public int iComport;
        public string strUsingMsg;
    }

    public struct RFID_FLASH_Stru
    {
        public bool bShow;
        public bool bFlash;
    }

    /// <summary>
    /// The items a Multi Item port serves.
    /// </summary>
    public struct RFID_MULTI_ITEM_Stru
    {
        public bool bColorCans;
        public bool bLowConc;
        public bool bHighConc;
        public bool bMultiItem;
    }

    /// <summary>
    /// A scan: the port it came from and the tag value.
    /// </summary>
    public struct RFID_SCAN_Stru
    {
        public string strComport;
        public string strRFID;
    }

    public struct UserCtrl_Comport_Stru
    {
        public string strErrorMsg;
        public string strReceive;
        public bool bRFID;
        public bool b2;
        public bool b3;
        public RFID_SCAN_Stru struRFID;
    }
}
