/*
 * Describes the layout of eleven tables: their names in a fixed order, each table's columns and
 * the columns that form its index. Both lookups rebuild every list on each call and select one by
 * exact table name, so each call returns a new list and an unmatched name yields an empty list.
 * GetAllOldFieldName and GetOtherSQL both return null here.
 */
using System.Collections.Generic;

namespace RepairMelroRiaDB
{
    /// <summary>
    /// table structure strategy for database RecipeCard.mdb
    /// </summary>
    public class RecipeCard : IDbStrategy
    {
        /// <summary>
        /// Every name here must also appear as a case in both switch statements below; a name
        /// missing from one of them gets an empty list from that lookup.
        /// </summary>
        public List<string> GetAllTableName()
        {
            return new List<string> { "CardHeadTemp", "Customer", "Material", "RecipeCardDet", 
                "RecipeCardHead", "RecipeDet", "RecipeHeadTemp", "Sequency", "ShadeType", "Tempurature", "Vendor"};
        }

        /// <summary>
        /// All eleven lists are allocated on every call although only one is returned. A null or
        /// unknown tableName matches no case and returns the empty list created first.
        /// </summary>
        public List<string> GetAllFieldName(string tableName)
        {
            List<string> fields= new List<string>();

            // RecipeCardHead below repeats these eight columns in the same order and appends
            // dwCostPerKg.
            List<string> CardHeadTemp = new List<string> { "CardNo", "PoNo", "SequenceNo", "CustomerID", "Material", "Vendor", 
                "Temprature", "Page" };
            List<string> Customer = new List<string> { "CustomerID" };
            // Material, ShadeType, Tempurature and Vendor each hold one column named like the
            // table, and GetTableIndex returns that same column as their whole index; Customer's
            // single column is CustomerID.
            List<string> Material = new List<string> { "Material" };
            List<string> RecipeCardDet = new List<string> { "CardNo", "strCode", "strSerial", "ShadeType", "SpecialRecipe", "SRPercentage",
                "Page" };
            List<string> RecipeCardHead = new List<string> { "CardNo", "PoNo", "SequenceNo", "CustomerID", "Material", 
                "Vendor", "Temprature", "Page", "dwCostPerKg" };
            // RecipeDet is the widest list at thirteen columns; four of them, strCode, strSerial,
            // strProdCode and Mark, form its index.
            List<string> RecipeDet = new List<string> { "strCode", "strSerial", "strProdCode", "strProdName", "dwRate", 
                "strUnit", "Mark", "ShadeType", "strSerial2", "SpecialRecipe", "SRPercentage", "dwCostPerKg", "dwCalWt" };
            List<string> RecipeHeadTemp = new List<string> { "strCode", "strSerial", "ShadeType", "dwCostPerKg" };
            List<string> Sequency = new List<string> { "Date", "No" };
            List<string> ShadeType = new List<string> { "ShadeType" };
            List<string> Tempurature = new List<string> { "Tempurature" };
            List<string> Vendor = new List<string> { "Vendor" };

            switch (tableName)
            {
                case "CardHeadTemp":
                    fields = CardHeadTemp;
                    break;
                case "Customer":
                    fields = Customer;
                    break;
                case "Material":
                    fields = Material;
                    break;
                case "RecipeCardDet":
                    fields = RecipeCardDet;
                    break;
                case "RecipeCardHead":
                    fields = RecipeCardHead;
                    break;
                case "RecipeDet":
                    fields = RecipeDet;
                    break;
                case "RecipeHeadTemp":
                    fields = RecipeHeadTemp;
                    break;
                case "Sequency":
                    fields = Sequency;
                    break;
                case "ShadeType":
                    fields = ShadeType;
                    break;
                case "Tempurature":
                    fields = Tempurature;
                    break;
                case "Vendor":
                    fields = Vendor;
                    break;
            }

            return fields;
        }

        /// <summary>
        /// Returns null rather than a list, so a caller must test for null before using the result.
        /// </summary>
        public List<string> GetAllOldFieldName(string tableName)
        {
            return null;
        }

        /// <summary>
        /// Each index column listed here also appears in the same table's field list, so keep the
        /// two lookups in step when renaming a column.
        /// </summary>
        public List<string> GetTableIndex(string tableName)
        {
            List<string> index = new List<string>();

            // CardHeadTemp and RecipeCardHead are indexed on the pair CardNo and Page, not on
            // CardNo alone.
            List<string> CardHeadTemp = new List<string> { "CardNo", "Page" };
            List<string> Customer = new List<string> { "CustomerID" };
            List<string> Material = new List<string> { "Material" };
            // RecipeCardDet's index leaves out its ShadeType, SpecialRecipe, SRPercentage and Page
            // columns.
            List<string> RecipeCardDet = new List<string> { "CardNo", "strCode", "strSerial"};
            List<string> RecipeCardHead = new List<string> { "CardNo", "Page" };
            List<string> RecipeDet = new List<string> { "strCode", "strSerial", "strProdCode", "Mark" };
            List<string> RecipeHeadTemp = new List<string> { "strCode", "strSerial" };
            // Sequency's two columns, Date and No, are both its whole field list and its whole
            // index.
            List<string> Sequency = new List<string> { "Date", "No" };
            List<string> ShadeType = new List<string> { "ShadeType" };
            List<string> Tempurature = new List<string> { "Tempurature" };
            List<string> Vendor = new List<string> { "Vendor" };

            switch (tableName)
            {
                case "CardHeadTemp":
                    index = CardHeadTemp;
                    break;
                case "Customer":
                    index = Customer;
                    break;
                case "Material":
                    index = Material;
                    break;
                case "RecipeCardDet":
                    index = RecipeCardDet;
                    break;
                case "RecipeCardHead":
                    index = RecipeCardHead;
                    break;
                case "RecipeDet":
                    index = RecipeDet;
                    break;
                case "RecipeHeadTemp":
                    index = RecipeHeadTemp;
                    break;
                case "Sequency":
                    index = Sequency;
                    break;
                case "ShadeType":
                    index = ShadeType;
                    break;
                case "Tempurature":
                    index = Tempurature;
                    break;
                case "Vendor":
                    index = Vendor;
                    break;
            }

            return index;
        }

        /// <summary>
        /// Returns null, while the other strategies shown return an empty list, so code calling
        /// this through IDbStrategy has to handle both results.
        /// </summary>
        public List<string> GetOtherSQL()
        {
            return null;
        }
    }
}
