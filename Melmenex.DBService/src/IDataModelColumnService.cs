/*
 * Declares asynchronous operations on stored data model columns: paged query, an existence check
 * for a column, fetch, insert, replace and delete.
 */
using Melmenex.Framework.Dto;

namespace Melmenex.DBService;

/// <summary>
/// The stored columns of the data models.
/// </summary>
public interface IDataModelColumnService
{
    Task<PagedListResponseDto<DataModelColumn>> QueryAsync(DataModelColumnQueryDto request, CancellationToken token);

    Task<bool> IsColumAlreadyExist(DataModelColumn dataModelColmumn, CancellationToken token);

    Task<DataModelColumn> GetAsync(Guid id, CancellationToken token);

    Task<DataModelColumn> InsertAsync(DataModelColumn entity, CancellationToken token);

    Task<DataModelColumn> ReplaceAsync(DataModelColumn entity, CancellationToken token);

    Task DeleteAsync(Guid id, CancellationToken token);

    /// <summary>
    /// Removes all columns of one data model at once, besides deletion of a single column by id.
    /// </summary>
    Task DeleteByDataModelIdAsync(Guid dataModelId, CancellationToken token);
}
