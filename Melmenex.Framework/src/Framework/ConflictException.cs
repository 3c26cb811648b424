/*
 * Represents a conflicting request with HTTP status 409, a string error code and an optional
 * parameter name. The Enum overloads store the member's name as the code, and the string overload
 * stores the code verbatim. The parameterless constructor keeps "Conflict" as both the code and
 * the message. Unlike BadRequestException, ParamName has a public setter and can be changed after
 * construction.
 */
using System;
using System.Net;

namespace Melmenex.Framework
{
    public class ConflictException : Exception
    {
        public HttpStatusCode StatusCode { get; } = HttpStatusCode.Conflict;
        public string ErrorCode { get; private set; } = "Conflict";

        public string ParamName { get; set; }

        public ConflictException()
            : base("Conflict")
        {
        }

        public ConflictException(Enum errorCode, string message)
            : base(message)
        {
            ErrorCode = errorCode.ToString();
        }

        public ConflictException(Enum errorCode, string message, Exception innerException)
            : base(message, innerException)
        {
            ErrorCode = errorCode.ToString();
        }

        public ConflictException(Enum errorCode, string message, string paramName)
            : base(message)
        {
            ErrorCode = errorCode.ToString();
            ParamName = paramName;
        }

        public ConflictException(Enum errorCode, string message, string paramName, Exception innerException)
            : base(message, innerException)
        {
            ErrorCode = errorCode.ToString();
            ParamName = paramName;
        }

        /// <summary>
        /// A null errorCode here leaves ErrorCode null instead of the default "Conflict".
        /// </summary>
        public ConflictException(string errorCode, string message)
            : base(message)
        {
            ErrorCode = errorCode;
        }
    }
}
