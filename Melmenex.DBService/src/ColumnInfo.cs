namespace Melmenex.DBService
{
    /// <summary>
    /// Column description read from a source database; DataType is the engine's own type name,
    /// mapped to DataType by the connector.
    /// </summary>
    public class ColumnInfo
    {
        /// <summary>
        /// 字段名
        /// </summary>
        public string ColumnName { get; set; }

        /// <summary>
        /// 是否主键
        /// </summary>
        public bool IsPrimaryKey { get; set; }

        /// <summary>
        /// 字段类型
        /// </summary>
        public string DataType { get; set; }

        /// <summary>
        /// 字段长度
        /// </summary>
        public long? Length { get; set; }

        /// <summary>
        /// 可以为空
        /// </summary>
        public bool Nullable { get; set; }

        /// <summary>
        /// 整数部分
        /// </summary>
        public int? Precision { get; set; }

        /// <summary>
        /// 小数部分
        /// </summary>
        public int? Scale { get; set; }
    }
}
