/*
 * Reads and writes DataConnection rows through the EF Core context and keeps connection names
 * unique. Insert and replace first validate the entity, then run CheckUniqueName, which reuses
 * QueryAsync with an exact name filter; changes are saved only after both pass. Lookups by id go
 * through FindAsync, so the entity returned for an update is tracked, and plain property changes
 * on it are written by SaveChangesAsync.
 */
using Microsoft.EntityFrameworkCore;
using Melmenex.Framework.Dto;
using Melmenex.Services;

namespace Melmenex.DBService;

public class DataConnectionService : BaseService, IDataConnectionService, IEntityService<DataConnection, Guid>
{
    private readonly DBServiceDbContext _context;
    private readonly IExceptionService _exceptionService;

    public DataConnectionService(DBServiceDbContext context, IExceptionService exceptionService)
    {
        _context = context;
        _exceptionService = exceptionService;
    }

    public async Task<PagedListResponseDto<DataConnection>> QueryAsync(ConnectionListQueryRequestDto request, CancellationToken token)
    {
        // Query results are untracked, so changing them has no effect on later saves; updates load
        // the row through GetByIdAsync instead.
        var query = _context.DataConnection.AsQueryable().AsNoTracking();
        if(!String.IsNullOrWhiteSpace(request.Name)) 
            query = query.Where(p => p.Name != null && p.Name == request.Name.Trim());

        // The match ignores case because both the column and the trimmed pattern are lowered; e.g.
        // NameLike " Prod " matches "MyPRODdb".
        if (!String.IsNullOrWhiteSpace(request.NameLike))
            query = query.Where(p => p.Name != null && p.Name.ToLower().Contains(request.NameLike.Trim().ToLower()));

        // Type is stored as an int, so the enum is cast for the comparison.
        if(request.Type.HasValue)
            query = query.Where(p => p.Type == (int)request.Type.Value);

        // Paging needs a fixed order; rows sharing a type are ordered by id among themselves.
        query = query.OrderBy(c => c.Type).ThenBy(c => c.Id);

        // Count comes from the filtered query before paging. PageIndex is zero-based: PageIndex 2
        // with PageSize 10 skips 20 rows and returns up to 10.
        var res = new PagedListResponseDto<DataConnection>
        {
            Count = await query.CountAsync(token),
            List = await query.Skip(request.PageIndex * request.PageSize).Take(request.PageSize).ToListAsync(token)
        };

        return res;
    }

    /// <summary>
    /// FindAsync returns null when no row has the id; each caller decides whether that is an error.
    /// </summary>
    private async Task<DataConnection> GetByIdAsync(Guid id, CancellationToken token)
        => await _context.DataConnection.FindAsync(new object[] { id }, token);

    public async Task<DataConnection> GetAsync(Guid id, CancellationToken token)
    {
        var entity = await GetByIdAsync(id, token);
        if (entity is null)
        {
            throw _exceptionService.Exception("Data Connection Not Exists");
        }

        return entity;
    }

    public async Task<DataConnection> InsertAsync(DataConnection entity, CancellationToken token)
    {
        await entity.EnsureValidAsync(_exceptionService, token);
        await CheckUniqueName(entity, token);
        entity.Id = Guid.NewGuid();
        entity.Created();
        await _context.DataConnection.AddAsync(entity, token);
        await _context.SaveChangesAsync(token);

        return entity;
    }
    /// <summary>
    /// A row with the same name but a different id counts as a clash, so replacing a connection
    /// without renaming it passes. On insert the check runs before the new id is assigned.
    /// </summary>
    private async Task CheckUniqueName(DataConnection entity, CancellationToken token)
    {
        var existEntityPage = await QueryAsync(new() { Name = entity.Name }, token);
        if (existEntityPage.List.Any(c => c.Id != entity.Id))
        {
            throw _exceptionService.Exception("Data Connection Already Exists");
        }
    }
    /// <summary>
    /// Returns true whether or not the connection existed, so deleting twice is not an error.
    /// </summary>
    public async Task<bool> DeleteDataConnectionAsync(Guid id, CancellationToken token)
    {
        var entity = await GetByIdAsync(id, token);
        if(entity == null)
        {
            return true;
        }
        await DeleteAsync(entity, token);
        return true;
    }
    public async Task DeleteAsync(DataConnection entity, CancellationToken token)
    {
        _context.DataConnection.Remove(entity);
        await _context.SaveChangesAsync(token);
    }

    /// <summary>
    /// Validation runs before the lookup and the name check before any field is copied, so a
    /// failing call leaves the tracked entity unchanged. Only Name, Type, Description and
    /// Properties come from the input, plus the Updated stamp; other stored values are kept.
    /// </summary>
    public async Task<DataConnection> ReplaceAsync(DataConnection entity, CancellationToken token)
    {
        await entity.EnsureValidAsync(_exceptionService, token);
        var newEntity = await GetByIdAsync(entity.Id, token);
        if (newEntity is null)
        {
            throw _exceptionService.Exception("Data Connection Not Exists");
        }

        await CheckUniqueName(entity, token);

        newEntity.Updated();
        newEntity.Name = entity.Name;
        newEntity.Type = entity.Type;
        newEntity.Description = entity.Description;
        newEntity.Properties = entity.Properties;

        await _context.SaveChangesAsync(token);
        return newEntity;
    }
}
