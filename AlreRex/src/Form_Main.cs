/*
 * Shows the Solution table of one machine's Solution.mdb in a grid and sets, for each bottle, the
 * machine and bottle it is diluted from. All shared state lives in struFormMain: drive, machine
 * name such as "M1", data folder, paste type, machine flags, dilute range, scan buffers and
 * progress counters. Load reads ini settings, lays out the grids, then Load_Solution_Detail fills
 * the grid and works out a dispense weight per row. A double-click edit writes to the database at
 * once. The auto scan and the reset change grid or database in bulk, and Save writes the grid's
 * source columns back.
 */
using System;
using System.Data;
using System.Drawing;
using System.Threading;
using System.Windows;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinProgressBar;
using VelroDor;

namespace AlreRex
{
    public partial class Form_Main : System.Windows.Forms.Form
    {
        /// <summary>
        /// Shared form state, read and written in place by every handler. Also holds
        /// struSelectSolutionInfo, which Get_DiluteInfo and Load_Solution_Detail fill field by
        /// field before Get_Target reads it.
        /// </summary>
        private Form_MainStru struFormMain;

        /// <summary>
        /// Sets the default data folder and allocates the work arrays. bMachine, iOptimizeSequ and
        /// struAutoScanDiluteCell are later replaced by Set_DiluteOptimizeInfo, OptimizeSeq and
        /// GetOptimizeDiluteInfo, so these allocations only hold until then.
        /// </summary>
        public Form_Main()
        {
            InitializeComponent();
            Class_User My_User = new Class_User();
            Class_Com My_Com = new Class_Com();
            // Get_Driver gives the drive letter; a drive "C" gives the folder C:\MelroRia\Data\.
            struFormMain.strFolder = My_User.Get_Driver + ":\\MelroRia\\Data\\";
            // The machine arrays have six slots, indices 0 to 5. This one is then replaced by
            // whatever Get_SolutionFolder returns.
            struFormMain.bMachineFolder = new bool[6];
            for (int i = 0; i < 6; i++)
            {
                struFormMain.bMachineFolder[i] = false;
            }
            My_Com.PathFolder = struFormMain.strFolder;
            struFormMain.bMachineFolder = My_Com.Get_SolutionFolder;
            // 15 cells for one machine's scan result and 150 for the combined list.
            // Do_AutoScan_DiluteFrom fills at most 1 + 5 × 10 = 51 of the 150.
            struFormMain.iMaxDiluteCell = 15;
            struFormMain.struAutoScanDiluteCell = new AutoScanDiluteCellStru[struFormMain.iMaxDiluteCell];
            struFormMain.iMaxAllDiluteCell = 150;
            struFormMain.struAllAutoScanDiluteCell = new AutoScanDiluteCellStru[struFormMain.iMaxAllDiluteCell];
            // All machine flags start false, so no machine counts as enabled until
            // Set_DiluteOptimizeInfo reads them from the ini file on Load.
            struFormMain.bMachine = new bool[6];
            for (int i = 0; i < 6; i++)
            {
                struFormMain.bMachine[i] = false;
            }
            // All zeros, so a scan started before OptimizeSeq runs would query no machine.
            // Do_AutoScan_DiluteFrom replaces the array first.
            struFormMain.iOptimizeSequ = new int[6];
            for (int i = 0; i < 6; i++)
            {
                struFormMain.iOptimizeSequ[i] = 0;
            }
        }

        /// <summary>
        /// The order here matters. The ini settings and the grid layout come first, and strDriver
        /// and strMachine must be set before Load_Solution, which builds the database path from
        /// them.
        /// </summary>
        private void Form_Main_Load(object sender, System.EventArgs e)
        {
            Class_User My_User = new Class_User();
            Class_Com My_Com = new Class_Com();
            Class_ProgramInfo My_ProgramInfo = new Class_ProgramInfo();
            Class_Ini My_Ini = new Class_Ini();

            // Loads the machine flags and the dilute range. The double-click dialog receives the
            // flags, and the auto scan uses both.
            Set_DiluteOptimizeInfo();
            // The Color item is hidden, and its click handler has an empty body.
            colorToolStripMenuItem.Visible = false;

            // Paste ...
            struFormMain.iPasteType = 0;           
            // The paste type stays 0 unless the ini enables paste. Type 0 leaves both paste items
            // unticked and puts no bottle limit on the double-click edit.
            struFormMain.bPaste = My_Ini.Paste;
            if (struFormMain.bPaste == true)
            {
                struFormMain.iPasteType = My_Ini.PasteType;
            }
            pasteToolStripMenuItem.Enabled = struFormMain.bPaste;
            Set_PasteStatus = struFormMain.iPasteType;

            // Column widths, read-only state and alignment are applied to both grids before any
            // rows are added.
            Init_SolutionUgrd();
            struFormMain.strDriver = My_User.Get_Driver;
            // Start-up always opens machine M1; the path dialogs can switch to another machine.
            struFormMain.strMachine = "M1";
            // The chained assignment sets strFolder and Class_Com.PathFolder to the same root
            // folder, e.g. "D:\MelroRia\Data\" for drive D.
            My_Com.PathFolder = struFormMain.strFolder = struFormMain.strDriver + ":\\MelroRia\\Data\\";
            Load_Solution();

            My_ProgramInfo.Show_ProgramInfo(statusStrip1);

        }

