using System;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
//====================================

namespace VelroDor
{
    /// <summary>
    /// Access (.mdb) database access over OleDb. ConnectionString takes the .mdb file path; each call
    /// opens the database, runs its SQL and closes it again. Errors are thrown to the caller.
    /// </summary>
    public class UserCtrl_DataBase : Component
    {
        string strConnection;

        /// <summary>
        /// Set: the .mdb file path. Get: the Jet connection string built from it.
        /// </summary>
        public string ConnectionString
        {
            get { return strConnection; }
            set { strConnection = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + value + ";Persist Security Info=true;User ID=Admin;"; }
        }

        /// <summary>
        /// 讀取資料: runs the SELECT and returns its rows in a DataTable named strTable.
        /// </summary>
        public DataTable Read_Access(string strTable, string strSql)
        {
            DataTable dtTable = new DataTable(strTable);
            using (OleDbConnection cnAccess = new OleDbConnection(strConnection))
            using (OleDbDataAdapter daAccess = new OleDbDataAdapter(strSql, cnAccess))
            {
                daAccess.Fill(dtTable);
            }
            return dtTable;
        }

        /// <summary>
        /// 寫入資料: runs an INSERT, UPDATE or DELETE.
        /// </summary>
        public void Write_Access(string strSql)
        {
            using (OleDbConnection cnAccess = new OleDbConnection(strConnection))
            using (OleDbCommand cmdAccess = new OleDbCommand(strSql, cnAccess))
            {
                cnAccess.Open();
                cmdAccess.ExecuteNonQuery();
            }
        }
    }
}
