using System.Collections.Generic;

namespace Melmenex.DBService
{
    /// <summary>
    /// Settings of a table-based data model; Schema starts as an empty list rather than null.
    /// </summary>
    public class TableDataModel
    {
        /// <summary>
        /// 数据表名或视图名
        /// </summary>
        public string TableName { get; set; }

        /// <summary>
        /// 列表
        /// </summary>
        public IList<ColumnInfo> Schema { get; set; } = new List<ColumnInfo>();
    }
}
