/*
 * Collects option keys for an export in two serialized lists, one for machine options and one for
 * user options, with each entry storing its path and key. Callers add entries through the Add
 * methods and read them back through the enumerable properties.
 */
using System.Collections.Generic;
using System.Linq;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.Core.Options;
using PELTELOR.ElreVia.Utilities;

namespace PELTELOR.ElreVia.OptionStorage
{
    /// <summary>
    /// The archive of an export: the chosen machine and user option keys with their paths.
    /// </summary>
    [TypeGuid("{5C1B7C2E-8E4D-4E1A-9C55-0B6A2D3F7E41}")]
    internal class ExportedOptions : GenericObject2
    {
        [DefaultSerialization("MachineOptions")]
        private LList<ExportedOption> _machineOptions = new LList<ExportedOption>();

        [DefaultSerialization("UserOptions")]
        private LList<ExportedOption> _userOptions = new LList<ExportedOption>();

        public IEnumerable<ExportedOption> MachineOptions => _machineOptions;

        public IEnumerable<ExportedOption> UserOptions => _userOptions;

        public void AddMachineOption(IEnumerable<string> path, IOptionKey optionKey)
        {
            // ToArray copies the path, so the entry does not follow later changes to the caller's
            // sequence.
            _machineOptions.Add(new ExportedOption(path.ToArray(), optionKey));
        }

        public void AddUserOption(IEnumerable<string> path, IOptionKey optionKey)
        {
            _userOptions.Add(new ExportedOption(path.ToArray(), optionKey));
        }
    }
}
