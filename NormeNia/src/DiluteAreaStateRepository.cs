/*
 * Reads dilute-area state rows from SQL Server through Dapper and defers every write. Create,
 * Update and Delete only hand the item and this repository to the unit of work, which later calls
 * back PersistCreationOf, PersistUpdateOf or PersistDeletionOf with its transaction. Rows are
 * matched by MachineNo and BottleNo together. Reads open a connection of their own, while writes
 * run on the transaction's connection.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using Dapper;
using ValbetorObjectModel;

namespace NormeNia
{
    public class DiluteAreaStateRepository : IDiluteAreaStateRepository, IUnitOfWorkRepository
    {
        #region Fields

        private readonly string connectionString;
        private readonly IUnitOfWork unitOfWork;

        #endregion

        #region Constructor

        public DiluteAreaStateRepository(IUnitOfWork unitOfWork, string serverName, string databaseName, string userName, string password)
        {
            // Built once from the four values using SQL Server login credentials, then reused by
            // every GetAll call.
            connectionString = string.Format("Data Source={0};Initial Catalog={1};User Id={2};Password={3};", serverName, databaseName, userName, password);
            this.unitOfWork = unitOfWork;
        }
        #endregion

        #region Public Methods
        public IEnumerable<DiluteAreaState> GetAll()
        {
            // GetAll is an iterator, so this connection is created only when enumeration starts
            // and is disposed when it ends or the enumerator is disposed.
            using (var connection = new SqlConnection(connectionString))
            {
                const string sql = "SELECT * FROM [DiluteAreaState]";
                var worklist = connection.Query<DiluteAreaState>(sql);
                foreach (var item in worklist)
                {
                    yield return item;
                }
            }
        }

        public void Create(DiluteAreaState item)
        {
            // Nothing reaches the table here; the insert happens only when the unit of work calls
            // PersistCreationOf.
            unitOfWork.RegisterNew(item, this);
        }

        public void Update(DiluteAreaState item)
        {
            unitOfWork.RegisterAmended(item, this);
        }

        public void Delete(DiluteAreaState item)
        {
            unitOfWork.RegisterRemoved(item, this);
        }
        #endregion

        #region IUnitOfWorkRepository members
        public void PersistCreationOf(ValbetorObject entity, IDbTransaction transaction)
        {
            // An entity of any other type gives null here, and reading item.MachineNo below then
            // throws NullReferenceException.
            var item = entity as DiluteAreaState;
            const string sql =
                "INSERT INTO [DiluteAreaState] (MachineNo, BottleNo, Position, Area) VALUES (@MachineNo, @BottleNo, @Position, @Area)";
            var p = new
            {
                item.MachineNo,
                item.BottleNo,
                item.Position,
                item.Area,
            };
            // Running on the transaction's connection lets this insert commit or roll back
            // together with the other registered changes.
            transaction.Connection.Execute(sql, p, transaction);
        }

        /// <summary>
        /// A row is keyed by machine and bottle; its position and area are rewritten.
        /// </summary>
        public void PersistUpdateOf(ValbetorObject entity, IDbTransaction transaction)
        {
            var item = entity as DiluteAreaState;
            const string sql =
                "UPDATE [DiluteAreaState] SET Position = @Position, Area = @Area WHERE MachineNo = @MachineNo AND BottleNo = @BottleNo";
            var p = new
            {
                item.MachineNo,
                item.BottleNo,
                item.Position,
                item.Area,
            };
            // If no row has this MachineNo and BottleNo, nothing changes and no error is raised,
            // because the affected-row count is discarded.
            transaction.Connection.Execute(sql, p, transaction);
        }

        public void PersistDeletionOf(ValbetorObject entity, IDbTransaction transaction)
        {
            var item = entity as DiluteAreaState;
            const string sql =
                "DELETE FROM [DiluteAreaState] WHERE MachineNo = @MachineNo AND BottleNo = @BottleNo";
            var p = new
            {
                item.MachineNo,
                item.BottleNo,
            };
            // Every row with this MachineNo and BottleNo pair is removed.
            transaction.Connection.Execute(sql, p, transaction);
        }
        #endregion
    }
}
