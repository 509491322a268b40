/*
 * Contract for reading every queued recipe and adding one queue row.
 */
using System.Collections.Generic;

namespace AlroNor.DAL
{
    public interface IQueueRepository
    {
        IEnumerable<WaitDispRecipe> FetchAll();

        void InsertQueue();
    }
}
