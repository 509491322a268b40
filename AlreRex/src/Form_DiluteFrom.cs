/*
 * Shows a fixed dialog that lists bottles a source solution can be diluted from and reports the
 * one the user clicks. The caller fills the write-only properties, which land in the single
 * struFormDiluteFrom value, then shows the form. Form_DiluteFrom_Load reads that state and fills
 * the grid through Load_DiluteSolution, once for the source machine and once more for each other
 * enabled machine slot, then preselects the previous source. ugrd_DiluteFrom_MouseClick turns a
 * clicked row into struSelectDiluteInfo, which the caller reads back through
 * SelectDiluteBottleInfo after the dialog closes.
 */
namespace AlreRex {
    using System;
    using System.Windows.Forms;
    using AlreRex;
    using VelroDor;


    public partial class Form_DiluteFrom : Form {
        /// <summary>
        /// Holds every input and result of the dialog; the setters below write its fields, and the
        /// load and click handlers read and update them in place.
        /// </summary>
        private Form_DiluteFromStru struFormDiluteFrom;

        /// <summary>
        /// Joined directly before "M" and the machine number to form each Solution.mdb path, so it
        /// must end with a path separator.
        /// </summary>
        public string PathFolder {
            set {
                struFormDiluteFrom.strPath = value;
            }
        }

        /// <summary>
        /// Its iSelectTarget, fSelectConc and iSelectUnit drive the target weights.
        /// Load_DiluteSolution overwrites its fDiluteConc and iDiluteUnit for each listed bottle,
        /// so afterwards they hold the last row's values.
        /// </summary>
        public SelectSolutionInfo_Stru SelectSolutionInfo {
            set {
                struFormDiluteFrom.struSelectSolutionInfo = value;
            }
        }

        /// <summary>
        /// Supplies the source machine, bottle, concentration, unit and product code that are shown
        /// and queried on load. It also gives the previous dilute-from machine and bottle that get
        /// preselected.
        /// </summary>
        public SourceDiluteInfo_Stru SourceBottleInfo {
            set {
                struFormDiluteFrom.struSourceDiluteInfo = value;
            }
        }

        /// <summary>
        /// Read after the dialog closes. It holds zeros when the stock row was chosen, and the
        /// previous source when no row was clicked.
        /// </summary>
        public SelectDiluteInfo_Stru SelectDiluteBottleInfo {
            get {
                return (struFormDiluteFrom.struSelectDiluteInfo);
            }
        }

        /// <summary>
        /// Only entries 1 to 5 are read by the load loop; entry 0 is never checked.
        /// </summary>
        public bool[] CheckMachine {
            set {
                struFormDiluteFrom.bMachine = value;
            }
        }

        public Form_DiluteFrom() {
            InitializeComponent();
            // Both flag arrays hold six machine slots and start all false. CheckMachine replaces
            // bMachine wholesale, so callers should pass six entries.
            struFormDiluteFrom.bMachine = new bool[6];
            for (int i = 0; i < 6; i++) {
                struFormDiluteFrom.bMachine[i] = false;
            }

            struFormDiluteFrom.bMachineFolder = new bool[6];
            for (int i = 0; i < 6; i++) {
                struFormDiluteFrom.bMachineFolder[i] = false;
            }
        }

