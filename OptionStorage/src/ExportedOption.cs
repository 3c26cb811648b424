/*
 * Pairs an option key with the path of names that leads to it; both are stored as serialized
 * fields so that an export archive can hold them.
 */
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.Core.Options;

namespace PELTELOR.ElreVia.OptionStorage
{
    /// <summary>
    /// One exported option key and its path below its root.
    /// </summary>
    [TypeGuid("{A9D3E6F0-2B7C-4F18-8D41-6E5C9B0A1F23}")]
    internal class ExportedOption : GenericObject2
    {
        [DefaultSerialization("Path")]
        private string[] _path;

        [DefaultSerialization("Option")]
        private OptionKey _option;

        public ExportedOption()
        {
        }

        public ExportedOption(string[] path, IOptionKey option)
        {
            _path = path;
            // The cast throws unless the key given is an OptionKey.
            _option = (OptionKey)option;
        }

        public string[] Path => _path;

        public IOptionKey Option => _option;
    }
}
