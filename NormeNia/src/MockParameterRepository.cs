/*
 * Returns fixed solution-making parameters instead of reading a database: make weight 80–100 g,
 * accuracy 0.1, water temperature 0–100, and mix tolerance 2 g.
 */
using ValbetorObjectModel;

namespace NormeNia
{
    public class MockParameterRepository : IParameterRepository
    {
        public Parameter GetAllParameter()
        {
            return new Parameter()
            {
                SoluMaxMakeGram = 100D,
                SoluMinMakeGram = 80D,
                SoluMakingAccuracy = 0.1D,
                SoluMinWaterTemp = 0D,
                SoluMaxWaterTemp = 100D,
                SoluAcceptMixToleranceGram = 2D,
            };
        }
    }
}
