/*
 * Represents a refused request with HTTP status 403, a string error code and an optional, publicly
 * settable parameter name. The Enum overloads store the member's name as the code. The
 * parameterless constructor keeps "Forbidden" as both the code and the message. Unlike the other
 * exceptions with error codes, this one has no overload that takes the code as a string.
 */
using System;
using System.Net;

namespace Melmenex.Framework
{
    public class ForbiddenException : Exception
    {
        public HttpStatusCode StatusCode { get; } = HttpStatusCode.Forbidden;
        public string ErrorCode { get; private set; } = "Forbidden";

        public string ParamName { get; set; }

        public ForbiddenException()
            : base("Forbidden")
        {
        }

        /// <summary>
        /// Only the message changes here; ErrorCode keeps its default "Forbidden".
        /// </summary>
        public ForbiddenException(string message)
            : base(message)
        {
        }

        public ForbiddenException(Enum errorCode, string message)
            : base(message)
        {
            ErrorCode = errorCode.ToString();
        }

        public ForbiddenException(Enum errorCode, string message, Exception innerException)
            : base(message, innerException)
        {
            ErrorCode = errorCode.ToString();
        }

        public ForbiddenException(Enum errorCode, string message, string paramName)
            : base(message)
        {
            ErrorCode = errorCode.ToString();
            ParamName = paramName;
        }

        public ForbiddenException(Enum errorCode, string message, string paramName, Exception innerException)
            : base(message, innerException)
        {
            ErrorCode = errorCode.ToString();
            ParamName = paramName;
        }
    }
}
