/*
 * Defines exceptions that carry a MelmenexErrorDto. The abstract base stores the DTO and uses the
 * DTO's message as the exception message. Two subclasses separate user errors from server errors.
 */
using System;

namespace Melmenex.Services
{
    public abstract class ErrorException : Exception
    {
        /// <summary>
        /// 异常信息
        /// </summary>
        public MelmenexErrorDto Error { get; set; }

        /// <summary>
        /// Exposes only Message and TraceId as an anonymous object. It is null when no DTO was
        /// attached, as with the string-only constructors. The cast makes this a reference check.
        /// </summary>
        public object ErrorSummary => (object)Error == null ? null : new { Error.Message, Error.TraceId };

        /// <summary>
        /// A null DTO gives an empty exception message rather than a null one, and Error stays
        /// null.
        /// </summary>
        protected ErrorException(MelmenexErrorDto error) : base(error?.Message ?? "") => Error = error;
        protected ErrorException()
        {
        }

        protected ErrorException(string message) : base(message)
        {
        }

        protected ErrorException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }

    public class UserErrorException : ErrorException
    {
        public UserErrorException(MelmenexErrorDto error) : base(error)
        {
        }

        public UserErrorException()
        {
        }

        public UserErrorException(string message) : base(message)
        {
        }

        public UserErrorException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }

    /// <summary>
    /// An error of the service itself, built by the exception service.
    /// </summary>
    public class ServerErrorException : ErrorException
    {
        public ServerErrorException(MelmenexErrorDto error) : base(error)
        {
        }

        public ServerErrorException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
