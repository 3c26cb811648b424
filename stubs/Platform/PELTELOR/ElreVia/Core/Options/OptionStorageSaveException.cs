// Stand-in for the IDE platform: an area of the option storage could not be saveed.
using System;
using System.IO;

namespace PELTELOR.ElreVia.Core.Options
{
    public class OptionStorageSaveException : Exception
    {
        public OptionStorageSaveException(OptionRoot root, Stream stream, Exception innerException)
            : base("The options (" + root + ") could not be saveed: " + innerException.Message, innerException)
        {
            Root = root;
        }

        public OptionRoot Root { get; }
    }
}
