/*
 * Describes the schema of one table, Product, through hard-coded lists: its current field names,
 * an older field set, and its index field. Each lookup builds a fresh list on every call. It
 * returns an empty list for any table name other than the exact, case-sensitive "Product".
 */
using System.Collections.Generic;

namespace RepairMelroRiaDB
{
    class Product : IDbStrategy
    {
        public List<string> GetAllTableName()
        {
            return new List<string>() { "Product" };
        }

        public List<string> GetAllFieldName(string tableName)
        {
            List<string> result = new List<string>();
            // The current layout is the thirteen old fields followed by iRFID, iTowerPos,
            // dtPowderDate and lPowderLifeTime, in that order.
            List<string> product = new List<string>() { "strCode", "strName", "strType", "dwStrength", "dwSaturationFactor",
                 "lLifeHours", "nCalUnit", "dwMinConc", "dwMaxConc", "dwCostPerKg", "wColorRed",
                 "wColorGreen", "wColorBlue", "iRFID", "iTowerPos", "dtPowderDate", "lPowderLifeTime" };
            if (tableName == "Product")
            {
                result = product;
            }
            return result;
        }

        public List<string> GetAllOldFieldName(string tableName)
        {
            List<string> result = new List<string>();
            // Same order as the first thirteen current fields, so the two lists can be matched by
            // position.
            List<string> product = new List<string>() { "strCode", "strName", "strType", "dwStrength", "dwSaturationFactor",
                 "lLifeHours", "nCalUnit", "dwMinConc", "dwMaxConc", "dwCostPerKg", "wColorRed",
                 "wColorGreen", "wColorBlue" };
            if (tableName == "Product")
            {
                result = product;
            }
            return result;
        }

        public List<string> GetTableIndex(string tableName)
        {
            List<string> result = new List<string>();
            // strCode is the only index field.
            List<string> product = new List<string>() { "strCode" };
            if (tableName == "Product")
            {
                result = product;
            }
            return result;
        }

        public List<string> GetOtherSQL()
        {
            // Supplies no extra SQL statements.
            return new List<string>();
        }
    }
}
