namespace ValbetorObjectModel
{
    /// <summary>
    /// Where a bottle of a machine stands in the dilute area; one row per machine and bottle.
    /// </summary>
    public class DiluteAreaState : ValbetorObject
    {
        public int MachineNo { get; set; }
        public int BottleNo { get; set; }
        public int Position { get; set; }
        public int Area { get; set; }
    }
}
