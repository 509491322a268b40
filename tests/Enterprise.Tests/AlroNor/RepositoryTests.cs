/*
 * Checks AlroNor's repositories against Access-style databases that WorkFolder creates at fixed
 * paths. The User table is read from C:. The queue and recipe databases lie on the user's data
 * drive under the machine folder, with the workstation number in the queue file name. Each test
 * builds its own folder and rows, so nothing carries over between tests.
 */
using System.Linq;
using AlroNor.DAL;
using DalleTor.ObjectModel;
using Xunit;

namespace Enterprise.Tests
{
    [Collection("cwd")]
    public class AlroNorRepositoryTests
    {
        [Fact]
        public void GetUserInfoReadsTheUserRowWithMachineOneForNull()
        {
            using (var folder = new WorkFolder())
            {
                string mdb = folder.NewMdb("User", @"C:\MelroRia\User\User.mdb");
                // A NULL machine number must come back as machine 1; the other columns are read as
                // stored.
                folder.Sql(mdb, "INSERT INTO User VALUES (NULL, 3, 'D', 'pw')");

                User user = new UserRepositoryAccess().GetUserInfo();

                Assert.Equal(new object[] { 1, 3, "D", "pw" }, new object[] { user.MachineNo, user.WksNo, user.DataDrive, user.Password });
            }
        }

        [Fact]
        public void GetUserInfoGivesNullForAnEmptyUserTable()
        {
            using (var folder = new WorkFolder())
            {
                folder.NewMdb("User", @"C:\MelroRia\User\User.mdb");

                Assert.Null(new UserRepositoryAccess().GetUserInfo());
            }
        }

        [Fact]
        public void FetchAllReadsTheWorkstationQueueInOrder()
        {
            using (var folder = new WorkFolder())
            {
                // Queue3.mdb under M2 matches the user below: machine 2, workstation 3.
                string mdb = folder.NewMdb("Queue", @"D:\MelroRia\Data\M2\Queue3.mdb");
                folder.Sql(mdb, "INSERT INTO Queue (strRecpCode, lVersion, strSides, nFinish, nOver, fWaterSide1, AddWater, dwSide, iType, cSideSpec) VALUES ('R1', 4, '1', 2, 1, 2, 1, 1, 50, 'A');"
                    + "INSERT INTO Queue (strRecpCode) VALUES ('NULL')");

                var queue = new QueueRepositoryAccess(new User { DataDrive = "D", MachineNo = 2, WksNo = 3 }).FetchAll().ToList();

                // Codes 1 and 2 come from insertion order. Unset columns read back as 0, an empty
                // string or False.
                Assert.Equal(new[] { "1 R1 4 1 2 1 2 True 1 50 A", "2 NULL 0  0 0 0 False 0 0 " },
                    queue.Select(q => $"{q.Code} {q.RecipeCode} {q.Version} {q.Sides} {q.Finish} {q.Over} {q.WaterSide1} {q.AddWater} {q.Side} {q.Type} {q.SideSpec}"));
            }
        }

        [Fact]
        public void FindByKeyGivesOnlyTheMatchingRows()
        {
            using (var folder = new WorkFolder())
            {
                string mdb = folder.NewMdb("Queue", @"D:\MelroRia\Data\M2\Queue3.mdb");
                folder.Sql(mdb, "INSERT INTO Queue (strRecpCode, lVersion) VALUES ('R1', 4), ('R2', 1)");
                var queues = new QueueRepositoryAccess(new User { DataDrive = "D", MachineNo = 2, WksNo = 3 });

                // Key 2 is the code of the second row, R2; a key with no row gives an empty
                // sequence, not null.
                Assert.Equal(new[] { "R2" }, queues.FindByKey(2).Select(q => q.RecipeCode));
                Assert.Empty(queues.FindByKey(9));
            }
        }

        [Fact]
        public void GetPotSizeAndTransportFlagAndGetRecipeNameReadTheRecipeVersion()
        {
            using (var folder = new WorkFolder())
            {
                string mdb = folder.NewMdb("Recipe", @"D:\MelroRia\Data\M2\Recipe.mdb");
                folder.Sql(mdb, "INSERT INTO RecipeHead (strCode, lVersion, strName, strOperator) VALUES ('R1', 1, 'Red', 'SN'), ('R1', 2, 'Red A', 'LY')");
                var recipes = new RecipeRepository(new User { DataDrive = "D", MachineNo = 2, WksNo = 3 });

                // GetPotSizeAndTransportFlag gives strOperator of the matching code and version
                // ("LY" for R1 version 2), or "" when none matches. GetRecipeName gives strName,
                // or the code itself when none matches.
                Assert.Equal(new[] { "LY", "", "Red A", "R2" }, new[] { recipes.GetPotSizeAndTransportFlag("R1", 2), recipes.GetPotSizeAndTransportFlag("R2", 1),
                    recipes.GetRecipeName("R1", 2), recipes.GetRecipeName("R2", 1) });
            }
        }
    }
}
