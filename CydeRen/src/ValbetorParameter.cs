/*
 * Holds two values: an integer nDispPrintOutType and a string strPaperSizeName.
 */
namespace CydeRen
{
    public class ValbetorParameter
    {
        public int nDispPrintOutType { get; set; }
        public string strPaperSizeName { get; set; }
    }
}
