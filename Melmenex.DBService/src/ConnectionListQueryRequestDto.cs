/*
 * Filter and paging input for DataConnectionService.QueryAsync: exact name, case-insensitive name
 * substring and connection type, each applied only when set.
 */
using System.ComponentModel;
using Melmenex.Framework.Dto;

namespace Melmenex.DBService;

public class ConnectionListQueryRequestDto : PagedListRequestDto
{
    [Description("DataConnection name like")]
    public string NameLike { get; set; }

    [Description("DataConnection type")]
    public DataConnectionType? Type { get; set; }

    [Description("DataConnection name equal")]
    public string Name { get; set; }
}
