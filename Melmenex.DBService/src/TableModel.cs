using System;

namespace Melmenex.DBService
{
    /// <summary>
    /// A table or view in a data set, with its schema, name and row count.
    /// </summary>
    public class TableModel
    {
        public string Id { get; set; }

        /// <summary>
        /// 数据集ID
        /// </summary>
        public Guid DataSetId { get; set; }

        /// <summary>
        /// 架构名
        /// </summary>
        public string Schema { get; set; }

        /// <summary>
        /// 表名或视图名
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 记录数
        /// </summary>
        public long RowCount { get; set; }
    }
}
