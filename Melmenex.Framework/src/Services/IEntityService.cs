using System;
using System.Threading;
using System.Threading.Tasks;

namespace Melmenex.Services;

/// <summary>
/// 服务契约
/// </summary>
/// <typeparam name="TEntity">实体类型</typeparam>
/// <typeparam name="TIdentity">实体标识类型</typeparam>
public interface IEntityService<TEntity, TIdentity>
    where TIdentity : IComparable<TIdentity>, IEquatable<TIdentity>
{
    /// <summary>
    /// 获取 - 使用指定的标识
    /// </summary>
    Task<TEntity> GetAsync(TIdentity entityId, CancellationToken token) => null;

    /// <summary>
    /// 删除 
    /// <para> - 使用指定的标识 </para>
    /// </summary>
    Task DeleteAsync(TIdentity entityId, CancellationToken token) => null;

    /// <summary>
    /// 数据插入
    /// </summary>
    Task<TEntity> InsertAsync(TEntity entity, CancellationToken token) => null;

    /// <summary>
    /// 数据替换
    /// </summary>
    Task<TEntity> ReplaceAsync(TEntity entity, CancellationToken token) => null;
}
