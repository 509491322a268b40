using System;
using DalleTor.Infrastructure;

namespace DalleTor.ObjectModel
{
    /// <summary>
    /// One ingredient line of a recipe, matched to its header by Code and Version; Seq orders lines
    /// within a Side.
    /// </summary>
    public class RecipeDet : IAggregateRoot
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
        /// Gets or sets the side.
        /// </summary>
        /// <value>The side.</value>
        public Int32 Side { get; set; }

        /// <summary>
        /// Gets or sets the seq.
        /// </summary>
        /// <value>The seq.</value>
        public Int32 Seq { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [manual sel].
        /// </summary>
        /// <value><c>true</c> if [manual sel]; otherwise, <c>false</c>.</value>
        public Boolean ManualSel { get; set; }

        /// <summary>
        /// Gets or sets the bott no.
        /// </summary>
        /// <value>The bott no.</value>
        public Int32 BottNo { get; set; }

        /// <summary>
        /// Gets or sets the code of the prod.
        /// </summary>
        /// <value>The code of the prod.</value>
        public String ProdCode { get; set; }

        /// <summary>
        /// Gets or sets the rate.
        /// </summary>
        /// <value>The rate.</value>
        public Double Rate { get; set; }

        /// <summary>
        /// Gets or sets the unit.
        /// </summary>
        /// <value>The unit.</value>
        public String Unit { get; set; }

        /// <summary>
        /// Gets or sets the CAL wt.
        /// </summary>
        /// <value>The CAL wt.</value>
        public Double CalWt { get; set; }

        /// <summary>
        /// Gets or sets the strength.
        /// </summary>
        /// <value>The strength.</value>
        public Double Strength { get; set; }

        /// <summary>
        /// Gets or sets the disp wt.
        /// </summary>
        /// <value>The disp wt.</value>
        public Double DispWt { get; set; }

        /// <summary>
        /// Gets or sets the act conc.
        /// </summary>
        /// <value>The act conc.</value>
        public Double ActConc { get; set; }
    }


}
