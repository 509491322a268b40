/*
 * Checks NormeNia's SQL Server repositories against icamsdb.mdf, a database made in the current
 * work folder and seeded through sqlite3; each repository gets the same server, database, user and
 * password arguments. The tests cover finding one bottle's solution by machine and bottle, and
 * reading a product and the steps of a process found by name. They also cover DiluteAreaState
 * changes that a UnitOfWork holds until Commit and then writes all or none of.
 */
using System;
using System.Linq;
using NormeNia;
using ValbetorObjectModel;
using Xunit;

namespace Enterprise.Tests
{
    /// <summary>icamsdb through the SQL Server stand-in: the file icamsdb.mdf in the current (work) folder.</summary>
    [Collection("cwd")]
    public class NormeNiaSqlServerTests
    {
        /// <summary>
        /// Null sql leaves the new database with the schema's empty tables; the relative file name
        /// puts it in the work folder.
        /// </summary>
        private static void Icamsdb(WorkFolder work, string sql)
        {
            string file = work.NewMdb("icamsdb", "icamsdb.mdf");
            if (sql != null) work.Sql(file, sql);
        }

        [Fact]
        public void FindsTheSolutionOfAMachinesBottle()
        {
            using (var work = new WorkFolder())
            {
                // Both rows hold bottle 5, on machines 3 and 4, so the lookup must match the
                // machine as well as the bottle; DiluteFromStd is stored as 1 and read as true.
                Icamsdb(work, "INSERT INTO Solution (Id, MachineNo, BottNo, ProdCode, Conc, CurrStockWt, MakeDate, DiluteFrom, DiluteFromStd) VALUES " +
                    "(1, 3, 5, 'RED', 0.5, 420.5, '2024-05-01 10:00:00', 7, 1), (2, 4, 5, 'BLUE', 1, 10, NULL, 0, 0)");
                var solution = new SolutionRepository("server", "icamsdb", "sa", "pw").FindSolution(3, 5);
                Assert.Equal("RED", solution.ProductCode);
                Assert.Equal(420.5M, solution.CurrentStockWeight);
                Assert.Equal(new DateTime(2024, 5, 1, 10, 0, 0), solution.MakeDate);
                Assert.True(solution.DiluteFromStd);
                // A bottle with no row gives null, not an exception.
                Assert.Null(new SolutionRepository("server", "icamsdb", "sa", "pw").FindSolution(3, 6));
            }
        }

        [Fact]
        public void ReadsAProductAndTheStepsOfItsProcess()
        {
            using (var work = new WorkFolder())
            {
                // The third step belongs to process 5, which has no Process row, so GetDetail(4)
                // must leave it out; the second step has a NULL temperature.
                Icamsdb(work, "INSERT INTO Product (Id, BottleNo, Code, Name, LifeHours) VALUES (9, 12, 'RED', 'Red 3B', 24);" +
                    "INSERT INTO Process (Id, Name) VALUES (4, 'ACID');" +
                    "INSERT INTO ProcessDetails (Id, ProcessId, Step, OldType, PercentOrMin, Temperature) VALUES (1, 4, 1, 'C', 30.5, 45), (2, 4, 2, 'D', 0, NULL), (3, 5, 1, 'M', 1, 35)");
                var product = new ProductRepository("server", "icamsdb", "sa", "pw").GetProduct("RED");
                Assert.Equal(12, product.BottleNo);
                Assert.Equal(24, product.LifeHours);

                int key = new ProcessRepository("server", "icamsdb", "sa", "pw").GetKey("ACID");
                Assert.Equal(4, key);
                var steps = new ProcessDetailsRepository("server", "icamsdb", "sa", "pw").GetDetail(key).OrderBy(s => s.Step).ToList();
                Assert.Equal(new[] { "C", "D" }, steps.Select(s => s.OldType));
                Assert.Equal(30.5M, steps[0].PercentOrMin);
                // The NULL temperature comes back as -1.
                Assert.Equal(-1, steps[1].Temperature);
            }
        }

        [Fact]
        public void DiluteAreaStateIsCreatedUpdatedAndDeletedThroughTheUnitOfWork()
        {
            using (var work = new WorkFolder())
            {
                Icamsdb(work, null);
                var unitOfWork = new UnitOfWork("server", "icamsdb", "sa", "pw");
                var repository = new DiluteAreaStateRepository(unitOfWork, "server", "icamsdb", "sa", "pw");
                var first = new DiluteAreaState { MachineNo = 3, BottleNo = 1, Position = 10, Area = 1 };
                var second = new DiluteAreaState { MachineNo = 3, BottleNo = 2, Position = 11, Area = 1 };
                repository.Create(first);
                repository.Create(second);
                // Create only queues the states; nothing is in the table before Commit.
                Assert.Empty(repository.GetAll());
                unitOfWork.Commit();
                Assert.Equal(2, repository.GetAll().Count());

                first.Area = 2;
                repository.Update(first);
                repository.Delete(second);
                unitOfWork.Commit();
                // A second Commit with nothing queued leaves the result as the first one wrote it.
                unitOfWork.Commit();

                var state = repository.GetAll().Single();
                Assert.Equal(1, state.BottleNo);
                Assert.Equal(2, state.Area);
            }
        }

        [Fact]
        public void AFailingCommitWritesNothing()
        {
            using (var work = new WorkFolder())
            {
                Icamsdb(work, null);
                var unitOfWork = new UnitOfWork("server", "icamsdb", "sa", "pw");
                var repository = new DiluteAreaStateRepository(unitOfWork, "server", "icamsdb", "sa", "pw");
                // Both states hold machine 3 and bottle 1 at different positions; Commit is
                // expected to throw, and the empty table after it shows the first insert was not
                // kept either.
                repository.Create(new DiluteAreaState { MachineNo = 3, BottleNo = 1, Position = 10, Area = 1 });
                repository.Create(new DiluteAreaState { MachineNo = 3, BottleNo = 1, Position = 12, Area = 1 });
                Assert.ThrowsAny<Exception>(() => unitOfWork.Commit());
                Assert.Empty(repository.GetAll());
            }
        }
    }
}