        /// <summary>
        /// Reads all the values the properties set, so they must be assigned before the form is
        /// shown.
        /// </summary>
        private void Form_DiluteFrom_Load(object sender, EventArgs e) {
            Class_Ini cIni = new Class_Ini();
            Class_Com cCom = new Class_Com();
            Class_ProgramInfo cProgramInfo = new Class_ProgramInfo();

            // When this ini flag is false, a source-row target weight under 0.2 is highlighted in
            // red.
            struFormDiluteFrom.bAddDyeLessThen02 = cIni.AddDyeLessThen02;

            cCom.PathFolder = struFormDiluteFrom.strPath;
            // Per-slot folder flags, indexed like bMachine, which the machine loop below combines
            // with the caller's choices.
            struFormDiluteFrom.bMachineFolder = cCom.Get_SolutionFolder;

            // Starts from the previous source, so the caller reads it back if no row is clicked.
            struFormDiluteFrom.struSelectDiluteInfo.iMachineFrom = struFormDiluteFrom.struSourceDiluteInfo.iDiluteFromMachine;
            struFormDiluteFrom.struSelectDiluteInfo.iBottleNo = struFormDiluteFrom.struSourceDiluteInfo.iDiluteFromBottle;
            // fDispWt is not set here; it is filled only if the previous source bottle is found in
            // the grid.
            struFormDiluteFrom.struSelectDiluteInfo.fConc = 0;

            // The group box above the grid shows the source bottle, with its concentration at five
            // decimals.
            lbl_BottleNo.Text = Convert.ToString(struFormDiluteFrom.struSourceDiluteInfo.iBottle);
            lbl_Conc.Text = String.Format("{0:f5}", struFormDiluteFrom.struSourceDiluteInfo.fConc);
            lbl_Unit.Text = struFormDiluteFrom.struSourceDiluteInfo.strUnit;

            struFormDiluteFrom.struCalculTarget.struOrg.iBottle = struFormDiluteFrom.struSourceDiluteInfo.iBottle;
            struFormDiluteFrom.struCalculTarget.struOrg.fConc = struFormDiluteFrom.struSourceDiluteInfo.fConc;

            Init_DiluteUltra();

            String strSolution;
            // With machine number 3 this gives strPath followed by M3\Solution.mdb. This first
            // call, with bAppend false, builds the stock and source rows and starts the list.
            strSolution = struFormDiluteFrom.strPath + "M" + struFormDiluteFrom.struSourceDiluteInfo.iMachineNo + "\\Solution.mdb";
            int iRowCount;
            iRowCount = Load_DiluteSolution(strSolution, struFormDiluteFrom.struSourceDiluteInfo.iMachineNo, false, 0);

            int iMachine;
            int iDataMachine;
            // A slot is added only when both its folder flag and the caller's flag are true. Each
            // append continues from the row index the previous call returned.
            for (iMachine = 1; iMachine <= 5; iMachine++) {
                if (struFormDiluteFrom.bMachineFolder[iMachine] == true && struFormDiluteFrom.bMachine[iMachine] == true) {
                    // Skips the slot whose Class_Com.iSlotMachine entry equals the source machine
                    // number, since that machine's file was already read by the first call.
                    if (struFormDiluteFrom.struSourceDiluteInfo.iMachineNo != Class_Com.iSlotMachine[iMachine]) {
                        {
                            // Maps slot to folder number: slots 2 to 5 read folders M1 to M4, and
                            // slot 1 reads M64. For example, slot 3 opens M2\Solution.mdb and
                            // labels its rows machine 2.
                            iDataMachine = 1;
                            switch (iMachine) {
                                case 2:
                                    iDataMachine = 1;
                                    break;
                                case 3:
                                    iDataMachine = 2;
                                    break;
                                case 4:
                                    iDataMachine = 3;
                                    break;
                                case 5:
                                    iDataMachine = 4;
                                    break;
                                case 1:
                                    iDataMachine = 64;
                                    break;
                                default:
                                    break;
                            }
                            strSolution = struFormDiluteFrom.strPath + "M" + Convert.ToString(iDataMachine) + "\\Solution.mdb";
                            iRowCount = Load_DiluteSolution(strSolution, iDataMachine, true, iRowCount);
                        }
                    }
                }
            }

            // Fills the status strip labels once the grid is complete.
            cProgramInfo.Show_ProgramInfo(statusStrip1);
        }

