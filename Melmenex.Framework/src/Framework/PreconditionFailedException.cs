/*
 * Represents a failed precondition with HTTP status 412, a string error code and an optional,
 * publicly settable parameter name. The Enum overloads store the member's name as the code. The
 * parameterless constructor keeps "PreconditionFailed" as the code and "Precondition Failed" as
 * the message. There is no overload that takes the code as a string.
 */
using System;
using System.Net;

namespace Melmenex.Framework
{
    public class PreconditionFailedException : Exception
    {
        public HttpStatusCode StatusCode { get; } = HttpStatusCode.PreconditionFailed;
        public string ErrorCode { get; private set; } = "PreconditionFailed";

        public string ParamName { get; set; }

        public PreconditionFailedException()
            : base("Precondition Failed")
        {
        }

        public PreconditionFailedException(Enum errorCode, string message)
            : base(message)
        {
            ErrorCode = errorCode.ToString();
        }

        public PreconditionFailedException(Enum errorCode, string message, Exception innerException)
            : base(message, innerException)
        {
            ErrorCode = errorCode.ToString();
        }

        public PreconditionFailedException(Enum errorCode, string message, string paramName)
            : base(message)
        {
            ErrorCode = errorCode.ToString();
            ParamName = paramName;
        }

        public PreconditionFailedException(Enum errorCode, string message, string paramName, Exception innerException)
            : base(message, innerException)
        {
            ErrorCode = errorCode.ToString();
            ParamName = paramName;
        }
    }
}
