/*
 * Declares queries for Solution records (all of them, filtered by two flags, by machine and bottle
 * number, or by product code) plus saving one back.
 */
using System.Collections.Generic;
using ValbetorObjectModel;

namespace NormeNia
{
    public interface ISolutionRepository
    {
        IEnumerable<Solution> GetAllSolutions();
        IEnumerable<Solution> GetSolutionsWhere(bool stockOut, bool lifeTime);
        Solution FindSolution(int machineNo, int bottleNo);
        IEnumerable<Solution> FindSolutionsByProductCode(string productCode);
        void UpdateSolution(Solution solution);
    }


}
