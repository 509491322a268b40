/*
 * Reads every key and value pair from the MemData table of MemData.mdb, which sits directly under
 * the DataDriver drive rather than in a per-machine folder. The constructor fixes the connection
 * string. GetMemoryDatas opens its own connection, turns null columns into empty strings, and
 * wraps any OleDbException in a plain Exception with the prefix "MemData 10001:".
 */
#pragma warning disable IDE1006 // 命名樣式
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;

namespace CydeRen
{
    public class MemoryDataRepository
    {
        private readonly string _connectionString;
        private readonly DBParameter _parameter;


        /// <summary>
        /// 建構子
        /// </summary>
        /// <param name="parameter"></param>
        public MemoryDataRepository(DBParameter parameter)
        {
            _parameter = parameter;
            // With DataDriver "D" the source is D:\MelroRia\Data\MemData.mdb. MachineNo plays no
            // part in this path.
            _connectionString = string.Format("Provider=Microsoft.Jet.OLEDB.4.0;Data Source={0}:\\MelroRia\\Data\\MemData.mdb;Persist Security Info=true;User ID=Admin;", _parameter.DataDriver);
        }

        /// <summary>
        /// Returns one MemoryData per row in reader order, or an empty list when the table has no
        /// rows. Duplicate keys stay as separate entries.
        /// </summary>
        public List<MemoryData> GetMemoryDatas()
        {
            List<MemoryData> memoryDatas = new List<MemoryData>();
            string sqlCommand = string.Empty;

            sqlCommand = "SELECT [strMemKey], [strMemData] FROM MemData";
            using (OleDbConnection conn = new OleDbConnection(_connectionString))
            {
                try
                {
                    if (conn.State == ConnectionState.Closed)
                    {
                        conn.Open();
                    }
                    using (OleDbCommand comm = new OleDbCommand(sqlCommand, conn))
                    {
                        using (OleDbDataReader dr = comm.ExecuteReader())
                        {
                            while (dr.Read())
                            {
                                MemoryData memoryData = new MemoryData();
                                #region strMemKey
                                if (!dr.IsDBNull(dr.GetOrdinal("strMemKey")))
                                {
                                    // GetString needs a text column. A key of another type throws
                                    // an exception that is not an OleDbException, so it escapes
                                    // without the prefix.
                                    memoryData.strMemKey = dr.GetString(dr.GetOrdinal("strMemKey"));
                                }
                                else
                                {
                                    // A null key or value becomes an empty string, so entries from
                                    // this method never hold null in either property.
                                    memoryData.strMemKey = "";
                                }
                                #endregion
                                #region strMemData
                                if (!dr.IsDBNull(dr.GetOrdinal("strMemData")))
                                {
                                    memoryData.strMemData = dr.GetString(dr.GetOrdinal("strMemData"));
                                }
                                else
                                {
                                    memoryData.strMemData = "";
                                }
                                #endregion
                                memoryDatas.Add(memoryData);
                            }
                        }
                    }
                    return memoryDatas;

                }
                catch (OleDbException ex)
                {
                    throw new Exception("MemData 10001:" + ex.Message);

                }
            }


        }


    }
}
#pragma warning restore IDE1006 // 命名樣式
