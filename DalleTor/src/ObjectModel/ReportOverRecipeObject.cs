using System;

namespace DalleTor.ObjectModel
{
    /// <summary>
    /// A report row for one bottle in a recipe, giving its worked-out and dispensed weights.
    /// </summary>
    public class ReportOverRecipeObject
    {
        /// <summary>
        /// Gets or sets the code.
        /// </summary>
        /// <value>The code.</value>
        public String Code { get; set; }

        /// <summary>
        /// Gets or sets the version.
        /// </summary>
        /// <value>The version.</value>
        public Int32 Version { get; set; }

        /// <summary>
        /// Gets or sets the bottle no.
        /// </summary>
        /// <value>The bottle no.</value>
        public Int32 BottleNo { get; set; }

        /// <summary>
        /// Gets or sets the code of the product.
        /// </summary>
        /// <value>The code of the product.</value>
        public String ProductCode { get; set; }

        /// <summary>
        /// Gets or sets the CAL wt.
        /// </summary>
        /// <value>The CAL wt.</value>
        public Double CalWt { get; set; }

        /// <summary>
        /// Gets or sets the disp wt.
        /// </summary>
        /// <value>The disp wt.</value>
        public Double DispWt { get; set; }
    }
}
