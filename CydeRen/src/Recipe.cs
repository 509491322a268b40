namespace CydeRen
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// 配方主表
    /// </summary>
    public class Recipe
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
        /// 配方名稱
        /// </summary>
        public string strName { get; set; }

        /// <summary>
        /// Substrate代碼
        /// </summary>
        public string strSubstateCode { get; set; }

        /// <summary>
        /// 操作者
        /// </summary>
        public string strOperator { get; set; }

        /// <summary>
        /// 客戶
        /// </summary>
        public string strCustomer { get; set; }

        /// <summary>
        /// 檢體重量
        /// </summary>
#pragma warning disable IDE1006 // 命名樣式
        public double dwSampleWt { get; set; }

#pragma warning restore IDE1006 // 命名樣式
        /// <summary>
        /// 液比
        /// </summary>
        public double dwLiquidRatio { get; set; }

        /// <summary>
        /// 總重
        /// </summary>
        public double dwTotalWt { get; set; }

        /// <summary>
        /// 修改日期時間
        /// </summary>
        public DateTime dtModifyDate { get; set; }

        /// <summary>
        /// 每公斤成本
        /// </summary>
        public float dwCostPerKg { get; set; }

        /// <summary>
        /// User1
        /// </summary>
        public string strUser1 { get; set; }

        /// <summary>
        /// User2
        /// </summary>
        public string strUser2 { get; set; }

        /// <summary>
        /// User3
        /// </summary>
        public string strUser3 { get; set; }

        /// <summary>
        /// TRUE：補水
        /// </summary>
        public bool bAddWater { get; set; }

        /// <summary>
        /// 配方鍋號
        /// </summary>
        public string strPotCode { get; set; }

        /// <summary>
        /// 標準分配量
        /// </summary>
        public double dwStdDispWt { get; set; }

        /// <summary>
        /// 配方狀態
        /// </summary>
        public int lDispFlag { get; set; }
        #endregion

        #region 導航屬性
        /// <summary>
        /// 配方詳細清單
        /// </summary>
        public virtual IEnumerable<RecipeDet> RecipeDetList { set; get; }
        #endregion

    }
}
