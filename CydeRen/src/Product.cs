namespace CydeRen
{
    /// <summary>
    /// 原料主表
    /// </summary>
    public class Product
    {
        /// <summary>
        /// 代碼
        /// </summary>
        public string strCode { get; set; }

        /// <summary>
        /// 名稱
        /// </summary>
        public string strName { get; set; }

        /// <summary>
        /// 型態
        /// </summary>
        public string strType { get; set; }

        /// <summary>
        /// 有效濃度
        /// </summary>
        public double dwStrength { get; set; }

        /// <summary>
        /// 飽和係數
        /// </summary>
        public double dwSaturationFactor { get; set; }

        /// <summary>
        /// 有效小時
        /// </summary>
        public int lLifeHours { get; set; }

        /// <summary>
        /// 計量單位
        /// </summary>
        public int nCalUnit { get; set; }

        /// <summary>
        /// 最低濃度
        /// </summary>
        public double dwMinConc { get; set; }

        /// <summary>
        /// 最高濃度
        /// </summary>
        public double dwMaxConc { get; set; }

        /// <summary>
        /// 成本
        /// </summary>
        public double dwCostPerKg { get; set; }

        /// <summary>
        /// RGB分別代表 三原色 R | G | B 
        /// </summary>
        public byte wColorRed { get; set; }

        /// <summary>
        /// RGB分別代表 三原色 R | G | B 
        /// </summary>
        public byte wColorGreen { get; set; }

        /// <summary>
        /// RGB分別代表 三原色 R | G | B 
        /// </summary>
        public byte wColorBlue { get; set; }
    }
}
