/*
 * Exception carrying an error code; the two constructors take errorCode and message in opposite
 * order.
 */
using System;

namespace Melmenex.DBService;

public class FileException: Exception
{
    public string ErrorCode { set; get; }

    public FileException(string errorCode, string message) : base(message)
    {
        ErrorCode = errorCode;
    }

    public FileException(string message, string errorCode, Exception innerException) : base(message, innerException)
    {
        ErrorCode = errorCode;
    }
}
