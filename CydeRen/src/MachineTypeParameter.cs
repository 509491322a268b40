/*
 * Defines one row of workstation machine parameters and a repository that reads every row of table
 * CPTSD96PARA from a per-machine Access database through OLE DB. The repository builds its
 * connection string once in the constructor. Each call to GetMachineTypeParameters then opens its
 * own connection, maps each row into a MachineTypeParameter with nulls turned into 0, and returns
 * the list. OLE DB failures are rethrown as a plain Exception whose message starts with the table
 * name and a code.
 */
#pragma warning disable IDE1006 // 命名樣式
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
#pragma warning restore IDE1006 // 命名樣式

namespace CydeRen
{
    /// <summary>
    /// 機台參數
    /// </summary>
    public class MachineTypeParameter
    {

        /// <summary>
        /// 站數
        /// </summary>
        public int nWksNo { get; set; }


        /// <summary>
        /// 機型
        /// </summary>
        public int nModel { get; set; }

#pragma warning disable IDE1006 // 命名樣式
        /// <summary>
        /// 1：重量為1vs2
        /// 0：重量為1vs1
        /// </summary>
        public int nByScaleNo { get; set; }
#pragma warning restore IDE1006 // 命名樣式

    }

    /// <summary>
    /// MachineTypeParameter Repository
    /// </summary>
#pragma warning disable IDE1006 // 命名樣式
    public class MachineTypeParameterRepository
    {
        /// <summary>
        /// Built once in the constructor, so later changes to the parameter's values are not seen
        /// by queries.
        /// </summary>
        private readonly string _connectionString;
        private readonly DBParameter _parameter;

        /// <summary>
        /// 建構子
        /// </summary>
        /// <param name="parameter"></param>
        public MachineTypeParameterRepository(DBParameter parameter)
        {
            _parameter = parameter;
            // Picks the per-machine CPTSDUTL.mdb in folder M{MachineNo} on the drive letter held
            // in DataDriver. With DataDriver "D" and MachineNo 3 the source is
            // D:\MelroRia\Data\M3\CPTSDUTL.mdb.
            _connectionString = string.Format("Provider=Microsoft.Jet.OLEDB.4.0;Data Source={0}:\\MelroRia\\Data\\M{1}\\CPTSDUTL.mdb;Persist Security Info=true;User ID=Admin;", _parameter.DataDriver, _parameter.MachineNo);
        }


        #region Query
        /// <summary>
        /// Reads the machine type parameters of every workstation
        /// </summary>
        /// <returns></returns>
        public List<MachineTypeParameter> GetMachineTypeParameters()
        {
            List<MachineTypeParameter> machineTypeParameters = new List<MachineTypeParameter>();
            string sqlCommand = string.Empty;

            // There is no WHERE clause, so every row in the table yields one MachineTypeParameter,
            // in the order the provider returns them.
            sqlCommand = "SELECT [nWksNo], [nModel], [nByScaleNo] FROM CPTSD96PARA";

            // Each call opens a new connection, and the using block closes it whether the method
            // returns or throws.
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
                            // An empty table skips the loop, and the method returns an empty list,
                            // not null.
                            while (dr.Read())
                            {
                                MachineTypeParameter machineTypeParameter = new MachineTypeParameter();

                                #region nWksNo
                                if (!dr.IsDBNull(dr.GetOrdinal("nWksNo")))
                                {
                                    // GetInt16 needs a 16-bit integer column, and the value widens
                                    // to int. A column of another type throws a cast exception,
                                    // which the OleDbException catch below does not wrap.
                                    machineTypeParameter.nWksNo = dr.GetInt16(dr.GetOrdinal("nWksNo"));
                                }
                                else
                                {
                                    // Null maps to 0, so a null station number reads the same as
                                    // station 0.
                                    machineTypeParameter.nWksNo = 0;
                                }
                                #endregion
                                #region nModel
                                if (!dr.IsDBNull(dr.GetOrdinal("nModel")))
                                {
                                    machineTypeParameter.nModel = dr.GetInt16(dr.GetOrdinal("nModel"));
                                }
                                else
                                {
                                    machineTypeParameter.nModel = 0;
                                }
                                #endregion
                                #region nByScaleNo
                                if (!dr.IsDBNull(dr.GetOrdinal("nByScaleNo")))
                                {
                                    // A null here becomes 0, which the property comment defines as
                                    // the 1 vs 1 weighing case.
                                    machineTypeParameter.nByScaleNo = dr.GetInt16(dr.GetOrdinal("nByScaleNo"));
                                }
                                else
                                {
                                    machineTypeParameter.nByScaleNo = 0;
                                }
                                #endregion
                                machineTypeParameters.Add(machineTypeParameter);
                            }
                        }
                    }

                    return machineTypeParameters;

                }
                catch (OleDbException ex)
                {
                    // Only OleDbException is caught. The new Exception carries its message after
                    // the prefix but not the original as an inner exception.
                    throw new Exception("CPTSD96PARA 10001:" + ex.Message);

                }

            }

        }
        #endregion


    }
#pragma warning restore IDE1006 // 命名樣式

}
