/*
 * Declares asynchronous query, fetch, insert, replace and delete operations on stored data
 * connections, each cancellable by token; a query returns one page of results.
 */
using Melmenex.Framework.Dto;

namespace Melmenex.DBService;

/// <summary>
/// The stored data connections.
/// </summary>
public interface IDataConnectionService
{
    Task<PagedListResponseDto<DataConnection>> QueryAsync(ConnectionListQueryRequestDto request, CancellationToken token);

    Task<DataConnection> GetAsync(Guid id, CancellationToken token);

    Task<DataConnection> InsertAsync(DataConnection entity, CancellationToken token);

    Task<DataConnection> ReplaceAsync(DataConnection entity, CancellationToken token);

    /// <summary>
    /// Deletion reports its outcome as a bool.
    /// </summary>
    Task<bool> DeleteDataConnectionAsync(Guid id, CancellationToken token);
}