        /// <summary>
        /// Disables the input areas and shows a wait cursor when false, and restores both when
        /// true.
        /// </summary>
        private void Set_Screen(bool bEnable) {
            gb_SourceInfo.Enabled = bEnable;
            gb_DiluteFrom.Enabled = bEnable;
            btn_OK.Enabled = bEnable;

            if (bEnable == false) {
                this.Cursor = Cursors.WaitCursor;
            } else {
                this.Cursor = Cursors.Default;
            }
            // Processes pending messages so the new enabled state and cursor are repainted before
            // any long work that follows.
            Application.DoEvents();
        }

        /// <summary>
        /// Overrides the designer widths and alignment for the six columns of band 0.
        /// </summary>
        private void Init_DiluteUltra() {
            ugrd_DiluteFrom.DisplayLayout.MaxColScrollRegions = 1;
            ugrd_DiluteFrom.DisplayLayout.MaxRowScrollRegions = 1;
            ugrd_DiluteFrom.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
            ugrd_DiluteFrom.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;

            ugrd_DiluteFrom.DisplayLayout.Bands[0].Columns[0].Width = 45;
            ugrd_DiluteFrom.DisplayLayout.Bands[0].Columns[1].Width = 90;
            ugrd_DiluteFrom.DisplayLayout.Bands[0].Columns[2].Width = 100;
            ugrd_DiluteFrom.DisplayLayout.Bands[0].Columns[3].Width = 100;
            ugrd_DiluteFrom.DisplayLayout.Bands[0].Columns[4].Width = 100;
            ugrd_DiluteFrom.DisplayLayout.Bands[0].Columns[5].Width = 100;

            for (int i = 0; i < 6; i++) {
                ugrd_DiluteFrom.DisplayLayout.Bands[0].Columns[i].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;

                // Columns 3 (Conc.) and 5 (Target Wt.) hold numbers and align right; the rest are
                // centered.
                if (i == 3 || i == 5) {
                    ugrd_DiluteFrom.DisplayLayout.Bands[0].Columns[i].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
                } else {
                    ugrd_DiluteFrom.DisplayLayout.Bands[0].Columns[i].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
                }
                ugrd_DiluteFrom.DisplayLayout.Bands[0].Columns[i].CellAppearance.TextVAlign = Infragistics.Win.VAlign.Middle;
                // Disabling sorting keeps rows in the order they were written. The click handler
                // and the append offsets rely on that order, since both address rows by index.
                ugrd_DiluteFrom.DisplayLayout.Bands[0].Columns[i].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            }

        }

        private void Dilute_Info(int iMachine, int iBottle) {
        }

        /// <summary>
        /// Scales the selected target by the ratio of the select concentration to the dilute
        /// concentration, each divided by its unit divisor. For example, target 100 at 0.5 with
        /// unit 0, diluted from a bottle of 5 with unit 0, gives 100 × 0.005 / 0.05 = 10.
        /// </summary>
        private Double _Get_Target(SelectSolutionInfo_Stru struSelectSolutionInfo) {
            int iDiluteDev = 100;
            int iSelectDev = 100;

            if (struSelectSolutionInfo.iSelectUnit == 0) {
                iSelectDev = 100;
            } else {
                iSelectDev = 1000;
            }

            // Unit 0 divides by 100, units 1 and 2 divide by 1000, and any other value keeps the
            // default 100.
            switch (struSelectSolutionInfo.iDiluteUnit) {
                case 0:
                    iDiluteDev = 100;
                    break;
                case 1:
                    iDiluteDev = 1000;
                    break;
                case 2:
                    iDiluteDev = 1000;
                    break;
                default:
                    break;
            }

            return struSelectSolutionInfo.iSelectTarget * (struSelectSolutionInfo.fSelectConc / iSelectDev) / (struSelectSolutionInfo.fDiluteConc / iDiluteDev);
        }

