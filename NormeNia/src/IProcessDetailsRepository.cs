/*
 * Declares fetching the MakeProcessDetail rows of one process, either by numeric id or by code
 * string.
 */
using System.Collections.Generic;
using ValbetorObjectModel;

namespace NormeNia
{
    public interface IProcessDetailsRepository
    {
        IEnumerable<MakeProcessDetail> GetDetail(int Id);
        IEnumerable<MakeProcessDetail> GetDetail(string processCode);
    }

}
