namespace CydeRen
{
    /// <summary>
    /// 配方明細
    /// </summary>
    public class RecipeDet
    {

        #region 實體屬性
        /// <summary>
        /// 配方代碼
        /// </summary>
        public string strCode { get; set; }

        /// <summary>
        /// 版本
        /// </summary>
        public int lVersion { get; set; }

        /// <summary>
        /// 方向
        /// </summary>
        public int nSide { get; set; }

        /// <summary>
        /// 明細序號
        /// </summary>
#pragma warning disable IDE1006 // 命名樣式
        public int lDetSeq { get; set; }

#pragma warning restore IDE1006 // 命名樣式
        /// <summary>
        /// TRUE：手動選藥
        /// </summary>
        public bool bManualSel { get; set; }

        /// <summary>
        /// 瓶號
        /// </summary>
        public int lBottNo { get; set; }

        /// <summary>
        /// 產品代碼
        /// </summary>
#pragma warning disable IDE1006 // 命名樣式
        public string strProdCode { get; set; }

#pragma warning restore IDE1006 // 命名樣式
        /// <summary>
        /// 配方配比
        /// </summary>
        public double dwRate { get; set; }

        /// <summary>
        /// 單位
        /// </summary>
        public string strUnit { get; set; }

        /// <summary>
        /// 計算重量
        /// </summary>
        public double dwCalWt { get; set; }

        /// <summary>
        /// 有效濃度
        /// </summary>
        public double dwStrength { get; set; }

        /// <summary>
        /// 分配量
        /// </summary>
#pragma warning disable IDE1006 // 命名樣式
        public double dwDispWt { get; set; }
#pragma warning restore IDE1006 // 命名樣式
        #endregion
        #region 計算欄位
        /// <summary>
        /// 實際濃度
        /// dwDispWt * dwRate / dwCalWt
        /// </summary>
        public double dwActConc { get; set; }
        #endregion
        #region 導航屬性
        /// <summary>
        /// productname
        /// </summary>
        public virtual string strProdName { get; set; }

        /// <summary>
        /// product type
        /// </summary>
        public virtual string strProdType { get; set; }

        #endregion

    }


}
