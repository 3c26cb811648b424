namespace Melmenex.DBService
{
    /// <summary>
    /// One column of an index, with its sort direction.
    /// </summary>
    public class IndexColumn
    {
        /// <summary>
        /// 列名
        /// </summary>
        public string ColumnName { get; set; }

        /// <summary>
        /// 是否倒序
        /// </summary>
        public bool IsDesc { get; set; }
    }
}
