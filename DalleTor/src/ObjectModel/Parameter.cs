/*
 * Holds a single numeric setting, RecipeDispMinWt.
 */
namespace DalleTor.ObjectModel
{
    public class Parameter
    {
        public double RecipeDispMinWt { get; set; }
    }
}
