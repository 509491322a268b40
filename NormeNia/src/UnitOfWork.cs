using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using ValbetorObjectModel;
using System.Data.OleDb;

namespace NormeNia
{
    public class UnitOfWork : IUnitOfWork
    {
        private readonly string connectionString;
        /// <summary>
        /// Each entity maps to the repository that persists it. The same entity can sit in more
        /// than one of these maps, and it is then persisted once per map.
        /// </summary>
        private Dictionary<ValbetorObject, IUnitOfWorkRepository> addedEntities;
        private Dictionary<ValbetorObject, IUnitOfWorkRepository> changedEntities;
        private Dictionary<ValbetorObject, IUnitOfWorkRepository> deletedEntities;
        
        public UnitOfWork(string serverName, string databaseName, string userName, string password)
        {
            this.connectionString = string.Format("Data Source={0};Initial Catalog={1};User Id={2};Password={3};", serverName, databaseName, userName, password);
            this.addedEntities = new Dictionary<ValbetorObject, IUnitOfWorkRepository>();
            this.changedEntities = new Dictionary<ValbetorObject, IUnitOfWorkRepository>();
            this.deletedEntities = new Dictionary<ValbetorObject, IUnitOfWorkRepository>();
        }

        /// <summary>
        /// Registering an entity twice is ignored: the first repository supplied is the one used at
        /// commit.
        /// </summary>
        public void RegisterAmended(ValbetorObject entity, IUnitOfWorkRepository unitofWorkRepository)
        {
            if (!this.changedEntities.ContainsKey(entity))
            {
                this.changedEntities.Add(entity, unitofWorkRepository);
            }
        }

        public void RegisterNew(ValbetorObject entity, IUnitOfWorkRepository unitofWorkRepository)
        {
            if (!this.addedEntities.ContainsKey(entity))
            {
                this.addedEntities.Add(entity, unitofWorkRepository);
            }
        }

        public void RegisterRemoved(ValbetorObject entity, IUnitOfWorkRepository unitofWorkRepository)
        {
            if (!this.deletedEntities.ContainsKey(entity))
            {
                this.deletedEntities.Add(entity, unitofWorkRepository);
            }
        }       

        /// <summary>
        /// All three groups share one connection and one transaction. If any persist call throws,
        /// the transaction is disposed without Commit and every change is rolled back. The maps are
        /// cleared only after a successful commit.
        /// </summary>
        public void Commit()
        {
            using (SqlConnection connection = new SqlConnection(connectionString))
            {
                // Opening up the connection here means that we can use
                // a single connection, which means that it's a local
                // transaction rather than one that requires escalation to
                // the DTC.
                connection.Open();

                // Open a transaction that will be used for all updates
                // This is passed to each of the repositories so that
                // it can be associated with the commands they create.
                // This is good because it means that multiple repositories
                // could all be persisted to the database within the one
                // transaction.
                using (IDbTransaction transaction = connection.BeginTransaction())
                {
                    // Perform the deletions first
                    // Assumption is that this would reduce the chance of
                    // throwing a primary key violation.
                    foreach (ValbetorObject item in this.deletedEntities.Keys)
                    {
                        // Within a group, the order follows dictionary enumeration, not
                        // registration, so repositories must not rely on the order of rows within
                        // a group.
                        this.deletedEntities[item].PersistDeletionOf(item, transaction);
                    }

                    // Next perform any insertions
                    foreach (ValbetorObject item in this.addedEntities.Keys)
                    {
                    this.addedEntities[item].PersistCreationOf(item, transaction);
                    }

                    // Finally, perform any updates
                    foreach (ValbetorObject item in this.changedEntities.Keys)
                    {
                        this.changedEntities[item].PersistUpdateOf(item, transaction);
                    }

                    // Commit any changes that have been made.
                    transaction.Commit();
                }
            }

            this.deletedEntities.Clear();
            this.addedEntities.Clear();
            this.changedEntities.Clear();
        }
    }
}
