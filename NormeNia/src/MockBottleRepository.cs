using ValbetorObjectModel;

namespace NormeNia
{
    /// <summary>
    /// Fixed empty-bottle weight limits for use without a database. The maximum is 1000 and the
    /// minimum is 200.
    /// </summary>
    public class MockBottleRepository : IBottleRepository
    {
        /// <summary>
        /// Get Empty Bottle Max Weight
        /// </summary>
        public decimal GetEmptyBottleMaxWeight()
        {
            return 1000M;
        }

        /// <summary>
        /// Get Empty Bottle Min Weight
        /// </summary>
        public decimal GetEmptyBottleMinWeight()
        {
            return 200M;
        }
    }
}
