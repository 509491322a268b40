/*
 * Supplies the fixed layout of two tables, RecipeHead and RecipeDet: their names, their column
 * names and the columns that form each table's index. Each lookup builds fresh lists on every call
 * and picks one by exact, case-sensitive table name. An unknown name gives an empty list rather
 * than an error.
 */
using System.Collections.Generic;

namespace RepairMelroRiaDB
{
    /// <summary>
    /// the table structure strategy for database Recipe.mdb
    /// </summary>
    class Recipe : IDbStrategy
    {
        #region IDbStrategy Members
        public List<string> GetAllTableName()
        {
            return new List<string> { "RecipeHead", "RecipeDet" };
        }

        /// <summary>
        /// Column names come back in the order written. A null or unmatched tableName matches no
        /// case and returns the empty list created first.
        /// </summary>
        public List<string> GetAllFieldName(string tableName)
        {
            List<string> fields = new List<string>();
  
            List<string> RecipeHead = new List<string> { "strCode", "lVersion", "strName", "strSubstateCode", 
                "strOperator", "strCustomer", "dwSampleWt", "dwLiquidRatio", "dwTotalWt", "dtModifyDate", "dwCostPerKg", "strUser1", 
                "strUser2", "strUser3", "bAddWater", "strPotCode", "dwStdDispWt", "lDispFlag" };//10606190CAdd
            List<string> RecipeDet = new List<string> { "strCode", "lVersion", "nSide", "lDetSeq", "bManualSel", "lBottNo", 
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
        /// Returns null, not an empty list, so enumerating the result without a null check would
        /// throw.
        /// </summary>
        public List<string> GetAllOldFieldName(string tableName)
        {
            return null;
        }


        public List<string> GetTableIndex(string tableName)
        {
            List<string> index = new List<string>();

            List<string> RecipeHead = new List<string> { "strCode", "lVersion" };
            // RecipeDet repeats RecipeHead's strCode and lVersion and adds nSide and lDetSeq, so
            // its index is four columns wide.
            List<string> RecipeDet = new List<string> { "strCode", "lVersion", "nSide", "lDetSeq" };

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
        #endregion
    }
}
