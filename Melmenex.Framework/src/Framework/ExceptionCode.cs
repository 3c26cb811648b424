namespace Melmenex.Framework;

/// <summary>
/// 此处自定义异常编码
/// </summary>
public enum ExceptionCode
{
    /// <summary>
    /// 参数异常
    /// </summary>
    ArgumentException = 1,
}
