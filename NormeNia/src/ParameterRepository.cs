/*
 * Implements IParameterRepository; its GetAllParameter throws NotImplementedException when called.
 */
using ValbetorObjectModel;

namespace NormeNia
{
    public class ParameterRepository : IParameterRepository
    {
        public Parameter GetAllParameter()
        {
            throw new System.NotImplementedException();
        }
    }
}
