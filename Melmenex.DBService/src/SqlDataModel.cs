using System.Collections.Generic;

namespace Melmenex.DBService
{
    /// <summary>
    /// Settings of a SQL-based data model, stored as JSON in DataModel.Properties.
    /// </summary>
    public class SqlDataModel
    {
        /// <summary>
        /// SQL语句
        /// </summary>
        public string Sql { get; set; }

        /// <summary>
        /// SQL类型
        /// </summary>
        public SqlCommandType Type { get; set; }

        /// <summary>
        /// 附加SQL参数
        /// </summary>
        public IList<Dictionary<string, object>> Params { get; set; }

        /// <summary>
        /// 加载模式数据
        /// </summary>
        public bool LoadSchema { get; set; }

        /// <summary>
        /// 模式数据，可通过ILoadSchema加载
        /// </summary>
        public IList<ColumnInfo> Schema { get; set; }
    }
}
