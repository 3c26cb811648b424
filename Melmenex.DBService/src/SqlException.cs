/*
 * Exception that carries a short ErrorCode beside its message; the connectors pass codes such as
 * 'Connect Fail' and 'Failed To Execute Sql'.
 */
using Serilog;
using System;

namespace Melmenex.DBService
{  
    public class SqlException : Exception
    {
        public string  ErrorCode { get; set; } 

        public SqlException(string errorCode,string message):base(message) {

            ErrorCode = errorCode;
        }

        public SqlException(string errorCode, string message, Exception innerException) : base(message, innerException)
        {
            ErrorCode = errorCode;
        }
      
    }
}
