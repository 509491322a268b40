/*
 * Plain data record for a bottle on a machine: ids and position, product and concentration with
 * its unit, stock weight, make and dispense times, and dilution fields. It holds no logic; the two
 * nullable DateTime values read null until set, and the other numbers start at zero.
 */
using System;

namespace ValbetorObjectModel
{
    /// <summary>
    /// One bottle of made-up solution on a machine.
    /// </summary>
    public class Solution
    {
        public int Id { get; set; }
        public int MachineNo { get; set; }
        public int BottleNo { get; set; }
        public int Position { get; set; }
        public int ProductId { get; set; }
        public string ProductCode { get; set; }
        public decimal Conc { get; set; }
        public int UnitId { get; set; }
        public string ConcUnitDisplay { get; set; }
        public decimal CurrentStockWeight { get; set; }
        public DateTime? MakeDate { get; set; }
        public DateTime? LastDispDate { get; set; }
        public decimal MaxMakeWt { get; set; }
        public string MakeProcess { get; set; }
        public string DiluteProcess { get; set; }
        public int DiluteFrom { get; set; }
        public int DiluteFromMachine { get; set; }
        public bool DiluteFromStd { get; set; }
    }
}
