/*
 * Looks up one bottle's solution record in a SQL Server Solution table by machine and bottle
 * number, and maps the row to a Solution with a default for each null column. The constructor
 * builds the connection string once. Each lookup opens its own connection, runs one parameterised
 * query and disposes the connection, command and reader before it returns. The other members of
 * the repository interface throw NotImplementedException, so FindSolution is the only working
 * read.
 */
using System.Collections.Generic;
using ValbetorObjectModel;
using System.Data.SqlClient;
using System.Data;
using System;


namespace NormeNia
{
    public class SolutionRepository : ISolutionRepository
    {
        /// <summary>
        /// Set once in the constructor and shared by every lookup; each call builds a new
        /// SqlConnection from it, so no connection outlives a call.
        /// </summary>
        private readonly string _connectionString;
        public SolutionRepository(string serverName, string databaseName, string userName, string password)
        {
            _connectionString = string.Format("Data Source={0};Initial Catalog={1};User Id={2};Password={3};", serverName, databaseName, userName, password);
        }

        /// <summary>
        /// Returns null when no bottle matches the machine and bottle pair. If several rows match,
        /// the last one read wins.
        /// </summary>
        public Solution FindSolution(int machineNo, int bottleNo)
        {
            Solution thisSolution = null;

            // The column is BottNo here while the model property is BottleNo; keep the query and
            // the reader names in step.
            const string queryStatement = @"SELECT [Id], [MachineNo], [BottNo], [Position], [ProdCode], [Conc], [ConcUnitBase], [CurrStockWt],
                                [MakeDate], [LastDispDateTime], [MaxMakeWt], [MakeProcess], [SpecificGravity],
                                [RefreshSec], [RefreshInterval], [DiluteProcess], [DyePot], [RfidScan], [DiluteFrom], [DiluteFromMachine], 
                                [DiluteFromStd], [LastChanged]
                                FROM [Solution] WHERE [MachineNo] = @MachineNo AND [BottNo] = @BottNo";

            using (var sqlConnection = new SqlConnection(_connectionString))
            {
                // A newly constructed SqlConnection is always closed, so this test always passes
                // and the connection opens here.
                if (sqlConnection.State == ConnectionState.Closed)
                {
                    sqlConnection.Open();
                }

                using (var sqlCommand = new SqlCommand(queryStatement, sqlConnection))
                {
                    // Typed Int parameters keep both numbers out of the SQL text; a row is
                    // returned only when MachineNo and BottNo both match.
                    sqlCommand.Parameters.Add("@MachineNo", SqlDbType.Int).Value = machineNo;
                    sqlCommand.Parameters.Add("@BottNo", SqlDbType.Int).Value = bottleNo;  
                    // The using blocks close the reader, then the command, then the connection,
                    // even if a column read throws partway through a row.
                    using (var reader = sqlCommand.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            // A new object is created for each row read, so fields left unset by
                            // one row never carry over into the next.
                            thisSolution = new Solution();

                            // Null identity columns become -1 rather than 0, so callers must treat
                            // -1 as missing, not as a real machine, bottle or position.
                            thisSolution.Id = reader.IsDBNull(reader.GetOrdinal("Id")) ? -1 : reader.GetInt32(reader.GetOrdinal("Id"));
                            thisSolution.MachineNo = reader.IsDBNull(reader.GetOrdinal("MachineNo")) ? -1 : reader.GetInt32(reader.GetOrdinal("MachineNo"));
                            thisSolution.BottleNo = reader.IsDBNull(reader.GetOrdinal("BottNo")) ? -1 : reader.GetInt32(reader.GetOrdinal("BottNo"));
                            thisSolution.Position = reader.IsDBNull(reader.GetOrdinal("Position")) ? -1 : reader.GetInt32(reader.GetOrdinal("Position"));
                            // Null text columns become empty strings, so ProductCode, MakeProcess
                            // and DiluteProcess are never null on a returned Solution.
                            thisSolution.ProductCode = reader.IsDBNull(reader.GetOrdinal("ProdCode")) ? "" : reader.GetString(reader.GetOrdinal("ProdCode"));
                            // Conc, CurrStockWt and MaxMakeWt are read as float columns and
                            // widened to decimal. GetDouble throws if the column type is ever
                            // changed to decimal or real. A null value becomes 0.
                            thisSolution.Conc = Convert.ToDecimal(reader.IsDBNull(reader.GetOrdinal("Conc")) ? 0 : reader.GetDouble(reader.GetOrdinal("Conc")));
                            // Unlike the identity columns above, a null ConcUnitBase becomes 0,
                            // not -1.
                            thisSolution.UnitId = reader.IsDBNull(reader.GetOrdinal("ConcUnitBase")) ? 0 : reader.GetInt32(reader.GetOrdinal("ConcUnitBase"));
                            thisSolution.CurrentStockWeight = Convert.ToDecimal(reader.IsDBNull(reader.GetOrdinal("CurrStockWt")) ? 0 : reader.GetDouble(reader.GetOrdinal("CurrStockWt")));
                            // Null dates stay null rather than defaulting. LastDispDateTime is
                            // stored in LastDispDate.
                            thisSolution.MakeDate = reader.IsDBNull(reader.GetOrdinal("MakeDate")) ? (DateTime?)null : reader.GetDateTime(reader.GetOrdinal("MakeDate"));
                            thisSolution.LastDispDate = reader.IsDBNull(reader.GetOrdinal("LastDispDateTime")) ? (DateTime?)null : reader.GetDateTime(reader.GetOrdinal("LastDispDateTime"));
                            thisSolution.MaxMakeWt = Convert.ToDecimal(reader.IsDBNull(reader.GetOrdinal("MaxMakeWt")) ? 0 : reader.GetDouble(reader.GetOrdinal("MaxMakeWt")));
                            thisSolution.MakeProcess = reader.IsDBNull(reader.GetOrdinal("MakeProcess")) ? "" : reader.GetString(reader.GetOrdinal("MakeProcess"));
                            thisSolution.DiluteProcess = reader.IsDBNull(reader.GetOrdinal("DiluteProcess")) ? "" : reader.GetString(reader.GetOrdinal("DiluteProcess"));
                            // A DiluteFrom of 0 means no source was recorded, the same as a null
                            // value; DiluteFromStd defaults to false.
                            thisSolution.DiluteFrom = reader.IsDBNull(reader.GetOrdinal("DiluteFrom")) ? 0 : reader.GetInt32(reader.GetOrdinal("DiluteFrom"));
                            thisSolution.DiluteFromMachine = reader.IsDBNull(reader.GetOrdinal("DiluteFromMachine")) ? 0 : reader.GetInt32(reader.GetOrdinal("DiluteFromMachine"));
                            thisSolution.DiluteFromStd = reader.IsDBNull(reader.GetOrdinal("DiluteFromStd")) ? false : reader.GetBoolean(reader.GetOrdinal("DiluteFromStd"));
                        }
                    }

                }
            }
            return thisSolution;
        }
        public IEnumerable<Solution> FindSolutionsByProductCode(string productCode)
        {
            throw new System.NotImplementedException();
        }

        public IEnumerable<Solution> GetAllSolutions()
        {
            throw new System.NotImplementedException();
        }

        public IEnumerable<Solution> GetSolutionsWhere(bool stockOut, bool lifeTime)
        {
            throw new System.NotImplementedException();
        }

        /// <summary>
        /// UpdateSolution also throws on every call, so changes made to a Solution cannot be saved
        /// through this repository.
        /// </summary>
        public void UpdateSolution(Solution solution)
        {
            throw new System.NotImplementedException();
        }

       
    }
    
}
