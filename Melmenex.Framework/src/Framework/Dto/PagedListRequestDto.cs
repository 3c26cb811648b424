using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace Melmenex.Framework.Dto
{
    /// <summary>
    /// 分页List
    /// </summary>
    public class PagedListRequestDto
    {
        /// <summary>
        /// query first page by 0
        /// </summary>
        [Description("query first page by 0"), Range(0, int.MaxValue)]
        public virtual int PageIndex { get; set; } = 0;

        /// <summary>
        /// default 20
        /// </summary>
        [Description("default 20"), Range(1, int.MaxValue)]
        public virtual int PageSize { get; set; } = 20;
    }
}
