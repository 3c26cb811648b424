// Stand-in for the IDE platform: an option chosen for export is not of the machine or user area.
using System;

namespace PELTELOR.ElreVia.Core.Options
{
    public class OptionStorageExportInvalidRootException : Exception
    {
        public OptionStorageExportInvalidRootException(IExportableOption option)
            : base("The option " + option.Root + ":" + (option.Path == null ? "" : string.Join("/", option.Path)) + " is not of the machine or user area.")
        {
            Option = option;
        }

        public IExportableOption Option { get; }
    }
}
