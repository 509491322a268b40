/*
 * Runs the DalleTor import form end to end: fixed-width customer lines are parsed into recipes,
 * saved into machine 1's Recipe database and queued in Queue2. Start seeds a User row for machine
 * 1, workstation 2 and drive D, creates empty Recipe and Queue databases, and writes customer.txt
 * with three recipe lines and a blank line. It then checks that LoadUser succeeds. InitParameter
 * chooses between adding paste and adding water. The later tests build on the same file to check
 * replace-on-save, recovery after a refused save, queue numbering and finish flags.
 */
using System;
using System.IO;
using System.Linq;
using DalleTor;
using DalleTor.DataAccess;
using DalleTor.Infrastructure;
using DalleTor.ObjectModel;
using Xunit;

namespace Enterprise.Tests
{
    [Collection("cwd")]
    public class DalleTorFormTests
    {
        /// <summary>
        /// Shared with the master-data tests, so both read the same M1 folder on drive D.
        /// </summary>
        internal static readonly User Wks = new User { MachineNo = 1, WksNo = 2, DataDrive = "D" };

        /// <summary>One fixed-width customer line; ingredients as "code=rate".</summary>
        static string Line(string code, string total, string ratio, params string[] ings)
        {
            // Fields in order: 27 blanks, total right-aligned in 6, ratio in 6, one x per
            // ingredient padded to 15, each code right-aligned in 3 (45 in all), each rate
            // right-aligned in 8 (120 in all), 33 blanks, and the recipe code in 15. Any line with
            // at most 15 ingredients is therefore 267 characters long.
            return new string(' ', 27) + total.PadLeft(6) + ratio.PadLeft(6) + new string('x', ings.Length).PadRight(15)
                + string.Concat(ings.Select(i => i.Split('=')[0].PadLeft(3))).PadRight(45)
                + string.Concat(ings.Select(i => i.Split('=')[1].PadLeft(8))).PadRight(120)
                + new string(' ', 33) + code.PadRight(15);
        }

        static Form1 Start(WorkFolder work)
        {
            string user = work.NewMdb("User", @"C:\MelroRia\User\User.mdb");
            work.Sql(user, "INSERT INTO [User] VALUES (1, 2, 'D', '')");
            work.NewMdb("Recipe", @"D:\MelroRia\Data\M1\Recipe.mdb");
            work.NewMdb("Queue", @"D:\MelroRia\Data\M1\Queue2.mdb");
            // RC1 has a total of 100 and a middle ingredient coded 1. The blank line and RC0, with
            // total 0, are there to be skipped, and RC2 has a single ingredient.
            File.WriteAllLines("customer.txt", new[] {
                Line("RC1", "100", "10", "R01=1.5", "1=2", "Y02=0.75"), "", Line("RC0", "0", "10", "R01=1"), Line("RC2", "250", "5", "B03=0.32") });
            var form = new Form1();
            Assert.True(form.LoadUser());
            return form;
        }

        static InitParameter Parameter(bool addPaste)
        {
            // AddWater is always the opposite of AddPaste here, so one call gives paste and the
            // other gives water.
            return new InitParameter { ImportFile = "customer.txt", PotCode = "P1", PasteCode = "PST", AddPaste = addPaste, AddWater = !addPaste };
        }

        [Fact]
        public void NoUserRowLeavesTheImportOff()
        {
            using (var work = new WorkFolder())
            using (var form = new Form1())
            {
                work.NewMdb("User", @"C:\MelroRia\User\User.mdb");
                // With an empty User table, LoadUser reports false.
                Assert.False(form.LoadUser());
            }
        }

        [Fact]
        public void ImportReadsRecipesSkipsZeroTotalsAndPaste()
        {
            using (var work = new WorkFolder())
            using (var form = Start(work))
            {
                var recipes = form.ImportRecipes(Parameter(false));
                // The blank line and the zero-total RC0 are left out.
                Assert.Equal(new[] { "RC1", "RC2" }, recipes.Select(r => r.Code));
                Assert.Equal(10, recipes[0].SampleWt);
                Assert.Equal("P1", recipes[0].PotCode);
                Assert.Equal(new[] { "R01", "Y02" }, recipes[0].RecipeDetails.Select(d => d.ProdCode));
                // Without paste, the ingredient coded 1 is dropped, and the remaining lines keep
                // their positions 1 and 3 rather than being renumbered.
                Assert.Equal(new[] { 1, 3 }, recipes[0].RecipeDetails.Select(d => d.Seq));
                // With AddPaste, the same second position becomes the PasteCode PST.
                Assert.Equal("PST", form.ImportRecipes(Parameter(true))[0].RecipeDetails.ElementAt(1).ProdCode);
            }
        }

        [Fact]
        public void ShortLineStopsTheImport()
        {
            using (var work = new WorkFolder())
            using (var form = Start(work))
            {
                // Only 200 of the 267 characters are kept, so the line ends inside the rate field
                // that starts at position 99. Reading it throws instead of the line being skipped.
                File.AppendAllText("customer.txt", Line("RC3", "100", "10", "R01=1").Substring(0, 200) + "\n");
                Assert.Throws<ArgumentOutOfRangeException>(() => form.ImportRecipes(Parameter(false)));
            }
        }

