/*
 * Represents a missing resource with HTTP status 404 and a string error code, defaulting to
 * "NotFound" with the message "Not Found". The Enum overloads store the member's name as the code,
 * and the string overload stores it verbatim. Unlike most of the other exceptions, it has no
 * parameter name.
 */
using System;
using System.Net;

namespace Melmenex.Framework
{
    public class NotFoundException : Exception
    {
        public HttpStatusCode StatusCode { get; } = HttpStatusCode.NotFound;
        public string ErrorCode {  get; private set; } = "NotFound";

        public NotFoundException()
            : base("Not Found")
        {
        }

        public NotFoundException(Enum errorCode, string message)
            : base(message)
        {
            ErrorCode = errorCode.ToString();
        }

        public NotFoundException(Enum errorCode, string message, Exception innerException)
            : base(message, innerException)
        {
            ErrorCode = errorCode.ToString();
        }

        public NotFoundException(string errorCode, string message)
            : base(message)
        {
            ErrorCode = errorCode;
        }
    }
}
