namespace ValbetorObjectModel
{
    /// <summary>
    /// One step of a make or dilute process.
    /// </summary>
    public class MakeProcessDetail
    {
        public int Id { get; set; }
        public int ProcessId { get; set; }
        public int Step { get; set; }
        public string OldType { get; set; }
        public decimal PercentOrMin { get; set; }
        public int Temperature { get; set; }
    }
}
