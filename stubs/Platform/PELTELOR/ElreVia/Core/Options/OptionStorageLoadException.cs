// Stand-in for the IDE platform: an area of the option storage could not be loaded.
using System;
using System.IO;

namespace PELTELOR.ElreVia.Core.Options
{
    public class OptionStorageLoadException : Exception
    {
        public OptionStorageLoadException(OptionRoot root, Stream stream, Exception innerException)
            : base("The options (" + root + ") could not be loaded: " + innerException.Message, innerException)
        {
            Root = root;
        }

        public OptionRoot Root { get; }
    }
}
