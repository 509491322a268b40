/*
 * Describes two tables, RecipeHead and RecipeDet, by column and index lists chosen by exact table
 * name, with an empty list for any other name. It reports no old column set (null) and an empty
 * list of other SQL.
 */
using System.Collections.Generic;

namespace RepairMelroRiaDB
{
    /// <summary>
    /// table structure strategy for database ShadeLib.mdb
    /// </summary>
    public class ShadeLib : IDbStrategy
    {
        public List<string> GetAllTableName()
        {
            return new List<string> { "RecipeHead", "RecipeDet" };
        }

        public List<string> GetAllFieldName(string tableName)
        {
            List<string> fields = new List<string>();

            List<string> RecipeHead = new List<string> { "strCode", "strSerial", "dwCostPerKg" };
            // These eight RecipeDet columns all occur, in the same order, in RecipeCard's
            // thirteen-column RecipeDet, which also uses the same four-column index.
            List<string> RecipeDet = new List<string> { "strCode", "strSerial", "strProdCode", "strProdName", "dwRate",
            "strUnit", "Mark", "dwCalWt" };
          
            switch(tableName)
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

        public List<string> GetAllOldFieldName(string tableName)
        {
            return null;
        }

        public List<string> GetTableIndex(string tableName)
        {
            List<string> index = new List<string>();

            // The RecipeHead index names all three of its columns, dwCostPerKg included, so every
            // column takes part in it.
            List<string> RecipeHead = new List<string> { "strCode", "strSerial", "dwCostPerKg" };
            List<string> RecipeDet = new List<string> { "strCode", "strSerial", "strProdCode", "Mark" };

            switch(tableName)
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
