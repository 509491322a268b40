namespace CydeRen
{
    /// <summary>
    /// 不同制程機種的溶液補助數量參數
    /// </summary>
    public class MachineSolutionAuxi
    {
        /// <summary>
        /// 機種：0(8050hp)， 1(CM)， 2(RF)，3 (8050)
        /// </summary>
        public int Type { get; set; }

        /// <summary>
        /// 溶液數量
        /// </summary>
        public int SolutionQty { get; set; }

        /// <summary>
        /// 補助數量
        /// </summary>
        public int AuxiQty { get; set; }
    }
}
