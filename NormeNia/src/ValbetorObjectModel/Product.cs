/*
 * Plain data for a product: code, name, life in hours, a minimum and maximum concentration, and
 * one red, green and blue colour byte each.
 */
namespace ValbetorObjectModel
{
    public class Product
    {
        public int Id { get; set; }
        public int BottleNo { get; set; }
        public string Code { get; set; }
        public string Name { get; set; }
        public int LifeHours { get; set; }
        public decimal MinConc { get; set; }
        public decimal MaxConc { get; set; }
        public byte ColorRed { get; set; }
        public byte ColorGreen { get; set; }
        public byte ColorBlue { get; set; }
    }
}
