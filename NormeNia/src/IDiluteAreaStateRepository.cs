/*
 * Declares reading every DiluteAreaState record and creating, updating or deleting them one at a
 * time.
 */
using System.Collections.Generic;
using ValbetorObjectModel;

namespace NormeNia
{
    public interface IDiluteAreaStateRepository
    {
        IEnumerable<DiluteAreaState> GetAll();
        void Create(DiluteAreaState item);
        void Update(DiluteAreaState item);
        void Delete(DiluteAreaState item);
    }

}
