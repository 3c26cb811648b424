/*
 * Maintains DataModelColumn rows and, alongside them, the column list kept inside the owning
 * DataModel's serialized Properties. Insert, replace and delete each change both the column row
 * and the model's schema entry, matched by column name ignoring case, and persist both in one
 * SaveChangesAsync. Name uniqueness within a model is enforced through IsColumAlreadyExist, which
 * shares BuiildDataModelColumnQueryable with QueryAsync. Models are loaded with FindAsync, so
 * schema changes written back to Properties are saved with the tracked model.
 */
using Microsoft.EntityFrameworkCore;
using Melmenex.Framework.Dto;
using Melmenex.Services;
using Melmenex.Utilities;

namespace Melmenex.DBService;

public class DataModelColumnService : BaseService, IDataModelColumnService, IEntityService<DataModelColumn, Guid>
{
    private readonly DBServiceDbContext _context;
    private readonly IExceptionService _exceptionService;

    public DataModelColumnService(DBServiceDbContext context, IExceptionService exceptionService)
    {
        _context = context;
        _exceptionService = exceptionService;
    }
    
    public async Task<PagedListResponseDto<DataModelColumn>> QueryAsync(DataModelColumnQueryDto request, CancellationToken token)
    {
        var query = BuiildDataModelColumnQueryable(request);

        // Rows are paged by id first. When a model id is given, the page is reordered to follow
        // the model's schema, and rows with no schema entry of the same name are left out; e.g.
        // schema [Name, Age] and page rows [Age, Name, Tmp] give [Name, Age]. SingleOrDefault
        // throws if two rows on the page match one schema name ignoring case.
        var list = await query.OrderBy(p => p.Id).Skip(request.Offset).Take(request.Limit).ToListAsync(token);
        if (!request.ModelId.IsNullOrEmpty())
        {
            var model = await GetDataModelAsync(request.ModelId.Value, token);
            list = model.GetTableDataModel().Schema.Select(c => list.SingleOrDefault(b => b.Name.Equals(c.ColumnName, StringComparison.OrdinalIgnoreCase))).Where(c => c != null).ToList();
        }

        // Count comes from the filtered query without paging or schema matching, so it can differ
        // from the number of items in List.
        var res = new PagedListResponseDto<DataModelColumn>
        {
            Count = await query.CountAsync(token),
            List = list
        };

        return res;
    }

    /// <summary>
    /// Looks for another column in the same model with the same trimmed name; ExceptColumnId
    /// excludes the column itself, so a replace can keep its own name. Only the filter query is
    /// used, so paging fields play no part.
    /// </summary>
    public async Task<bool> IsColumAlreadyExist(DataModelColumn dataModelColmumn, CancellationToken token)
    {
        // 检查重名
        var exist = await BuiildDataModelColumnQueryable(new DataModelColumnQueryDto
        {
            ModelId = dataModelColmumn.DataModelId,
            Name = dataModelColmumn.Name,
            ExceptColumnId = dataModelColmumn.Id,
            Limit = Int32.MaxValue
        }).AnyAsync(token);

        return exist;
    }

    public async Task<DataModelColumn> GetAsync(Guid id, CancellationToken token)
    {
        var entity = await GetByIdAsync(id, token);
        if (entity is null)
            throw _exceptionService.Exception("Data Model Column Not Found");

        return entity;
    }

    /// <summary>
    /// The name check runs before the new id is assigned. The new column is appended to the end of
    /// the model's schema, which sets where QueryAsync places it. The row and the updated
    /// Properties are saved together.
    /// </summary>
    public async Task<DataModelColumn> InsertAsync(DataModelColumn entity, CancellationToken token)
    {
        await CheckUniqueName(entity, token);
        entity.Id = Guid.NewGuid();
        await _context.DataModelColumn.AddAsync(entity, token);

        var dataModel = await GetDataModelAsync(entity.DataModelId, token);
        var properties = dataModel.GetTableDataModel();
        properties.Schema.Add(new ColumnInfo
        {
            ColumnName = entity.Name,
            DataType = TableOperationBase.GetDataTypeString(entity.DataType),
            IsPrimaryKey = entity.IsPrimaryKey,
            Length = entity.Length,
            Nullable = entity.Nullable,
            Precision = entity.Precision,
            Scale = entity.Scale,
        });
        dataModel.Properties = properties.SerializeObject();

        await _context.SaveChangesAsync(token);

        return entity;
    }

