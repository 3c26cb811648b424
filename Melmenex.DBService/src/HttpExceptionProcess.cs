/*
 * Turns an exception raised while handling a request into an ObjectResult. The exception type
 * decides the status code and the body; the body is the exception message unless a case below
 * replaces it.
 */
using Microsoft.AspNetCore.Mvc;
using Refit;
using Melmenex.Framework;
using Melmenex.Framework.Dto;
using Melmenex.Services;
using Melmenex.Utilities;

namespace Melmenex.DBService;
public class HttpExceptionProcess : IHttpExceptionProcessor
{
    public IActionResult ExceptionProcess(Exception exception)
    {
        var result = new ObjectResult(exception.Message);
        switch (exception)
        {
            // The body becomes a formatted error that names ParamName as the failing field, with
            // the message as its only error.
            case ArgumentException argumentException:
                // 将错误参数告诉调用者
                var newValue = new HttpErrorDto(ExceptionCode.ArgumentException, argumentException.Message);
                var fieldErrorInfoDto = new FieldErrorInfoDto
                {
                    Field = argumentException.ParamName,
                    Errors = new List<ModelStateExceptionDto>()
                };
                fieldErrorInfoDto.Errors.Add(new ModelStateExceptionDto() { Error = argumentException.Message });
                newValue.Errors = new List<FieldErrorInfoDto> { fieldErrorInfoDto };
                result.Value = ExceptionService.GetFormatedError(newValue);
                result.StatusCode = 400;
                break;
            // The body stays the exception message.
            case NotFoundException:
                result.StatusCode = 404;
                break;
            // A failed Refit call passes the remote status code through. A non-blank response body
            // is read as a MelmenexErrorDto and gets the current trace id if it has none. With a
            // blank body, the value stays the message.
            case ApiException svcEx:
                {
                    result.StatusCode = (int)svcEx.StatusCode;
                    if (!String.IsNullOrWhiteSpace(svcEx.Content))
                    {
                        var error = Newtonsoft.Json.JsonConvert.DeserializeObject<MelmenexErrorDto>(svcEx.Content);
                        if (error != null && StringHelper.IsNullOrWhiteSpace(error.TraceId))
                            error.TraceId = ExceptionService.GetTraceId();
                        result.Value = error;
                    }
                    break;
                }
            // Other types produce no result: a new exception with message "500" that wraps the
            // original is thrown, so the status code set just before is never returned.
            default:
                result.StatusCode = 500;
                throw new Exception("500", exception);
        }
        return result;
    }
}
