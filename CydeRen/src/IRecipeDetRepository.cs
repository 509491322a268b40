/*
 * Contract for reading RecipeDet rows by recipe code and version; RecipeRepository hands one
 * instance to every recipe it loads.
 */
using System.Collections.Generic;

namespace CydeRen
{
    public interface IRecipeDetRepository
    {
        IEnumerable<RecipeDet> FindByRecipeCode(string recipeCode, int version);
        IEnumerable<RecipeDet> GetTopTenRecord(string recipeCode, int version);
    }
}
