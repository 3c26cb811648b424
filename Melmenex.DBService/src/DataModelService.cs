/*
 * Stores, validates, queries and deletes data model records through the EF Core context, and opens
 * live data connections for navigation. Inserts and replaces both pass through
 * CheckPropertiesAndUniqueName, which validates SQL models and then calls IsDataModelAlreadyExist,
 * which runs QueryAsync over the filter builder, so name uniqueness per connection uses the same
 * query path as listing. Reads for listing are untracked, while GetAsync and FindAsync return
 * tracked entities, so ReplaceAsync can change fields and persist them with one SaveChangesAsync
 * call.
 */
using AutoMapper;
using Microsoft.EntityFrameworkCore;
using Melmenex.Framework.Dto;
using Melmenex.Framework.Entities;
using Melmenex.Services;
using Melmenex.Utilities;

namespace Melmenex.DBService;

public class DataModelService : BaseService, IDataModelService, IEntityService<DataModel, Guid>
{
    private readonly DBServiceDbContext _context;
    private readonly IExceptionService _exceptionService;
    private readonly DatabaseOptions _databaseOptions;
    private readonly DataCenterContext _dataCenterContext;
    private readonly IMapper _mapper;

    public DataModelService(DBServiceDbContext context, IExceptionService exceptionService, DataCenterContext dataCenterContext, IMapper mapper)
    {
        _context = context;
        _exceptionService = exceptionService;
        _dataCenterContext = dataCenterContext;
        _mapper = mapper;
    }

    public async Task<PagedListResponseDto<DataModel>> QueryAsync(DataModelQueryDto request, CancellationToken token)
    {
        // Ordering by CreatedAt before Skip/Take keeps pages stable between calls. Count covers
        // the whole filtered set, not the page: with 25 matches, Offset 20 and Limit 10, Count is
        // 25 and List holds 5.
        var query = BuildDataModelQueryable(request).OrderBy(c => c.CreatedAt);

        var res = new PagedListResponseDto<DataModel>
        {
            Count = await query.CountAsync(token),
            List = await query.Skip(request.Offset).Take(request.Limit).ToListAsync(token)
        };

        return res;
    }

    public async Task<bool> IsDataModelAlreadyExist(DataModel dataModel, CancellationToken token)
    {
        // Excluding the model's own Id lets a record keep its current name on replace without
        // counting itself as a duplicate.
        var res = await QueryAsync(new DataModelQueryDto
        {
            DataConnectionId = dataModel.DataConnectionId,
            ExceptModelId = dataModel.Id,
            Name = dataModel.Name
        }, token);

        return res.Count > 0;
    }

    public async Task<DataModel> GetAsync(Guid id, CancellationToken token)
    {
        // FindAsync returns an entity already tracked by the context before querying the database,
        // so a repeated lookup in one scope skips the round trip.
        var entity = await GetByIdAsync(id, token);
        if (entity is null)
        {
            throw _exceptionService.Exception("Data Model Not Found");
        }
        return entity;
    }

    public async Task<DataModel> InsertAsync(DataModel entity, CancellationToken token)
    {
        // Validation runs before a new Id is assigned, so the duplicate check sees the caller's Id
        // as given.
        await CheckPropertiesAndUniqueName(entity, token);
        if (entity.Id == Guid.Empty)
            entity.Id = Guid.NewGuid();
        entity.Created();
        await _context.DataModel.AddAsync(entity, token);

        await _context.SaveChangesAsync(token);
        return entity;
    }

    public async Task<bool> DeleteDataModelAsync(Guid id, CancellationToken token)
    {
        var entity = await GetByIdAsync(id, token);
        if (entity is null)
        {
            // A missing record still reports true, so deleting the same id twice gives the same
            // result.
            return true;
        }
        await DeleteAsync(entity, token);

        return true;
    }

    public async Task DeleteAsync(Guid id, CancellationToken token)
    {
        var entity = await GetByIdAsync(id, token);
        if (entity is null)
        {
            return;
        }

        _context.DataModel.Remove(entity);

        await _context.SaveChangesAsync(token);
    }

