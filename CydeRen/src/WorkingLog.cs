using System;

namespace CydeRen
{
    /// <summary>
    /// One dispensing entry from the WorkingLog table in Logs.mdb.
    /// </summary>
    public class WorkingLog
    {
        /// <summary>
        /// ID
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// 配方編號
        /// </summary>
        public string RecipeCode { get; set; }

        /// <summary>
        /// 配方版本
        /// </summary>
        public int Version { get; set; }

        /// <summary>
        /// 配方描述
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// Set to DateTime.MinValue when the stored time is null.
        /// </summary>
        public DateTime RecordDateTime { get; set; }
    }
}
