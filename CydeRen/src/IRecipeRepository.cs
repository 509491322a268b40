/*
 * Contract that RecipeRepository implements: all recipe headers for a code and version, or only
 * the first.
 */
using System.Collections.Generic;

namespace CydeRen
{
    public interface IRecipeRepository
    {
        IEnumerable<Recipe> FindByRecipeCode(string strCode, int lVersion);

        Recipe GetFirstRecord(string strCode, int lVersion);
    }
}
