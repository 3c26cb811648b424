/*
 * Declares asynchronous operations on stored data models: paged query, an existence check, fetch,
 * insert, replace, delete and navigation.
 */
using Melmenex.Framework.Dto;

namespace Melmenex.DBService;

/// <summary>
/// The stored data models.
/// </summary>
public interface IDataModelService
{
    Task<PagedListResponseDto<DataModel>> QueryAsync(DataModelQueryDto request, CancellationToken token);

    Task<bool> IsDataModelAlreadyExist(DataModel dataModel, CancellationToken token);

    Task<DataModel> GetAsync(Guid id, CancellationToken token);

    Task<DataModel> InsertAsync(DataModel entity, CancellationToken token);

    Task<DataModel> ReplaceAsync(DataModel entity, CancellationToken token);

    Task DeleteAsync(Guid id, CancellationToken token);

    /// <summary>
    /// Navigation is addressed by a data connection id rather than a data model id, and answers
    /// with an executor response.
    /// </summary>
    Task<DataExecutorResponse> NavigateAsync(Guid dataConnectId, DataConnectionNavigateRequest request, CancellationToken token);
}
