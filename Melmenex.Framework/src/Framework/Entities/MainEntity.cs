using Melmenex.Utilities;
using System;
using System.ComponentModel.DataAnnotations;

namespace Melmenex.Framework.Entities
{
    /// <summary>
    /// 主实体，系统中的主要表继承此类
    /// </summary>
    /// <typeparam name="TPrimaryKey">主键类型</typeparam>
    public abstract class MainEntity<TPrimaryKey> : BaseEntity<TPrimaryKey>
                    where TPrimaryKey : IComparable<TPrimaryKey>, IEquatable<TPrimaryKey>
    {
        /// <summary>
        /// 名称
        /// </summary>
        [StringLength(255)]
        public string Name { get; set; }

        /// <summary>
        /// 创建时间
        /// </summary>
        public long CreatedAt { get; set; }

        /// <summary>
        /// 修改时间
        /// </summary>
        public long? ModifiedAt { get; set; }

        /// <summary>
        /// 创建
        /// </summary>
        public void Created()
        {
            // Stored as Unix time in milliseconds.
            CreatedAt = DateTime.Now.ToTimestamp();
        }

        /// <summary>
        /// 修改
        /// </summary>
        public void Updated()
        {
            // Called on each change; CreatedAt stays untouched and ModifiedAt is null until the
            // first call.
            ModifiedAt = DateTime.Now.ToTimestamp();
        }
    }
}
