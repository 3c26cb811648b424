// Stand-in for the IDE platform: the options could not be imported.
using System;
using System.IO;

namespace PELTELOR.ElreVia.Core.Options
{
    public class OptionStorageImportException : Exception
    {
        public OptionStorageImportException(Stream stream, Exception innerException)
            : base("The options could not be imported: " + innerException.Message, innerException)
        {
        }
    }
}
