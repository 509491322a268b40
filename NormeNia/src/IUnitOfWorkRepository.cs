/*
 * Declares the persistence callbacks a unit of work calls for each queued entity, passing the
 * shared database transaction to use.
 */
using System.Data;
using ValbetorObjectModel;

namespace NormeNia
{
    public interface IUnitOfWorkRepository
    {
        void PersistCreationOf(ValbetorObject entity, IDbTransaction transaction);
        void PersistUpdateOf(ValbetorObject entity, IDbTransaction transaction);
        void PersistDeletionOf(ValbetorObject entity, IDbTransaction transaction);
    }
}
