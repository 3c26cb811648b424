/*
 * Entity for a stored database connection. Type selects the driver in DataConnectionExtension, and
 * Properties holds the settings as JSON text. ConnectionProperties is a [NotMapped] dictionary
 * that EF Core does not persist.
 */
using Melmenex.Framework.Entities;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;

namespace Melmenex.DBService
{
    public class DataConnection : MainEntity<Guid>
    {
        /// <summary>
        /// 描述
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// 属性配置
        /// </summary>
        public string Properties { get; set; }

        /// <summary>
        /// 连接类型
        /// </summary>
        public int Type { get; set; }

        /// <summary>
        /// 数据库连接属性
        /// </summary>
        [NotMapped]
        public IDictionary<string, object> ConnectionProperties { get; set; } = new Dictionary<string, object>();

    }
}
