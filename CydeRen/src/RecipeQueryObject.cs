using System.Data.OleDb;

namespace CydeRen
{
    /// <summary>
    /// 配方查詢條件
    /// </summary>
    public class RecipeQueryObject
    {
        /// <summary>
        /// 配方代碼
        /// </summary>
        public string strCode { get; set; }

        /// <summary>
        /// 版本
        /// </summary>
        public int lVersion { get; set; }

        /// <summary>
        /// 建構子
        /// </summary>
        public RecipeQueryObject()
        {
            // Defaults to an empty code and version 0 rather than null.
            this.strCode = string.Empty;
            this.lVersion = 0;

        }
    }
}
