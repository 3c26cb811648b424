/*
 * Builds an ErrorException from an error code, an optional inner exception and extra arguments.
 */
using System;

namespace Melmenex.Services
{
    public interface IExceptionService
    {
        ErrorException Exception(string code, Exception innerException = null, params object[] args);
    }
}
