/*
 * Computes the weight a source bottle would dispense for a selected bottle by scaling the target
 * weight by the ratio of their unit-adjusted concentrations.
 */
namespace AlreRex
{
    using System.Windows.Forms;

    internal class Class_DiluteInfo
    {
        /// <summary>
        /// Target times selected conc over dilute conc, each scaled by its unit (100 or 1000). For
        /// example, 200 × (50/100) / (10/100) = 1000. iDiluteUnit 1 and 2 both scale by 1000.
        /// </summary>
        public double Get_Target( SelectSolutionInfo_Stru struSelectSolutionInfo )
        {
            // Any iDiluteUnit outside 0 to 2 keeps this starting 100, so it is scaled like unit 0.
            int iConcUnit = 100, iDiluteConcUnit = 100;
            // Any nonzero iSelectUnit, not only 1, scales the selected conc by 1000.
            if (struSelectSolutionInfo.iSelectUnit == 0)
                iConcUnit = 100;
            else
                iConcUnit = 1000;
            switch( struSelectSolutionInfo.iDiluteUnit)
            {
                case    0 :
                    iDiluteConcUnit = 100;
                    break;
                case    1 :
                    iDiluteConcUnit = 1000;
                    break;
                case    2 :
                    iDiluteConcUnit = 1000;
                    break;
            }
            // The division is done in double, so an fDiluteConc of 0 gives infinity or NaN rather
            // than throwing.
            return struSelectSolutionInfo.iSelectTarget *
                      ( struSelectSolutionInfo.fSelectConc / iConcUnit ) /
                      ( struSelectSolutionInfo.fDiluteConc / iDiluteConcUnit );
        }
    }

}
