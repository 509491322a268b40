using System;
using System.Collections.Generic;
using DalleTor.Infrastructure;

namespace DalleTor.ObjectModel
{
    /// <summary>
    /// A recipe header; Code and Version together identify it, and RecipeDetails hold its
    /// ingredients.
    /// </summary>
    public class Recipe : IAggregateRoot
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
        /// Gets or sets the name.
        /// </summary>
        /// <value>The name.</value>
        public String Name { get; set; }

        /// <summary>
        /// Gets or sets the substrate code.
        /// </summary>
        /// <value>The substrate code.</value>
        public String SubstateCode { get; set; }

        /// <summary>
        /// Gets or sets the operator.
        /// </summary>
        /// <value>The operator.</value>
        public String Operator { get; set; }

        /// <summary>
        /// Gets or sets the customer.
        /// </summary>
        /// <value>The customer.</value>
        public String Customer { get; set; }

        /// <summary>
        /// Gets or sets the sample wt.
        /// </summary>
        /// <value>The sample wt.</value>
        public Double SampleWt { get; set; }

        /// <summary>
        /// Gets or sets the liquid ratio.
        /// </summary>
        /// <value>The liquid ratio.</value>
        public Double LiquidRatio { get; set; }

        /// <summary>
        /// Gets or sets the total wt.
        /// </summary>
        /// <value>The total wt.</value>
        public Double TotalWt { get; set; }

        /// <summary>
        /// Gets or sets the modify date.
        /// </summary>
        /// <value>The modify date.</value>
        public DateTime ModifyDate { get; set; }

        /// <summary>
        /// Gets or sets the cost per kg.
        /// </summary>
        /// <value>The cost per kg.</value>
        public Double CostPerKg { get; set; }

        /// <summary>
        /// Gets or sets the user1.
        /// </summary>
        /// <value>The user1.</value>
        public String User1 { get; set; }

        /// <summary>
        /// Gets or sets the user2.
        /// </summary>
        /// <value>The user2.</value>
        public String User2 { get; set; }

        /// <summary>
        /// Gets or sets the user3.
        /// </summary>
        /// <value>The user3.</value>
        public String User3 { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [add water].
        /// </summary>
        /// <value><c>true</c> if [add water]; otherwise, <c>false</c>.</value>
        public Boolean AddWater { get; set; }

        /// <summary>
        /// Gets or sets the pot code.
        /// </summary>
        /// <value>The pot code.</value>
        public String PotCode { get; set; }

        /// <summary>
        /// Gets or sets the STD disp wt.
        /// </summary>
        /// <value>The STD disp wt.</value>
        public Double StdDispWt { get; set; }

        /// <summary>
        /// Gets or sets the disp flag.
        /// </summary>
        /// <value>The disp flag.</value>
        public Int32 DispFlag { get; set; }

        /// <summary>
        /// Gets or sets the recipe details.
        /// </summary>
        /// <value>The recipe details.</value>
        public virtual IEnumerable<RecipeDet> RecipeDetails { get; set; }   
    }
}
