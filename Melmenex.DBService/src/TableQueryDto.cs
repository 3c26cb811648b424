using System.Collections.Generic;

namespace Melmenex.DBService
{
    /// <summary>
    /// Ordering, filter groups and optional run parameters for a table query.
    /// </summary>
    public class TableQueryDto
    {
        /// <summary>
        /// 排序方式
        /// </summary>
        public IList<QueryOrderBy> OrderByList { get; set; }

        /// <summary>
        /// 查询条件
        /// </summary>
        public IList<QueryConditionGroup> ConditionGroups { get; set; }

        /// <summary>
        /// 可选参数
        /// </summary>
        public Dictionary<string, object> RunParams { get; set; }
    }
}
