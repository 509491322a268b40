/*
 * Runs the private async steps of ShellViewModel's delete by reflection on a Recipe.mdb in the
 * work folder, twice, then checks the recipe file and both backups.
 */
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using RecipeRemovalTool.ViewModels;
using Xunit;

namespace Enterprise.Tests
{
    [Collection("cwd")]
    public class RecipeRemovalToolShellViewModelTests
    {
        /// <summary>
        /// Delete itself needs PresentationFramework (its MessageBox), which Mono lacks, so the test awaits the
        /// steps Delete awaits, in its order, twice without picking the folder again.
        /// </summary>
        [Fact]
        public async Task DeleteStepsRemoveTheRecipesOfTheRangeAfterBackingThemUp()
        {
            using (var folder = new WorkFolder())
            {
                string mdb = folder.NewMdb("Recipe", Path.Combine(folder.Path, "Recipe.mdb"));
                folder.Sql(mdb, "INSERT INTO RecipeHead (strCode, lVersion, dtModifyDate) VALUES ('R1', 1, '2024-03-09 12:00:00'), ('R2', 1, '2024-03-20 18:00:00'), ('R3', 1, '2024-03-21 08:00:00');"
                    + "INSERT INTO RecipeDet (strCode, lVersion, nSide, lDetSeq) VALUES ('R1', 1, 1, 1), ('R2', 1, 1, 1), ('R3', 1, 1, 1)");
                // The range 10 to 20 March 2024 takes in R2, modified on the 20th at 18:00, and
                // leaves out R1 on the 9th and R3 on the 21st, so only R2 should go.
                var shell = new ShellViewModel { RecipeFile = mdb, SelectedFromYear = 2024, SelectedFromMonth = 3, SelectedFromDay = 10, SelectedToYear = 2024, SelectedToMonth = 3, SelectedToDay = 20 };

                foreach (int wait in new[] { 0, 1000 })
                {
                    await Task.Delay(wait); // a second apart, as the backup's name has seconds
                    foreach (string step in new[] { "BackupRecipeFile", "CheckState", "DeleteSql", "Compact" })
                        await (Task)typeof(ShellViewModel).GetMethod(step, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(shell, null);
                }

                // Each query yields one ordered comma list, and the two results come back on
                // separate lines.
                string codes = "SELECT group_concat(strCode) FROM (SELECT strCode FROM RecipeHead ORDER BY 1); SELECT group_concat(strCode) FROM (SELECT strCode FROM RecipeDet ORDER BY 1)";
                Assert.Equal("R1,R3\nR1,R3", folder.Sql(mdb, codes));
                // Sorted by name, the first backup is the older one: it was taken before any
                // deletion and holds all three recipes, while the second was taken in the second
                // pass after R2 was gone.
                Assert.Equal(new[] { "R1,R2,R3\nR1,R2,R3", "R1,R3\nR1,R3" }, Directory.GetFiles(folder.Path, "Recipe-*.bak").OrderBy(f => f).Select(f => folder.Sql(f, codes)));
            }
        }
    }
}
