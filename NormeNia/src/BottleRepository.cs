using ValbetorObjectModel;

namespace NormeNia
{
    public class BottleRepository : IBottleRepository
    {
        /// <summary>
        /// No database holds the empty-bottle weights; like ParameterRepository, this throws on any
        /// call, and MockBottleRepository gives the fixed limits.
        /// </summary>
        public decimal GetEmptyBottleMaxWeight()
        {
            throw new System.NotImplementedException();
        }

        public decimal GetEmptyBottleMinWeight()
        {
            throw new System.NotImplementedException();
        }
    }
}