    /// <summary>
    /// 删除字段
    /// </summary>
    public async Task<bool> DeleteDataModelColumnAsync(Guid id, CancellationToken token)
    {
        var entity = await GetByIdAsync(id, token);
        if (entity == null)
        {
            return true;
        }
        await DeleteAsync(entity, token);

        return true;
    }
    /// <summary>
    /// Behaves like DeleteDataModelColumnAsync without a result: a missing id is ignored.
    /// </summary>
    public async Task DeleteAsync(Guid id, CancellationToken token)
    {
        var entity = await GetByIdAsync(id, token);
        if (entity == null)
            return;
        await DeleteAsync(entity, token);
    }
    /// <summary>
    /// The row removal and the schema entry removal are saved in one SaveChangesAsync. If no schema
    /// entry has the column's name, only the row is removed.
    /// </summary>
    public async Task DeleteAsync(DataModelColumn entity, CancellationToken token)
    {
        _context.DataModelColumn.Remove(entity);

        var dataModel = await GetDataModelAsync(entity.DataModelId, token);
        var properties = dataModel.GetTableDataModel();
        ColumnInfo columun = properties.Schema.SingleOrDefault(c => c.ColumnName.Equals(entity.Name, StringComparison.OrdinalIgnoreCase));
        if (columun != null)
        {
            properties.Schema.Remove(columun);
            dataModel.Properties = properties.SerializeObject();
        }

        await _context.SaveChangesAsync(token);
    }

    /// <summary>
    /// Limit Int32.MaxValue puts every matching column on one page. QueryAsync with a model id
    /// keeps only rows whose name appears in the model's schema, so only those rows are removed.
    /// The untracked rows are attached for deletion by RemoveRange.
    /// </summary>
    public async Task DeleteByDataModelIdAsync(Guid dataModelId, CancellationToken token)
    {
        var columns = await QueryAsync(new DataModelColumnQueryDto { ModelId = dataModelId, Limit = Int32.MaxValue }, token);
        _context.RemoveRange(columns.List);
        await _context.SaveChangesAsync(token);
    }

    /// <summary>
    /// A column cannot move to another model: the stored model id replaces the incoming one before
    /// the name check and the schema lookup.
    /// </summary>
    public async Task<DataModelColumn> ReplaceAsync(DataModelColumn entity, CancellationToken token)
    {
        var newEntity = await GetByIdAsync(entity.Id, token);
        if (newEntity is null)
        {
            throw _exceptionService.Exception("Data Model Column Not Found");
        }
        // The old name is kept because the schema entry is still stored under the name it had
        // before this update.
        var oldName = newEntity.Name;
        // The check uses the stored model id and the incoming name, excluding this column's id.
        entity.DataModelId = newEntity.DataModelId;
        await CheckUniqueName(entity, token);
        newEntity.Name = entity.Name;
        newEntity.DataType = entity.DataType;
        newEntity.Length = entity.Length;
        newEntity.EnumValue = entity.EnumValue;
        newEntity.Nullable = entity.Nullable;
        newEntity.Precision = entity.Precision;
        newEntity.Scale = entity.Scale;

        // If no schema entry has the old name, only the row is updated and Properties stays as it
        // was.
        var dataModel = await GetDataModelAsync(entity.DataModelId, token);
        var properties = dataModel.GetTableDataModel();
        ColumnInfo columun = properties.Schema.SingleOrDefault(c => c.ColumnName.Equals(oldName, StringComparison.OrdinalIgnoreCase));
        if (columun != null)
        {
            columun.ColumnName = entity.Name;
            columun.DataType = TableOperationBase.GetDataTypeString(entity.DataType);
            columun.IsPrimaryKey = entity.IsPrimaryKey;
            columun.Length = entity.Length;
            columun.Nullable = entity.Nullable;
            columun.Precision = entity.Precision;
            columun.Scale = entity.Scale;
            dataModel.Properties = properties.SerializeObject();
        }

        await _context.SaveChangesAsync(token);

        return newEntity;
    }

    /// <summary>
    /// FindAsync returns the model tracked by the context, so a new Properties value assigned to it
    /// is saved by the next SaveChangesAsync.
    /// </summary>
    private async Task<DataModel> GetDataModelAsync(Guid modelId, CancellationToken token)
        => await _context.DataModel.FindAsync(new object[] { modelId }, token);
    private async Task CheckUniqueName(DataModelColumn entity, CancellationToken token)
    {
        // 检查重名
        if (await IsColumAlreadyExist(entity, token))
        {
            throw _exceptionService.Exception("Data Model Column Name Duplicated");
        }
    }

    /// <summary>
    /// 构建数据模型列查询
    /// </summary>
    private IQueryable<DataModelColumn> BuiildDataModelColumnQueryable(DataModelColumnQueryDto request)
    {
        var query = _context.DataModelColumn.AsQueryable().AsNoTracking();

        if (!request.ModelId.IsNullOrEmpty())
            query = query.Where(p => p.DataModelId == request.ModelId);

        if (!request.ExceptColumnId.IsNullOrEmpty())
            query = query.Where(p => p.Id != request.ExceptColumnId);

        if (request.ModelIds.HasItem())
            query = query.Where(p => request.ModelIds.Contains(p.DataModelId));

        if (!String.IsNullOrWhiteSpace(request.Name))
            query = query.Where(p => p.Name == request.Name.Trim());

        return query;
    }
    /// <summary>
    /// Returns null when no column has the id.
    /// </summary>
    private async Task<DataModelColumn> GetByIdAsync(Guid id, CancellationToken token)
        => await _context.DataModelColumn.FindAsync(new object[] { id }, token);
}
