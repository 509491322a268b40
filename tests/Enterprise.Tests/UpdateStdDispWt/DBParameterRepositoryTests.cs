/*
 * Checks that GetParameter reads the machine number, data drive and workstation number from the
 * row in User.mdb, and that an empty User table leaves them at 1, "C" and 1.
 */
using UpdateStdDispWt;
using Xunit;

namespace Enterprise.Tests
{
    [Collection("cwd")]
    public class DBParameterRepositoryTests
    {
        [Fact]
        public void ReadsTheWorkstationFromUserMdb()
        {
            using (var work = new WorkFolder())
            {
                string user = work.NewMdb("User", @"C:\MelroRia\User\User.mdb");
                // The columns are named here, so the values match whatever order the User schema
                // uses.
                work.Sql(user, "INSERT INTO [User] (nMachineNo, strDataDrive, nWksNo, strPassWord) VALUES (3, 'D', 2, 'x')");
                DBParameter parameter = new DBParameterRepository().GetParameter();
                Assert.Equal(3, parameter.MachineNo);
                Assert.Equal("D", parameter.DataDriver);
                Assert.Equal(2, parameter.nWksNo);
            }
        }

        [Fact]
        public void EmptyUserTableKeepsTheDefaults()
        {
            using (var work = new WorkFolder())
            {
                work.NewMdb("User", @"C:\MelroRia\User\User.mdb");
                DBParameter parameter = new DBParameterRepository().GetParameter();
                Assert.Equal(1, parameter.MachineNo);
                Assert.Equal("C", parameter.DataDriver);
                Assert.Equal(1, parameter.nWksNo);
            }
        }
    }
}
