/*
 * Plain data holders for security settings: a base item with flags, name and description, an
 * editable item carrying integer and string values with defaults, and a setting that adds a
 * component, key, list of selectable items, selected value and editable item. Selectable items are
 * appended through the internal add method and read back through SelectableItems.
 */
using System;
using System.Collections.Generic;
using PELTELOR.ElreVia.Utilities;
using PELTELOR.ElreVia.Core.Online;

namespace PELTELOR.ElreVia.OnlineManager
{
    public class SecurityItemBase : ISecurityItem
    {
        public uint Flags { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
    }

    public class SecurityItemEditable : SecurityItemBase, ISecurityItemEditable
    {
        public bool IsIntegerValue { get; set; }
        public int IntegerValue { get; set; }
        public int DefaultIntegerValue { get; set; }
        public string Value { get; set; }
        public string DefaultValue { get; set; }
    }

    public class SecuritySetting : SecurityItemBase, ISecuritySetting
    {
        public string Component { get; set; }

        public string Key { get; set; }

        internal void AddSelectableItem(ISecurityItem setting)
        {
            // Appends without any duplicate or null check, so the same item can appear more than
            // once.
            _selectableSettings.Add(setting);
        }
        private IList<ISecurityItem> _selectableSettings = new LList<ISecurityItem>();
        /// <summary>
        /// Returns the live backing list rather than a copy, so items added internally are visible
        /// to every caller holding this reference.
        /// </summary>
        public IList<ISecurityItem> SelectableItems { get { return _selectableSettings; } }

        public string SelectableItemValue { get; set; }

        public ISecurityItemEditable EditableItem { get; set; }

        public bool IsChangedInIDE { get; set; }
    }
}
