/*
 * Lets the operator link each serial port that has an RFID reader to one tag category, then writes
 * those links as port numbers to an INI profile. The constructor reads which ports the dispenser
 * and the bCAMS1000 device use, and Load binds the ten table rows to slots 1–10 of struMain. Load
 * then lists the machine's ports, opens a reader on each listed port and locks rows whose port is
 * already taken. Each tag read calls mcRFID_GetValue, which fills that row's drop-down with the
 * categories still free and makes the 500 ms timer flash the row until Set_RFIDType records a
 * choice. Four pool flags in struMain let each category go to only one row. Clear gives the flags
 * back, and Save refuses to write while a row is unassigned or a category is used twice.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Drawing;
using System.IO.Ports;
using System.Data;
using VelroDor;

namespace JalbeZo
{
    public partial class Form_Main : Form
    {
        /// <summary>
        /// Supplies every visible caption and message text, and maps a drop-down caption back to
        /// its category number in Set_RFIDType.
        /// </summary>
        Class_Language cls_Language = new Class_Language();
        /// <summary>
        /// Holds all form state: the per-row slots, the open reader objects, the ports claimed by
        /// other devices and the category pool flags. Slot index 0 is allocated but never used;
        /// rows are numbered 1 to 10.
        /// </summary>
        FORM_MAIN_Stru struMain;
        public Form_Main()
        {
            InitializeComponent();
            int i = 0;
            Class_Ini cls_Ini = new Class_Ini();

            // Eleven slots so that row n can be addressed as struRFID[n] for n = 1..10.
            struMain.struCellRFID.struRFID = new RFID_ITEM_Stru[11];
            for (i = 0; i < 11; i++)
            {
                struMain.struCellRFID.struRFID[i].struMultiItem = new RFID_MULTI_ITEM_Stru();
                struMain.struCellRFID.struRFID[i].struMultiItem.bColorCans = false;
                struMain.struCellRFID.struRFID[i].struMultiItem.bLowConc = false;
                struMain.struCellRFID.struRFID[i].struMultiItem.bHighConc = false;
                struMain.struCellRFID.struRFID[i].struMultiItem.bMultiItem = false;
            }
            // Sized for the five values 0–4 here. Check_SameRFIDType later replaces it with a
            // 100-element array.
            struMain.iType = new int[5];
            // Stored as 0/1 integers in the profile and turned into booleans. The same keys are
            // written back by the two Item menu toggles.
            struMain.bCAMS1000 = Convert.ToBoolean(cls_Ini.GetInt("C:\\MelroRia\\Profile\\iCAMS.ini", "SCAN_COMPORT", "iCAMS1000", 1));
            struMain.bDispenser = Convert.ToBoolean(cls_Ini.GetInt("C:\\MelroRia\\Profile\\iCAMS.ini", "SCAN_COMPORT", "DISPENSER", 1));
            dispenserToolStripMenuItem.Checked = struMain.bDispenser;
            iCAMS1000ToolStripMenuItem.Checked = struMain.bCAMS1000;
            // Pool flags: true means the category can still be offered by Init_cbTarget.
            // Set_RFIDType clears a flag when a row takes that category, and Clear sets all four
            // back to true.
            struMain.bColorCans = true;
            struMain.bLowConcSolution = true;
            struMain.bHighConcSolution = true;
            struMain.bMultiItem = true;
            // Runs before Load, so the dispenser and CAMS port numbers are known when
            // Set_RFID_Event compares them with each row's port.
            Load_MelroRia_Comport();
        }
        private void Form_Main_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Releases every reader opened in Set_RFID_Event, whether the form closes through
            // Exit, Save or the window itself.
            Close_Comport();
        }
        /// <summary>
        /// The order matters. Set_RFID_ID must bind the controls first, because every later step
        /// reaches them through the slots. Get_RFID_Comport sets iRFIDTotalComport, which
        /// Set_RFID_Event needs to size the reader array.
        /// </summary>
        private void Form_Main_Load(object sender, EventArgs e)
        {
            Load_Language();
            Set_RFID_ID();
            Clear_RFID_Item();
            Set_RFID_TargetList();
            Get_RFID_Comport();
            Set_RFID_Event();
            // Shows the executable's last-write time in the third status label, the one whose
            // designer text is "Modify Date".
            DateTime dt = System.IO.File.GetLastWriteTime(System.Windows.Forms.Application.StartupPath + "\\" + System.Windows.Forms.Application.ProductName + ".exe");
            statusStrip1.Items[2].Text = dt.ToString();

            
        }
        private void Load_Language()
        {
            lbl_Title_No.Text = cls_Language.No;
            lbl_Title_Comport.Text = cls_Language.Comport;
            lbl_Title_RFIDTag_Value.Text = cls_Language.RFIDTag;
            lbl_Title_RFIDFor.Text = cls_Language.RFIDFor;
            itemToolStripMenuItem.Text = cls_Language.Item;
            clearToolStripMenuItem.Text = cls_Language.Clear;
            saveToolStripMenuItem.Text = cls_Language.Save;
            exitToolStripMenuItem.Text = cls_Language.Exit;
        }
        /// <summary>
        /// Finds the ports held by other devices. The CAMS port comes from one INI key. The
        /// dispenser port comes from the machine's parameter table, located through the first row
        /// of the user database, so that table must have at least one row.
        /// </summary>
        private void Load_MelroRia_Comport()
        {
            Class_Ini cls_Ini = new Class_Ini();
            struMain.iCAMS1000_Comport = cls_Ini.GetInt("C:\\MelroRia\\Profile\\Cyverio.ini", "MELRORIA_CAMS", "COMPORT", 0);
            string strSql;

            UserCtrl_DataBase csdbUser = new UserCtrl_DataBase();
            csdbUser.ConnectionString = "C:\\MelroRia\\User\\User.mdb";
            DataTable DTUser = csdbUser.Read_Access("User", "Select * from [User]");

            UserCtrl_DataBase csdbCptData = new UserCtrl_DataBase();
            // Builds the data file path from the user record's drive letter and machine number.
            // For example, drive D and machine 3 give D:\…\M3\CptSDUtl.mdb.
            csdbCptData.ConnectionString = DTUser.Rows[0]["strDataDrive"].ToString() + ":\\MelroRia\\Data\\M" + Convert.ToString(DTUser.Rows[0]["nMachineNo"]) + "\\CptSDUtl.mdb";
            strSql = "Select * from CPTSD96PARA Where nWksNo = " + Convert.ToInt32(DTUser.Rows[0]["nMachineNo"]);
            DataTable DTSd96Para = csdbCptData.Read_Access("CPTSD96PARA", strSql);
            // The dispenser port is taken only when exactly one parameter row matches. Otherwise
            // iDispenser_Comport keeps its earlier value, which is 0 on the first load.
            if (DTSd96Para.Rows.Count == 1)
            {
                // The stored number is one less than the COM number. A stored 4 is compared with
                // "COM5" in Set_RFID_Event.
                struMain.iDispenser_Comport = Convert.ToInt32(DTSd96Para.Rows[0]["nDyeComPortNo"]) + 1;
            }
            DTSd96Para.Dispose();
            csdbCptData.Dispose();
            DTUser.Dispose();
            csdbUser.Dispose();
        }
        /// <summary>
        /// Marks in yellow every listed row whose port name equals strComport and puts the reader's
        /// start-up message in its scan label. Set_RFID_Event may then overwrite the text with an
        /// in-use message, in teal.
        /// </summary>
        private void Set_ErrorMsg(string strComport, string strMsg)
        {
            Class_Invoke cls_Invoke = new Class_Invoke();
            for (int i = 1; i <= struMain.iRFIDTotalComport; i++)
            {
                if (struMain.struCellRFID.struRFID[i].strComport == strComport)
                {
                    struMain.struCellRFID.struRFID[i].lblScanValue.Text = strMsg;
                    struMain.struCellRFID.struRFID[i].lblComport.BackColor = Color.Yellow;
                    struMain.struCellRFID.struRFID[i].lblComport.ForeColor = Color.Black;
                    struMain.struCellRFID.struRFID[i].lblScanValue.BackColor = Color.Yellow;
                    struMain.struCellRFID.struRFID[i].lblScanValue.ForeColor = Color.Black;
                }
            }
        }
        private void Set_RFID_Event()
        {
            // One extra element so that reader i matches row i. Element 0 stays null, and
            // Close_Comport never touches it.
            struMain.csmmcRFID = new UserCtrl_Comport[struMain.iRFIDTotalComport + 1];
            for (int i = 1; i <= struMain.iRFIDTotalComport; i++)
            {
                struMain.csmmcRFID[i] = new UserCtrl_Comport();
            }
            for (int i = 1; i <= struMain.iRFIDTotalComport; i++)
            {
                bool bAll = false;
                // The handler is attached before the port is assigned, so a read that arrives as
                // soon as the port opens still reaches mcRFID_GetValue.
                struMain.csmmcRFID[i].OnRFID_GetValue += new UserCtrl_Comport.RFID_GetValueEventHandler(mcRFID_GetValue);

                string strComportName = struMain.struCellRFID.struRFID[i].lblComport.Text;
                // Drops the first three characters of the port name to get its number. For
                // example, "COM12" gives "12". Port names are assumed to have that three-letter
                // prefix, or Convert.ToInt32 below throws.
                string strComportValue = strComportName.Substring(3, strComportName.Length - 3);

                struMain.csmmcRFID[i].Comport = struMain.struCellRFID.struRFID[i].lblComport.Text;
                // Read after Comport is set. An empty string means the reader started without an
                // error message.
                string strErrorMsg = struMain.csmmcRFID[i].InitStatus;

                if (strErrorMsg != "")
                {
                    Set_ErrorMsg(strComportName, strErrorMsg);
                }

                // Every row starts locked. Only a tag read, through Init_cbTarget, unlocks a free
                // row's drop-down.
                struMain.struCellRFID.struRFID[i].cbTarget.Enabled = false;
                // A port claimed by both enabled devices gets the combined message. bAll then
                // skips the single-device checks, so the message is not replaced.
                if (struMain.bDispenser && struMain.bCAMS1000 && struMain.iDispenser_Comport == Convert.ToInt32(strComportValue) && struMain.iCAMS1000_Comport == Convert.ToInt32(strComportValue))
                {
                    struMain.strInusedMsg = cls_Language.ComportInUsing("Was setted in Disp. and Cams1000");
                    Disable_Item(strComportName, struMain.strInusedMsg);
                    bAll = true;
                }
                if (!bAll)
                {
                    // Checked in priority order: dispenser, then CAMS, then a port the reader
                    // could not open. A row gets at most one in-use message.
                    if (struMain.bDispenser && struMain.iDispenser_Comport == Convert.ToInt32(strComportValue))
                    {
                        struMain.strInusedMsg = cls_Language.ComportInUsing("Was setted in Disp.");
                        Disable_Item(strComportName, struMain.strInusedMsg);
                    }
                    else if (struMain.bCAMS1000 && struMain.iCAMS1000_Comport == Convert.ToInt32(strComportValue))
                    {
                        struMain.strInusedMsg = cls_Language.ComportInUsing("Was setted in Cams1000");
                        Disable_Item(strComportName, struMain.strInusedMsg);
                    }
                    else if (!struMain.csmmcRFID[i].ComportStatus)
                    {
                        struMain.strInusedMsg = cls_Language.ComportInUsing("Was used by some program");
                        Disable_Item(strComportName, struMain.strInusedMsg);
                    }
                }
            }
        }
        /// <summary>
        /// Locks the first row whose port name matches and returns. Setting bUsing makes
        /// mcRFID_GetValue show strUsingMsg instead of offering categories. Keeping strUsingMsg
        /// lets Clear recognise and skip this row.
        /// </summary>
        private void Disable_Item(string strComport, string strWarningMsg)
        {
            for (int i = 1; i <= struMain.iRFIDTotalComport; i++)
            {
                if (struMain.struCellRFID.struRFID[i].strComport == strComport)
                {
                    struMain.struCellRFID.struRFID[i].lblScanValue.Text = strWarningMsg;
                    struMain.struCellRFID.struRFID[i].lblScanValue.BackColor = Color.Teal;
                    struMain.struCellRFID.struRFID[i].lblScanValue.ForeColor = Color.White;
                    struMain.struCellRFID.struRFID[i].cbTarget.Enabled = false;
                    struMain.struCellRFID.struRFID[i].bUsing = true;
                    struMain.struCellRFID.struRFID[i].iComport = Convert.ToInt32(strComport.Substring(3, strComport.Length - 3));
                    struMain.struCellRFID.struRFID[i].strUsingMsg = strWarningMsg;
                    return;
                }
            }
        }
        /// <summary>
        /// Rebuilds the row's list as None followed only by the categories whose pool flag is still
        /// true, selects None and unlocks the list. The list position therefore differs from the
        /// category number when some categories are taken. This is why Set_RFIDType maps the
        /// selected text, not the index.
        /// </summary>
        private void Init_cbTarget(int iAry)
        {
            Class_Invoke cls_Invoke = new Class_Invoke();
            cls_Invoke.cb_InvokeReset(this, struMain.struCellRFID.struRFID[iAry].cbTarget);
            cls_Invoke.cb_InvokeItemAdd(this, struMain.struCellRFID.struRFID[iAry].cbTarget, cls_Language.None);
            if (struMain.bColorCans)
            {
                cls_Invoke.cb_InvokeItemAdd(this, struMain.struCellRFID.struRFID[iAry].cbTarget, cls_Language.ColorCan);
            }
            if (struMain.bLowConcSolution)
            {
                cls_Invoke.cb_InvokeItemAdd(this, struMain.struCellRFID.struRFID[iAry].cbTarget, cls_Language.LowConc);
            }
            if (struMain.bHighConcSolution)
            {
                cls_Invoke.cb_InvokeItemAdd(this, struMain.struCellRFID.struRFID[iAry].cbTarget, cls_Language.HighConc);
            }
            if (struMain.bMultiItem)
            {
                cls_Invoke.cb_InvokeItemAdd(this, struMain.struCellRFID.struRFID[iAry].cbTarget, cls_Language.MultiItem);
            }
            cls_Invoke.cb_InvokeSelectIndex(this, struMain.struCellRFID.struRFID[iAry].cbTarget, 0);
            cls_Invoke.cb_InvokeEnable(this, struMain.struCellRFID.struRFID[iAry].cbTarget, true);
        }
        /// <summary>
        /// Runs when a reader reports a tag and finds the row by port name. For a free row with no
        /// category yet, it offers the free categories, shows the tag value and starts the
        /// flashing. If a category is already set, it warns instead. A locked row shows its port
        /// and in-use message. The controls are changed only through the Class_Invoke helpers.
        /// </summary>
        private void mcRFID_GetValue(object sender, UserCtrl_Comport.RFID_GetValueEventArgs e)
        {
            Class_Invoke cls_Invoke = new Class_Invoke();
            string strMsg;
            for (int i = 1; i <= struMain.iRFIDTotalComport; i++)
            {
                if (struMain.struCellRFID.struRFID[i].strComport == e.Info.strComport)
                {
                    if (struMain.struCellRFID.struRFID[i].bUsing == false)
                    {
                        switch (struMain.struCellRFID.struRFID[i].iRFIDType)
                        {
                            case 0:
                                // Called on every read while the row is still None, so the list
                                // always reflects the pool as it is at that moment.
                                Init_cbTarget(i);
                                cls_Invoke.lbl_InvokeMsg(this, struMain.struCellRFID.struRFID[i].lblScanValue, e.Info.strRFID);
                                struMain.struCellRFID.struRFID[i].struFlash.bShow = true;
                                break;

                            case 1:
                            case 2:
                            case 3:
                                strMsg = "This Comport was setting !";
                                cls_Invoke.ThreadMessageBox(this, this.Text, strMsg, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                                break;
                        }                       
                    }
                    else
                    {
                        if (struMain.struCellRFID.struRFID[i].bUsing == true)
                        {
                            strMsg = struMain.struCellRFID.struRFID[i].strComport + "   " + struMain.struCellRFID.struRFID[i].strUsingMsg;
                            cls_Invoke.ThreadMessageBox(this, this.Text, strMsg, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                        }
                    }
                    // Stops at the first row with this port name; the rows after it are not
                    // examined.
                    return;
                }
            }
        }
        /// <summary>
        /// Binds the designer controls for one table row to slot iAry. Every other method reaches
        /// the controls only through these slots.
        /// </summary>
        private void Set_RFIDCell_ID(int iAry, Label lblNo, Label lblComport, Label lblScanValue, System.Windows.Forms.ComboBox cbTarget)
        {
            struMain.struCellRFID.struRFID[iAry].lblNo = lblNo;
            struMain.struCellRFID.struRFID[iAry].lblComport = lblComport;
            struMain.struCellRFID.struRFID[iAry].lblScanValue = lblScanValue;
            struMain.struCellRFID.struRFID[iAry].cbTarget = cbTarget;
        }
        private void Set_RFID_ID()
        {
            Set_RFIDCell_ID(1, lbl_No1, lbl_Comport1, lbl_ScanValue1, cb_Target1);
            Set_RFIDCell_ID(2, lbl_No2, lbl_Comport2, lbl_ScanValue2, cb_Target2);
            Set_RFIDCell_ID(3, lbl_No3, lbl_Comport3, lbl_ScanValue3, cb_Target3);
            Set_RFIDCell_ID(4, lbl_No4, lbl_Comport4, lbl_ScanValue4, cb_Target4);
            Set_RFIDCell_ID(5, lbl_No5, lbl_Comport5, lbl_ScanValue5, cb_Target5);
            Set_RFIDCell_ID(6, lbl_No6, lbl_Comport6, lbl_ScanValue6, cb_Target6);
            Set_RFIDCell_ID(7, lbl_No7, lbl_Comport7, lbl_ScanValue7, cb_Target7);
            Set_RFIDCell_ID(8, lbl_No8, lbl_Comport8, lbl_ScanValue8, cb_Target8);
            Set_RFIDCell_ID(9, lbl_No9, lbl_Comport9, lbl_ScanValue9, cb_Target9);
            Set_RFIDCell_ID(10, lbl_No10, lbl_Comport10, lbl_ScanValue10, cb_Target10);
        }
        /// <summary>
        /// Resets every row's text and state, flags and port data. It does not touch the pool
        /// flags, which the constructor and Clear set.
        /// </summary>
        private void Clear_RFID_Item()
        {
            struMain.strInusedMsg = "";
            for (int i = 0; i < 5; i++)
            {
                struMain.iType[i] = 0;
            }
            for (int i = 1; i < 11; i++)
            {
                struMain.struCellRFID.struRFID[i].lblComport.Text = "";
                struMain.struCellRFID.struRFID[i].lblScanValue.Text = "";
                struMain.struCellRFID.struRFID[i].strComport = "";
                struMain.struCellRFID.struRFID[i].struFlash.bShow = false;
                struMain.struCellRFID.struRFID[i].struFlash.bFlash = false;
                struMain.struCellRFID.struRFID[i].iRFIDType = 0;
                struMain.struCellRFID.struRFID[i].bUsing = false;
                struMain.struCellRFID.struRFID[i].iComport = 0;
                struMain.struCellRFID.struRFID[i].strUsingMsg = "";
            }
        }
        private void Set_RFID_TargetList()
        {
            // Two passes: all lists are emptied first, then each gets only the None entry
            // selected, so no list can be changed before a tag is read.
            for (int i = 1; i < 11; i++)
            {
                struMain.struCellRFID.struRFID[i].cbTarget.Items.Clear();
            }
            for (int i = 1; i < 11; i++)
            {
                struMain.struCellRFID.struRFID[i].cbTarget.Items.Add(cls_Language.None);
                struMain.struCellRFID.struRFID[i].cbTarget.SelectedIndex = 0;
            }
        }
        /// <summary>
        /// Fills rows 1–10 from the machine's port list. Rows with an empty name are hidden.
        /// iRFIDTotalComport counts the named entries, and the other loops walk rows 1 through that
        /// count.
        /// </summary>
        private void Get_RFID_Comport()
        {
            Class_SerialPort cls_Port = new Class_SerialPort();
           
            Comport_Ary_Stru struComport;
            struMain.iRFIDTotalComport = 0;

            struComport.strComport = new string[11];
            for (int i = 0; i < 11; i++)
            {
                struComport.strComport[i] = "";
            }
            // Replaces the blank array built just above with the list returned by
            // Class_SerialPort.
            struComport = cls_Port.Get_ComputerComport;

            for (int i = 1; i < 11; i++)
            {
                struMain.struCellRFID.struRFID[i].strComport = struComport.strComport[i];
                struMain.struCellRFID.struRFID[i].lblComport.Text = struMain.struCellRFID.struRFID[i].strComport;
                if (struMain.struCellRFID.struRFID[i].lblComport.Text == "")
                {
                    struMain.struCellRFID.struRFID[i].lblNo.Visible = false;
                    struMain.struCellRFID.struRFID[i].lblComport.Visible = false;
                    struMain.struCellRFID.struRFID[i].lblScanValue.Visible = false;
                    struMain.struCellRFID.struRFID[i].cbTarget.Visible = false;
                }
                else
                {
                    struMain.iRFIDTotalComport++;
                }
            }
        }
        /// <summary>
        /// Fires every 500 ms, as set in the designer. For each row with bShow set, the text turns
        /// black when bFlash is false and red when it is true, and bFlash is then flipped. A row
        /// therefore goes from red to black and back about once per second until Clear_Flash stops
        /// it.
        /// </summary>
        private void timer_Tick(object sender, EventArgs e)
        {
            Class_Invoke cls_Invoke = new Class_Invoke();
            for (int i = 1; i <= struMain.iRFIDTotalComport; i++)
            {
                if (struMain.struCellRFID.struRFID[i].struFlash.bShow)
                {
                    if (!struMain.struCellRFID.struRFID[i].struFlash.bFlash)
                    {
                        cls_Invoke.lbl_InvokeForeColor(this, struMain.struCellRFID.struRFID[i].lblComport, Color.Black);
                        cls_Invoke.lbl_InvokeForeColor(this, struMain.struCellRFID.struRFID[i].lblScanValue, Color.Black);
                    }
                    else
                    {
                        if (struMain.struCellRFID.struRFID[i].struFlash.bFlash == true)
                        {
                            cls_Invoke.lbl_InvokeForeColor(this, struMain.struCellRFID.struRFID[i].lblComport, Color.Red);
                            cls_Invoke.lbl_InvokeForeColor(this, struMain.struCellRFID.struRFID[i].lblScanValue, Color.Red);
                        }
                    }
                    struMain.struCellRFID.struRFID[i].struFlash.bFlash = !struMain.struCellRFID.struRFID[i].struFlash.bFlash;
                }
            }
        }
        /// <summary>
        /// The ten handlers differ only in the row number they pass. DropDownClosed fires even when
        /// the user closes the list without changing the choice.
        /// </summary>
        private void cb_Target1_DropDownClosed(object sender, EventArgs e)
        {
            Set_RFIDType(1);
        }
        private void cb_Target2_DropDownClosed(object sender, EventArgs e)
        {
            Set_RFIDType(2);
        }
        private void cb_Target3_DropDownClosed(object sender, EventArgs e)
        {
            Set_RFIDType(3);
        }
        private void cb_Target4_DropDownClosed(object sender, EventArgs e)
        {
            Set_RFIDType(4);
        }
        private void cb_Target5_DropDownClosed(object sender, EventArgs e)
        {
            Set_RFIDType(5);
        }
        private void cb_Target6_DropDownClosed(object sender, EventArgs e)
        {
            Set_RFIDType(6);
        }
        private void cb_Target7_DropDownClosed(object sender, EventArgs e)
        {
            Set_RFIDType(7);
        }
        private void cb_Target8_DropDownClosed(object sender, EventArgs e)
        {
            Set_RFIDType(8);
        }
        private void cb_Target9_DropDownClosed(object sender, EventArgs e)
        {
            Set_RFIDType(9);
        }
        private void cb_Target10_DropDownClosed(object sender, EventArgs e)
        {
            Set_RFIDType(10);
        }
        /// <summary>
        /// Sets the selected index of row iAry's designer combo box directly. Here it is only
        /// called with 0, which is always None because Init_cbTarget adds None first.
        /// </summary>
        private void Set_Target_Item_Select(int iAry, int iType)
        {
            switch (iAry)
            {
                case 1:
                    cb_Target1.SelectedIndex = iType;
                    break;
                case 2:
                    cb_Target2.SelectedIndex = iType;
                    break;
                case 3:
                    cb_Target3.SelectedIndex = iType;
                    break;
                case 4:
                    cb_Target4.SelectedIndex = iType;
                    break;
                case 5:
                    cb_Target5.SelectedIndex = iType;
                    break;
                case 6:
                    cb_Target6.SelectedIndex = iType;
                    break;
                case 7:
                    cb_Target7.SelectedIndex = iType;
                    break;
                case 8:
                    cb_Target8.SelectedIndex = iType;
                    break;
                case 9:
                    cb_Target9.SelectedIndex = iType;
                    break;
                case 10:
                    cb_Target10.SelectedIndex = iType;
                    break;
            }
        }
        /// <summary>
        /// Records the category chosen in row iAry. Categories 1–3 clear their pool flag so that
        /// later rows are not offered them. Category 4 opens the multi-item dialog. If a category
        /// is kept, Clear_Flash stops the flashing and locks the row. None, or a multi-item choice
        /// that is dropped, leaves the row flashing and editable.
        /// </summary>
        private void Set_RFIDType(int iAry)
        {
            bool bResult = true;
            RFID_MULTI_ITEM_Stru temp_struMultiItem = new RFID_MULTI_ITEM_Stru();
            Form_MultiSupport dlg = new Form_MultiSupport();
            // Maps the caption back to its category number: 0 None, 1 color cans, 2 low
            // concentration, 3 high concentration, 4 multi-item, as the switches here and in
            // Save_RFID use them.
            struMain.struCellRFID.struRFID[iAry].iRFIDType = cls_Language.Get_NameIdx(struMain.struCellRFID.struRFID[iAry].cbTarget.Text);
            switch (struMain.struCellRFID.struRFID[iAry].iRFIDType)
            {
                case 0:
                    bResult = false;
                    break;
                case 1:
                    struMain.bColorCans = false;
                    break;
                case 2:
                    struMain.bLowConcSolution = false;
                    break;

                case 3:
                    struMain.bHighConcSolution = false;
                    break;

                case 4:
                    // Saves whether multi-item was free, so a cancelled dialog can give it back.
                    bool bMultiItemFree = struMain.bMultiItem;
                    struMain.bMultiItem = false;
                    // The dialog starts with all three sub-items offered. Each one held by another
                    // row, on its own or inside another multi-item row, is then withdrawn. For
                    // example, if row 2 holds Low Conc, only Color Cans and High Conc stay
                    // enabled.
                    temp_struMultiItem.bColorCans = true;
                    temp_struMultiItem.bHighConc = true;
                    temp_struMultiItem.bLowConc = true;
                    for (int i = 1; i <= struMain.iRFIDTotalComport; i++)
                    {
                        if (i != iAry)
                        {
                            switch (struMain.struCellRFID.struRFID[i].iRFIDType)
                            {
                                case 1:
                                    temp_struMultiItem.bColorCans = false;
                                    break;

                                case 2:
                                    temp_struMultiItem.bLowConc = false;
                                    break;

                                case 3:
                                    temp_struMultiItem.bHighConc = false;
                                    break;


                                case 4:
                                    if (struMain.struCellRFID.struRFID[i].struMultiItem.bColorCans == true)
                                    {
                                        temp_struMultiItem.bColorCans = false;
                                    }
                                    if (struMain.struCellRFID.struRFID[i].struMultiItem.bHighConc == true)
                                    {
                                        temp_struMultiItem.bHighConc = false;
                                    }
                                    if (struMain.struCellRFID.struRFID[i].struMultiItem.bLowConc == true)
                                    {
                                        temp_struMultiItem.bLowConc = false;
                                    }
                                    break;
                            }
                        }
                    }
                    dlg.MultiItemEnable = temp_struMultiItem;
                    // Only OK with bMultiItem set keeps the choice, and the chosen sub-items are
                    // then taken from the global pool. Cancel, or OK without bMultiItem, resets
                    // the row to None and leaves Multi Item as free as it was.
                    if (dlg.ShowDialog() == DialogResult.OK)
                    {
                        struMain.struCellRFID.struRFID[iAry].struMultiItem = dlg.MultiItem;
                        bResult = struMain.struCellRFID.struRFID[iAry].struMultiItem.bMultiItem;
                        switch (bResult)
                        {
                            case true:
                                if (struMain.struCellRFID.struRFID[iAry].struMultiItem.bColorCans == true)
                                {
                                    struMain.bColorCans = false;
                                }
                                if (struMain.struCellRFID.struRFID[iAry].struMultiItem.bLowConc == true)
                                {
                                    struMain.bLowConcSolution = false;
                                }
                                if (struMain.struCellRFID.struRFID[iAry].struMultiItem.bHighConc == true)
                                {
                                    struMain.bHighConcSolution = false;
                                }
                                break;

                            case false:
                                struMain.struCellRFID.struRFID[iAry].iRFIDType = 0;
                                break;
                        }
                    }
                    else
                    {
                        struMain.struCellRFID.struRFID[iAry].iRFIDType = 0;
                        bResult = false;
                    }
                    if (!bResult)
                    {
                        struMain.bMultiItem = bMultiItemFree;
                        Set_Target_Item_Select(iAry, 0);
                    }
                    break;
            }
            if (bResult)
            {
                Clear_Flash(iAry);
            }
        }
        /// <summary>
        /// Maps the English category captions to the numbers 1–4. Any other text, including None,
        /// gives 0.
        /// </summary>
        private int Get_TypeNumber(string strType)
        {
            int iType = 0;
            if (strType == "Color Cans")
            {
                iType = 1;
            }
            else if (strType == "Low Conc. Solution Bottle")
            {
                iType = 2;
            }
            else if (strType == "High Conc. Solution Bottle")
            {
                iType = 3;
            }
            else if (strType == "Multi Item")
            {
                iType = 4;
            }
            return iType;
        }
        /// <summary>
        /// Ends the flashing for the row, locks its drop-down on the current choice and sets both
        /// labels back to black.
        /// </summary>
        private void Clear_Flash(int iAry)
        {
            Class_Invoke cls_Invoke = new Class_Invoke();
            struMain.struCellRFID.struRFID[iAry].struFlash.bShow = false;
            struMain.struCellRFID.struRFID[iAry].struFlash.bFlash = false;
            cls_Invoke.cb_InvokeEnable(this, struMain.struCellRFID.struRFID[iAry].cbTarget, false);
            cls_Invoke.lbl_InvokeForeColor(this, struMain.struCellRFID.struRFID[iAry].lblComport, Color.Black);
            cls_Invoke.lbl_InvokeForeColor(this, struMain.struCellRFID.struRFID[iAry].lblScanValue, Color.Black);
        }
        /// <summary>
        /// Resets every listed row that is not locked back to None and empties its tag text, then
        /// makes all four categories free again.
        /// </summary>
        private void clearToolStripMenuItem_Click(object sender, EventArgs e)
        {
            for (int i = 1; i <= struMain.iRFIDTotalComport; i++)
            {
                // Rows whose text equals their own in-use message are left untouched.
                if (struMain.struCellRFID.struRFID[i].lblScanValue.Text != struMain.struCellRFID.struRFID[i].strUsingMsg)
                {
                    struMain.struCellRFID.struRFID[i].cbTarget.SelectedIndex = 0;
                    Clear_Flash(i);
                    struMain.struCellRFID.struRFID[i].iRFIDType = 0;
                    struMain.struCellRFID.struRFID[i].cbTarget.Enabled = false;
                    struMain.struCellRFID.struRFID[i].lblScanValue.Text = "";
                    struMain.struCellRFID.struRFID[i].cbTarget.SelectedIndex = 0;
                }
            }
            // The pool is restored even for categories held by rows that were skipped above.
            struMain.bColorCans = true;
            struMain.bLowConcSolution = true;
            struMain.bHighConcSolution = true;
            struMain.bMultiItem = true;
        }
        /// <summary>
        /// Counts the rows per category and reports true when any category from 1 upward is used by
        /// more than one row. Index 0 is left out, so many rows on None are allowed. The
        /// 100-element array is indexed directly by iRFIDType.
        /// </summary>
        private bool Check_SameRFIDType()
        {
            struMain.iType = new int[100];
            for (int i = 0; i < 100; i++)
            {
                struMain.iType[i] = 0;
            }
            for (int i = 1; i <= struMain.iRFIDTotalComport; i++)
            {
                struMain.iType[struMain.struCellRFID.struRFID[i].iRFIDType]++;
            }
            for (int i = 1; i < 100; i++)
            {
                if (struMain.iType[i] > 1)
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Writes one port number under the key for category iType. For example, type 2 with port 7
        /// writes LOWCONC_BOTTLE=7 in the given section. With an iType outside 1–4, strKey stays
        /// empty.
        /// </summary>
        private void Save_RFID(string strSection, int iType, int iComport)
        {
            Class_Ini cls_Ini = new Class_Ini();
            string strKey = "";
            switch (iType)
            {
                case 1:
                    strKey = "PRODUCT_CODE";
                    break;

                case 2:
                    strKey = "LOWCONC_BOTTLE";
                    break;

                case 3:
                    strKey = "HIGHCONC_SOLUTION_BOTTLE";
                    break;


                case 4:
                    strKey = "MULTI_ITEM";
                    break;
            }
            cls_Ini.WriteInt("C:\\MelroRia\\Profile\\iCAMS.ini", strSection, strKey, iComport);
        }
        /// <summary>
        /// Refuses to save while any row still flashes, meaning a tag was read but no category was
        /// kept, or while a category is used twice. It then zeroes all seven keys, writes the
        /// current links and closes the form.
        /// </summary>
        private void saveToolStripMenuItem_Click(object sender, EventArgs e)
        {

            for (int i = 1; i <= struMain.iRFIDTotalComport; i++)
            {
                if (struMain.struCellRFID.struRFID[i].struFlash.bShow)
                {
                    MessageBox.Show(this, cls_Language.ComPortUnSetting, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                    return;
                }
            }
            if (Check_SameRFIDType())
            {
                MessageBox.Show(this, cls_Language.SameType, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);                
                return;
            }
            // Every key is first reset to 0, so a category that no row holds ends up as port 0
            // rather than keeping a value from an earlier save.
            Save_RFID("RFID", 1, 0);
            Save_RFID("RFID", 2, 0);
            Save_RFID("RFID", 3, 0);
            Save_RFID("RFID", 4, 0);
            Save_RFID("MULTI_ITEM", 1, 0);
            Save_RFID("MULTI_ITEM", 2, 0);
            Save_RFID("MULTI_ITEM", 3, 0);
            bool bMulti_Product = false;
            for (int i = 1; i <= struMain.iRFIDTotalComport; i++)
            {
                if (struMain.struCellRFID.struRFID[i].lblComport.Text != "")
                {
                    bMulti_Product = false;
                    bool bTag = true;
                    // Takes the port number as in Set_RFID_Event. For example, "COM3" gives 3,
                    // which is written under the row's category key.
                    int icom = Convert.ToInt32(struMain.struCellRFID.struRFID[i].strComport.Substring(3, struMain.struCellRFID.struRFID[i].strComport.Length - 3));
                    switch (struMain.struCellRFID.struRFID[i].iRFIDType)
                    {
                        case 4:
                            bMulti_Product = true;
                            break;

                        case 1:
                            break;

                        case 2:
                            break;

                        case 3:
                            break;

                        default:
                            bTag = false;
                            break;
                    }
                    if (bTag)
                    {
                        Save_RFID("RFID", struMain.struCellRFID.struRFID[i].iRFIDType, icom);
                        if (bMulti_Product)
                        {
                            if (struMain.struCellRFID.struRFID[i].struMultiItem.bColorCans == true)
                            {
                                // In the MULTI_ITEM section, 1 marks a sub-item covered by the
                                // multi-item reader. The reader's own port is stored under
                                // RFID/MULTI_ITEM above.
                                Save_RFID("MULTI_ITEM", 1, 1);
                            }
                            if (struMain.struCellRFID.struRFID[i].struMultiItem.bLowConc == true)
                            {
                                Save_RFID("MULTI_ITEM", 2, 1);
                            }
                            if (struMain.struCellRFID.struRFID[i].struMultiItem.bHighConc == true)
                            {
                                Save_RFID("MULTI_ITEM", 3, 1);
                            }
                        }
                    }
                }
            }
            MessageBox.Show(this, cls_Language.SaveComplete, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
            this.Close();
        }
        private void Close_Comport()
        {
            for (int i = 1; i <= struMain.iRFIDTotalComport; i++)
            {
                struMain.csmmcRFID[i].CloseComport();
            }
        }
        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// Flips the flag and saves it at once. The row locks computed in Set_RFID_Event at load
        /// are not recomputed here. The constructor reads the new value the next time the form is
        /// created.
        /// </summary>
        private void dispenserToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Class_Ini cls_Ini = new Class_Ini();
            struMain.bDispenser = !struMain.bDispenser;
            cls_Ini.WriteInt("C:\\MelroRia\\Profile\\iCAMS.ini", "SCAN_COMPORT", "DISPENSER", Convert.ToInt32(struMain.bDispenser));
            dispenserToolStripMenuItem.Checked = struMain.bDispenser;
        }
        /// <summary>
        /// Same toggle-and-save pattern as the dispenser item, for the iCAMS1000 key.
        /// </summary>
        private void iCAMS1000ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Class_Ini cls_Ini = new Class_Ini();
            struMain.bCAMS1000 = !struMain.bCAMS1000;
            cls_Ini. WriteInt("C:\\MelroRia\\Profile\\iCAMS.ini", "SCAN_COMPORT", "iCAMS1000", Convert.ToInt32(struMain.bCAMS1000));
            iCAMS1000ToolStripMenuItem.Checked = struMain.bCAMS1000;
        }
    }
}
