// Stand-in for the IDE platform: an option chosen for export has no path.
using System;

namespace PELTELOR.ElreVia.Core.Options
{
    public class OptionStorageExportInvalidPathException : Exception
    {
        public OptionStorageExportInvalidPathException(IExportableOption option)
            : base("The option " + option.Root + ":" + (option.Path == null ? "" : string.Join("/", option.Path)) + " has no path.")
        {
            Option = option;
        }

        public IExportableOption Option { get; }
    }
}
