/*
 * Declares a unit of work: the Register methods pair each new, changed or removed aggregate root
 * with the repository that persists it, and Commit follows registration. Each persistence method
 * receives an OleDbTransaction from its caller.
 */
using System.Data.OleDb;

namespace DalleTor.Infrastructure
{
    /// <summary>
    /// 事务接口
    /// </summary>
    public interface IUnitOfWork
    {
        void RegisterAmended(IAggregateRoot entity, IUnitOfWorkRepository unitofWorkRepository);

        void RegisterNew(IAggregateRoot entity, IUnitOfWorkRepository unitofWorkRepository);

        void RegisterRemoved(IAggregateRoot entity, IUnitOfWorkRepository unitofWorkRepository);

        void Commit();
    }

    /// <summary>
    /// 接口
    /// </summary>
    public interface IUnitOfWorkRepository
    {
        void PersistCreationOf(IAggregateRoot entity, OleDbTransaction transaction);

        void PersistUpdateOf(IAggregateRoot entity, OleDbTransaction transaction);

        void PersistDeletionOf(IAggregateRoot entity, OleDbTransaction transaction);
    }
}
