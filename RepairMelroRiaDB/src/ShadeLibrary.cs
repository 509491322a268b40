/*
 * Describes RecipeHead and RecipeDet with the same columns as the Recipe strategy, plus a leading
 * strShadeLibraryKey column in both tables. Lists are selected by exact table name, with an empty
 * list for unknown names. GetAllOldFieldName returns null and GetOtherSQL an empty list.
 */
using System.Collections.Generic;

namespace RepairMelroRiaDB
{
    /// <summary>
    /// the table strategy for database ShadeLibrary.mdb
    /// 170408 C add two fields lDispFlag and dwStdDispWt
    /// 171106 C add db pk index
    /// </summary>
    class ShadeLibrary : IDbStrategy
    {
        public List<string> GetAllTableName()
        {
            return new List<string> { "RecipeHead", "RecipeDet" };
        }

        /// <summary>
        /// Both lists open with strShadeLibraryKey, the one column that both tables' indexes share.
        /// </summary>
        public List<string> GetAllFieldName(string tableName)
        {
            List<string> fields = new List<string>();

            List<string> RecipeHead = new List<string> { "strShadeLibraryKey", "strCode", "lVersion", "strName", "strSubstateCode", 
                "strOperator", "strCustomer", "dwSampleWt", "dwLiquidRatio", "dwTotalWt", "dtModifyDate", "dwCostPerKg", "strUser1", 
                "strUser2", "strUser3", "bAddWater", "strPotCode", "dwStdDispWt", "lDispFlag" };//170408 add lDispFlag and dwStdDispWt
            List<string> RecipeDet = new List<string> { "strShadeLibraryKey", "strCode", "lVersion", "nSide", "lDetSeq", "bManualSel", "lBottNo", 
                "strProdCode", "dwRate", "strUnit", "dwCalWt", "dwStrength", "dwDispWt"};

            switch (tableName)
            {
                case "RecipeHead":
                    fields = RecipeHead;
                    break;
                case "RecipeDet":
                    fields = RecipeDet;
                    break;
            }

            return fields;
        }

        /// <summary>
        /// Returns null, so this strategy offers no older column list and callers must check for
        /// null.
        /// </summary>
        public List<string> GetAllOldFieldName(string tableName)
        {
            return null;
        }


        public List<string> GetTableIndex(string tableName)
        {
            List<string> index = new List<string>();

            //171106
            List<string> RecipeHead = new List<string> { "strShadeLibraryKey" };
            // Unlike Recipe, which indexes on strCode and lVersion, these tables index on
            // strShadeLibraryKey, with lDetSeq added for RecipeDet; strCode and lVersion are part
            // of neither index.
            List<string> RecipeDet = new List<string> { "strShadeLibraryKey", "lDetSeq" };

            switch (tableName)
            {
                case "RecipeHead":
                    index = RecipeHead;
                    break;
                case "RecipeDet":
                    index = RecipeDet;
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
