/*
 * Serves fixed in-memory process steps without any database. Id 2 yields four steps, any other id
 * yields three, and lookup by code throws NotImplementedException.
 */
using System.Collections.Generic;
using ValbetorObjectModel;

namespace NormeNia
{
    public class MockProcessDetailsRepository : IProcessDetailsRepository
    {
        public IEnumerable<MakeProcessDetail> GetDetail(string processCode)
        {
            throw new System.NotImplementedException();
        }
        public IEnumerable<MakeProcessDetail> GetDetail(int Id)
        {
            // The sequence is lazy, so nothing is built until the caller enumerates it. Every id
            // other than 2, including 0 and negatives, falls to the three-step set tagged
            // ProcessId 1.
            if (Id == 2)
            {
                yield return new MakeProcessDetail { ProcessId = 2, Step = 1, OldType = "C", PercentOrMin = 30, Temperature = 45 };
                yield return new MakeProcessDetail { ProcessId = 2, Step = 2, OldType = "D", PercentOrMin = 0, Temperature = 0 };
                yield return new MakeProcessDetail { ProcessId = 2, Step = 3, OldType = "M", PercentOrMin = 1, Temperature = 35 };
                yield return new MakeProcessDetail { ProcessId = 2, Step = 4, OldType = "C", PercentOrMin = 70, Temperature = 5 };
            }
            else
            {
                yield return new MakeProcessDetail { ProcessId = 1, Step = 1, OldType = "C", PercentOrMin = 30, Temperature = 45 };
                yield return new MakeProcessDetail { ProcessId = 1, Step = 2, OldType = "D", PercentOrMin = 0, Temperature = 0 };
                yield return new MakeProcessDetail { ProcessId = 1, Step = 3, OldType = "C", PercentOrMin = 70, Temperature = 35 };
            }
        }
    }
}
