/*
 * Edits per-valve calibration times in a grid and writes them back to an Access table,
 * COEFFCALTIME in Coeff128.mdb. Load builds the valve cells from INI defaults, overlays the
 * database rows, then fills one grid row per valve. Save first validates that every row holds
 * eight positive, strictly falling times. It then syncs the grid back into the cells and inserts
 * or updates only new or changed records. Row activation keeps a snapshot of the active row's
 * times in struMain.struRange.nSection: edited cells are painted red against it, and the Range
 * dialog copies it onto a block of neighbouring valves.
 */
#region 

using System;
using System.Windows.Forms;
using Microsoft.Win32;
using Infragistics.Win.UltraWinGrid;
using System.Data;
using System.Drawing;
using VelroDor;

#endregion

namespace BralaTia
{
    public partial class Form_Main : Form
    {
        #region Define

        /// <summary>
        /// INI file read by Default_CalibrationTime; its DYE, WATER and PASTE sections supply the
        /// starting times for valves that have no database record yet.
        /// </summary>
        public const string Timebase = @"C:\MelroRia\Profile\Timebase.ini";

        #endregion

        #region Private member variable

        /// <summary>
        /// Single holder of the form's state: valve type ranges, one calibration cell per valve
        /// number, the active grid row, the range snapshot, the load flag and the database path.
        /// </summary>
        private Main_Stru struMain;

        #endregion

        /// <summary>
        /// Sets up the fixed valve layout and the empty cell table before Load fills them.
        /// </summary>
        public Form_Main()
        {
          
            // Must run first so the grid and data source exist before any handler touches them.
            InitializeComponent();
            //Init variable
            this.struMain.struRange.nSection = new int[8];
            // The machine number selects the data folder, here C:\MelroRia\Data\M1\Coeff128.mdb.
            this.struMain.strMachineNo = "M1";
            //Init range cell
            this.struMain.struTypeRange = new TypeRange_Stru[ValveType.Max];               
            for (int i = 0; i < ValveType.Max; i++)
            {
                this.struMain.struTypeRange[1].nFrom = 0;
                this.struMain.struTypeRange[1].nTo = 0;
                this.struMain.struTypeRange[1].bEnable = false;
                this.struMain.struTypeRange[1].nType = ValveType.None;
            }

            // Type slot 1 holds Dye valves 1..51, slot 3 Water 52..53 and slot 4 Paste 201..202;
            // the other code reads these same three slot indexes directly.
            this.struMain.struTypeRange[1].nFrom = 1;
            this.struMain.struTypeRange[1].nTo = 51;
            this.struMain.struTypeRange[1].bEnable = true;
            this.struMain.struTypeRange[1].nType = ValveType.Dye;

            this.struMain.struTypeRange[3].nFrom = 52;
            this.struMain.struTypeRange[3].nTo = 53;
            this.struMain.struTypeRange[3].bEnable = true;
            this.struMain.struTypeRange[3].nType = ValveType.Water;

            this.struMain.struTypeRange[4].nFrom = 201;
            this.struMain.struTypeRange[4].nTo = 202;
            this.struMain.struTypeRange[4].bEnable = true;
            this.struMain.struTypeRange[4].nType = ValveType.Paste;

            // The highest valve number that can be stored; Paste valve 202 must stay within it.
            this.struMain.iMaxCell = 500;
            // One extra slot so a valve number is its own index (0..500) with no offset.
            this.struMain.struCalibrationCell = new CalibrationCell_Stru[this.struMain.iMaxCell + 1];
            for (int i = 0; i <= this.struMain.iMaxCell; i++)
            {
                // Nine entries so times 1..8 use their own index; entry 0 is never read or
                // written.
                this.struMain.struCalibrationCell[i].nTime = new int[9];
                // -1 marks a slot with no valve; Do_Save and SetSaveCalibrationCell skip any slot
                // whose nValveNo is not above 0.
                this.struMain.struCalibrationCell[i].nValveNo = -1;
                this.struMain.struCalibrationCell[i].bModify = false;
                // Starts as new, so a valve not found in the database is saved with an Insert
                // rather than an Update.
                this.struMain.struCalibrationCell[i].bNew = true;
            }		
        }

        /// <summary>
        /// Order matters: defaults fill every valve cell, the database then overwrites those it
        /// has, and only then is the grid built from the cells.
        /// </summary>
        private void Form_Main_Load(object sender, EventArgs e)
        {
            // Keeps the row-activation handlers idle while rows are added, so nActiveRow and the
            // snapshot are not changed part way through the load.
            this.struMain.bFlag = false;
            //Default calibration time
            Default_CalibrationTime();

            //Init grid calibration time
            Init_CalibrationTimeUgrd();

            //Load Calibration Time info
            Load_CalibrationTimeInfo();
            // From here on, row changes move nActiveRow and retake the snapshot.
            this.struMain.bFlag = true;
            // Row 0 is the first Dye valve; its times become the starting snapshot for Range and
            // for red marking.
            this.struMain.nActiveRow = 0;
            SetRangeInfoValue(this.struMain.nActiveRow);
        }

