/*
 * Declares a lookup that returns a single Parameter object rather than a collection.
 */
using ValbetorObjectModel;

namespace NormeNia
{
    public interface IParameterRepository
    {
        Parameter GetAllParameter();
    }
}
