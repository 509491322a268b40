/*
 * Builds Solution objects in memory instead of querying storage. FindSolution returns a fixed
 * default whose DiluteFrom is chosen from the machine and bottle numbers. UpdateSolution discards
 * its input, and the other queries throw NotImplementedException.
 */
using System.Collections.Generic;
using ValbetorObjectModel;

namespace NormeNia
{
    public class MockSolutionRepository: ISolutionRepository
    {
        public Solution FindSolution(int machineNo, int bottleNo)
        {
            // A fresh object is built on each call, so callers may change it without affecting
            // later results.
            var itemToCreate = new Solution { MachineNo = machineNo, BottleNo = bottleNo, Conc = 0.5M , UnitId = 0, CurrentStockWeight = 300, ProductId = 1, MaxMakeWt=300, 
                DiluteFrom=45, DiluteProcess = "ACID", MakeProcess="ACID"};

            // Machine 64 keeps Conc 0.5 and gets DiluteFrom 6 whatever the bottle number.
            if (machineNo==64)
            {
                itemToCreate.Conc = 0.5M;
                itemToCreate.DiluteFrom = 6;
            }
            else
            {
                // These checks run in order with no else, so the last and tightest matching bound
                // wins. Bottle 25 passes the checks from <90 down to <30 and ends at 3, bottle 15
                // ends at 1, and bottle 90 or higher keeps the default 45.
                if (bottleNo<90)
                {
                    itemToCreate.DiluteFrom = 9;
                }
                if (bottleNo < 80)
                {
                    itemToCreate.DiluteFrom = 8;
                }
                if (bottleNo < 70)
                {
                    itemToCreate.DiluteFrom = 7;
                }
                if (bottleNo < 60)
                {
                    itemToCreate.DiluteFrom = 2;
                }
                if (bottleNo < 50)
                {
                    itemToCreate.DiluteFrom = 5;
                }
                if (bottleNo < 40)
                {
                    itemToCreate.DiluteFrom = 4;
                }
                if (bottleNo < 30)
                {
                    itemToCreate.DiluteFrom = 3;
                }
                if (bottleNo < 20)
                {
                    itemToCreate.DiluteFrom = 1;
                }
            }
            

            return itemToCreate;
        }

        public IEnumerable<Solution> FindSolutionsByProductCode(string productCode)
        {
            throw new System.NotImplementedException();
        }

        public IEnumerable<Solution> GetAllSolutions()
        {
            throw new System.NotImplementedException();
        }

        public IEnumerable<Solution> GetSolutionsWhere(bool stockOut, bool lifeTime)
        {
            throw new System.NotImplementedException();
        }

        /// <summary>
        /// Accepts the solution and keeps nothing, so a later FindSolution still returns the
        /// defaults.
        /// </summary>
        public void UpdateSolution(Solution solution)
        {
        }
    }
}