    public async Task DeleteAsync(DataModel entity, CancellationToken token)
    {
        _context.DataModel.Remove(entity);
        await _context.SaveChangesAsync(token);
    }

    public async Task<DataModel> ReplaceAsync(DataModel entity, CancellationToken token)
    {
        // The tracked stored entity is loaded first, and the entity built for the check takes
        // connection and type from it. Only the incoming Name and Properties are taken from the
        // caller, so a replace cannot move a model to another connection or change its type.
        var newEntity = await GetAsync(entity.Id, token);
        var checkEntity = new DataModel
        {
            Id = newEntity.Id,
            DataConnectionId = newEntity.DataConnectionId,
            DataModelType = newEntity.DataModelType,
            Name = entity.Name,
            Properties = entity.Properties
        };
        await CheckPropertiesAndUniqueName(checkEntity, token);
        newEntity.Updated();
        newEntity.Name = entity.Name;
        // Properties are kept unchanged for NotDefined models, and only the name is updated.
        if (newEntity.DataModelType != DataModelType.NotDefined)
            newEntity.Properties = entity.Properties;

        await _context.SaveChangesAsync(token);
        return newEntity;
    }

    private async Task CheckPropertiesAndUniqueName(DataModel entity, CancellationToken token)
    {
        // Only Sql models get a property check: they need a parsed SQL model with non-empty SQL
        // text. Other types go straight to the name check.
        switch (entity.DataModelType)
        {
            case DataModelType.Sql:
                var sqlDataModel = entity.GetSqlDataModel();
                if (sqlDataModel == null || string.IsNullOrEmpty(sqlDataModel.Sql))
                    throw _exceptionService.Exception("Invalid Param");
                break;
        }

        var query = new DataModel
        {
            Id = entity.Id,
            DataConnectionId = entity.DataConnectionId,
            Name = entity.Name
        };

        if (await IsDataModelAlreadyExist(query, token))
        {
            throw _exceptionService.Exception("Data Model Name Duplicated");
        }
    }

    private IQueryable<DataModel> BuildDataModelQueryable(DataModelQueryDto request)
    {
        // AsNoTracking suits these read-only list and count queries. Each filter below is added
        // only when its request field is set, and all added filters must match together.
        var query = _context.DataModel.AsQueryable().AsNoTracking();
        if (!request.ExceptModelId.IsNullOrEmpty())
            query = query.Where(p => p.Id != request.ExceptModelId);
        if (request.DataModelType != null)
            query = query.Where(p => p.DataModelType == request.DataModelType);
        if (!string.IsNullOrWhiteSpace(request.Name))
            query = query.Where(p => p.Name != null && p.Name == request.Name);
        if (!request.DataConnectionId.IsNullOrEmpty())
            query = query.Where(p => p.DataConnectionId == request.DataConnectionId);
        return query;
    }

    private async Task<DataModel?> GetByIdAsync(Guid id, CancellationToken token)
    {
        return await _context.DataModel.FindAsync(new object[] { id }, token);
    }

    public async Task<DataExecutorResponse> NavigateAsync(Guid dataConnectId, DataConnectionNavigateRequest request, CancellationToken token)
    {
        var dataConnection = await GetConnectionAsync(dataConnectId, token);
        // The using declaration disposes the connection after the awaited navigation completes.
        using var connection = dataConnection.GetConnection(_dataCenterContext);
        return await connection.NavigateAsync(request.ItemPath, request.Properties, token);
    }

    private async Task<DataConnection> GetConnectionAsync(Guid? dataConnectionId, CancellationToken token)
    {
        return await GetDataConnectionByIdAsync(dataConnectionId.Value, token);
    }

    private async Task<DataConnection> GetDataConnectionByIdAsync(Guid id, CancellationToken token)
    {
        return await _context.DataConnection.FindAsync(new object[] { id }, token);
    }
}
