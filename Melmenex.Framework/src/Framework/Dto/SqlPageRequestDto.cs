using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace Melmenex.Framework.Dto
{
    /// <summary>
    /// 分页List
    /// </summary>
    public class SqlPageRequestDto
    {
        /// <summary>
        /// query first page by 0
        /// </summary>
        [Description("query first page by 0"), Range(0, int.MaxValue)]
        public virtual int Offset { get; set; } = 0;

        /// <summary>
        /// default 20
        /// </summary>
        [Description("default 20"), Range(1, int.MaxValue)]
        public virtual int Limit { get; set; } = 20;
    }
}
