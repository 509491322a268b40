/*
 * Checks the DalleTor master-data repositories for products, solutions, valve tolerances and
 * parameters. They read machine 1's files on drive D through the workstation user shared with the
 * form tests. SolutionRows gives two bottles of R01 and one of Y02; one R01 bottle has no position
 * and no make date, which lets the tests see matching by product, NULL handling and rounding.
 * After LoadToCache, SolutionRepository answers lookups by product from memory, while GetAll still
 * reads the table.
 */
using System.Linq;
using DalleTor.DataAccess;
using Xunit;

namespace Enterprise.Tests
{
    [Collection("cwd")]
    public class DalleTorMasterDataTests
    {
        /// <summary>
        /// Bottle 12 has a NULL position and make date, and the stock weights 12.5 and 13.5 are
        /// both halves.
        /// </summary>
        const string SolutionRows = "INSERT INTO Solution (lBottNo, lPosition, strProdCode, dwConc, nConcUnitBase, dwCurrStockWt, dtMakeDate) VALUES "
            + "(11, 5, 'R01', 0.5, 1, 12.5, '2024-03-01 08:00:00'), (12, NULL, 'R01', 1.0, 1, 13.5, NULL), (13, 7, 'Y02', 2.0, 1, 0, NULL)";

        [Fact]
        public void ProductsLoadTheirSolutions()
        {
            using (var work = new WorkFolder())
            {
                work.Sql(work.NewMdb("Product", @"D:\MelroRia\Data\Product.mdb"),
                    "INSERT INTO Product (strCode, strName, dwStrength, dwSaturationFactor, lLifeHours, nCalUnit, dwMinConc, dwMaxConc) VALUES ('R01', 'Red', 100, 0.8, 48, 1, 0.01, 5)");
                work.Sql(work.NewMdb("Solution", @"D:\MelroRia\Data\M1\Solution.mdb"), SolutionRows);
                var product = new ProductRepository(DalleTorFormTests.Wks, new SolutionRepository(DalleTorFormTests.Wks)).GetAll().Single();
                Assert.Equal("Red", product.Name);
                Assert.Equal(48, product.LifeHours);
                Assert.Equal(0.8, product.SaturationFactor);
                // Only R01's bottles 11 and 12 are attached; bottle 13 belongs to Y02.
                Assert.Equal(new[] { 11, 12 }, product.Solutions.Select(s => s.BottleNo));
            }
        }

        [Fact]
        public void SolutionsByPositionAndFromTheCache()
        {
            using (var work = new WorkFolder())
            {
                string file = work.NewMdb("Solution", @"D:\MelroRia\Data\M1\Solution.mdb");
                work.Sql(file, SolutionRows);
                var solutions = new SolutionRepository(DalleTorFormTests.Wks);
                Assert.Equal(13, solutions.FindByPosition(7).Single().BottleNo);
                solutions.LoadToCache();
                // Emptying the table after LoadToCache separates answers from the cache from
                // answers read from the file.
                work.Sql(file, "DELETE FROM Solution");
                var cached = solutions.FindByProductCode("R01").ToList();
                // The NULL position of bottle 12 becomes -1.
                Assert.Equal(new[] { 5, -1 }, cached.Select(s => s.Position));
                // 12.5 and 13.5 come back as 12 and 14, so a half goes to the even whole number.
                Assert.Equal(new double[] { 12, 14 }, cached.Select(s => s.CurrentStockWt));
                Assert.Equal(new System.DateTime(2024, 3, 1, 8, 0, 0), cached[0].MakeDate);
                // GetAll sees the emptied table, so it is not served from the cache.
                Assert.Empty(solutions.GetAll());
            }
        }

        [Fact]
        public void ToleranceOfOneValve()
        {
            using (var work = new WorkFolder())
            {
                work.Sql(work.NewMdb("apprchtm", @"D:\MelroRia\Data\M1\apprchtm.mdb"),
                    "INSERT INTO TolernAccur VALUES (1, 0.5, 0.1), (2, 0.25, 0.05)");
                var repository = new TolernAccurRepository(DalleTorFormTests.Wks);
                Assert.Equal(2, repository.GetAll().Count());
                // FindByValve picks valve 2 out of the two rows.
                var valve = repository.FindByValve(2).Single();
                Assert.Equal(0.25f, valve.Tolerance);
                Assert.Equal(0.05f, valve.Accuracy);
            }
        }

        [Fact]
        public void RecipeMinimumDispenseWeight()
        {
            using (var work = new WorkFolder())
            {
                string file = work.NewMdb("Paramete", @"D:\MelroRia\Data\M1\Paramete.mdb");
                var repository = new ParameterRepository(DalleTorFormTests.Wks);
                // With no Parameter row, the minimum dispense weight is 0 rather than an error.
                Assert.Equal(0, repository.GetRecipeMinDispWt());
                work.Sql(file, "INSERT INTO Parameter VALUES (0.02)");
                Assert.Equal(0.02, repository.GetRecipeMinDispWt());
            }
        }
    }
}
