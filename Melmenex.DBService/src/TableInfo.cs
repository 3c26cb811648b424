using System;

namespace Melmenex.DBService
{
    public class TableInfo
    {
        public string Id { get; set; }

        /// <summary>
        /// 数据集ID
        /// </summary>
        public Guid? DataSetId { get; set; }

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
