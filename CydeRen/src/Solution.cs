/*
 * Plain holder for the lBottNo and lPosition values of one Solution row.
 */
namespace CydeRen
{
    public class Solution
    {
        public int lBottNo { get; set; }

        public int lPosition { get; set; }
    }
}
