using System;
using Microsoft.AspNetCore.Mvc;

namespace Melmenex.Framework;

/// <summary>
/// http请求异常处理器
/// </summary>
public interface IHttpExceptionProcessor
{
    /// <summary>
    /// 异常处理
    /// </summary>
    IActionResult ExceptionProcess(Exception exception);
}
