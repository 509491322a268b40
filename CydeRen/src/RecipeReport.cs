namespace CydeRen
{
    /// <summary>    
    /// 配方報表物件
    /// </summary>
    public class RecipeReport
    {
        /// <summary>
        /// 配方代碼
        /// </summary>
        public string Code { get; set; }

        /// <summary>
        /// 版本
        /// </summary>
        public int Version { get; set; }

        /// <summary>
        /// 標籤配方狀態
        /// 2:全部印標籤
        /// 4：全部不印標籤
        /// </summary>
        public int DispFlag { get; set; }

        /// <summary>
        /// 配方名稱
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Substrate代碼
        /// </summary>
        public string SubstateCode { get; set; }

        /// <summary>
        /// 操作者
        /// </summary>
        public string Operator { get; set; }

        /// <summary>
        /// 客戶
        /// </summary>
        public string Customer { get; set; }

        /// <summary>
        /// 檢體重量
        /// </summary>
        public decimal SampleWt { get; set; }

        /// <summary>
        /// 液比
        /// </summary>
        public decimal LiquidRatio { get; set; }

        /// <summary>
        /// 總重
        /// </summary>
        public decimal TotalWt { get; set; }

        /// <summary>
        /// 修改日期時間
        /// </summary>
        public string ModifyDate { get; set; }
        /// <summary>
        /// 列印日期
        /// </summary>
        public string PrintDateTime { get; set; }

        /// <summary>
        /// 每公斤成本
        /// </summary>
        public decimal CostPerKg { get; set; }

        /// <summary>
        /// User1
        /// </summary>
        public string User1 { get; set; }

        /// <summary>
        /// User2
        /// </summary>
        public string User2 { get; set; }

        /// <summary>
        /// User3
        /// </summary>
        public string User3 { get; set; }

        /// <summary>
        /// TRUE：補水
        /// </summary>
        public bool AddWater { get; set; }

        /// <summary>
        /// 配方鍋號
        /// </summary>
        public string PotCode { get; set; }

        /// <summary>
        /// 標準分配量
        /// </summary>
        public decimal StdDispWt { get; set; }
      
        /// <summary>
        /// 瓶號
        /// </summary>
        public int BottNo { get; set; }

        /// <summary>
        /// 產品代碼
        /// </summary>
        public string ProdCode { get; set; }
        /// <summary>
        /// 產品名稱
        /// </summary>
        public string ProdName { get; set; }

        /// <summary>
        /// 配方配比
        /// </summary>
        public decimal Rate { get; set; }
        /// <summary>
        /// 實際濃度
        /// </summary>
        public decimal ActualRate { get; set; }

        /// <summary>
        /// 單位
        /// </summary>
        public string Unit { get; set; }

        /// <summary>
        /// 計算重量
        /// </summary>
        public decimal CalWt { get; set; }

        /// <summary>
        /// 分配量
        /// </summary>
        public decimal DispWt { get; set; }

        /// <summary>
        /// 狀態
        /// </summary>
        public string State { get; set; }

        /// <summary>
        /// 水計量分配量
        /// </summary>
        public decimal WaterCalWeight { get; set; }

        /// <summary>
        /// 水實秤分配量
        /// </summary>
        public decimal WaterActualWeight { get; set; }

        /// <summary>
        /// 水是否超過荷重
        /// </summary>
        public string WaterIsOverShowFlag { get; set; }

        /// <summary>
        /// 標題
        /// </summary>
        public string Title { get; set; }
        /// <summary>
        /// 配方代碼
        /// </summary>
        public string LabelCode { get; set; }

        /// <summary>
        /// 版本
        /// </summary>
        public string LabelVersion { get; set; }

        /// <summary>
        /// 配方名稱
        /// </summary>
        public string LabelName { get; set; }

        /// <summary>
        /// Substrate代碼
        /// </summary>
        public string LabelSubstateCode { get; set; }

        /// <summary>
        /// 操作者
        /// </summary>
        public string LabelOperator { get; set; }

        /// <summary>
        /// 客戶
        /// </summary>
        public string LabelCustomer { get; set; }

        /// <summary>
        /// 檢體重量
        /// </summary>
        public string LabelSampleWt { get; set; }

        /// <summary>
        /// 液比
        /// </summary>
        public string LabelLiquidRatio { get; set; }

        /// <summary>
        /// 總重
        /// </summary>
        public string LabelTotalWt { get; set; }

        /// <summary>
        /// 修改日期時間
        /// </summary>
        public string LabelModifyDate { get; set; }
        /// <summary>
        /// 列印日期
        /// </summary>
        public string LabelPrintDateTime { get; set; }

        /// <summary>
        /// 每公斤成本
        /// </summary>
        public string LabelCostPerKg { get; set; }

        /// <summary>
        /// User1
        /// </summary>
        public string LabelUser1 { get; set; }

        /// <summary>
        /// Caption text for User2, in the same set as LabelUser1.
        /// </summary>
        public string LabelUser2 { get; set; }

        /// <summary>
        /// Caption text for User3, in the same set as LabelUser1.
        /// </summary>
        public string LabelUser3 { get; set; }
  
        /// <summary>
        /// 配方鍋號
        /// </summary>
        public string LabelPotCode { get; set; }

        /// <summary>
        /// 標準分配量
        /// </summary>
        public string LabelStdDispWt { get; set; }
       
        /// <summary>
        /// 瓶號
        /// </summary>
        public string LabelBottNo { get; set; }

        /// <summary>
        /// 產品代碼
        /// </summary>
        public string LabelProdCode { get; set; }
        /// <summary>
        /// 產品名稱
        /// </summary>
        public string LabelProdName { get; set; }

        /// <summary>
        /// 配方配比
        /// </summary>
        public string LabelRate { get; set; }
        /// <summary>
        /// 實際濃度
        /// </summary>
        public string LabelActualRate { get; set; }

        /// <summary>
        /// 單位
        /// </summary>
        public string LabelUnit { get; set; }

        /// <summary>
        /// 計算重量
        /// </summary>
        public string LabelCalWt { get; set; }

        /// <summary>
        /// 分配量
        /// </summary>
        public string LabelDispWt { get; set; }

        /// <summary>
        /// 狀態
        /// </summary>
        public string LabelState { get; set; }

        /// <summary>
        /// 水
        /// </summary>
        public string LabelWaterWeight { get; set; }
    }
}