        /// <summary>
        /// Limits ugrd_Solution to one column and one row scroll region, allows only single-row
        /// selection, and overrides the designer widths for both grids.
        /// </summary>
        private void Init_SolutionUgrd()
        {
            ugrd_Solution.DisplayLayout.MaxColScrollRegions = 1;
            ugrd_Solution.DisplayLayout.MaxRowScrollRegions = 1;
            ugrd_Solution.DisplayLayout.Override.SelectTypeCol = SelectType.None;
            ugrd_Solution.DisplayLayout.Override.SelectTypeRow = SelectType.Single;
            // Widths follow the column order No., Product Code, Bottle No., Conc., Unit, Target
            // Wt., Dlt. M., Dlt. Btl., Disp. Wt.
            ugrd_Solution.DisplayLayout.Bands[0].Columns[0].Width = 30;
            ugrd_Solution.DisplayLayout.Bands[0].Columns[1].Width = 90;
            ugrd_Solution.DisplayLayout.Bands[0].Columns[2].Width = 50;
            ugrd_Solution.DisplayLayout.Bands[0].Columns[3].Width = 60;
            ugrd_Solution.DisplayLayout.Bands[0].Columns[4].Width = 30;
            ugrd_Solution.DisplayLayout.Bands[0].Columns[5].Width = 50;
            ugrd_Solution.DisplayLayout.Bands[0].Columns[6].Width = 40;
            ugrd_Solution.DisplayLayout.Bands[0].Columns[7].Width = 40;
            ugrd_Solution.DisplayLayout.Bands[0].Columns[8].Width = 50;

            // Band 0 of the print grid is one header row (Path, Date). Band 1 holds one child row
            // per bottle, filled by Print_SolutionInfo.
            ugrd_Print.DisplayLayout.Bands[0].Columns[0].Width = 350;
            ugrd_Print.DisplayLayout.Bands[0].Columns[1].Width = 225;
            ugrd_Print.DisplayLayout.Bands[0].Columns[0].CellActivation = Activation.NoEdit;
            ugrd_Print.DisplayLayout.Bands[0].Columns[1].CellActivation = Activation.NoEdit;
            ugrd_Print.DisplayLayout.Bands[0].Columns[0].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            ugrd_Print.DisplayLayout.Bands[0].Columns[1].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;

            ugrd_Print.DisplayLayout.Bands[1].Columns[0].Width = 50;
            ugrd_Print.DisplayLayout.Bands[1].Columns[1].Width = 60;
            ugrd_Print.DisplayLayout.Bands[1].Columns[2].Width = 110;
            ugrd_Print.DisplayLayout.Bands[1].Columns[3].Width = 90;
            ugrd_Print.DisplayLayout.Bands[1].Columns[4].Width = 40;
            ugrd_Print.DisplayLayout.Bands[1].Columns[5].Width = 80;
            ugrd_Print.DisplayLayout.Bands[1].Columns[6].Width = 60;
            ugrd_Print.DisplayLayout.Bands[1].Columns[7].Width = 60;
            // All nine solution columns are read-only, so sources change only through the
            // double-click dialog, the auto scan and reset. Conc. (index 3) is right-aligned and
            // the rest are centred.
            for (int i = 0; i < 9; i++)
            {
                ugrd_Solution.DisplayLayout.Bands[0].Columns[i].CellActivation = Activation.NoEdit;
                if (i == 3)
                {
                    ugrd_Solution.DisplayLayout.Bands[0].Columns[i].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
                }
                else
                {
                    ugrd_Solution.DisplayLayout.Bands[0].Columns[i].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
                }
                ugrd_Solution.DisplayLayout.Bands[0].Columns[i].CellAppearance.TextVAlign = Infragistics.Win.VAlign.Middle;
            }
            // The same treatment for the eight child columns of the print grid, with Conc. again
            // at index 3.
            for (int i = 0; i <= 7; i++)
            {
                ugrd_Print.DisplayLayout.Bands[1].Columns[i].CellActivation = Activation.NoEdit;
                if (i == 3)
                {
                    ugrd_Print.DisplayLayout.Bands[1].Columns[i].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
                }
                else
                {
                    ugrd_Print.DisplayLayout.Bands[1].Columns[i].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
                }
                ugrd_Print.DisplayLayout.Bands[1].Columns[i].CellAppearance.TextVAlign = Infragistics.Win.VAlign.Middle;
            }
        }

        /// <summary>
        /// Returns Load_Solution_Detail's result. No caller in this form checks it, because the
        /// detail method shows its own error box.
        /// </summary>
        private bool Load_Solution()
        {
            return Load_Solution_Detail();
        }

        /// <summary>
        /// Any text Convert.ToInt32 rejects gives 0. That covers "" (what a DBNull field's ToString
        /// returns), "abc", "2.5" and values outside the Int32 range. "12" gives 12, and a null
        /// string also gives 0.
        /// </summary>
        private int StringToInt(string strData)
        {
            try
            {
                return Convert.ToInt32(strData);
            }
            catch (Exception)
            {
                return 0;
            }
        }

        /// <summary>
        /// Writes the source bottle's concentration and unit into struSelectSolutionInfo for
        /// Get_Target. They are 0 unless exactly one row has that lBottNo, so a source bottle that
        /// is gone gives an infinite weight, not one from the bottle read before. The path is "M"
        /// plus the machine number, so machine 2 reads M2\Solution.mdb.
        /// </summary>
        private void Get_DiluteInfo(string strDriver, int iMachineNo, int iBottleNo)
        {
            DataTable dt;
            UserCtrl_DataBase My_AccessDB = new UserCtrl_DataBase();
            string strPath;

            strPath = strDriver + ":\\MelroRia\\Data\\M" + Convert.ToString(iMachineNo) + "\\Solution.mdb";
            My_AccessDB.ConnectionString = strPath;
            dt = My_AccessDB.Read_Access("Solution", "Select * from Solution where lBottNo = " + iBottleNo);
            struFormMain.struSelectSolutionInfo.fDiluteConc = 0;
            struFormMain.struSelectSolutionInfo.iDiluteUnit = 0;
            if (dt.Rows.Count == 1)
            {
                struFormMain.struSelectSolutionInfo.fDiluteConc = Convert.ToDouble(dt.Rows[0]["dwConc"]);
                struFormMain.struSelectSolutionInfo.iDiluteUnit = Convert.ToInt32(dt.Rows[0]["nConcUnitBase"]);
            }
            My_AccessDB.Dispose();
        }

