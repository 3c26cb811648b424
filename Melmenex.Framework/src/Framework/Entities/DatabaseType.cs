namespace Melmenex.Framework.Entities;

/// <summary>
/// 数据库类型
/// </summary>
public enum DatabaseType
{
    /// <summary>
    /// xml文件存储
    /// </summary>
    Xml = 0,
    /// <summary>
    /// 内存存储
    /// </summary>
    InMemory = 1,

    /// <summary>
    /// mysql
    /// </summary>
    MySql = 2,
    /// <summary>
    /// sqlite
    /// </summary>
    Sqlite = 3
}