        [Fact]
        public void SaveTwiceReplacesTheRecipe()
        {
            using (var work = new WorkFolder())
            using (var form = Start(work))
            {
                // The first save uses paste and the second uses water; only the second must
                // survive.
                form.SaveRecipes(form.ImportRecipes(Parameter(true)));
                form.SaveRecipes(form.ImportRecipes(Parameter(false)));

                var unitOfWork = new UnitOfWork(Wks);
                var recipes = new RecipeRepository(Wks, new RecipeDetRepository(Wks, unitOfWork), unitOfWork);
                // Exactly one RC1 under key 0 proves the second save replaced the first instead of
                // adding to it.
                Recipe recipe = recipes.FindByPrimaryKey("RC1", 0).Single();
                Assert.IsType<RecipeProxy>(recipe);
                // AddWater true and details without PST show the values came from the second
                // import.
                Assert.True(recipe.AddWater);
                Assert.Equal(100, recipe.TotalWt);
                Assert.Equal(new[] { "R01", "Y02" }, recipe.RecipeDetails.OrderBy(d => d.Seq).Select(d => d.ProdCode));
                Assert.Single(recipes.FindByPrimaryKey("RC2", 0).Single().RecipeDetails);

                // Edits a loaded recipe in place and saves it back. The query returns rows joined
                // by newlines, so the bare "B03" means RC1 now has exactly one line.
                recipe.RecipeDetails = new[] { new RecipeDet { Code = "RC1", Side = 1, Seq = 1, ProdCode = "B03", Unit = "F" } };
                form.SaveRecipes(new[] { recipe }.ToList());
                Assert.Equal("B03", work.Sql(@"D:\MelroRia\Data\M1\Recipe.mdb", "SELECT strProdCode FROM RecipeDet WHERE strCode = 'RC1'"));
            }
        }

        [Fact]
        public void RefusedSaveDoesNotBlockTheNextImport()
        {
            using (var work = new WorkFolder())
            using (var form = Start(work))
            {
                // The same recipe code twice in one file.
                File.WriteAllLines("twice.txt", new[] { Line("RC9", "100", "10", "R01=1"), Line("RC9", "100", "10", "R01=1") });
                // The save fails as a whole; the RecipeHead check below shows no RC9 row was left
                // behind.
                Assert.ThrowsAny<Exception>(() => form.SaveRecipes(form.ImportRecipes(new InitParameter { ImportFile = "twice.txt", PotCode = "P1" })));

                var recipes = form.ImportRecipes(Parameter(false));
                form.SaveRecipes(recipes);
                form.QueueRecipes(recipes);
                // Each row comes back on its own line, so only RC1 and RC2 are in the table.
                Assert.Equal("RC1\nRC2", work.Sql(@"D:\MelroRia\Data\M1\Recipe.mdb", "SELECT strCode FROM RecipeHead ORDER BY strCode"));
                Assert.Equal(new[] { "RC1", "RC2" }, form.DispQueueList.Select(q => q.RecipeCode));
            }
        }

        [Fact]
        public void QueuedRowsShowTheirFinishFlag()
        {
            using (var work = new WorkFolder())
            using (var form = Start(work))
            {
                form.QueueRecipes(form.ImportRecipes(Parameter(false)));
                form.QueueRecipes(form.ImportRecipes(Parameter(false)));
                // The second queuing gets Codes 3 and 4, following the 1 and 2 of the first, and
                // the list holds only that latest batch.
                Assert.Equal(new[] { 3, 4 }, form.DispQueueList.Select(q => q.Code));
                // Fields are joined by |: lCode, recipe code, nFinish 0, dwSide 1 and iType 50,
                // for the first row the table returns.
                Assert.Equal("3|RC1|0|1|50", work.Sql(@"D:\MelroRia\Data\M1\Queue2.mdb", "SELECT lCode, strRecpCode, nFinish, dwSide, iType FROM Queue").Split('\n')[0]);

                work.Sql(@"D:\MelroRia\Data\M1\Queue2.mdb", "UPDATE Queue SET nFinish = 1 WHERE lCode = 4");
                // CheckQueue reloads the finish flags from the table, so only row 4 turns to 1.
                form.CheckQueue();
                Assert.Equal(new[] { 0, 1 }, form.DispQueueList.Select(q => q.Finish));
            }
        }

        [Fact]
        public void SingleQueueInsertIsFoundByItsFlag()
        {
            using (var work = new WorkFolder())
            {
                string queue = work.NewMdb("Queue", @"D:\MelroRia\Data\M1\Queue2.mdb");
                var repository = new DispQueueRepository(Wks);
                repository.InsertQueue(new DispQueue { RecipeCode = "RC1" });
                var item = new DispQueue { RecipeCode = "RC1" };
                repository.InsertQueue(item);
                // InsertQueue writes the new lCode back into the item, so the second insert gets
                // 2.
                Assert.Equal(2, item.Code);

                work.Sql(queue, "UPDATE Queue SET nFinish = 2 WHERE lCode = 2");
                // FindQueueFlag copies the nFinish of the item's row into Finish.
                repository.FindQueueFlag(item);
                Assert.Equal(2, item.Finish);
            }
        }
    }
}
