// Stand-in for the IDE platform: the options could not be exported.
using System;
using System.IO;

namespace PELTELOR.ElreVia.Core.Options
{
    public class OptionStorageExportException : Exception
    {
        public OptionStorageExportException(Stream stream, Exception innerException)
            : base("The options could not be exported: " + innerException.Message, innerException)
        {
        }
    }
}
