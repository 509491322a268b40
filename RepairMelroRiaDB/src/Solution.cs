/*
 * Describes the single Solution table: its current nineteen columns, an older fifteen-column set
 * and an index on lBottNo alone. It is the only strategy shown whose GetAllOldFieldName returns a
 * list rather than null. Each lookup returns an empty list for any table name other than Solution.
 */
using System.Collections.Generic;

namespace RepairMelroRiaDB
{
    /// <summary>
    /// the table structure strategy for database Solution.mdb
    /// 10606211A add rfid
    /// 10609250A add machine no
    /// </summary>
    class Solution : IDbStrategy
    {
        public List<string> GetAllTableName()
        {
            return new List<string> { "Solution" };
        }
        
        public List<string> GetAllFieldName(string tableName)
        {
            List<string> fields = new List<string>();

            // The last four columns, lRFID, lMachineNo, lDiluteFromMachine and lDiluteFromBottle,
            // are the ones absent from GetAllOldFieldName's list.
            List<string> Solution = new List<string> { "lBottNo", "lPosition", "strProdCode", "dwConc", "nConcUnitBase", 
                "dwCurrStockWt", "dtMakeDate", "dtLastDispDateTime", "dwMaxMakeWt", "strMakeProcess", "dwSpecificGravity", 
                "lRefreshSec", "lRefreshInterval", "strDiluteProcess", "strDyePot", "lRFID", "lMachineNo", "lDiluteFromMachine", "lDiluteFromBottle" };//10606211AAdd //10609250A add

            switch (tableName)
            {
                case "Solution":
                    fields = Solution;
                    break;
            }

            return fields;
        }

        public List<string> GetAllOldFieldName(string tableName)
        {
            List<string> fields = new List<string>();

            // Matches the first fifteen entries of GetAllFieldName's list in the same order, so
            // both lists must stay aligned if a shared column is renamed.
            List<string> Solution = new List<string> { "lBottNo", "lPosition", "strProdCode", "dwConc", "nConcUnitBase", 
                "dwCurrStockWt", "dtMakeDate", "dtLastDispDateTime", "dwMaxMakeWt", "strMakeProcess", "dwSpecificGravity", 
                "lRefreshSec", "lRefreshInterval", "strDiluteProcess", "strDyePot" };

            switch (tableName)
            {
                case "Solution":
                    fields = Solution;
                    break;
            }

            return fields;
        }

        public List<string> GetTableIndex(string tableName)
        {
            List<string> index = new List<string>();

            // The index is the single column lBottNo, which leads both field lists.
            List<string> Solution = new List<string> { "lBottNo" };

            switch (tableName)
            {
                case "Solution":
                    index = Solution;
                    break;
            }

            return index;
        }

        public List<string> GetOtherSQL()
        {
            return new List<string>();
        }
    }
}
