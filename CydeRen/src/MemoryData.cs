/*
 * Holds one key and value pair of string memory data, as MemoryDataRepository reads it from the
 * MemData table.
 */
#pragma warning disable IDE1006 // 命名樣式
namespace CydeRen
{
    public class MemoryData
    {
        #region Id
        /// <summary>
        /// 鍵值
        /// </summary>
        public string strMemKey { get; set; }

        #endregion

        #region Name
        /// <summary>
        /// 值
        /// </summary>
        public string strMemData { get; set; }

        #endregion

    }
}
#pragma warning restore IDE1006 // 命名樣式
