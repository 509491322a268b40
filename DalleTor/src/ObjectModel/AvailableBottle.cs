/*
 * Holds one bottle's number, product code, concentration and calculated weight.
 */
namespace DalleTor.ObjectModel
{
    public class AvailableBottle
    {
        public int BottleNo { get; set; }
        public string Code { get; set; }
        public double Conc { get; set; }
        public double CalWt { get; set; }
    }
}
