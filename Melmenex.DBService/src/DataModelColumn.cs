using Melmenex.Framework.Entities;
using System;
using System.ComponentModel.DataAnnotations;

namespace Melmenex.DBService
{
    /// <summary>
    /// One column of a data model, persisted as an entity.
    /// </summary>
    public class DataModelColumn : MainEntity<Guid>
    {
        /// <summary>
        /// 字段名
        /// </summary>
        [StringLength(255)]
        public string Name { get; set; }

        /// <summary>
        /// 数据模型ID
        /// </summary>
        [StringLength(36)]
        public Guid DataModelId { get; set; }

        /// <summary>
        /// 是否主键
        /// </summary>
        public bool IsPrimaryKey { get; set; }

        /// <summary>
        /// 是否允许空
        /// </summary>
        public bool Nullable { get; set; }

        /// <summary>
        /// 数据类型
        /// </summary>
        public DataType DataType { get; set; }

        /// <summary>
        /// 字段长度
        /// </summary>
        public long? Length { get; set; }

        /// <summary>
        /// 整数位
        /// </summary>
        public int? Precision { get; set; }

        /// <summary>
        /// 小数位
        /// </summary>
        public int? Scale { get; set; }

        /// <summary>
        /// 枚举定义-JSON
        /// </summary>
        public string EnumValue { get; set; }
    }
}
