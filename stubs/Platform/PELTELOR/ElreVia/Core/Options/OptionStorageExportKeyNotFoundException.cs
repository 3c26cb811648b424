// Stand-in for the IDE platform: an option chosen for export names no existing key.
using System;

namespace PELTELOR.ElreVia.Core.Options
{
    public class OptionStorageExportKeyNotFoundException : Exception
    {
        public OptionStorageExportKeyNotFoundException(IExportableOption option)
            : base("The option " + option.Root + ":" + (option.Path == null ? "" : string.Join("/", option.Path)) + " names no existing key.")
        {
            Option = option;
        }

        public IExportableOption Option { get; }
    }
}
