// Stand-in for the OPC .NET API: an error that an OPC server reports.
using System;

namespace Opc
{
    public class ResultIDException : ApplicationException
    {
        public ResultIDException(string stMessage)
            : base(stMessage)
        {
        }
    }
}
