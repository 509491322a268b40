/*
 * Plain settable doubles with no validation: all start at zero, and nothing keeps each minimum at
 * or below its maximum.
 */
namespace ValbetorObjectModel
{
    /// <summary>
    /// Solution-making limits.
    /// </summary>
    public class Parameter
    {
        public double SoluMaxMakeGram { get; set; }
        public double SoluMinMakeGram { get; set; }
        public double SoluMakingAccuracy { get; set; }
        public double SoluMinWaterTemp { get; set; }
        public double SoluMaxWaterTemp { get; set; }
        public double SoluAcceptMixToleranceGram { get; set; }
    }
}