        /// <summary>
        /// Reads one Solution.mdb, writes its matching bottles into the grid and returns the index
        /// of the last row written, so the next call can append after it. With bAppend false it
        /// clears the grid and first writes the stock and source rows. With bAppend true it
        /// continues after row iRow and labels the new rows with iMachine. Any failure shows an
        /// error box naming the file and returns 0.
        /// </summary>
        private int Load_DiluteSolution(String strSolutionFile, int iMachine, Boolean bAppend, int iRow) {

            UserCtrl_DataBase uctlDataBase = new UserCtrl_DataBase();
            System.Data.DataTable dtDataBase;
            Class_SolutionInfo cSolutionInfo = new Class_SolutionInfo();
            Class_DiluteInfo cDiluteInfo = new Class_DiluteInfo();
            int iReturnRow = 0;
            int i;
            int j;
            int iTempNo;

            String strTemp;

            Double dTemp;
            try {
                uctlDataBase.ConnectionString = strSolutionFile;
                String strProductCode = (struFormDiluteFrom.struSourceDiluteInfo.strProductCode ?? "").Replace("'", "''");
                // Only bottles of the same product with a strictly higher concentration than the
                // source are listed, strongest first. Quotes in the product code are doubled so
                // they stay inside the SQL literal, and the concentration is written with a point
                // whatever the locale.
                dtDataBase = uctlDataBase.Read_Access("Solution", "Select * from Solution Where strProdCode = '" + strProductCode + "' and dwConc > " + Convert.ToString(struFormDiluteFrom.struSourceDiluteInfo.fConc, System.Globalization.CultureInfo.InvariantCulture) + " Order by [dwConc] DESC");

                // A fresh load puts the stock solution in row 0 and the source bottle in row 1, so
                // database rows start at index 2.
                if (bAppend == false) {
                    ///////////////////////////////////////////////////////////////////////
                    //  1. Stock Solution Info.
                    ///////////////////////////////////////////////////////////////////////
                    uds_DiluteFrom.Rows.Clear();
                    ugrd_DiluteFrom.Rows.Band.AddNew();
                    // Machine and bottle 0 mark the stock row; the click handler treats row 0
                    // separately and reports zeros for it.
                    ugrd_DiluteFrom.Rows[0].Cells[0].Value = 1;
                    ugrd_DiluteFrom.Rows[0].Cells[1].Value = "0";
                    ugrd_DiluteFrom.Rows[0].Cells[2].Value = "0";
                    ugrd_DiluteFrom.Rows[0].Cells[3].Value = "-----";

                    ///////////////////////////////////////////////////////////////////////
                    //  2. Source Info.
                    ///////////////////////////////////////////////////////////////////////
                    ugrd_DiluteFrom.Rows.Band.AddNew();
                    // The source row carries bottle 0 and the weight of the solute itself rather
                    // than a diluted amount.
                    ugrd_DiluteFrom.Rows[1].Cells[0].Value = 2;
                    ugrd_DiluteFrom.Rows[1].Cells[1].Value = iMachine;
                    ugrd_DiluteFrom.Rows[1].Cells[2].Value = "0";
                    ugrd_DiluteFrom.Rows[1].Cells[3].Value = lbl_Conc.Text;
                    ugrd_DiluteFrom.Rows[1].Cells[4].Value = lbl_Unit.Text;

                    // Unit 0 divides by 100 and any other unit by 1000. For example, target 200 at
                    // 0.1 with unit 0 gives 0.2, written as "0.200".
                    if (struFormDiluteFrom.struSelectSolutionInfo.iSelectUnit == 0) {
                        dTemp = struFormDiluteFrom.struSelectSolutionInfo.iSelectTarget * struFormDiluteFrom.struSelectSolutionInfo.fSelectConc / 100.0;
                    } else {
                        dTemp = struFormDiluteFrom.struSelectSolutionInfo.iSelectTarget * struFormDiluteFrom.struSelectSolutionInfo.fSelectConc / 1000.0;
                    }
                    strTemp = String.Format("{0:f3}", dTemp);
                    ugrd_DiluteFrom.Rows[1].Cells[5].Value = strTemp;

                    // The check uses the unrounded value, so target 150 at 0.1 with unit 0 gives
                    // 0.15 and turns the cell red with white text, while 0.2 stays plain.
                    if (struFormDiluteFrom.bAddDyeLessThen02 == false) {
                        if (dTemp < 0.2) {
                            ugrd_DiluteFrom.Rows[1].Cells[5].Appearance.BackColor = System.Drawing.Color.Red;
                            ugrd_DiluteFrom.Rows[1].Cells[5].Appearance.ForeColor = System.Drawing.Color.White;
                        }
                    }
                    ///////////////////////////////////////////////////////////////////////
                    //  3. Dilute Info.
                    ///////////////////////////////////////////////////////////////////////
                    for (i = 0; i < dtDataBase.Rows.Count; i++) {
                        ugrd_DiluteFrom.Rows.Band.AddNew();
                        // Numbers continue from 3 after the stock and source rows, so database row
                        // i sits at grid index i + 2.
                        ugrd_DiluteFrom.Rows[i + 2].Cells[0].Value = i + 3;
                        ugrd_DiluteFrom.Rows[i + 2].Cells[1].Value = Convert.ToString(struFormDiluteFrom.struSourceDiluteInfo.iMachineNo);
                        ugrd_DiluteFrom.Rows[i + 2].Cells[2].Value = Convert.ToString(dtDataBase.Rows[i]["lBottNo"]);

                        strTemp = String.Format("{0:f5}", Convert.ToDouble(dtDataBase.Rows[i]["dwConc"]));
                        ugrd_DiluteFrom.Rows[i + 2].Cells[3].Value = strTemp;

                        ugrd_DiluteFrom.Rows[i + 2].Cells[4].Value = cSolutionInfo.Get_UnitString(Convert.ToInt32(dtDataBase.Rows[i]["nConcUnitBase"]));

                        // The row's concentration and unit are written into the shared select info
                        // before Get_Target is called, so each bottle's weight uses its own
                        // strength.
                        struFormDiluteFrom.struSelectSolutionInfo.fDiluteConc = Convert.ToDouble(dtDataBase.Rows[i]["dwConc"]);
                        struFormDiluteFrom.struSelectSolutionInfo.iDiluteUnit = Convert.ToInt32(dtDataBase.Rows[i]["nConcUnitBase"]);
                        strTemp = String.Format("{0:f3}", cDiluteInfo.Get_Target(struFormDiluteFrom.struSelectSolutionInfo));

                        ugrd_DiluteFrom.Rows[i + 2].Cells[5].Value = strTemp;
                    }
                    // The index of the last row, after which an append continues.
                    iReturnRow = i + 1;
                } else {
                    // Numbering continues from the "No." value of the last row already in the
                    // grid. For example, if iRow is 4 and holds number 5, the first appended row
                    // goes to index 5 with number 6.
                    iTempNo = Convert.ToInt32(ugrd_DiluteFrom.Rows[iRow].Cells[0].Value);
                    for (i = 0; i < dtDataBase.Rows.Count; i++) {
                        ugrd_DiluteFrom.Rows.Band.AddNew();
                        j = i + iRow + 1;
                        // Rows appended for another machine carry that machine's folder number, so
                        // the click handler reports it as the machine to dilute from.
                        ugrd_DiluteFrom.Rows[j].Cells[0].Value = iTempNo + i + 1;
                        ugrd_DiluteFrom.Rows[j].Cells[1].Value = Convert.ToString(iMachine);
                        ugrd_DiluteFrom.Rows[j].Cells[2].Value = Convert.ToString(dtDataBase.Rows[i]["lBottNo"]);

                        strTemp = String.Format("{0:f5}", Convert.ToDouble(dtDataBase.Rows[i]["dwConc"]));
                        ugrd_DiluteFrom.Rows[j].Cells[3].Value = strTemp;
                        ugrd_DiluteFrom.Rows[j].Cells[4].Value = cSolutionInfo.Get_UnitString(Convert.ToInt32(dtDataBase.Rows[i]["nConcUnitBase"]));
                        struFormDiluteFrom.struSelectSolutionInfo.fDiluteConc = Convert.ToDouble(dtDataBase.Rows[i]["dwConc"]);
                        struFormDiluteFrom.struSelectSolutionInfo.iDiluteUnit = Convert.ToInt32(dtDataBase.Rows[i]["nConcUnitBase"]);
                        strTemp = String.Format("{0:f3}", cDiluteInfo.Get_Target(struFormDiluteFrom.struSelectSolutionInfo));
                        ugrd_DiluteFrom.Rows[j].Cells[5].Value = strTemp;
                    }
                    // When there are no matching bottles, i stays 0 and the same iRow is returned,
                    // so a later append still continues from the right row.
                    iReturnRow = iRow + i;
                }

                ///////////////////////////////////////////////////////////////////////
                //  Select the previous Dilute From bottle
                ///////////////////////////////////////////////////////////////////////
                for (i = 1; i < ugrd_DiluteFrom.Rows.Count; i++) {
                    // Runs over all rows written so far, skipping the stock row, and selects every
                    // row that matches the previous source machine and bottle. When several rows
                    // match, fDispWt ends with the target weight of the last one.
                    if ((Convert.ToInt32(ugrd_DiluteFrom.Rows[i].Cells[1].Value) == struFormDiluteFrom.struSourceDiluteInfo.iDiluteFromMachine) && (Convert.ToInt32(ugrd_DiluteFrom.Rows[i].Cells[2].Value) == struFormDiluteFrom.struSourceDiluteInfo.iDiluteFromBottle)) {
                        ugrd_DiluteFrom.Rows[i].Selected = true;
                        struFormDiluteFrom.struSelectDiluteInfo.fDispWt = Convert.ToDouble(ugrd_DiluteFrom.Rows[i].Cells[5].Value);
                    }
                }
            } catch {

                iReturnRow = 0;
                MessageBox.Show(this, "Please check Solution.mdb file (maybe format or lose fields error)" +
                    System.Environment.NewLine + System.Environment.NewLine + "in " + strSolutionFile, this.Text,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);

            }
            return (iReturnRow);
        }

