using System;
using System.Collections.Generic;

namespace DalleTor.ObjectModel
{
    /// <summary>
    /// A dye or auxiliary product, with its strength, concentration limits and cost.
    /// </summary>
    public class Product
    {
        /// <summary>
        /// Gets or sets the code.
        /// </summary>
        /// <value>The code.</value>
        public String Code { get; set; }

        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        /// <value>The name.</value>
        public String Name { get; set; }

        /// <summary>
        /// Gets or sets the product type.
        /// </summary>
        /// <value>The product type.</value>
        public String Type { get; set; }

        /// <summary>
        /// Gets or sets the strength.
        /// </summary>
        /// <value>The strength.</value>
        public Double Strength { get; set; }

        /// <summary>
        /// Gets or sets the saturation factor.
        /// </summary>
        /// <value>The saturation factor.</value>
        public Double SaturationFactor { get; set; }

        /// <summary>
        /// Gets or sets the life hours.
        /// </summary>
        /// <value>The life hours.</value>
        public Int32 LifeHours { get; set; }

        /// <summary>
        /// Gets or sets the cal unit.
        /// </summary>
        /// <value>The cal unit.</value>
        public Int32 CalUnit { get; set; }

        /// <summary>
        /// Gets or sets the min conc.
        /// </summary>
        /// <value>The min conc.</value>
        public Double MinConc { get; set; }

        /// <summary>
        /// Gets or sets the max conc.
        /// </summary>
        /// <value>The max conc.</value>
        public Double MaxConc { get; set; }

        /// <summary>
        /// Gets or sets the cost per kg.
        /// </summary>
        /// <value>The cost per kg.</value>
        public Double CostPerKg { get; set; }

        /// <summary>
        /// Gets or sets the solutions.
        /// </summary>
        /// <value>The solutions.</value>
        public virtual IEnumerable<Solution> Solutions { get; set; }

    }

}
