/*
 * Entity for a data model tied to a connection through DataConnectionId. DataModelType decides
 * whether DataModelExtension reads Properties JSON as a SqlDataModel or as a TableDataModel.
 */
using Melmenex.Framework.Entities;
using System;
using System.ComponentModel.DataAnnotations;

namespace Melmenex.DBService
{
    public class DataModel : MainEntity<Guid>
    {
        /// <summary>
        /// 数据库连接ID
        /// </summary>
        [StringLength(36)]
        public Guid DataConnectionId { get; set; }

        /// <summary>
        /// 数据模型类型
        /// </summary>
        [Required]
        public DataModelType DataModelType { get; set; }

        /// <summary>
        /// 配置属性
        /// </summary>
        public string Properties { get; set; }
    }
}
