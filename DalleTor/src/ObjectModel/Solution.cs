using System;

namespace DalleTor.ObjectModel
{
    /// <summary>
    /// One solution bottle of a product at a given concentration, with its stock and make-up
    /// settings.
    /// </summary>
    public class Solution
    {
        /// <summary>
        /// Gets or sets the bottle no.
        /// </summary>
        /// <value>The bottle no.</value>
        public Int32 BottleNo { get; set; }

        /// <summary>
        /// Gets or sets the position.
        /// </summary>
        /// <value>The position.</value>
        public Int32 Position { get; set; }

        /// <summary>
        /// Gets or sets the code of the prod.
        /// </summary>
        /// <value>The code of the prod.</value>
        public String ProdCode { get; set; }

        /// <summary>
        /// Gets or sets the conc.
        /// </summary>
        /// <value>The conc.</value>
        public Double Conc { get; set; }

        /// <summary>
        /// Gets or sets the conc unit base.
        /// </summary>
        /// <value>The conc unit base.</value>
        public Int32 ConcUnitBase { get; set; }

        /// <summary>
        /// Gets or sets the current stock wt.
        /// </summary>
        /// <value>The current stock wt.</value>
        public Double CurrentStockWt { get; set; }

        /// <summary>
        /// Gets or sets the make date.
        /// </summary>
        /// <value>The make date.</value>
        public DateTime? MakeDate { get; set; }

        /// <summary>
        /// Gets or sets the last disp date time.
        /// </summary>
        /// <value>The last disp date time.</value>
        public DateTime? LastDispDateTime { get; set; }

        /// <summary>
        /// Gets or sets the max make wt.
        /// </summary>
        /// <value>The max make wt.</value>
        public Double MaxMakeWt { get; set; }

        /// <summary>
        /// Gets or sets the make process.
        /// </summary>
        /// <value>The make process.</value>
        public String MakeProcess { get; set; }

        /// <summary>
        /// Gets or sets the specific gravity.
        /// </summary>
        /// <value>The specific gravity.</value>
        public Double SpecificGravity { get; set; }

        /// <summary>
        /// Gets or sets the refresh SEC.
        /// </summary>
        /// <value>The refresh SEC.</value>
        public Int32 RefreshSec { get; set; }

        /// <summary>
        /// Gets or sets the refresh interval.
        /// </summary>
        /// <value>The refresh interval.</value>
        public Int32 RefreshInterval { get; set; }

        /// <summary>
        /// Gets or sets the dilute process.
        /// </summary>
        /// <value>The dilute process.</value>
        public String DiluteProcess { get; set; }

        /// <summary>
        /// Gets or sets the dye pot.
        /// </summary>
        /// <value>The dye pot.</value>
        public String DyePot { get; set; }
    }
}
