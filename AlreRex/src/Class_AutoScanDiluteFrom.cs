using System;
using System.Data;
using VelroDor;

namespace AlreRex
{
    /// <summary>
    /// Lists, machine by machine, the bottles that can be a bottle's dilution source, with the
    /// weight each would dispense (Class_DiluteInfo.Get_Target).
    /// </summary>
    internal class Class_AutoScanDiluteFrom
    {
        private const int iMaxDiluteCell = 15;
        private AutoScanDiluteCellStru[] struAutoScanDiluteCell = new AutoScanDiluteCellStru[iMaxDiluteCell];
        private SelectSolutionInfo_Stru struSelectSolutionInfo;

        /// <summary>
        /// The bottle to dilute: its concentration, unit and target weight.
        /// </summary>
        public SelectSolutionInfo_Stru SelectSolutionInfo
        {
            set
            {
                struSelectSolutionInfo = value;
            }
        }

        /// <summary>
        /// The candidates of the last OptimizeDiluteFrom, in the order its SQL gave them; unused
        /// entries have iMachine -99.
        /// </summary>
        public AutoScanDiluteCellStru[] GetOptimizeDiluteInfo
        {
            get
            {
                return struAutoScanDiluteCell;
            }
        }

        /// <summary>
        /// The machines to search, in the six slots of the machine flags ([1] Machine 6x, [2] to
        /// [5] M1 to M4), so each slot's flag goes with its machine. Only Machine 6x and the machine
        /// itself can give a source (Form_Main.Find_OptimizeDiluteFrom), so the other slots hold 0,
        /// none: Machine 6x is searched first, then the machine itself.
        /// </summary>
        public int[] OptimizeSeq(int iMachineNo)
        {
            int[] iMachine = Class_Com.iSlotMachine;
            int[] iSequ = new int[6];
            for (int i = 1; i < 6; i++)
            {
                if (iMachine[i] == 64 || iMachine[i] == iMachineNo)
                {
                    iSequ[i] = iMachine[i];
                }
            }
            return iSequ;
        }

        /// <summary>
        /// Runs strSql on the Solution.mdb at strPath (machine iMachineNo) and keeps up to 15 rows
        /// as candidates. A file that cannot be read gives none.
        /// </summary>
        public void OptimizeDiluteFrom(string strPath, int iMachineNo, string strSql)
        {
            Class_DiluteInfo cDiluteInfo = new Class_DiluteInfo();
            UserCtrl_DataBase uctlDataBase = new UserCtrl_DataBase();
            DataTable dtDataBase;
            int i;

            for (i = 0; i < iMaxDiluteCell; i++)
            {
                struAutoScanDiluteCell[i].iMachine = -99;
                struAutoScanDiluteCell[i].iBottle = 0;
                struAutoScanDiluteCell[i].fConc = 0;
                struAutoScanDiluteCell[i].fTargetWt = 0;
            }
            try
            {
                uctlDataBase.ConnectionString = strPath;
                dtDataBase = uctlDataBase.Read_Access("Solution", strSql);
                for (i = 0; i < dtDataBase.Rows.Count && i < iMaxDiluteCell; i++)
                {
                    struSelectSolutionInfo.fDiluteConc = Convert.ToDouble(dtDataBase.Rows[i]["dwConc"]);
                    struSelectSolutionInfo.iDiluteUnit = Convert.ToInt32(dtDataBase.Rows[i]["nConcUnitBase"]);
                    struAutoScanDiluteCell[i].iMachine = iMachineNo;
                    struAutoScanDiluteCell[i].iBottle = Convert.ToInt32(dtDataBase.Rows[i]["lBottNo"]);
                    struAutoScanDiluteCell[i].fConc = struSelectSolutionInfo.fDiluteConc;
                    struAutoScanDiluteCell[i].fTargetWt = cDiluteInfo.Get_Target(struSelectSolutionInfo);
                }
            }
            catch
            {
            }
            uctlDataBase.Dispose();
        }
    }
}
