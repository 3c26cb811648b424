using Microsoft.AspNetCore.Http;
using Melmenex.Framework.Dto;
using System.Collections.Generic;

namespace Melmenex.Services
{
    public class ExceptionService : IExceptionService
    {
        private readonly IHttpContextAccessor _contextAccessor;
        public ExceptionService(IHttpContextAccessor contextAccessor)
        {
            // Falls back to a new accessor when none is injected, so _contextAccessor is never
            // null.
            _contextAccessor = contextAccessor ?? new HttpContextAccessor();
        }

        public virtual ErrorException Exception(string message, System.Exception innerException = null, params object[] args)
        {
            // Placeholders are filled from args, e.g. "Item {0} missing" with args ["42"] gives
            // "Item 42 missing"; a placeholder index with no matching argument throws
            // FormatException.
            var formatedMessage = string.Format(message, args);

            if (innerException != null)
            {
                // The logged message joins the raw template and the inner exception's message with
                // a comma, while the Error DTO carries the formatted text.
                string messageLog = message + "," + innerException.Message;
                ErrorException serverErrorException = new ServerErrorException(messageLog, innerException);
                serverErrorException.Error = new MelmenexErrorDto(formatedMessage, GetTraceId(_contextAccessor.HttpContext));
                return serverErrorException;
            }
            return new ServerErrorException(
                new MelmenexErrorDto(formatedMessage, GetTraceId(_contextAccessor.HttpContext))
            );
        }

        /// <summary>
        /// Reads the current request through a fresh HttpContextAccessor instead of an injected
        /// one. It returns null when there is no request or no "trace-id" item.
        /// </summary>
        public static string GetTraceId()
        {
            var httpContext = new HttpContextAccessor().HttpContext;
            if (httpContext == null || !httpContext.Items.ContainsKey("trace-id"))
            {
                return null;
            }
            return httpContext.Items["trace-id"]?.ToString();
        }
        public static string GetTraceId(HttpContext httpContext = null)
        {
            if (httpContext == null || !httpContext.Items.ContainsKey("trace-id"))
            {
                return null;
            }
            return httpContext.Items["trace-id"]?.ToString();
        }
        public static MelmenexErrorDto GetFormatedError(HttpErrorDto dto)
        {
            // Both branches carry the trace id of the current request.
            string traceId = GetTraceId();

            if (dto == null)
            {
                return new MelmenexErrorDto(null, null, traceId);
            }
            return new MelmenexErrorDto(dto.Message, traceId, dto.Errors);
        }
        public static MelmenexErrorDto GetDeleteDataConnectionConflictInfo(string errorMessage)
        {
            string traceId = GetTraceId();

            var fieldErrorInfo = new FieldErrorInfoDto()
            {
                Field = "dataConnectionId",
                Errors = new List<ModelStateExceptionDto>() { }
            };

            // Trailing CR/LF is trimmed before splitting on "\n" so no empty last entry is added,
            // e.g. "A\r\nB\r\n" becomes ["A\r", "B"]; a null errorMessage throws.
            var dependentErrors = errorMessage.TrimEnd('\r', '\n').Split("\n");
            foreach (var eachErrorMessage in dependentErrors)
            {
                fieldErrorInfo.Errors.Add(new ModelStateExceptionDto()
                {
                    Error = eachErrorMessage
                });
            }

            var errors = new List<FieldErrorInfoDto>() { fieldErrorInfo };

            // All the dependent errors go under one field entry, "dataConnectionId", with a fixed
            // summary message.
            return new MelmenexErrorDto("Data Connection Delete Conflict Message", traceId, errors);
        }
    }
}
