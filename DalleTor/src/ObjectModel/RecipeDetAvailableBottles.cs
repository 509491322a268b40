using System;
using System.Collections.Generic;

namespace DalleTor.ObjectModel
{
    /// <summary>
    /// Pairs a product with the bottles that can supply it.
    /// </summary>
    public class RecipeDetAvailableBottles
    {
        /// <summary>
        /// Gets or sets the product code.
        /// </summary>
        /// <value>The product code.</value>
        public String ProductCode { get; set; }

        /// <summary>
        /// Gets or sets the available bottles.
        /// </summary>
        /// <value>The available bottles.</value>
        public List<AvailableBottle> AvailableBottles { get; set; }
    }
}
