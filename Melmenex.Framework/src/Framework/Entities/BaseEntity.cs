using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Melmenex.Framework.Entities
{
    /// <summary>
    /// 实体基类
    /// </summary>
    public class BaseEntity<TPrimaryKey>
    {
        /// <summary>
        /// Id
        /// </summary>
        [Key] // 显示指定Key 需要配合KeyAttribute
        [DatabaseGenerated(DatabaseGeneratedOption.None)] // Guid 无需自增
        [StringLength(36)]
        public virtual TPrimaryKey Id { get; set; }
    }
}
