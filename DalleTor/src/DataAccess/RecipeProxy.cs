using System;
using System.Collections.Generic;
using System.Data.OleDb;
using DalleTor.ObjectModel;

namespace DalleTor.DataAccess
{
    /// <summary>
    /// Recipe that loads its detail lines on first access.
    /// </summary>
    public class RecipeProxy : Recipe
    {
        private bool _haveLoadedRecipeDetails;
        private IEnumerable<RecipeDet> _recipeDetails;
        /// <summary>
        /// Must be set before RecipeDetails is read.
        /// </summary>
        public IRecipeDetRepository RecipeDetRepository { get; set; }

        public bool HaveLoadedRecipeDetails()
        {
            return _haveLoadedRecipeDetails;
        }

        /// <summary>
        /// Caches the lazy sequence itself, so each enumeration runs the query again; a value set
        /// here replaces it and is what this getter returns.
        /// </summary>
        public override IEnumerable<RecipeDet> RecipeDetails
        {
            get
            {
                if (!HaveLoadedRecipeDetails())
                {
                    RetrieveRecipeDetails();
                    _haveLoadedRecipeDetails = true;
                }
                return _recipeDetails;
            }
            set
            {
                _recipeDetails = value;
                _haveLoadedRecipeDetails = true;
            }
        }

        private void RetrieveRecipeDetails()
        {
            _recipeDetails = RecipeDetRepository.FindByPrimaryKey(this.Code, this.Version);
        }

    }
}
