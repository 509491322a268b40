/*
 * Declares a unit of work that queues entities for insert, update or delete, each paired with its
 * persisting repository, until Commit runs.
 */
using ValbetorObjectModel;

namespace NormeNia
{
    public interface IUnitOfWork
    {
        void RegisterAmended(ValbetorObject entity, IUnitOfWorkRepository unitofWorkRepository);
        void RegisterNew(ValbetorObject entity, IUnitOfWorkRepository unitofWorkRepository);
        void RegisterRemoved(ValbetorObject entity, IUnitOfWorkRepository unitofWorkRepository);
        void Commit();
    }
}
