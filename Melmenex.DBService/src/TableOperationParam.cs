using System.Collections.Generic;

namespace Melmenex.DBService
{
    /// <summary>
    /// Input for a table operation of kind OptType, with its filters, ordering, columns and key
    /// type.
    /// </summary>
    public class TableOperationParam
    {
        /// <summary>
        /// 数据表名
        /// </summary>
        public string TableName { get; set; }

        /// <summary>
        /// 操作类型
        /// </summary>
        public TableOperationType OptType { get; set; }

        /// <summary>
        /// 查询条件
        /// </summary>
        public IList<QueryConditionGroup> ConditionGroups { get; set; }

        /// <summary>
        /// 排序方式
        /// </summary>
        public IList<QueryOrderBy> OrderByList { get; set; }

        /// <summary>
        /// 可选参数
        /// </summary>
        public Dictionary<string, object> RunParams { get; set; }

        /// <summary>
        /// 字段列表
        /// </summary>
        public IList<DataModelColumn> Columns { get; set; }

        /// <summary>
        /// 主键类型
        /// </summary>
        public PrimaryKeyType? PrimaryKeyType { get; set; } = Melmenex.DBService.PrimaryKeyType.AutoIncrement;
    }
}