        /// <summary>
        /// Rebuilds the solution grid from the current machine's Solution table, one row per bottle
        /// in ascending lBottNo order. It stores blank dilute-from fields back as 0 and fills the
        /// Disp. Wt. column. Any exception ends the load with an error box and false; rows added
        /// before the failure stay in the grid.
        /// </summary>
        private bool Load_Solution_Detail()
        {
            Class_SolutionInfo My_Solution = new Class_SolutionInfo();
            DataTable dt_Solution;
            string strPath, strTmp, strMessage;
            string strConc;
            string strMachineFrom, strBottleFrom;
            int i, iBottleNo;
            int iDilMachine, iDilBottle;
            bool bErr;
            double fDispWT;
            string strDispWt;
            Class_DiluteInfo My_DiluteInfo = new Class_DiluteInfo();

            // Init Data...
            Application.DoEvents();
            // Clearing the data source restarts the grid rows at index 0, so Rows[i] right after
            // each AddNew is the row just added.
            uds_Solution.Rows.Clear();
            try
            {
                UserCtrl_DataBase My_AccessDB = new UserCtrl_DataBase();
                // The button text doubles as the current database path. Save, the double-click
                // edit and printing read it back, so it must always name the last loaded file.
                this.btn_PathSolution.Text = struFormMain.strDriver + ":\\MelroRia\\Data\\" + struFormMain.strMachine + "\\Solution.mdb";
                strPath = this.btn_PathSolution.Text;
                My_AccessDB.ConnectionString = strPath;
                dt_Solution = My_AccessDB.Read_Access("Solution", "Select * from Solution Order by [lBottNo] ASC");
                My_AccessDB.Dispose();
                ultra_ProgressBar.ResetAppearance();
                ultra_ProgressBar.Value = 1;
                ultra_ProgressBar.Minimum = 1;
                // The bar runs from 1 to the row count, and struProgress mirrors that range for
                // the per-row step below.
                ultra_ProgressBar.Maximum = dt_Solution.Rows.Count;
                struFormMain.struProgress.iMin = 1;
                struFormMain.struProgress.iMax = dt_Solution.Rows.Count;
                for (i = 0; i < dt_Solution.Rows.Count; i++)
                {
                    strMachineFrom = dt_Solution.Rows[i]["lDiluteFromMachine"].ToString();
                    strBottleFrom = dt_Solution.Rows[i]["lDiluteFromBottle"].ToString();
                    ugrd_Solution.Rows.Band.AddNew();
                    iBottleNo = Convert.ToInt32(dt_Solution.Rows[i]["lBottNo"]);
                    // Cell 0 is a running number, not the bottle number. The third row shows 3
                    // whatever its lBottNo is.
                    ugrd_Solution.Rows[i].Cells[0].Value = i + 1;
                    ugrd_Solution.Rows[i].Cells[1].Value = Convert.ToString(dt_Solution.Rows[i]["strProdCode"]);
                    ugrd_Solution.Rows[i].Cells[2].Value = dt_Solution.Rows[i]["lBottNo"].ToString();

                    strConc = string.Format("{0:f5}", Convert.ToDouble(dt_Solution.Rows[i]["dwConc"]));
                    ugrd_Solution.Rows[i].Cells[3].Value = strConc;
                    ugrd_Solution.Rows[i].Cells[4].Value
                        = My_Solution.Get_UnitString(Convert.ToInt32(dt_Solution.Rows[i]["nConcUnitBase"]));
                    ugrd_Solution.Rows[i].Cells[5].Value = Convert.ToInt32(dt_Solution.Rows[i]["dwMaxMakeWt"]);

                    bErr = false;
                    // Non-numeric or blank fields become 0 here, and the grid shows these
                    // normalised values in Dlt. M. and Dlt. Btl.
                    strMachineFrom = Convert.ToString(StringToInt(dt_Solution.Rows[i]["lDiluteFromMachine"].ToString()));
                    strBottleFrom = Convert.ToString(StringToInt(dt_Solution.Rows[i]["lDiluteFromBottle"].ToString()));
                    iDilMachine = Convert.ToInt32(strMachineFrom);
                    iDilBottle = Convert.ToInt32(strBottleFrom);
                    // Only a blank field (DBNull or empty text) causes a rewrite, and the rewrite
                    // stores the normalised pair. Machine blank with bottle 7 is stored as 0 and
                    // 7. Non-numeric text shows 0 in the grid but stays unchanged in the file.
                    if (dt_Solution.Rows[i]["lDiluteFromMachine"].ToString() == "")
                    {
                        bErr = true;
                    }
                    if (dt_Solution.Rows[i]["lDiluteFromBottle"].ToString() == "")
                    {
                        bErr = true;
                    }
                    if (bErr == true)
                    {
                        Error_UpdateDatabase(strPath, iBottleNo, iDilMachine, iDilBottle);
                    }
                    ugrd_Solution.Rows[i].Cells[6].Value = strMachineFrom;
                    ugrd_Solution.Rows[i].Cells[7].Value = strBottleFrom;

                    // A source machine above 0 with bottle 0 takes the weight from this row alone:
                    // Target × Conc / 100 for unit code 0, otherwise / 1000. Target 500 with Conc
                    // 2 gives "10.000" or "1.000".
                    if (iDilMachine > 0 && iDilBottle == 0)
                    {
                    if (Convert.ToInt32(dt_Solution.Rows[i]["nConcUnitBase"]) == 0)
                    {
                        fDispWT = Convert.ToInt32(dt_Solution.Rows[i]["dwMaxMakeWt"]) *
                        Convert.ToDouble(dt_Solution.Rows[i]["dwConc"]) / 100;
                    }
                    else
                    {
                        fDispWT = Convert.ToInt32(dt_Solution.Rows[i]["dwMaxMakeWt"]) *
                        Convert.ToDouble(dt_Solution.Rows[i]["dwConc"]) / 1000;
                    }
                        strDispWt = string.Format("{0:f3}", fDispWT);
                        ugrd_Solution.Rows[i].Cells[8].Value = strDispWt;
                    }
                    else if (iDilMachine > 0 && iDilBottle > 0)
                    {
                        // Get_DiluteInfo must run first: it writes the source bottle's
                        // concentration and unit, then this row's concentration, unit and target
                        // are added. Get_Target reads all five fields of the struct.
                        Get_DiluteInfo(struFormMain.strDriver, iDilMachine, iDilBottle);
                        struFormMain.struSelectSolutionInfo.fSelectConc = Convert.ToDouble(dt_Solution.Rows[i]["dwConc"]);
                        struFormMain.struSelectSolutionInfo.iSelectUnit = Convert.ToInt32(dt_Solution.Rows[i]["nConcUnitBase"]);
                        struFormMain.struSelectSolutionInfo.iSelectTarget = Convert.ToInt32(dt_Solution.Rows[i]["dwMaxMakeWt"]);
                        strDispWt = string.Format("{0:f3}", My_DiluteInfo.Get_Target(struFormMain.struSelectSolutionInfo));
                        ugrd_Solution.Rows[i].Cells[8].Value = strDispWt;
                    }
                    else
                    {
                        // A source machine of 0 or below, e.g. after a reset, shows "-----"
                        // whatever the source bottle is.
                        ugrd_Solution.Rows[i].Cells[8].Value = "-----";
                    }

                    // iMin starts at 1 and grows by one per row, capped at iMax. With 3 rows it
                    // reads 2, 3, then 4 capped to 3.
                    struFormMain.struProgress.iMin = struFormMain.struProgress.iMin + 1;
                    if (struFormMain.struProgress.iMin > struFormMain.struProgress.iMax)
                    {
                        struFormMain.struProgress.iMin = struFormMain.struProgress.iMax;
                    }
                    this.Draw_Progress(struFormMain.struProgress.iMin);
                    Application.DoEvents();
                }
            }
            catch 
            {
                // Reached for a missing file, a missing or renamed column, or a value Convert
                // cannot read. The message names the path from the button.
                strTmp = "in " + this.btn_PathSolution.Text;
                strMessage = "Please check Solution.mdb file (maybe format or lose fields error)" +
                    System.Environment.NewLine + System.Environment.NewLine + strTmp;
                MessageBox.Show(this, strMessage, this.Text,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Writes the given source pair to the row whose lBottNo matches. All three values are
        /// integers joined straight into the SQL text.
        /// </summary>
        private void Error_UpdateDatabase(string strPath, int iBottle, int iDiluteMachine, int iDiluteBottle)
        {
            UserCtrl_DataBase My_AccessDB = new UserCtrl_DataBase();
            My_AccessDB.ConnectionString = strPath;
            string strCommand;
            strCommand = "Update Solution Set lDiluteFromMachine = " + iDiluteMachine +
                ", lDiluteFromBottle = " + iDiluteBottle + " Where lBottNo = " + iBottle;
            My_AccessDB.Write_Access(strCommand);
            My_AccessDB.Dispose();
        }

        /// <summary>
        /// Changes one bottle's source through Form_DiluteFrom and writes the choice to the
        /// database at once, unlike the auto scan, which leaves writing to Save. All values come
        /// from the grid's active row.
        /// </summary>
        private void ugrdSolution_DoubleClickRow(object sender, Infragistics.Win.UltraWinGrid.DoubleClickRowEventArgs e)
        {
            Class_SolutionInfo My_Solution = new Class_SolutionInfo();
            string strPath, strMachineNo, strInfo, strMessage;
            int iMachineNo, iBottleNo;
            SourceDiluteInfo_Stru SourceBottleInfo;
            Form_DiluteFrom WinForm_DiluteFrom = new Form_DiluteFrom();
            SelectDiluteInfo_Stru SelectDiluteBottleInfo;
            SelectSolutionInfo_Stru SelectSolutionData;
            UserCtrl_DataBase My_AccessDB;

            iBottleNo = Convert.ToInt32(this.ugrd_Solution.Rows[ugrd_Solution.ActiveRow.Index].Cells[2].Value);
            // Paste type 1 refuses bottles 201 to 208 and type 2 refuses 601 to 608. Type 0, or
            // any other value, lets every bottle through.
            switch (struFormMain.iPasteType)
            {
                case 1:
                    if (iBottleNo >= 201 && iBottleNo <= 208)
                    {
                        strMessage = "Paste no. from 201 ~ 208";
                        MessageBox.Show(this, strMessage, this.Text,
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                        return;
                    }
                    break;

                case 2:
                    if (iBottleNo >= 601 && iBottleNo <= 608)
                    {
                        strMessage = "Paste no. from 601 ~ 608";
                        MessageBox.Show(this, strMessage, this.Text,
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                        return;
                    }
                    break;
            }

            strMachineNo = struFormMain.strMachine;
            // The machine number is everything after the first character, so "M64" gives 64.
            iMachineNo = Convert.ToInt32(strMachineNo.Substring(1, strMachineNo.Length - 1));

            // Source details are taken from the grid's text. Conc. is the five-decimal string
            // written by the load, parsed back in the same culture.
            SourceBottleInfo.iMachineNo = iMachineNo;
            SourceBottleInfo.iBottle = iBottleNo;
            SourceBottleInfo.fConc = Convert.ToDouble(this.ugrd_Solution.Rows[ugrd_Solution.ActiveRow.Index].Cells[3].Value);
            SourceBottleInfo.strUnit = 
                this.ugrd_Solution.Rows[ugrd_Solution.ActiveRow.Index].Cells[4].Value.ToString(); // Unit ;
            SourceBottleInfo.strProductCode = 
                this.ugrd_Solution.Rows[ugrd_Solution.ActiveRow.Index].Cells[1].Value.ToString(); // Product code;
            SourceBottleInfo.iDiluteFromMachine = 
                Convert.ToInt32(this.ugrd_Solution.Rows[ugrd_Solution.ActiveRow.Index].Cells[6].Value);
            SourceBottleInfo.iDiluteFromBottle = 
                Convert.ToInt32(this.ugrd_Solution.Rows[ugrd_Solution.ActiveRow.Index].Cells[7].Value);

            WinForm_DiluteFrom.PathFolder = struFormMain.strFolder;
            WinForm_DiluteFrom.SourceBottleInfo = SourceBottleInfo;
            // The selected bottle's own figures go to the dialog. The unit text is turned back
            // into its code with Get_UnitInt, and the dilute concentration and unit start at 0.
            SelectSolutionData.fSelectConc = Convert.ToDouble(this.ugrd_Solution.Rows[ugrd_Solution.ActiveRow.Index].Cells[3].Value);
            SelectSolutionData.iSelectUnit = 
                My_Solution.Get_UnitInt(this.ugrd_Solution.Rows[ugrd_Solution.ActiveRow.Index].Cells[4].Value.ToString());
            SelectSolutionData.iSelectTarget = 
                Convert.ToInt32(this.ugrd_Solution.Rows[ugrd_Solution.ActiveRow.Index].Cells[5].Value);
            SelectSolutionData.fDiluteConc = 0;
            SelectSolutionData.iDiluteUnit = 0;
            WinForm_DiluteFrom.SelectSolutionInfo = SelectSolutionData;
            WinForm_DiluteFrom.CheckMachine = struFormMain.bMachine;
            // Any result other than OK leaves both the database and the grid unchanged.
            if (WinForm_DiluteFrom.ShowDialog() != DialogResult.OK)
                return;
            My_AccessDB = new UserCtrl_DataBase();
            // Writes to the file named on the path button, which is the database the grid was last
            // loaded from.
            strPath = this.btn_PathSolution.Text;
            My_AccessDB.ConnectionString = strPath;
            SelectDiluteBottleInfo = WinForm_DiluteFrom.SelectDiluteBottleInfo;
            strInfo = "Update Solution Set lDiluteFromMachine = " +
                Convert.ToString(SelectDiluteBottleInfo.iMachineFrom) +
                ", lDiluteFromBottle = " + Convert.ToString(SelectDiluteBottleInfo.iBottleNo) +
                " Where lBottNo = " + iBottleNo;
            My_AccessDB.Write_Access(strInfo);
            My_AccessDB.Dispose();

            this.ugrd_Solution.Rows[ugrd_Solution.ActiveRow.Index].Cells[6].Value = 
                SelectDiluteBottleInfo.iMachineFrom;
            this.ugrd_Solution.Rows[ugrd_Solution.ActiveRow.Index].Cells[7].Value =
                SelectDiluteBottleInfo.iBottleNo;
            // All three zero gives "-----", as the load does for machine 0. Otherwise the dialog's
            // weight is shown as returned, without the three-decimal format the load uses.
            if (SelectDiluteBottleInfo.iMachineFrom == 0 && 
                SelectDiluteBottleInfo.iBottleNo == 0 && 
                SelectDiluteBottleInfo.fDispWt == 0)
            {
                this.ugrd_Solution.Rows[ugrd_Solution.ActiveRow.Index].Cells[8].Value = "-----";
            }
            else
            {
                this.ugrd_Solution.Rows[ugrd_Solution.ActiveRow.Index].Cells[8].Value =
                    SelectDiluteBottleInfo.fDispWt;
            }
        }

        /// <summary>
        /// Write-only switch. False disables the menus and the Setting, Solution and Screen group
        /// boxes and shows the wait cursor; true restores them. The Progress box is never disabled,
        /// so the bar stays usable while the rest is locked.
        /// </summary>
        private bool Set_Screen
        {
            set
            {
                // Tool bar...
                this.parameterToolStripMenuItem.Enabled = value;
                this.functionToolStripMenuItem.Enabled = value;
                this.exitToolStripMenuItem.Enabled = value;
                this.gb_Setting.Enabled = value;
                this.gb_SolutionInfo.Enabled = value;
                this.gb_Screen.Enabled = value;
                if (value == false)
                {
                    this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                }
                else
                {
                    this.Cursor = System.Windows.Forms.Cursors.Default;
                }
                // Lets the new enabled state and cursor show before the caller starts its long
                // loop.
                Application.DoEvents();
           }
        }

        /// <summary>
        /// Asks for a drive and machine and, on OK, reloads that machine's Solution.mdb. Unlike
        /// btn_PathSolution_Click, the screen is not locked during the reload.
        /// </summary>
        private void setPathToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            Form_SetPath My_Form = new Form_SetPath();
            Class_Com My_Com = new Class_Com();
            My_Form.Driver = struFormMain.strDriver;
            My_Form.Machine = struFormMain.strMachine;
            if (My_Form.ShowDialog() == DialogResult.OK)
            {
                struFormMain.strDriver = My_Form.Driver;
                struFormMain.strMachine = My_Form.Machine;
                My_Com.PathFolder = struFormMain.strFolder = struFormMain.strDriver + ":\\MelroRia\\Data\\";
                Load_Solution();
            }
        }

        /// <summary>
        /// Write-only. Clears both ticks, then value 1 ticks "201 ~ 208" and value 2 ticks "601 ~
        /// 608". Any other value leaves both unticked.
        /// </summary>
        private int Set_PasteStatus
        {
            set
            {
                this.toolPaste201StripMenuItem.Checked = false;
                this.toolPaste601StripMenuItem.Checked = false;
                switch (value)
                {
                    case 1:
                        this.toolPaste201StripMenuItem.Checked = true;
                        break;
                    case 2:
                        this.toolPaste601StripMenuItem.Checked = true;
                        break;
                }
            }
        }

        /// <summary>
        /// Same steps as setPathToolStripMenuItem_Click: choose drive and machine, and reload on OK
        /// without locking the screen.
        /// </summary>
        private void pathToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Form_SetPath My_Form = new Form_SetPath();
            Class_Com My_Com = new Class_Com();
            My_Form.Driver = struFormMain.strDriver;
            My_Form.Machine = struFormMain.strMachine;
            if (My_Form.ShowDialog() == DialogResult.OK)
            {
                struFormMain.strDriver = My_Form.Driver;
                struFormMain.strMachine = My_Form.Machine;
                My_Com.PathFolder = struFormMain.strFolder = struFormMain.strDriver + ":\\MelroRia\\Data\\";
                Load_Solution();
            }
        }

        /// <summary>
        /// Selects paste type 1 and stores it in the ini file. Load reads it back only while the
        /// ini Paste flag is true.
        /// </summary>
        private void toolPaste201StripMenuItem_Click(object sender, EventArgs e)
        {
            Class_Ini My_Ini = new Class_Ini();

            struFormMain.iPasteType = 1;
            My_Ini.PasteType = 1;
            Set_PasteStatus = struFormMain.iPasteType;
        }

        /// <summary>
        /// Selects paste type 2 and stores it in the ini file, just as the 201 item does for type
        /// 1.
        /// </summary>
        private void toolPaste601StripMenuItem_Click(object sender, EventArgs e)
        {
            Class_Ini My_Ini = new Class_Ini();

            struFormMain.iPasteType = 2;
            My_Ini.PasteType = 2;
            Set_PasteStatus = struFormMain.iPasteType;
        }

        /// <summary>
        /// Rereads the machine flags and the dilute range from the ini file. It runs on Load and
        /// after the optimize-info dialog returns OK, so changes made there apply to the next scan.
        /// </summary>
        private void Set_DiluteOptimizeInfo()
        {
            Class_Ini My_Ini = new Class_Ini();
            struFormMain.bMachine = My_Ini.Machine;
            struFormMain.struDiluteRange = My_Ini.DiluteRange;
        }

        /// <summary>
        /// Opens the optimize-info dialog for the current machine number ("M3" gives 3) and the
        /// root data folder. On OK, Set_DiluteOptimizeInfo rereads the settings.
        /// </summary>
        private void diluteInfoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Form_DiluteOptimizeInfo My_DiluteOptimizeInfo = new Form_DiluteOptimizeInfo();
            int iMachineNo;

            iMachineNo = Convert.ToInt32(
                struFormMain.strMachine.Substring(1, struFormMain.strMachine.Length - 1));
            My_DiluteOptimizeInfo.MachineNo = iMachineNo;
            My_DiluteOptimizeInfo.SetPath = struFormMain.strDriver + ":\\MelroRia\\Data\\";
            if (My_DiluteOptimizeInfo.ShowDialog() == DialogResult.OK)
            {
                Set_DiluteOptimizeInfo();
            }
        }

        /// <summary>
        /// Empty body; the menu item is hidden in Form_Main_Load.
        /// </summary>
        private void colorToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Returns the index of the first usable candidate in struAllAutoScanDiluteCell, or -1. A
        /// candidate needs a bottle above 0, a target weight inside the inclusive dilute range, and
        /// a machine equal to the current one or equal to 64. E.g. on M2 with range 10..50: machine
        /// 3 at 20 fails, machine 2 at 60 fails, machine 64 at 30 is returned.
        /// </summary>
        private int Find_OptimizeDiluteFrom(string strMachine, int iRow)
        {
            int iMachineNo, iLine;
            int iCellMachine;
            double fTargetWt;

            iMachineNo = Convert.ToInt32(strMachine.Substring(1, strMachine.Length - 1));
            // Index 0 is skipped because it holds the row's current source. Slots after the last
            // appended candidate have bottle 0 after ClearAllAutoScanStruCell and are passed over.
            for (iLine = 1; iLine < struFormMain.iMaxAllDiluteCell; iLine++)
            {
                if (struFormMain.struAllAutoScanDiluteCell[iLine].iBottle > 0)
                {
                    fTargetWt = struFormMain.struAllAutoScanDiluteCell[iLine].fTargetWt;
                    if (fTargetWt >= struFormMain.struDiluteRange.iFrom && fTargetWt <= struFormMain.struDiluteRange.iTo)
                    {
                        iCellMachine = struFormMain.struAllAutoScanDiluteCell[iLine].iMachine;
                        if (iCellMachine == iMachineNo)
                        {
                            return iLine;
                        }
                        else if (iCellMachine == 64)
                        {
                            return iLine;
                        }
                    }
                }
            }
            return -1;
        }

        /// <summary>
        /// Same dialog as the path menu items, but the screen is locked during the reload.
        /// </summary>
        private void btn_PathSolution_Click(object sender, EventArgs e)
        {
            Form_SetPath My_Form = new Form_SetPath();
            Class_Com My_Com = new Class_Com();
            My_Form.Driver = struFormMain.strDriver;
            My_Form.Machine = struFormMain.strMachine;
            if (My_Form.ShowDialog() == DialogResult.OK)
            {
                this.Set_Screen = false;
                struFormMain.strDriver = My_Form.Driver;
                struFormMain.strMachine = My_Form.Machine;
                My_Com.PathFolder = struFormMain.strFolder = struFormMain.strDriver + ":\\MelroRia\\Data\\";
                Load_Solution();
                this.Set_Screen = true;
            }
        }

        /// <summary>
        /// Only the grid changes. The picks reach the database when Save is used.
        /// </summary>
        private void btn_DiluteOptimize_Click(object sender, EventArgs e)
        {
            this.Set_Screen = false;
            Do_AutoScan_DiluteFrom();
            this.Set_Screen = true;
        }

        /// <summary>
        /// Rebuilds the grid from the database, dropping unsaved auto-scan picks and their red
        /// marks.
        /// </summary>
        private void btn_Reload_SolutionInfo_Click(object sender, EventArgs e)
        {
            this.Set_Screen = false;
            Load_Solution();
            this.Set_Screen = true;
        }

        private void btn_DiluteOptimizeInfo_Click(object sender, EventArgs e)
        {
            Form_DiluteOptimizeInfo My_DiluteOptimizeInfo = new Form_DiluteOptimizeInfo();
            int iMachineNo;

            iMachineNo = Convert.ToInt32(
                struFormMain.strMachine.Substring(1, struFormMain.strMachine.Length - 1));
            My_DiluteOptimizeInfo.MachineNo = iMachineNo;
            My_DiluteOptimizeInfo.SetPath = struFormMain.strDriver + ":\\MelroRia\\Data\\";
            if (My_DiluteOptimizeInfo.ShowDialog() == DialogResult.OK)
            {
                Set_DiluteOptimizeInfo();
            }
        }

        /// <summary>
        /// After a Yes, sets the source to 0/0 for every bottle with lBottNo above 0 in the current
        /// machine's database. The reload then shows "-----" in Disp. Wt., since machine 0 falls
        /// into that branch.
        /// </summary>
        private void btn_ResetDilute_Click(object sender, EventArgs e)
        {
            DialogResult Result;
            string strTmp, strPath, strCommand;
            UserCtrl_DataBase My_AccessDB;

            strTmp = "Do you want to reset Dilute source info. in " + struFormMain.strMachine + " ?";
            Result = MessageBox.Show(this, strTmp, this.Text,
                             MessageBoxButtons.YesNo,
                             MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
            if (Result == DialogResult.No)
            {
                return;
            }
            this.Set_Screen = false;
            My_AccessDB = new UserCtrl_DataBase();
            // Built from drive and machine, which names the same file the path button shows after
            // any load.
            strPath = struFormMain.strDriver + ":\\MelroRia\\Data\\" + struFormMain.strMachine + "\\Solution.mdb";
            My_AccessDB.ConnectionString = strPath;
            strCommand = "Update Solution Set lDiluteFromMachine = 0, lDiluteFromBottle = 0 Where lBottNo > 0";
            My_AccessDB.Write_Access(strCommand);
            My_AccessDB.Dispose();

            Load_Solution();
            this.Set_Screen = true;
        }

        /// <summary>
        /// After a Yes, writes each grid row's Dlt. M. and Dlt. Btl. back to the row with the same
        /// bottle number, using one connection for all updates. The columns are turned black again,
        /// which clears the auto scan's red marks.
        /// </summary>
        private void btn_Save_Click(object sender, EventArgs e)
        {
            DialogResult Result;
            string strInfo;
            string strCommand;
            int i, iBottle, iMachineFrom, iBottleFrom;
            UserCtrl_DataBase My_AccessDB = new UserCtrl_DataBase();

            strInfo = "Do you want to save dilute from info. ?";
            Result = MessageBox.Show(this, strInfo, this.Text,
                MessageBoxButtons.YesNo,
                MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
            if (Result == DialogResult.No)
            {
                return;
            }

            this.Set_Screen = false;
            My_AccessDB.ConnectionString = this.btn_PathSolution.Text;
            ultra_ProgressBar.ResetAppearance();
            ultra_ProgressBar.Value = 1;
            ultra_ProgressBar.Minimum = 1;
            ultra_ProgressBar.Maximum = this.ugrd_Solution.Rows.Count;
            struFormMain.struProgress.iMin = 1;
            struFormMain.struProgress.iMax = this.ugrd_Solution.Rows.Count;
            for (i = 0; i < this.ugrd_Solution.Rows.Count; i++)
            {
                // Cells 6 and 7 may hold text from a load or integers from the scan or the dialog;
                // Convert.ToInt32 reads either.
                iBottle = Convert.ToInt32(this.ugrd_Solution.Rows[i].Cells[2].Value);
                iMachineFrom = Convert.ToInt32(this.ugrd_Solution.Rows[i].Cells[6].Value);
                iBottleFrom = Convert.ToInt32(this.ugrd_Solution.Rows[i].Cells[7].Value);

                strCommand = "Update Solution Set lDiluteFromMachine = " + Convert.ToString(iMachineFrom) +
                    ", lDiluteFromBottle = " + Convert.ToString(iBottleFrom) +
                    " Where lBottNo = " + iBottle;
                My_AccessDB.Write_Access(strCommand);
                this.ugrd_Solution.Rows[i].Cells[6].Appearance.ForeColor = Color.Black;
                this.ugrd_Solution.Rows[i].Cells[7].Appearance.ForeColor = Color.Black;

                struFormMain.struProgress.iMin = struFormMain.struProgress.iMin + 1;
                if (struFormMain.struProgress.iMin > struFormMain.struProgress.iMax)
                {
                    struFormMain.struProgress.iMin = struFormMain.struProgress.iMax;
                }
                this.Draw_Progress(struFormMain.struProgress.iMin);
                // Pauses 50 ms per row, so saving 100 rows takes at least 5 seconds.
                Thread.Sleep(50);
                Application.DoEvents();
            }
            My_AccessDB.Dispose();
            this.Set_Screen = true;
        }

        /// <summary>
        /// Zeroes all 150 cells before each grid row. Find_OptimizeDiluteFrom treats any bottle
        /// above 0 as a candidate, so leftovers from the previous row could otherwise be picked.
        /// </summary>
        private void ClearAllAutoScanStruCell()
        {
            int i;

            for (i = 0; i < struFormMain.iMaxAllDiluteCell; i++)
            {
                struFormMain.struAllAutoScanDiluteCell[i].iBottle = 0;
                struFormMain.struAllAutoScanDiluteCell[i].iMachine = 0;
                struFormMain.struAllAutoScanDiluteCell[i].fConc = 0;
                struFormMain.struAllAutoScanDiluteCell[i].fTargetWt = 0;
            }
        }

        /// <summary>
        /// Rebuilds the grid like Load_Solution_Detail, then gathers candidate source bottles for
        /// each row from the machines in the optimize order. Dlt. M., Dlt. Btl. and Disp. Wt. are
        /// replaced by the first candidate Find_OptimizeDiluteFrom accepts. Changed rows turn red,
        /// and nothing is written to the database here.
        /// </summary>
        private void Do_AutoScan_DiluteFrom()
        {
            Class_SolutionInfo My_Solution = new Class_SolutionInfo();
            Class_Invoke My_Invoke = new Class_Invoke();
            DataTable dt_Solution;
            string strPath, strConc;
            string strCompareInfo;
            string strMachineFrom, strBottleFrom;
            int i, j, iBottleNo, iDiluteCount;
            int iDilMachine, iDilBottle;
            Class_AutoScanDiluteFrom AutoScanDilute = new Class_AutoScanDiluteFrom();
            Dilute_Stru autoData = new Dilute_Stru();
            int iIndex;
            SelectSolutionInfo_Stru SelectSolutionData;

            // Init Data...
            Application.DoEvents();
            uds_Solution.Rows.Clear();

            // The scan order comes from the current machine's number. Only slots 1 to 5 are used
            // below.
            struFormMain.iOptimizeSequ = AutoScanDilute.OptimizeSeq(
                Convert.ToInt32(struFormMain.strMachine.Substring(1, struFormMain.strMachine.Length - 1)));
            UserCtrl_DataBase My_AccessDB = new UserCtrl_DataBase();
            // Sets the path button as the load does, so a later Save writes to this machine's
            // file.
            this.btn_PathSolution.Text = struFormMain.strDriver + ":\\MelroRia\\Data\\" + struFormMain.strMachine + "\\Solution.mdb";
            strPath = this.btn_PathSolution.Text;
            My_AccessDB.ConnectionString = strPath;
            dt_Solution = My_AccessDB.Read_Access("Solution", "Select * from Solution Order by [lBottNo] ASC");
            My_AccessDB.Dispose();
            ultra_ProgressBar.ResetAppearance();
            ultra_ProgressBar.Value = 1;
            ultra_ProgressBar.Minimum = 1;
            ultra_ProgressBar.Maximum = dt_Solution.Rows.Count;
            struFormMain.struProgress.iMin = 1;
            struFormMain.struProgress.iMax = dt_Solution.Rows.Count;
            for (i = 0; i < dt_Solution.Rows.Count; i++)
            {
                strMachineFrom = dt_Solution.Rows[i]["lDiluteFromMachine"].ToString();
                strBottleFrom = dt_Solution.Rows[i]["lDiluteFromBottle"].ToString();
                ugrd_Solution.Rows.Band.AddNew();
                iBottleNo = Convert.ToInt32(dt_Solution.Rows[i]["lBottNo"]);
                ugrd_Solution.Rows[i].Cells[0].Value = i + 1;
                ugrd_Solution.Rows[i].Cells[1].Value = Convert.ToString(dt_Solution.Rows[i]["strProdCode"]);
                ugrd_Solution.Rows[i].Cells[2].Value = dt_Solution.Rows[i]["lBottNo"].ToString();

                strConc = string.Format("{0:f5}", Convert.ToDouble(dt_Solution.Rows[i]["dwConc"]));
                ugrd_Solution.Rows[i].Cells[3].Value = strConc;
                ugrd_Solution.Rows[i].Cells[4].Value
                    = My_Solution.Get_UnitString(Convert.ToInt32(dt_Solution.Rows[i]["nConcUnitBase"]));
                ugrd_Solution.Rows[i].Cells[5].Value = Convert.ToInt32(dt_Solution.Rows[i]["dwMaxMakeWt"]);

                // Same normalisation as the load, but blank fields are not stored back here.
                strMachineFrom = Convert.ToString(StringToInt(dt_Solution.Rows[i]["lDiluteFromMachine"].ToString()));
                strBottleFrom = Convert.ToString(StringToInt(dt_Solution.Rows[i]["lDiluteFromBottle"].ToString()));
                iDilMachine = Convert.ToInt32(strMachineFrom);
                iDilBottle = Convert.ToInt32(strBottleFrom);
                autoData.iMachine = iDilMachine;
                autoData.iBottle = iDilBottle;
                ugrd_Solution.Rows[i].Cells[6].Value = strMachineFrom;
                ugrd_Solution.Rows[i].Cells[7].Value = strBottleFrom;

                // Get auto scan dilute information....
                SelectSolutionData.fSelectConc = Convert.ToDouble(dt_Solution.Rows[i]["dwConc"]);
                SelectSolutionData.iSelectUnit = Convert.ToInt32(dt_Solution.Rows[i]["nConcUnitBase"]);
                SelectSolutionData.iSelectTarget = Convert.ToInt32(dt_Solution.Rows[i]["dwMaxMakeWt"]);
                SelectSolutionData.fDiluteConc = 0;
                SelectSolutionData.iDiluteUnit = 0;
                AutoScanDilute.SelectSolutionInfo = SelectSolutionData;
                ClearAllAutoScanStruCell();
                iIndex = 0;
                // Slot 0 keeps the current source with zero concentration and weight.
                // Find_OptimizeDiluteFrom starts at slot 1, so this entry is never picked.
                struFormMain.struAllAutoScanDiluteCell[iIndex].iBottle = autoData.iBottle;
                struFormMain.struAllAutoScanDiluteCell[iIndex].iMachine = autoData.iMachine;
                struFormMain.struAllAutoScanDiluteCell[iIndex].fConc = 0;
                struFormMain.struAllAutoScanDiluteCell[iIndex].fTargetWt = 0;
                iIndex++;
                // For j from 1 to 5, flag j is checked while iOptimizeSequ[j] gives the machine to
                // query. A value of 4 reads M4\Solution.mdb.
                for (j = 1; j < 6; j++)
                {
                    if (struFormMain.iOptimizeSequ[j] > 0 && struFormMain.bMachine[j] == true)
                    {
                        strPath = struFormMain.strDriver + ":\\MelroRia\\Data\\M" + Convert.ToString(struFormMain.iOptimizeSequ[j]) + "\\Solution.mdb";
                        // Only bottles of the same product with a strictly higher concentration
                        // qualify, strongest first. Doubling single quotes keeps a product code
                        // that contains an apostrophe from ending the string literal; the
                        // concentration is written with a point whatever the locale.
                        strCompareInfo = "Select * from Solution Where strProdCode = '" + dt_Solution.Rows[i]["strProdCode"].ToString().Replace("'", "''") + "' and dwConc > " +
                            Convert.ToString(Convert.ToDouble(dt_Solution.Rows[i]["dwConc"]), System.Globalization.CultureInfo.InvariantCulture) + " Order by [dwConc] DESC";
                        AutoScanDilute.OptimizeDiluteFrom(strPath, struFormMain.iOptimizeSequ[j], strCompareInfo);
                        // Entries 0 to 9 of the returned array are read, so it needs at least ten.
                        // Entries whose iMachine is -99 are skipped, and each kept entry takes the
                        // next combined slot.
                        struFormMain.struAutoScanDiluteCell = AutoScanDilute.GetOptimizeDiluteInfo;
                        for (iDiluteCount = 0; iDiluteCount <= 9; iDiluteCount++)
                        {
                            if (struFormMain.struAutoScanDiluteCell[iDiluteCount].iMachine != -99)
                            {
                                struFormMain.struAllAutoScanDiluteCell[iIndex].iMachine = 
                                    struFormMain.struAutoScanDiluteCell[iDiluteCount].iMachine;
                                struFormMain.struAllAutoScanDiluteCell[iIndex].iBottle =
                                    struFormMain.struAutoScanDiluteCell[iDiluteCount].iBottle;
                                struFormMain.struAllAutoScanDiluteCell[iIndex].fConc =
                                    struFormMain.struAutoScanDiluteCell[iDiluteCount].fConc;
                                struFormMain.struAllAutoScanDiluteCell[iIndex].fTargetWt =
                                    struFormMain.struAutoScanDiluteCell[iDiluteCount].fTargetWt;
                                iIndex++;
                            }
                        }
                    }
                }

                // The first accepted candidate in append order wins, so earlier machines in the
                // optimize order take precedence.
                iDiluteCount = Find_OptimizeDiluteFrom(struFormMain.strMachine, i);
                switch (iDiluteCount)
                {
                    // With no candidate the source becomes 0/0 and Disp. Wt. shows 0, not "-----"
                    // as the load would.
                    case -1:
                        autoData.iAutoMachine = 0;
                        autoData.iAutoBottle = 0;
                        autoData.iAutoTargetWt = 0;
                        ugrd_Solution.Rows[i].Cells[7].Value = "0";
                        ugrd_Solution.Rows[i].Cells[6].Value = "0";
                        break;

                    // Convert.ToInt32 rounds the weight to the nearest integer, ties to even: 12.6
                    // gives 13 and 12.5 gives 12.
                    default:
                        autoData.iAutoMachine = struFormMain.struAllAutoScanDiluteCell[iDiluteCount].iMachine;
                        autoData.iAutoBottle = struFormMain.struAllAutoScanDiluteCell[iDiluteCount].iBottle;
                        autoData.iAutoTargetWt =
                            Convert.ToInt32(struFormMain.struAllAutoScanDiluteCell[iDiluteCount].fTargetWt);
                        break;
                }
                // These writes replace the "0" text from the -1 case with the same values as
                // integers.
                ugrd_Solution.Rows[i].Cells[7].Value = autoData.iAutoBottle;
                ugrd_Solution.Rows[i].Cells[6].Value = autoData.iAutoMachine;
                // Red marks a pick that differs from the stored source. A stored 2/15 that is
                // picked again stays uncoloured.
                if (autoData.iAutoMachine != autoData.iMachine || autoData.iAutoBottle != autoData.iBottle)
                {
                    ugrd_Solution.Rows[i].Cells[6].Appearance.ForeColor = Color.Red;
                    ugrd_Solution.Rows[i].Cells[7].Appearance.ForeColor = Color.Red;
                }
                ugrd_Solution.Rows[i].Cells[8].Value = autoData.iAutoTargetWt;

                struFormMain.struProgress.iMin = struFormMain.struProgress.iMin + 1;
                if (struFormMain.struProgress.iMin > struFormMain.struProgress.iMax)
                {
                    struFormMain.struProgress.iMin = struFormMain.struProgress.iMax;
                }
                this.Draw_Progress(struFormMain.struProgress.iMin);
                Application.DoEvents();
            }
        }

        /// <summary>
        /// Hands this form, the bar, index 0 and the value as text to Class_Invoke, then processes
        /// pending messages so the bar can repaint inside the loops.
        /// </summary>
        private void Draw_Progress(int iProcessBar)
        {
            Class_Invoke My_Invoke = new Class_Invoke();
            My_Invoke.Process_InvokeProgressIdx(this, ultra_ProgressBar, 0, Convert.ToString(iProcessBar));
            Application.DoEvents();
        }

        /// <summary>
        /// The solution grid has one band, so the recursive expand only affects rows with child
        /// bands.
        /// </summary>
        private void expandToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ugrd_Solution.Rows.ExpandAll(true);
        }

        /// <summary>
        /// Recursive collapse of the same single-band grid.
        /// </summary>
        private void collapseAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ugrd_Solution.Rows.CollapseAll(true);
        }

        /// <summary>
        /// Same confirmation, bulk reset and reload as btn_ResetDilute_Click.
        /// </summary>
        private void resetDiluteFromToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DialogResult Result;
            string strTmp, strPath, strCommand;
            UserCtrl_DataBase My_AccessDB;

            strTmp = "Do you want to reset Dilute source info. in " + struFormMain.strMachine + " ?";
            Result = MessageBox.Show(this, strTmp, this.Text,
                             MessageBoxButtons.YesNo,
                             MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
            if (Result == DialogResult.No)
            {
                return;
            }
            this.Set_Screen = false;
            My_AccessDB = new UserCtrl_DataBase();
            strPath = struFormMain.strDriver + ":\\MelroRia\\Data\\" + struFormMain.strMachine + "\\Solution.mdb";
            My_AccessDB.ConnectionString = strPath;
            strCommand = "Update Solution Set lDiluteFromMachine = 0, lDiluteFromBottle = 0 Where lBottNo > 0";
            My_AccessDB.Write_Access(strCommand);
            My_AccessDB.Dispose();

            Load_Solution();
            this.Set_Screen = true;
        }

        /// <summary>
        /// Same confirmed write-back, colour reset and per-row pause as btn_Save_Click.
        /// </summary>
        private void saveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DialogResult Result;
            string strInfo;
            string strCommand;
            int i, iBottle, iMachineFrom, iBottleFrom;
            UserCtrl_DataBase My_AccessDB = new UserCtrl_DataBase();

            strInfo = "Do you want to save dilute from info. ?";
            Result = MessageBox.Show(this, strInfo, this.Text,
                MessageBoxButtons.YesNo,
                MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
            if (Result == DialogResult.No)
            {
                return;
            }

            this.Set_Screen = false;
            My_AccessDB.ConnectionString = this.btn_PathSolution.Text;
            ultra_ProgressBar.ResetAppearance();
            ultra_ProgressBar.Value = 1;
            ultra_ProgressBar.Minimum = 1;
            ultra_ProgressBar.Maximum = this.ugrd_Solution.Rows.Count;
            struFormMain.struProgress.iMin = 1;
            struFormMain.struProgress.iMax = this.ugrd_Solution.Rows.Count;
            for (i = 0; i < this.ugrd_Solution.Rows.Count; i++)
            {
                iBottle = Convert.ToInt32(this.ugrd_Solution.Rows[i].Cells[2].Value);
                iMachineFrom = Convert.ToInt32(this.ugrd_Solution.Rows[i].Cells[6].Value);
                iBottleFrom = Convert.ToInt32(this.ugrd_Solution.Rows[i].Cells[7].Value);

                strCommand = "Update Solution Set lDiluteFromMachine = " + Convert.ToString(iMachineFrom) +
                    ", lDiluteFromBottle = " + Convert.ToString(iBottleFrom) +
                    " Where lBottNo = " + iBottle;
                My_AccessDB.Write_Access(strCommand);
                this.ugrd_Solution.Rows[i].Cells[6].Appearance.ForeColor = Color.Black;
                this.ugrd_Solution.Rows[i].Cells[7].Appearance.ForeColor = Color.Black;

                struFormMain.struProgress.iMin = struFormMain.struProgress.iMin + 1;
                if (struFormMain.struProgress.iMin > struFormMain.struProgress.iMax)
                {
                    struFormMain.struProgress.iMin = struFormMain.struProgress.iMax;
                }
                this.Draw_Progress(struFormMain.struProgress.iMin);
                Thread.Sleep(50);
                Application.DoEvents();
            }
            My_AccessDB.Dispose();
            this.Set_Screen = true;
        }

        private void printingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Print_SolutionInfo();
        }

        /// <summary>
        /// Builds the hidden print grid: one parent row with the database path and the current
        /// time, then one child row per solution row. Child order is machine name, bottle, product
        /// code, conc., unit, target, source machine and source bottle. The running number and
        /// Disp. Wt. are not copied.
        /// </summary>
        private void Print_SolutionInfo()
        {
            uds_Print.Rows.Clear();
            // After the clear this header row is at index 0, and the child rows below start at 0
            // too, so child index i matches solution row i.
            ugrd_Print.Rows.Band.AddNew();

            ugrd_Print.Rows[0].Cells[0].Value = this.btn_PathSolution.Text;
            ugrd_Print.Rows[0].Cells[1].Value = DateTime.Now;
            for (int i = 0; i < ugrd_Solution.Rows.Count; i++)
            {
                ugrd_Print.Rows[0].ChildBands[0].Band.AddNew();
                ugrd_Print.Rows[0].ChildBands[0].Rows[i].Cells[0].Value = struFormMain.strMachine;
                ugrd_Print.Rows[0].ChildBands[0].Rows[i].Cells[1].Value = this.ugrd_Solution.Rows[i].Cells[2].Value;
                ugrd_Print.Rows[0].ChildBands[0].Rows[i].Cells[2].Value = this.ugrd_Solution.Rows[i].Cells[1].Value;
                ugrd_Print.Rows[0].ChildBands[0].Rows[i].Cells[3].Value = this.ugrd_Solution.Rows[i].Cells[3].Value;
                ugrd_Print.Rows[0].ChildBands[0].Rows[i].Cells[4].Value = this.ugrd_Solution.Rows[i].Cells[4].Value;
                ugrd_Print.Rows[0].ChildBands[0].Rows[i].Cells[5].Value = this.ugrd_Solution.Rows[i].Cells[5].Value;
                ugrd_Print.Rows[0].ChildBands[0].Rows[i].Cells[6].Value = this.ugrd_Solution.Rows[i].Cells[6].Value;
                ugrd_Print.Rows[0].ChildBands[0].Rows[i].Cells[7].Value = this.ugrd_Solution.Rows[i].Cells[7].Value;
            }

            // Prints ugrd_Print even though it is hidden on the form.
            ugrd_Print.Print();
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Closes the main form.
            this.Close();
        }
    }
}
