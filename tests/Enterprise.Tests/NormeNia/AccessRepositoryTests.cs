/*
 * Checks the NormeNia Access repositories against user, product and solution databases built in a
 * temporary work folder. Machine seeds one user on machine 3 and drive D, product RED and two RED
 * bottles, and returns the user that GetUserInfo reads back. Every test builds its repositories
 * from that user. The tests cover reading a product and its bottles, updating one bottle, the
 * stock and lifetime filters of GetSolutionsWhere, and reading process steps by code.
 */
using System;
using System.Linq;
using DalleTor.ObjectModel;
using NormeNia;
using Xunit;

namespace Enterprise.Tests
{
    [Collection("cwd")]
    public class NormeNiaAccessTests
    {
        /// <summary>
        /// The drive letter and the M3 folder match the machine 3 and drive D of the user row; the
        /// third test also inserts into this file directly.
        /// </summary>
        private const string Solution = @"D:\MelroRia\Data\M3\Solution.mdb";

        /// <summary>User.mdb names machine 3 on drive D; Product.mdb and M3's Solution.mdb hold product RED.</summary>
        private static User Machine(WorkFolder work)
        {
            // The insert gives no column list, so its values follow the column order of the User
            // schema.
            work.Sql(work.NewMdb("User", @"C:\MelroRia\User\User.mdb"), "INSERT INTO [User] VALUES (3, 2, 'D', 'pw')");
            work.Sql(work.NewMdb("Product", @"D:\MelroRia\Data\Product.mdb"),
                "INSERT INTO Product (strCode, strName, lLifeHours, dwMinConc, dwMaxConc, wColorRed, iRFID) VALUES ('RED', 'Red 3B', 24, 0.01, 5, 200, 7)");
            // Make dates are set relative to now, so bottle 1 is always 48 hours old, past RED's
            // 24-hour life, and bottle 2 only 1 hour old; bottle 2 also holds 150 in stock against
            // bottle 1's 500, which the filter test relies on.
            work.Sql(work.NewMdb("Solution", Solution),
                "INSERT INTO Solution (lBottNo, lPosition, strProdCode, dwConc, nConcUnitBase, dwCurrStockWt, dtMakeDate) VALUES " +
                "(1, 11, 'RED', 0.5, 1, 500, '" + DateTime.Now.AddHours(-48).ToString("yyyy-MM-dd HH:mm:ss") + "'), " +
                "(2, 12, 'RED', 2, 0, 150, '" + DateTime.Now.AddHours(-1).ToString("yyyy-MM-dd HH:mm:ss") + "')");
            return new UserRepository().GetUserInfo();
        }

        [Fact]
        public void ReadsTheProductAndItsSolutionsOfTheUsersMachine()
        {
            using (var work = new WorkFolder())
            {
                User user = Machine(work);
                Assert.Equal(3, user.MachineNo);
                Assert.Equal("D", user.DataDrive);

                var product = new MDBProductRepository(user).GetProduct("RED");
                Assert.Equal("Red 3B", product.Name);
                Assert.Equal(5M, product.MaxConc);
                // BottleNo is expected to carry 7, the value inserted as iRFID.
                Assert.Equal(7, product.BottleNo);

                var solutions = new MDBSolutionRepository(user).FindSolutionsByProductCode("RED").ToList();
                // Bottle numbers are sorted first, so the order the repository returns them in
                // does not matter.
                Assert.Equal(new[] { 1, 2 }, solutions.Select(s => s.BottleNo).OrderBy(b => b));
                Assert.All(solutions, s => Assert.Equal(3, s.MachineNo));
                Assert.Equal("g/l", solutions.Single(s => s.BottleNo == 1).ConcUnitDisplay);
            }
        }

        [Fact]
        public void UpdateSolutionWritesStockAndMakeDate()
        {
            using (var work = new WorkFolder())
            {
                var repository = new MDBSolutionRepository(Machine(work));
                var solution = repository.FindSolution(3, 2);
                solution.CurrentStockWeight = 987.5M;
                solution.MakeDate = new DateTime(2024, 5, 1, 10, 0, 0);
                repository.UpdateSolution(solution);

                var read = repository.FindSolution(3, 2);
                Assert.Equal(987.5M, read.CurrentStockWeight);
                Assert.Equal(new DateTime(2024, 5, 1, 10, 0, 0), read.MakeDate);
                // Bottle 1 keeps its 500, so the update touched only the row of bottle 2.
                Assert.Equal(500M, repository.FindSolution(3, 1).CurrentStockWeight);

                // A bottle without a make date keeps none, and its weight is still written.
                read.CurrentStockWeight = 12.5M;
                read.MakeDate = null;
                repository.UpdateSolution(read);
                Assert.Equal(12.5M, repository.FindSolution(3, 2).CurrentStockWeight);
                Assert.Null(repository.FindSolution(3, 2).MakeDate);
            }
        }

        [Fact]
        public void StockOutAndLifetimeFilterDifferentBottles()
        {
            using (var work = new WorkFolder())
            {
                var repository = new MDBSolutionRepository(Machine(work));
                // BLUE lives 48 hours: bottle 3 is past it, bottle 4 only past RED's 24.
                work.Sql(@"D:\MelroRia\Data\Product.mdb", "INSERT INTO Product (strCode, strName, lLifeHours) VALUES ('BLUE', 'Blue 2R', 48)");
                work.Sql(Solution, "INSERT INTO Solution (lBottNo, lPosition, strProdCode, dwCurrStockWt, dtMakeDate) VALUES " +
                    "(3, 13, 'BLUE', 500, '" + DateTime.Now.AddHours(-72).ToString("yyyy-MM-dd HH:mm:ss") + "'), " +
                    "(4, 14, 'BLUE', 500, '" + DateTime.Now.AddHours(-30).ToString("yyyy-MM-dd HH:mm:ss") + "')");
                // With the first flag only bottle 2 comes back, the one holding 150 instead of
                // 500; with the second, bottles 1 (48 hours against 24) and 3 (72 against 48),
                // while bottle 4 at 30 hours stays out because BLUE's own 48-hour life applies.
                Assert.Equal(2, repository.GetSolutionsWhere(true, false).Single().BottleNo);
                Assert.Equal(new[] { 1, 3 }, repository.GetSolutionsWhere(false, true).Select(s => s.BottleNo).OrderBy(b => b));
                Assert.Empty(repository.GetSolutionsWhere(false, false));
            }
        }

        [Fact]
        public void ReadsTheStepsOfAProcessByCode()
        {
            using (var work = new WorkFolder())
            {
                User user = Machine(work);
                work.Sql(work.NewMdb("Process", @"D:\MelroRia\Data\Process.mdb"),
                    "INSERT INTO Process VALUES ('ACID', 1, 'C', 30, 45), ('ACID', 2, 'D', 0, 0), ('BASE', 1, 'C', 100, 20)");
                // GetDetail("ACID") must leave out the BASE step and return ACID's two steps in
                // step order, since the list is compared without sorting.
                var steps = new MDBProcessDetailsRepository(user).GetDetail("ACID").ToList();
                Assert.Equal(new[] { "C", "D" }, steps.Select(s => s.OldType));
                Assert.Equal(30M, steps[0].PercentOrMin);
                Assert.Equal(45, steps[0].Temperature);
            }
        }
    }
}
