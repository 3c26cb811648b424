/*
 * Request types for data connection navigation and for filtered, paged queries over data models
 * and their columns; DataModelColumnService builds its column queries from
 * DataModelColumnQueryDto.
 */
using AutoMapper;
using Melmenex.Framework.Dto;
using Melmenex.Framework.Entities;
using Melmenex.Utilities;

namespace Melmenex.DBService;
public class DataConnectionNavigateRequest
{
    public string ItemPath { get; set; }
    public IDictionary<string, object> Properties { get; set; }
}

/// <summary>
/// Set filters combine: ModelId and ModelIds must both hold when given, and ExceptColumnId drops
/// one column, which the duplicate-name check uses to skip the column being edited.
/// </summary>
public class DataModelColumnQueryDto : SqlPageRequestDto
{
    /// <inheritdoc cref="FieldProperty.Name"/>
    public string Name { get; set; }

    /// <inheritdoc cref="FieldProperty.ModelId"/>
    public Guid? ModelId { get; set; }

    /// <summary>
    /// 指定模型ID集合
    /// </summary>
    public IList<Guid> ModelIds { get; set; }

    /// <summary>
    /// 不包含的字段ID
    /// </summary>
    public Guid? ExceptColumnId { get; set; }
}

public class DataModelQueryDto : SqlPageRequestDto
{
    /// <summary>
    /// 数据模型类型
    /// </summary>
    public DataModelType? DataModelType { get; set; }

    /// <summary>
    /// 数据模型名称
    /// </summary>
    public string Name { get; set; }

    public Guid? DataConnectionId { get; set; }

    /// <summary>
    /// 排除的实模型ID
    /// </summary>
    public Guid? ExceptModelId { get; set; }
}
