/*
 * Holds the machine number and data drive letter the repository returns.
 */
namespace CydeRen
{
    public class DBParameter
    {
        public int MachineNo { get; set; }
        public string DataDriver { get; set; }
    }
}
