namespace CydeRen
{
    /// <summary>
    /// Tolerance and accuracy for one valve, read from apprchtm.mdb.
    /// </summary>
    public class ToleranceAccuracy
    {
        public int ValveNo { get; set; }

        /// <summary>
        /// 公差
        /// </summary>
        public double Tolerance { get; set; }

        /// <summary>
        /// 精度
        /// </summary>
        public double Accuracy { get; set; }
    }
}
