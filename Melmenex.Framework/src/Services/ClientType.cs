namespace Melmenex.Services;

/// <summary>
/// 客户端类型
/// </summary>
public enum ClientType
{
    /// <summary>
    /// 未设置(后台服务或其他)
    /// </summary>
    Unset = 0,

    /// <summary>
    /// 控制台
    /// </summary>
    Console = 1,

    /// <summary>
    /// Blazor WEB前端
    /// </summary>
    Apps = 2,

    /// <summary>
    /// 机器人
    /// </summary>
    Robot = 3,

    /// <summary>
    /// 流程设计器
    /// </summary>
    Studio = 4
}