        /// <summary>
        /// Sets every valve in the three type ranges to the INI default times and marks it as new,
        /// so a valve missing from the database still gets times and is inserted on save.
        /// </summary>
        private void Default_CalibrationTime()
        {
            int i, j;
            int[] nTime;

            Class_Ini clsIni = new Class_Ini();
            nTime = new int[9];

            // The returned array is read at indexes 1..8 only, in step with nTime in each cell.
            nTime = clsIni.Get_DefaultDyeTimebase(Timebase, "DYE");

            // Dye valves 1..51 from type slot 1.
            for (i = this.struMain.struTypeRange[1].nFrom; i <= this.struMain.struTypeRange[1].nTo; i++)
            {
                this.struMain.struCalibrationCell[i].nValveNo = i;
                this.struMain.struCalibrationCell[i].bNew = true;
                this.struMain.struCalibrationCell[i].bModify = false;
                this.struMain.struCalibrationCell[i].nType = ValveType.Dye;
                // Copies each value one by one, so no two cells share a time array.
                for (j = 1; j < 9; j++)
                {
                    this.struMain.struCalibrationCell[i].nTime[j] = nTime[j];
                }
            }

            // Water valves 52..53 from type slot 3, with the same treatment as Dye.
            nTime = clsIni.Get_DefaultWaterTimebase(Timebase, "WATER");

            for (i = this.struMain.struTypeRange[3].nFrom; i <= this.struMain.struTypeRange[3].nTo; i++)
            {
                this.struMain.struCalibrationCell[i].nValveNo = i;
                this.struMain.struCalibrationCell[i].bNew = true;
                this.struMain.struCalibrationCell[i].bModify = false;
                this.struMain.struCalibrationCell[i].nType = ValveType.Water;
                for (j = 1; j < 9; j++)
                {
                    this.struMain.struCalibrationCell[i].nTime[j] = nTime[j];
                }
            }

            // Paste valves 201..202 from type slot 4.
            nTime = clsIni.Get_DefaultPasteTimebase(Timebase, "PASTE");

            for (i = this.struMain.struTypeRange[4].nFrom; i <= this.struMain.struTypeRange[4].nTo; i++)
            {
                this.struMain.struCalibrationCell[i].nValveNo = i;
                this.struMain.struCalibrationCell[i].bNew = true;
                this.struMain.struCalibrationCell[i].bModify = false;
                this.struMain.struCalibrationCell[i].nType = ValveType.Paste;
                for (j = 1; j < 9; j++)
                {
                    this.struMain.struCalibrationCell[i].nTime[j] = nTime[j];
                }
            }
        }

        /// <summary>
        /// Adjusts the grid's layout at run time on top of the designer settings.
        /// </summary>
        private void Init_CalibrationTimeUgrd()
        {
            // One column and one row scroll region, so the designer's extra column regions are not
            // shown as split panes.
            ugrd_CalibrationTime.DisplayLayout.MaxColScrollRegions = 1;
            ugrd_CalibrationTime.DisplayLayout.MaxRowScrollRegions = 1;
            ugrd_CalibrationTime.DisplayLayout.Override.SelectTypeCol = SelectType.None;
            ugrd_CalibrationTime.DisplayLayout.Override.SelectTypeRow = SelectType.Single;

            // A fixed width of 60 for all ten columns.
            ugrd_CalibrationTime.DisplayLayout.Bands[0].Columns[0].Width = 60;
            ugrd_CalibrationTime.DisplayLayout.Bands[0].Columns[1].Width = 60;
            ugrd_CalibrationTime.DisplayLayout.Bands[0].Columns[2].Width = 60;
            ugrd_CalibrationTime.DisplayLayout.Bands[0].Columns[3].Width = 60;
            ugrd_CalibrationTime.DisplayLayout.Bands[0].Columns[4].Width = 60;
            ugrd_CalibrationTime.DisplayLayout.Bands[0].Columns[5].Width = 60;
            ugrd_CalibrationTime.DisplayLayout.Bands[0].Columns[6].Width = 60;
            ugrd_CalibrationTime.DisplayLayout.Bands[0].Columns[7].Width = 60;
            ugrd_CalibrationTime.DisplayLayout.Bands[0].Columns[8].Width = 60;
            ugrd_CalibrationTime.DisplayLayout.Bands[0].Columns[9].Width = 60;

            // Ten columns: 0 is type, 1 is valve number, 2..9 are times 1..8.
            for (int i = 0; i < 10; i++)
            {
                // Type and valve number are read-only; Check_FieldIsCorrect, SetRangeInfo and
                // SetSaveCalibrationCell rely on column 1 keeping the real valve number.
                if (i == 0 || i == 1)
                {
                    this.ugrd_CalibrationTime.DisplayLayout.Bands[0].Columns[i].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
                }
                else
                {
                    this.ugrd_CalibrationTime.DisplayLayout.Bands[0].Columns[i].CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
                }

                // Every column is right-aligned and vertically centred.
                this.ugrd_CalibrationTime.DisplayLayout.Bands[0].Columns[i].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
                this.ugrd_CalibrationTime.DisplayLayout.Bands[0].Columns[i].CellAppearance.TextVAlign = Infragistics.Win.VAlign.Middle;
            }
        }

