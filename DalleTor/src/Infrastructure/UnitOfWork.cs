/*
 * Collects entities to be deleted, created or updated, each paired with the repository that
 * persists it, and writes them all inside one database transaction when Commit is called. Callers
 * register entities first and then call Commit. The three pending sets are shared state that is
 * emptied after every Commit attempt.
 */
using System.Collections.Generic;
using System.Data.OleDb;
using DalleTor;
using DalleTor.ObjectModel;

namespace DalleTor.Infrastructure
{   
    public class UnitOfWork : IUnitOfWork
    {
        private readonly string _connectionString;

        /// <summary>
        /// Each map pairs an entity with the repository that persists it. A second registration of
        /// the same entity in the same map is ignored, so the first repository given wins.
        /// </summary>
        Dictionary<IAggregateRoot, IUnitOfWorkRepository> addedEntities;
        Dictionary<IAggregateRoot, IUnitOfWorkRepository> changedEntities;
        Dictionary<IAggregateRoot, IUnitOfWorkRepository> deletedEntities;

        /// <summary>
        /// The connection string is built once here from the user's data drive and machine number;
        /// the connection itself is opened only in Commit.
        /// </summary>
        public UnitOfWork(User user)
        {
            // For example drive D and machine 3 open D:\MelroRia\Data\M3\Recipe.mdb.
            _connectionString = string.Format(
                                "Provider=Microsoft.Jet.OLEDB.4.0;Data Source={0}:\\MelroRia\\Data\\M{1}\\Recipe.mdb;" +
                                "Persist Security Info=true;User ID=Admin;", user.DataDrive, user.MachineNo);

            this.addedEntities = new Dictionary<IAggregateRoot, IUnitOfWorkRepository>();
            this.changedEntities = new Dictionary<IAggregateRoot, IUnitOfWorkRepository>();
            this.deletedEntities = new Dictionary<IAggregateRoot, IUnitOfWorkRepository>();
        }

        public void RegisterAmended(IAggregateRoot entity, IUnitOfWorkRepository unitofWorkRepository)
        {
            if (!changedEntities.ContainsKey(entity))
            {
                this.changedEntities.Add(entity, unitofWorkRepository);
            }
        }

        public void RegisterNew(IAggregateRoot entity, IUnitOfWorkRepository unitofWorkRepository)
        {
            if (!addedEntities.ContainsKey(entity))
            {
                this.addedEntities.Add(entity, unitofWorkRepository);
            }
        }

        public void RegisterRemoved(IAggregateRoot entity, IUnitOfWorkRepository unitofWorkRepository)
        {
            if (!deletedEntities.ContainsKey(entity))
            {
                this.deletedEntities.Add(entity, unitofWorkRepository);
            }
        }

        /// <summary>
        /// Writes deletions first, then creations, then updates, and passes the same transaction to
        /// every repository call. If any call throws, transaction.Commit is never reached, and the
        /// exception propagates after the connection is disposed.
        /// </summary>
        public void Commit()
        {
            using (OleDbConnection connection = new OleDbConnection(_connectionString))
            try
            {
                connection.Open();

                OleDbTransaction transaction = connection.BeginTransaction();

                foreach (IAggregateRoot entity in deletedEntities.Keys)
                {
                    deletedEntities[entity].PersistDeletionOf(entity, transaction);
                }

                foreach (IAggregateRoot entity in addedEntities.Keys)
                {
                    addedEntities[entity].PersistCreationOf(entity, transaction);
                }

                foreach (IAggregateRoot entity in changedEntities.Keys)
                {
                    changedEntities[entity].PersistUpdateOf(entity, transaction);
                }

                transaction.Commit();
            }
            finally
            {
                // Written or dropped, whatever the outcome: the next Commit starts from empty lists.
                addedEntities.Clear();
                changedEntities.Clear();
                deletedEntities.Clear();
            }
        }
    }
}