        /// <summary>
        /// Fires on any click in the grid and copies the active row's machine, bottle and target
        /// weight into the result. Clicking row 0 reports all three as zero.
        /// </summary>
        private void ugrd_DiluteFrom_MouseClick(object send, MouseEventArgs e) {
            try {
                if (ugrd_DiluteFrom.ActiveRow.Index == 0) {
                    struFormDiluteFrom.struSelectDiluteInfo.iMachineFrom = 0;
                    struFormDiluteFrom.struSelectDiluteInfo.iBottleNo = 0;
                    struFormDiluteFrom.struSelectDiluteInfo.fDispWt = 0;
                } else {
                    // Cell values may be strings or numbers, so each one is converted. Clicking
                    // the source row yields its machine with bottle 0.
                    struFormDiluteFrom.struSelectDiluteInfo.iMachineFrom = Convert.ToInt32(ugrd_DiluteFrom.Rows[ugrd_DiluteFrom.ActiveRow.Index].Cells[1].Value);
                    struFormDiluteFrom.struSelectDiluteInfo.iBottleNo = Convert.ToInt32(ugrd_DiluteFrom.Rows[ugrd_DiluteFrom.ActiveRow.Index].Cells[2].Value);
                    struFormDiluteFrom.struSelectDiluteInfo.fDispWt = Convert.ToDouble(ugrd_DiluteFrom.Rows[ugrd_DiluteFrom.ActiveRow.Index].Cells[5].Value);
                }
            } catch {
                // Reached, for example, when no row is active. Machine and bottle are cleared, but
                // fDispWt keeps its earlier value.
                struFormDiluteFrom.struSelectDiluteInfo.iMachineFrom = 0;
                struFormDiluteFrom.struSelectDiluteInfo.iBottleNo = 0;
            }
        }

        private void btn_OK_Click(object sender, EventArgs e) {
        }

    }
}
