/*
 * Response shapes: a paged list whose Data exposes the current page, and a wrapper carrying one
 * executor result.
 */
using System.ComponentModel;
using Melmenex.Framework.Dto;

namespace Melmenex.DBService;

public class DataConnectionSummaryResponseDto<TDto> : PagedListResponseDto<TDto>
{
    /// <summary>
    /// current page result
    /// </summary>
    [Description("Currnet page index result list")]
    public new IList<TDto> Data
    {
        get
        {
            // Returns a new list copied from List, or null when List is null.
            return List?.ToList();
        }
    }
}

public class DataExecutorResponse<T>
{
    public T Data { get; set; }
}
