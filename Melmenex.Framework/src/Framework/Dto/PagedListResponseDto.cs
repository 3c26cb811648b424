using System.Collections.Generic;
using System.ComponentModel;

namespace Melmenex.Framework.Dto
{
    /// <summary>
    /// 包含列表的相应结果
    /// </summary>
    /// <typeparam name="TDto"></typeparam>
    public class PagedListResponseDto<TDto>
    {

        /// <summary>
        /// Total query result count
        /// </summary>
        [Description("Total query result count")]
        public int Count { get; set; }

        /// <summary>
        /// Currnet page index result list
        /// </summary>
        [Description("Currnet page index result list")]
        public IList<TDto> List { get; set; } = new List<TDto>();
    }
}
