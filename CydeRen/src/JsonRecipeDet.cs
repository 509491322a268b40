/*
 * Holds one recipe detail line in JSON form: its sequence number, product code and name, rate and
 * unit, and calculated and dispensed weights as doubles.
 */
namespace CydeRen
{
    /// <summary>
    /// 配方明細(Json)
    /// </summary>
    public class JsonRecipeDet
    {
        public int lDetSeq { get; set; }
        public string strProdCode { get; set; }
        /// <summary>
        /// Virtual, so a derived class can change how the product name is read or stored.
        /// </summary>
        public virtual string strProdName { get; set; }
#pragma warning disable IDE1006 // 命名樣式: 加入原項目數據形態，故忽略此資料
        public double dwRate { get; set; }
#pragma warning restore IDE1006 // 命名樣式: 加入原項目數據形態，故忽略此資料
        public string strUnit { get; set; }
#pragma warning disable IDE1006 // 命名樣式: 加入原項目數據形態，故忽略此資料
        public double dwCalWt { get; set; }
#pragma warning restore IDE1006 // 命名樣式: 加入原項目數據形態，故忽略此資料
#pragma warning disable IDE1006 // 命名樣式: 加入原項目數據形態，故忽略此資料
        public double dwDispWt { get; set; }
#pragma warning restore IDE1006 // 命名樣式: 加入原項目數據形態，故忽略此資料
    }
}
