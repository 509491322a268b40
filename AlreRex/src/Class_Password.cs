using System.Data;
using VelroDor;

namespace AlreRex
{
    internal class Class_Password
    {
        /// <summary>
        /// The workstation's password, strPassWord of the User row in C:\MelroRia\User\User.mdb.
        /// With no row or no password stored it is null, which no typed text equals.
        /// </summary>
        public string Password
        {
            get
            {
                UserCtrl_DataBase csdbUser = new UserCtrl_DataBase();
                csdbUser.ConnectionString = "C:\\MelroRia\\User\\User.mdb";
                DataTable DTUser = csdbUser.Read_Access("User", "Select * from [User]");
                csdbUser.Dispose();
                if (DTUser.Rows.Count == 0)
                {
                    return null;
                }
                return DTUser.Rows[0]["strPassWord"] as string;
            }
        }
    }
}