        /// <summary>
        /// Overlays database times onto the default cells, then rebuilds the grid rows in the order
        /// Dye, Water, Paste.
        /// </summary>
        private void Load_CalibrationTimeInfo()
        {
            // Clears the bound data source first, so reloading does not append a second set of
            // rows.
            this.uds_CalibrationTime.Rows.Clear();
           
            // Any failure in reading or filling (no file, a missing column, a non-numeric value)
            // lands in the catch below, and the grid keeps whatever rows were already added.
            try
            {
                //讀取Coeff128.mdb的資料
                int i, j, iValveNo;
                DataTable tbMachine;

                UserCtrl_DataBase ctlDataBase = new UserCtrl_DataBase();

                //設定資料庫路徑              
                this.struMain.strFileName = @"C:\MelroRia\Data\" + this.struMain.strMachineNo + @"\Coeff128.mdb";
                
                ctlDataBase.ConnectionString = this.struMain.strFileName;
                // Sorted by valve number; each row's nValveNo is used directly as the index into
                // the cell table.
                tbMachine = ctlDataBase.Read_Access("COEFFCALTIME", "Select * from COEFFCALTIME Order by [nValveNo] ASC");
                
                // A valve number outside 0..500 throws IndexOutOfRangeException, which ends the
                // load in the catch.
                for (i = 0; i < tbMachine.Rows.Count; i++)
                {
                    iValveNo = Convert.ToInt32(tbMachine.Rows[i]["nValveNo"]);
                    this.struMain.struCalibrationCell[iValveNo].nValveNo = iValveNo;
                    // The record exists, so a later save of this valve is an Update.
                    this.struMain.struCalibrationCell[iValveNo].bNew = false;
                    this.struMain.struCalibrationCell[iValveNo].nTime[1] = Convert.ToInt32(tbMachine.Rows[i]["CalTime1"]);
                    this.struMain.struCalibrationCell[iValveNo].nTime[2] = Convert.ToInt32(tbMachine.Rows[i]["CalTime2"]);
                    this.struMain.struCalibrationCell[iValveNo].nTime[3] = Convert.ToInt32(tbMachine.Rows[i]["CalTime3"]);
                    this.struMain.struCalibrationCell[iValveNo].nTime[4] = Convert.ToInt32(tbMachine.Rows[i]["CalTime4"]);
                    this.struMain.struCalibrationCell[iValveNo].nTime[5] = Convert.ToInt32(tbMachine.Rows[i]["CalTime5"]);
                    this.struMain.struCalibrationCell[iValveNo].nTime[6] = Convert.ToInt32(tbMachine.Rows[i]["CalTime6"]);
                    this.struMain.struCalibrationCell[iValveNo].nTime[7] = Convert.ToInt32(tbMachine.Rows[i]["CalTime7"]);
                    this.struMain.struCalibrationCell[iValveNo].nTime[8] = Convert.ToInt32(tbMachine.Rows[i]["CalTime8"]);	
                    // Lets the window repaint during the loop.
                    Application.DoEvents();
                }

                //Dye
                for (i = this.struMain.struTypeRange[1].nFrom; i <= this.struMain.struTypeRange[1].nTo; i++)
                {
                    // Each AddNew appends one row; valve i goes to row i-1, so Dye valves 1..51
                    // fill rows 0..50.
                    this.ugrd_CalibrationTime.Rows.Band.AddNew();
                    this.ugrd_CalibrationTime.Rows[i-1].Cells[0].Value = "Dye";
                    this.ugrd_CalibrationTime.Rows[i-1].Cells[1].Value = this.struMain.struCalibrationCell[i].nValveNo;
                    this.ugrd_CalibrationTime.Rows[i-1].Cells[2].Value = this.struMain.struCalibrationCell[i].nTime[1];
                    this.ugrd_CalibrationTime.Rows[i-1].Cells[3].Value = this.struMain.struCalibrationCell[i].nTime[2];
                    this.ugrd_CalibrationTime.Rows[i-1].Cells[4].Value = this.struMain.struCalibrationCell[i].nTime[3];
                    this.ugrd_CalibrationTime.Rows[i-1].Cells[5].Value = this.struMain.struCalibrationCell[i].nTime[4];
                    this.ugrd_CalibrationTime.Rows[i-1].Cells[6].Value = this.struMain.struCalibrationCell[i].nTime[5];
                    this.ugrd_CalibrationTime.Rows[i-1].Cells[7].Value = this.struMain.struCalibrationCell[i].nTime[6];
                    this.ugrd_CalibrationTime.Rows[i-1].Cells[8].Value = this.struMain.struCalibrationCell[i].nTime[7];
                    this.ugrd_CalibrationTime.Rows[i-1].Cells[9].Value = this.struMain.struCalibrationCell[i].nTime[8];
                    // Colours the type cell by group: yellow for Dye, pink for Water, tomato for
                    // Paste.
                    this.ugrd_CalibrationTime.Rows[i-1].Cells[0].Appearance.BackColor = Color.Yellow;
                    
                    Application.DoEvents();
                }

                //Water
                for (i = this.struMain.struTypeRange[3].nFrom; i <= this.struMain.struTypeRange[3].nTo; i++)
                {
                    // Water valves 52..53 go to rows 51..52, which follow on directly from the Dye
                    // rows.
                    this.ugrd_CalibrationTime.Rows.Band.AddNew();
                    this.ugrd_CalibrationTime.Rows[i-1].Cells[0].Value = "Water";
                    this.ugrd_CalibrationTime.Rows[i-1].Cells[1].Value = this.struMain.struCalibrationCell[i].nValveNo;
                    this.ugrd_CalibrationTime.Rows[i-1].Cells[2].Value = this.struMain.struCalibrationCell[i].nTime[1];
                    this.ugrd_CalibrationTime.Rows[i-1].Cells[3].Value = this.struMain.struCalibrationCell[i].nTime[2];
                    this.ugrd_CalibrationTime.Rows[i-1].Cells[4].Value = this.struMain.struCalibrationCell[i].nTime[3];
                    this.ugrd_CalibrationTime.Rows[i-1].Cells[5].Value = this.struMain.struCalibrationCell[i].nTime[4];
                    this.ugrd_CalibrationTime.Rows[i-1].Cells[6].Value = this.struMain.struCalibrationCell[i].nTime[5];
                    this.ugrd_CalibrationTime.Rows[i-1].Cells[7].Value = this.struMain.struCalibrationCell[i].nTime[6];
                    this.ugrd_CalibrationTime.Rows[i-1].Cells[8].Value = this.struMain.struCalibrationCell[i].nTime[7];
                    this.ugrd_CalibrationTime.Rows[i-1].Cells[9].Value = this.struMain.struCalibrationCell[i].nTime[8];
                    this.ugrd_CalibrationTime.Rows[i-1].Cells[0].Appearance.BackColor = Color.Pink;
                    Application.DoEvents();
                }

                //Paste
                for (j = this.struMain.struTypeRange[4].nFrom; j <= this.struMain.struTypeRange[4].nTo; j++, i++)
                {
                    // i carries on from the Water loop, where it ended at 54, while j walks the
                    // valve numbers; so valve 201 lands in row 53 and 202 in row 54, giving 55
                    // rows in all.
                    this.ugrd_CalibrationTime.Rows.Band.AddNew();
                    this.ugrd_CalibrationTime.Rows[i-1].Cells[0].Value = "Paste";
                    this.ugrd_CalibrationTime.Rows[i-1].Cells[1].Value = this.struMain.struCalibrationCell[j].nValveNo;
                    this.ugrd_CalibrationTime.Rows[i-1].Cells[2].Value = this.struMain.struCalibrationCell[j].nTime[1];
                    this.ugrd_CalibrationTime.Rows[i-1].Cells[3].Value = this.struMain.struCalibrationCell[j].nTime[2];
                    this.ugrd_CalibrationTime.Rows[i-1].Cells[4].Value = this.struMain.struCalibrationCell[j].nTime[3];
                    this.ugrd_CalibrationTime.Rows[i-1].Cells[5].Value = this.struMain.struCalibrationCell[j].nTime[4];
                    this.ugrd_CalibrationTime.Rows[i-1].Cells[6].Value = this.struMain.struCalibrationCell[j].nTime[5];
                    this.ugrd_CalibrationTime.Rows[i-1].Cells[7].Value = this.struMain.struCalibrationCell[j].nTime[6];
                    this.ugrd_CalibrationTime.Rows[i-1].Cells[8].Value = this.struMain.struCalibrationCell[j].nTime[7];
                    this.ugrd_CalibrationTime.Rows[i-1].Cells[9].Value = this.struMain.struCalibrationCell[j].nTime[8];
                    this.ugrd_CalibrationTime.Rows[i-1].Cells[0].Appearance.BackColor = Color.Tomato;
                    Application.DoEvents();
                }
            }
            catch
            {
                // Shows the path that failed, so the user can see which machine folder was read.
                MessageBox.Show(this, "Load coeffication timebase find error" + Environment.NewLine + this.struMain.strFileName, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Paints each bad time cell red and good ones black, and returns false if any row breaks
        /// the rules: every time must be above 0 and strictly greater than the time to its right.
        /// </summary>
        private bool Check_FieldIsCorrect()
        {
            int i, j;
            bool bCheck = true;

            //Reset Cell Appearance
            for (i = 0; i < this.ugrd_CalibrationTime.Rows.Count; i++)
            {
                // Columns 2..9 hold times 1..8.
                for (j = 2; j <= 9; j++)
                {
                    if (Convert.ToInt32(this.ugrd_CalibrationTime.Rows[i].Cells[j].Value) <= 0)
                    {
                        this.ugrd_CalibrationTime.Rows[i].Cells[j].Appearance.ForeColor = Color.Red;
                        bCheck = false;
                    }
                    else
                    {
                        this.ugrd_CalibrationTime.Rows[i].Cells[j].Appearance.ForeColor = Color.Black;
                    }
                }
            }

            // A cell is painted red when its right neighbour is equal or larger; e.g. 100, 100
            // marks the first cell, while 100, 90 passes.
            for (i = 0; i < this.ugrd_CalibrationTime.Rows.Count; i++)
            {
                if (Convert.ToInt32(this.ugrd_CalibrationTime.Rows[i].Cells[3].Value) >= Convert.ToInt32(this.ugrd_CalibrationTime.Rows[i].Cells[2].Value))
                {
                    this.ugrd_CalibrationTime.Rows[i].Cells[2].Appearance.ForeColor = Color.Red;
                    bCheck = false;
                }

                if (Convert.ToInt32(this.ugrd_CalibrationTime.Rows[i].Cells[4].Value) >= Convert.ToInt32(this.ugrd_CalibrationTime.Rows[i].Cells[3].Value))
                {
                    this.ugrd_CalibrationTime.Rows[i].Cells[3].Appearance.ForeColor = Color.Red;
                    bCheck = false;
                }

                if (Convert.ToInt32(this.ugrd_CalibrationTime.Rows[i].Cells[5].Value) >= Convert.ToInt32(this.ugrd_CalibrationTime.Rows[i].Cells[4].Value))
                {
                    this.ugrd_CalibrationTime.Rows[i].Cells[4].Appearance.ForeColor = Color.Red;
                    bCheck = false;
                }

                if (Convert.ToInt32(this.ugrd_CalibrationTime.Rows[i].Cells[6].Value) >= Convert.ToInt32(this.ugrd_CalibrationTime.Rows[i].Cells[5].Value))
                {
                    this.ugrd_CalibrationTime.Rows[i].Cells[5].Appearance.ForeColor = Color.Red;
                    bCheck = false;
                }

                if (Convert.ToInt32(this.ugrd_CalibrationTime.Rows[i].Cells[7].Value) >= Convert.ToInt32(this.ugrd_CalibrationTime.Rows[i].Cells[6].Value))
                {
                    this.ugrd_CalibrationTime.Rows[i].Cells[6].Appearance.ForeColor = Color.Red;
                    bCheck = false;
                }

                if (Convert.ToInt32(this.ugrd_CalibrationTime.Rows[i].Cells[8].Value) >= Convert.ToInt32(this.ugrd_CalibrationTime.Rows[i].Cells[7].Value))
                {
                    this.ugrd_CalibrationTime.Rows[i].Cells[7].Appearance.ForeColor = Color.Red;
                    bCheck = false;
                }

                if (Convert.ToInt32(this.ugrd_CalibrationTime.Rows[i].Cells[9].Value) >= Convert.ToInt32(this.ugrd_CalibrationTime.Rows[i].Cells[8].Value))
                {
                    this.ugrd_CalibrationTime.Rows[i].Cells[8].Appearance.ForeColor = Color.Red;
                    bCheck = false;
                }
            }

            // True only if no cell was painted red in either pass.
            return bCheck;
        }

        /// <summary>
        /// Returns the type of the first slot (1 up to Max-1) whose from..to range contains the
        /// valve number, or None if no slot does; slot 0 is never checked.
        /// </summary>
        private int Get_Type(int nValveNo)
        {
            int i;
            for (i = 1; i < ValveType.Max; i++)
            {
                if (nValveNo >= this.struMain.struTypeRange[i].nFrom && nValveNo <= this.struMain.struTypeRange[i].nTo)
                {
                    return this.struMain.struTypeRange[i].nType;
                }
            }
            return ValveType.None;
        }

        /// <summary>
        /// Writes the grid back into the cells, then sends one Insert or Update per valve that is
        /// flagged modified, moving the progress bar one step per row.
        /// </summary>
        private void SetSaveCalibrationCell()
        {
            int i, j, k;
            int iValveNo;
            int iProgress;
            string strInstruct;
            string strSubString;

            UserCtrl_DataBase ctlDataBase = new UserCtrl_DataBase();

            //Display status
            this.ultra_ProgressBar.ResetAppearance();
            // The bar runs from 1 to the row count; with 55 rows it ends at 55.
            this.ultra_ProgressBar.Value = 1;
            this.ultra_ProgressBar.Minimum = 1;
            this.ultra_ProgressBar.Maximum = this.ugrd_CalibrationTime.Rows.Count;

            // Same path as Load_CalibrationTimeInfo, so the save goes to the table that was read.
            this.struMain.strFileName = @"C:\MelroRia\Data\" + this.struMain.strMachineNo + @"\Coeff128.mdb";
            ctlDataBase.ConnectionString = this.struMain.strFileName;

            iProgress = 0;
            // Rows follow the order set by Load_CalibrationTimeInfo, so row index maps back to
            // valve number.
            for (i = 0; i < this.ugrd_CalibrationTime.Rows.Count; i++)
            {
                // Rows 0..52 are valves 1..53 (Dye then Water), so row+1 is the valve number.
                iValveNo = i + 1;

                Get_Type(Convert.ToInt32(this.ugrd_CalibrationTime.Rows[i].Cells[1].Value));
                // Paste rows 53 and 54 would give 54 and 55, so their valve number (201, 202) is
                // taken from column 1 instead.
                if (Convert.ToInt32(this.ugrd_CalibrationTime.Rows[i].Cells[1].Value) >= 201)
                {
                    iValveNo = Convert.ToInt32(this.ugrd_CalibrationTime.Rows[i].Cells[1].Value);
                }

                // k walks times 1..8 while j walks grid columns 2..9.
                k = 1;
                for (j = 2; j <= 9; j++)
                {
                    // Only a time that differs from the stored one sets bModify, so unchanged
                    // valves cause no write.
                    if (Convert.ToInt32(this.ugrd_CalibrationTime.Rows[i].Cells[j].Value) != this.struMain.struCalibrationCell[iValveNo].nTime[k])
                    {
                        this.struMain.struCalibrationCell[iValveNo].bModify = true;
                        this.struMain.struCalibrationCell[iValveNo].nTime[k] = Convert.ToInt32(this.ugrd_CalibrationTime.Rows[i].Cells[j].Value);
                    }
                    k++;
                }

                //Insert or Modify Record
                if (this.struMain.struCalibrationCell[iValveNo].nValveNo > 0)
                {
                    if (this.struMain.struCalibrationCell[iValveNo].bModify == true)
                    {
                        // New valves have no record yet and are inserted; all others are updated
                        // by valve number.
                        if (this.struMain.struCalibrationCell[iValveNo].bNew == true)
                        {
                            //Insert
                            strInstruct = "Insert Into COEFFCALTIME (nValveNo, CalTime1, CalTime2, CalTime3, CalTime4, CalTime5, CalTime6, CalTime7, CalTime8) " +
                                "Values (" +
                                this.struMain.struCalibrationCell[iValveNo].nValveNo + "," +
                                this.struMain.struCalibrationCell[iValveNo].nTime[1] + "," +
                                this.struMain.struCalibrationCell[iValveNo].nTime[2] + "," +
                                this.struMain.struCalibrationCell[iValveNo].nTime[3] + "," +
                                this.struMain.struCalibrationCell[iValveNo].nTime[4] + "," +
                                this.struMain.struCalibrationCell[iValveNo].nTime[5] + "," +
                                this.struMain.struCalibrationCell[iValveNo].nTime[6] + "," +
                                this.struMain.struCalibrationCell[iValveNo].nTime[7] + "," +
                                this.struMain.struCalibrationCell[iValveNo].nTime[8] + ")";
                            // Each value is an int, placed into the statement text in order
                            // nValveNo, CalTime1..8.
                            ctlDataBase.Write_Access(strInstruct);
                        }
                        else
                        {
                            //Update
                            strSubString = "Update COEFFCALTIME Set CalTime1 = " + this.struMain.struCalibrationCell[iValveNo].nTime[1] + ",CalTime2 = " + this.struMain.struCalibrationCell[iValveNo].nTime[2] +
                                ",CalTime3 = " + this.struMain.struCalibrationCell[iValveNo].nTime[3] + ",CalTime4 = " + this.struMain.struCalibrationCell[iValveNo].nTime[4] +
                                ",CalTime5 = " + this.struMain.struCalibrationCell[iValveNo].nTime[5] + ",CalTime6 = " + this.struMain.struCalibrationCell[iValveNo].nTime[6] +
                                ",CalTime7 = " + this.struMain.struCalibrationCell[iValveNo].nTime[7] + ",CalTime8 = " + this.struMain.struCalibrationCell[iValveNo].nTime[8] +
                                " Where nValveNo = " + this.struMain.struCalibrationCell[iValveNo].nValveNo;
                            // The Where clause limits the Update to this valve's one record.
                            ctlDataBase.Write_Access(strSubString);
                        }
                    }
                    // Once written, the valve is treated as a clean, existing record, so saving
                    // again without edits writes nothing.
                    this.struMain.struCalibrationCell[iValveNo].bModify = false;
                    this.struMain.struCalibrationCell[iValveNo].bNew = false;
                }

                //Display status
                iProgress++;
                // Advances after each row, written or not, so the bar reaches Maximum on the last
                // row.
                this.ultra_ProgressBar.Value = iProgress;
                Application.DoEvents();
            }
        }

        /// <summary>
        /// Ends any edit in progress so cell values are final, checks them, then forces every new
        /// valve to be written.
        /// </summary>
        private void Do_Save()
        {
            int i;

            // Without this, a cell still being edited might not yet hold its typed value when it
            // is checked and saved.
            this.ugrd_CalibrationTime.PerformAction(UltraGridAction.ExitEditMode, false, false);

            // Stops the save after the bad cells have been painted red.
            if (Check_FieldIsCorrect() == false)
            {
                return;
            }

            // A valve with no record is inserted even if the user never changed its default times.
            for (i = 0; i <= this.struMain.iMaxCell; i++)
            {
                if (this.struMain.struCalibrationCell[i].nValveNo > 0)
                {
                    if (this.struMain.struCalibrationCell[i].bNew == true)
                    {
                        this.struMain.struCalibrationCell[i].bModify = true;
                    }
                }
            }

            // Writes the cells with the flags set above.
            SetSaveCalibrationCell();
        }

        /// <summary>
        /// false locks the grid and both buttons and shows the wait cursor during a save; true
        /// undoes this.
        /// </summary>
        private void Set_Status(bool bEnable)
        {
            if (bEnable == false)
            {
                this.Cursor = Cursors.WaitCursor;
            }
            else if (bEnable == true)
            {
                this.Cursor = Cursors.Default;
            }
            // The Range button is not switched here.
            this.ugrd_CalibrationTime.Enabled = bEnable;
            this.btn_Reload.Enabled = bEnable;
            this.btn_Save.Enabled = bEnable;
        }

        /// <summary>
        /// Same rules as Check_FieldIsCorrect but paints nothing: it returns false on the first bad
        /// value, and also when a cell can't be converted to an int.
        /// </summary>
        private bool CheckTimebaseCorrect()
        {
            int i, j;

            try
            {
                // Each row is checked independently.
                for (i = 0; i < this.ugrd_CalibrationTime.Rows.Count; i++)
                {
                    for (j = 2; j <= 9; j++)
                    {
                        if (Convert.ToInt32(this.ugrd_CalibrationTime.Rows[i].Cells[j].Value) <= 0)
                        {
                            return false;
                        }
                    }

                    // Each time must be strictly greater than the next; e.g. times 50, 40, 30
                    // pass, while 50, 50 fail.
                    for (j = 3; j <= 9; j++)
                    {
                        if (Convert.ToInt32(this.ugrd_CalibrationTime.Rows[i].Cells[j - 1].Value) <= Convert.ToInt32(this.ugrd_CalibrationTime.Rows[i].Cells[j].Value))
                        {
                            return false;
                        }
                    }
                }
            }
            catch
            {
                // A non-numeric or out-of-range cell value counts as invalid.
                return false;
            }
            return true;
        }
        #region Event

        /// <summary>
        /// Locks the form, marks the active row's edits, validates, saves, and then unlocks.
        /// </summary>
        private void btn_Save_Click(object sender, EventArgs e)
        {
            // Keeps the user from editing or clicking again while the save runs.
            Set_Status(false);
            // Paints red any cell in the active row that differs from the snapshot, since no row
            // change has done so yet.
            SetCellChange(this.struMain.nActiveRow);

            // A quick pass first; Do_Save checks again and paints the bad cells.
            if (CheckTimebaseCorrect())
            {
                Do_Save();
            }
            else
            {
                MessageBox.Show(this, "Set coeffication timebase find error", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }

            // Runs whether the save happened or the error was shown, so the form is always
            // unlocked again.
            Set_Status(true);
        }

        /// <summary>
        /// Moves between cells with the keyboard while keeping the grid in edit mode.
        /// </summary>
        private void ugrd_CalibrationTime_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                // Enter is turned into Tab, moving on to the next cell.
                case Keys.Return:

                    SendKeys.Send("{TAB}");
                    break;

                // An empty grid has no cell to move to, so the key is left alone.
                case Keys.Up:

                    if (this.ugrd_CalibrationTime.Rows.Count == 0)
                    {
                        return;
                    }
                    // The grid leaves edit mode, moves one cell, then enters edit mode on the new
                    // cell, so typing goes straight into it.
                    this.ugrd_CalibrationTime.PerformAction(UltraGridAction.ExitEditMode, false, false);
                    this.ugrd_CalibrationTime.PerformAction(UltraGridAction.AboveCell, false, false);
                    // Keeps the grid's own arrow handling from moving the cell a second time.
                    e.Handled = true;
                    this.ugrd_CalibrationTime.PerformAction(UltraGridAction.EnterEditMode, false, false);

                    break;

                case Keys.Down:

                    if (this.ugrd_CalibrationTime.Rows.Count == 0)
                    {
                        return;
                    }
                    this.ugrd_CalibrationTime.PerformAction(UltraGridAction.ExitEditMode, false, false);
                    this.ugrd_CalibrationTime.PerformAction(UltraGridAction.BelowCell, false, false);
                    e.Handled = true;
                    this.ugrd_CalibrationTime.PerformAction(UltraGridAction.EnterEditMode, false, false);
                    break;

                case Keys.Left:

                    if (this.ugrd_CalibrationTime.Rows.Count == 0)
                    {
                        return;
                    }
                    this.ugrd_CalibrationTime.PerformAction(UltraGridAction.ExitEditMode, false, false);
                    this.ugrd_CalibrationTime.PerformAction(UltraGridAction.PrevCell, false, false);
                    e.Handled = true;
                    this.ugrd_CalibrationTime.PerformAction(UltraGridAction.EnterEditMode, false, false);

                    break;

                case Keys.Right:

                    if (this.ugrd_CalibrationTime.Rows.Count == 0)
                    {
                        return;
                    }
                    this.ugrd_CalibrationTime.PerformAction(UltraGridAction.ExitEditMode, false, false);
                    this.ugrd_CalibrationTime.PerformAction(UltraGridAction.NextCell, false, false);
                    e.Handled = true;
                    this.ugrd_CalibrationTime.PerformAction(UltraGridAction.EnterEditMode, false, false);
                    break;
            }
        }

        /// <summary>
        /// Throws away unsaved edits: defaults are reapplied and the database is read again, in the
        /// same order and with the same flag guard as Form_Main_Load.
        /// </summary>
        private void btn_Reload_Click(object sender, EventArgs e)
        {
            // Stops row-activation handlers while rows are rebuilt.
            this.struMain.bFlag = false;
            Default_CalibrationTime();
            Load_CalibrationTimeInfo();
            this.struMain.bFlag = true;
            this.struMain.nActiveRow = 0;
            SetRangeInfoValue(this.struMain.nActiveRow);
        }

        /// <summary>
        /// Copies the eight times in struRange.nSection into each row whose valve number lies in
        /// from..to, painting changed cells red; other rows are left untouched.
        /// </summary>
        private void SetRangeInfo(Range_Stru struRange)
        {
            int i, j;
            for (i = 0; i < this.ugrd_CalibrationTime.Rows.Count; i++)
            {
                // The match is made on the valve number in column 1, not on the row index, so
                // Paste valves 201..202 can be matched.
                if (Convert.ToInt32(this.ugrd_CalibrationTime.Rows[i].Cells[1].Value) >= struRange.nFrom && Convert.ToInt32(this.ugrd_CalibrationTime.Rows[i].Cells[1].Value) <= struRange.nTo)
                {
                    for (j = 2; j <= 9; j++)
                    {
                        // nSection[0..7] maps to columns 2..9; equal values are left as they are,
                        // so they don't turn red.
                        if (Convert.ToInt32(this.ugrd_CalibrationTime.Rows[i].Cells[j].Value) != struRange.nSection[j - 2])
                        {
                            this.ugrd_CalibrationTime.Rows[i].Cells[j].Value = struRange.nSection[j - 2];
                            this.ugrd_CalibrationTime.Rows[i].Cells[j].Appearance.ForeColor = Color.Red;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Picks the block of valves offered to the Range dialog: from the given valve up to 5
        /// more, cut off at the end of its type's range.
        /// </summary>
        private BlockRange_Stru RangeBlock(int nNo)
        {
            int i = 0;
            BlockRange_Stru struRange;

            // Used when the valve is in none of the three ranges.
            struRange.nFrom = 1;
            struRange.nTo = 5;

            for (i = 0; i < ValveType.Max; i++)
            {
                if (this.struMain.struTypeRange[1].nType == ValveType.Dye)
                {
                    if (nNo >= this.struMain.struTypeRange[1].nFrom && nNo <= this.struMain.struTypeRange[1].nTo)
                    {
                        // e.g. Dye valve 10 gives 10..15, and 48 gives 48..53, cut to 48..51.
                        struRange.nFrom = nNo;
                        struRange.nTo = nNo + 5;
                        if (struRange.nTo > this.struMain.struTypeRange[1].nTo)
                        {
                            struRange.nTo = this.struMain.struTypeRange[1].nTo;
                        }

                        // Only the last valve of a range gives a one-valve block.
                        if (struRange.nFrom == struRange.nTo)
                        {
                            if (struRange.nTo == this.struMain.struTypeRange[1].nTo)
                            {
                                // For Dye, the last valve 51 becomes 46..51.
                                struRange.nFrom = struRange.nTo - 5;
                            }
                        }

                        return struRange;
                    }
                }
            }

            for (i = 0; i < ValveType.Max; i++)
            {
                if (this.struMain.struTypeRange[3].nType == ValveType.Water)
                {
                    if (nNo >= this.struMain.struTypeRange[3].nFrom && nNo <= this.struMain.struTypeRange[3].nTo)
                    {
                        struRange.nFrom = nNo;
                        struRange.nTo = nNo + 5;
                        if (struRange.nTo > this.struMain.struTypeRange[3].nTo)
                        {
                            struRange.nTo = this.struMain.struTypeRange[3].nTo;
                        }

                        if (struRange.nFrom == struRange.nTo)
                        {
                            if (struRange.nTo == this.struMain.struTypeRange[3].nTo)
                            {
                                // For Water, valve 53 becomes 52..53, since the range holds only
                                // two valves.
                                struRange.nFrom = this.struMain.struTypeRange[3].nFrom;
                            }
                        }
                        return struRange;
                    }
                }
            }

            for (i = 0; i < ValveType.Max; i++)
            {
                if (this.struMain.struTypeRange[4].nType == ValveType.Paste)
                {
                    if (nNo >= this.struMain.struTypeRange[4].nFrom && nNo <= this.struMain.struTypeRange[4].nTo)
                    {
                        struRange.nFrom = nNo;
                        struRange.nTo = nNo + 5;
                        if (struRange.nTo > this.struMain.struTypeRange[4].nTo)
                        {
                            struRange.nTo = this.struMain.struTypeRange[4].nTo;
                        }

                        if (struRange.nFrom == struRange.nTo)
                        {
                            if (struRange.nTo == this.struMain.struTypeRange[4].nTo)
                            {
                                // For Paste, valve 202 becomes 201..202.
                                struRange.nFrom = this.struMain.struTypeRange[4].nFrom;
                            }
                        }
                        return struRange;
                    }
                }
            }

            // Reached only when the valve is in no range; the block is then 1..5.
            return struRange;
        }

        /// <summary>
        /// Opens the Range dialog for a block around the active row's valve and, on OK, applies the
        /// dialog's times to that block in the grid.
        /// </summary>
        private void btn_Range_Click(object sender, EventArgs e)
        {
            // An empty grid (Coeff128.mdb could not be read) has no valve to start a block from.
            if (this.ugrd_CalibrationTime.Rows.Count == 0)
            {
                return;
            }
            // A new dialog each time; it is closed and disposed below.
            Form_Range Range = new Form_Range();

            // nActiveRow was set by the last row activation, or 0 after a load.
            BlockRange_Stru struRange = RangeBlock(Convert.ToInt32(this.ugrd_CalibrationTime.Rows[this.struMain.nActiveRow].Cells[1].Value));
            this.struMain.struRange.nFrom = struRange.nFrom;
            this.struMain.struRange.nTo = struRange.nTo;

            // The dialog gets the block bounds together with the active row's snapshot times in
            // nSection.
            Range.Range = this.struMain.struRange;
            Range.ShowDialog();
            // Cancel leaves the grid and the stored range as they were.
            if (Range.DialogResult == DialogResult.OK)
            {
                // The dialog's range, with any edited times, replaces the stored one before it is
                // applied.
                this.struMain.struRange = Range.Range;
                SetRangeInfo(this.struMain.struRange);
            }
            // Close and Dispose release the modal dialog's resources.
            Range.Close();
            Range.Dispose();
        }

        /// <summary>
        /// Takes the given row's eight times as the snapshot used by SetCellChange and offered by
        /// the Range dialog.
        /// </summary>
        private void SetRangeInfoValue(int nRow)
        {
            int i;

            // An empty grid (Coeff128.mdb could not be read) has no row to take.
            if (this.ugrd_CalibrationTime.Rows.Count == 0)
            {
                return;
            }
            // Columns 2..9 fill nSection[0..7].
            for (i = 2; i <= 9; i++)
            {
                this.struMain.struRange.nSection[i - 2] = Convert.ToInt32(this.ugrd_CalibrationTime.Rows[nRow].Cells[i].Value);
            }
        }

        /// <summary>
        /// Paints a cell of the given row red when its value differs from the snapshot or is 0 or
        /// below; cells that match are not reset to black.
        /// </summary>
        private void SetCellChange(int nActiveRow)
        {
            int i;

            if (this.ugrd_CalibrationTime.Rows.Count == 0)
            {
                return;
            }
            for (i = 2; i <= 9; i++)
            {
                try
                {
                    // e.g. snapshot 120 and cell 115 turns red; a cell holding 0 turns red even if
                    // the snapshot also held 0.
                    if (Convert.ToInt32(this.ugrd_CalibrationTime.Rows[nActiveRow].Cells[i].Value) != this.struMain.struRange.nSection[i - 2] || Convert.ToInt32(this.ugrd_CalibrationTime.Rows[nActiveRow].Cells[i].Value) <= 0)
                    {
                        this.ugrd_CalibrationTime.Rows[nActiveRow].Cells[i].Appearance.ForeColor = Color.Red;
                    }
                }
                catch
                {
                    // A value that can't be converted to an int is also painted red.
                    this.ugrd_CalibrationTime.Rows[nActiveRow].Cells[i].Appearance.ForeColor = Color.Red;
                }
            }
        }
        /// <summary>
        /// Moving to another cell rechecks the active row, so an edit just finished shows red at
        /// once.
        /// </summary>
        private void ugrd_CalibrationTime_AfterCellActivate(object sender, EventArgs e)
        {
            SetCellChange(this.struMain.nActiveRow);
        }

        /// <summary>
        /// Runs before the active row changes, so nActiveRow still points at the row being left and
        /// its edits are marked.
        /// </summary>
        private void ugrd_CalibrationTime_BeforeRowActivate(object sender, EventArgs e)
        {

            // Skipped while rows are being loaded.
            if (this.struMain.bFlag == false)
            {
                return;
            }
            SetCellChange(this.struMain.nActiveRow);
        }

        /// <summary>
        /// Once the new row is active, records it and retakes the snapshot from it.
        /// </summary>
        private void ugrd_CalibrationTime_AfterRowActivate(object sender, EventArgs e)
        {
            if (this.struMain.bFlag == false)
            {
                return;
            }
            // The grid row index; SetCellChange and btn_Range_Click use it to find the row.
            this.struMain.nActiveRow = this.ugrd_CalibrationTime.ActiveRow.Index;
            SetRangeInfoValue(this.struMain.nActiveRow);
        }
        #endregion
    }
}
