/*
 * Checks that the CydeRen repositories read machine 2's databases on drive D and map their columns
 * onto objects. Each test builds one database file with WorkFolder at the path the repository
 * derives from the DBParameter, fills it with SQL, and compares what the repository returns.
 * Per-machine data lives under Data\M2, while Product and MemData sit directly under Data. The
 * tests therefore also pin down which file each repository opens.
 */
using System.Linq;
using CydeRen;
using Xunit;

namespace Enterprise.Tests
{
    [Collection("cwd")]
    public class CydeRenRepositoryTests
    {
        /// <summary>
        /// MachineNo 2 and DataDriver D give the D:\MelroRia\Data\M2 folder used by most tests
        /// below.
        /// </summary>
        private static readonly DBParameter Parameter = new DBParameter { MachineNo = 2, DataDriver = "D" };

        [Fact]
        public void SolutionsGiveEachBottlesPosition()
        {
            using (var work = new WorkFolder())
            {
                work.Sql(work.NewMdb("Solution", @"D:\MelroRia\Data\M2\Solution.mdb"), "INSERT INTO Solution (lBottNo, lPosition) VALUES (12, 3)");
                Solution solution = new SolutionRepository(Parameter).GetSolutions().Single();
                Assert.Equal(12, solution.lBottNo);
                Assert.Equal(3, solution.lPosition);
            }
        }

        [Fact]
        public void ToleranceAccuraciesAreReadPerValve()
        {
            using (var work = new WorkFolder())
            {
                work.Sql(work.NewMdb("apprchtm", @"D:\MelroRia\Data\M2\apprchtm.mdb"), "INSERT INTO TolernAccur VALUES (5, 0.5, 0.25)");
                ToleranceAccuracy item = new ToleranceAccuracyRepository(Parameter).GetToleranceAccuracies().Single();
                Assert.Equal(5, item.ValveNo);
                Assert.Equal(0.5, item.Tolerance);
                Assert.Equal(0.25, item.Accuracy);
            }
        }

        [Fact]
        public void MachineTypeParametersListEveryWorkstation()
        {
            using (var work = new WorkFolder())
            {
                work.Sql(work.NewMdb("CPTSDUTL", @"D:\MelroRia\Data\M2\CPTSDUTL.mdb"), "INSERT INTO CPTSD96PARA VALUES (1, 3, 2, 0), (2, 1, 1, 0)");
                var items = new MachineTypeParameterRepository(Parameter).GetMachineTypeParameters();
                // Each row yields nWksNo:nModel:nByScaleNo in table order; the fourth inserted
                // value of each row is not checked.
                Assert.Equal(new[] { "1:3:2", "2:1:1" }, items.Select(p => p.nWksNo + ":" + p.nModel + ":" + p.nByScaleNo));
            }
        }

        [Fact]
        public void WorkingLogsKeepOnlyTheRecipesDispenseEntriesInTimeOrder()
        {
            using (var work = new WorkFolder())
            {
                // Four rows for R100. Two are dispense entries of version 1, inserted out of time
                // order. One has the other type E, and one belongs to version 2.
                work.Sql(work.NewMdb("Logs", @"D:\MelroRia\Data\M2\Logs.mdb"), "INSERT INTO WorkingLog VALUES "
                    + "(2, 1, '2024-05-06 09:00:00', 'R100', 'second', 'D'), (1, 1, '2024-05-06 08:00:00', 'R100', 'first', 'D'),"
                    + "(3, 1, '2024-05-06 07:00:00', 'R100', 'other type', 'E'), (4, 2, '2024-05-06 07:00:00', 'R100', 'other version', 'D')");
                var logs = new WorkingLogRepository(Parameter).GetWorkingLogs("R100", 1);
                // Only the two version-1 'D' rows remain. "first" (08:00) comes before "second"
                // (09:00) even though it was inserted after it, so the result is ordered by time,
                // not by insertion.
                Assert.Equal(new[] { "first", "second" }, logs.Select(l => l.Description));
            }
        }

        [Fact]
        public void ProductKeepsItsSaturationFactor()
        {
            using (var work = new WorkFolder())
            {
                work.Sql(work.NewMdb("Product", @"D:\MelroRia\Data\Product.mdb"), "INSERT INTO Product (strCode, strName, dwSaturationFactor) VALUES ('BL01', 'Blue 01', 0.8)");
                // The saturation factor 0.8 comes back unchanged from the Product table under
                // Data, not under the machine folder.
                Assert.Equal(0.8, new ProductRepository(Parameter).FindByProductCode("BL01").dwSaturationFactor);
            }
        }

        // Lines alternate between the two sides, so the key order (side, sequence) is not the sequence.
        [Fact]
        public void TopTenAreTheFirstTenLinesBySequence()
        {
            using (var work = new WorkFolder())
            {
                string recipe = work.NewMdb("Recipe", @"D:\MelroRia\Data\M2\Recipe.mdb");
                // Sequence seq goes to side seq % 2, so odd sequences are on side 1 and even ones
                // on side 0.
                work.Sql(recipe, string.Concat(Enumerable.Range(1, 12).Select(seq => "INSERT INTO RecipeDet VALUES ('R100', 1, " + seq % 2 + ", " + seq + ", 0, 12, 'BL01', 1, '%', 1, 100, 1);")));
                var lines = new RecipeDetRepository(Parameter).GetTopTenRecord("R100", 1);
                // Of twelve lines, the result is exactly sequences 1 to 10, in that order.
                Assert.Equal(Enumerable.Range(1, 10), lines.Select(l => l.lDetSeq));
            }
        }

        [Fact]
        public void MemoryDatasTurnNullIntoEmptyText()
        {
            using (var work = new WorkFolder())
            {
                work.Sql(work.NewMdb("MemData", @"D:\MelroRia\Data\MemData.mdb"), "INSERT INTO MemData VALUES ('Key1', 'Value1'), ('Key2', NULL)");
                var items = new MemoryDataRepository(Parameter).GetMemoryDatas();
                // A NULL strMemData comes back as an empty string, as "Key2=" shows.
                Assert.Equal(new[] { "Key1=Value1", "Key2=" }, items.Select(m => m.strMemKey + "=" + m.strMemData));
            }
        }
    }
}
