/*
 * Represents a server failure with HTTP status 500, carrying only a message and an optional inner
 * exception. Unlike the other exceptions in this code, it has no error code or parameter name.
 */
using System;
using System.Net;

namespace Melmenex.Framework
{
    public class InternalServerErrorException : Exception
    {
        public HttpStatusCode StatusCode { get; } = HttpStatusCode.InternalServerError;

        public InternalServerErrorException()
            : base("Internal Server Error")
        {
        }

        public InternalServerErrorException(string message)
            : base(message)
        {
        }

        public InternalServerErrorException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
