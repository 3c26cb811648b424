/*
 * Clipboard payload holding an array of switchable-type entries. It is stored and restored through
 * the private SwitchableEntriesToStore property under the SwitchableEntries keyword.
 */
using System;

using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Commands;

using PELTELOR.ElreVia.Utilities;

using PELTELOR.ElreVia.UnitConversionObject;

namespace PELTELOR.ElreVia.UnitConversionEditor.ConversionTypeControls.TypeSwitchable
{
    [TypeGuid("{33222F98-2399-45C0-8E4C-A8C51A1CC36B}")]
    [StorageVersion("3.5.4.0")]
    class ClipboardDataTypeSwitchable : GenericObject2
    {
        public const string KeyWord = "SwitchableEntries";

        private ISwitchableTypeEntry[] _entries;

        /// <summary>
        /// Converts between the typed array and object[] for storage. The getter needs _entries
        /// set, which the parameterless constructor does not do. In the setter, Array.Copy throws
        /// InvalidCastException if any element is not an ISwitchableTypeEntry.
        /// </summary>
        [DefaultSerialization(ClipboardDataTypeSwitchable.KeyWord)]
        [DefaultDuplication(DuplicationMethod.AssignReferenceAfterDuplication)]
        [StorageVersion("3.5.4.0")]
        private object[] SwitchableEntriesToStore
        {
            get
            {
                object[] arr = new object[_entries.Length];
                Array.Copy(_entries, arr, _entries.Length);
                return arr;
            }
            set
            {
                _entries = new ISwitchableTypeEntry[value.Length];
                Array.Copy(value, _entries, value.Length);
            }
        }

        public ClipboardDataTypeSwitchable()
        {
        }

        public ClipboardDataTypeSwitchable(ISwitchableTypeEntry[] entries)
        {
            if (entries == null)
                throw new ArgumentNullException("entries");
            // Keeps the caller's array itself, and Entries returns that same array, so changes
            // made through either are shared.
            _entries = entries;
        }

        public ISwitchableTypeEntry[] Entries
        {
            get
            {
                return _entries;
            }
        }
    }
}
