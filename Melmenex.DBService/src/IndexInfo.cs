namespace Melmenex.DBService
{
    /// <summary>
    /// One index row per column; despite its comment, true in NonUnique means the index allows
    /// duplicates.
    /// </summary>
    public class IndexInfo
    {
        /// <summary>
        /// Index是否唯一
        /// </summary>
        public bool NonUnique { get; set; }

        /// <summary>
        /// 索引名
        /// </summary>
        public string IndexName { get; set; }

        /// <summary>
        /// 列名
        /// </summary>
        public string ColumnName { get; set; }
    }
}
