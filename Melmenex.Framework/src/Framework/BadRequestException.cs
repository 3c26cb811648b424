/*
 * Represents a failed request with HTTP status 400, a string error code and an optional parameter
 * name, so whatever catches it can read all three. The parameterless constructor keeps the default
 * code "BadRequest" and the message "Bad Request". The Enum overloads store the member's name as
 * the code; for example, a member named InvalidName yields "InvalidName". ParamName can only be
 * set through a constructor.
 */
using System;
using System.Net;

namespace Melmenex.Framework
{
    public class BadRequestException : Exception
    {
        public HttpStatusCode StatusCode { get; } = HttpStatusCode.BadRequest;
        public string ErrorCode { get; private set; } = "BadRequest";

        public string ParamName { get; private set; }

        public BadRequestException()
            : base("Bad Request")
        {
        }

        public BadRequestException(Enum errorCode, string message)
            : base(message)
        {
            // A null errorCode makes ToString throw a NullReferenceException before the exception
            // object is finished.
            ErrorCode = errorCode.ToString();
        }

        public BadRequestException(Enum errorCode, string message, Exception innerException)
            : base(message, innerException)
        {
            ErrorCode = errorCode.ToString();
        }

        public BadRequestException(Enum errorCode, string message, string paramName)
            : base(message)
        {
            ErrorCode = errorCode.ToString();
            ParamName = paramName;
        }

        public BadRequestException(Enum errorCode, string message, string paramName, Exception innerException)
            : base(message, innerException)
        {
            ErrorCode = errorCode.ToString();
            ParamName = paramName;
        }

        /// <summary>
        /// The string is stored verbatim, so passing null leaves ErrorCode null instead of
        /// "BadRequest".
        /// </summary>
        public BadRequestException(string errorCode, string message)
            : base(message)
        {
            ErrorCode = errorCode;
        }
    }
}
