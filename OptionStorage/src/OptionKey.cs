using System;
using System.Collections;
using System.Linq;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.Core.Options;

namespace PELTELOR.ElreVia.OptionStorage
{
    /// <summary>
    /// A key of the option storage: named values and named sub keys, stored in the XML archives.
    /// While the live option handler is registered, the sub keys of a root are live: each one is kept
    /// in its own file LIVE_root_subkey.opt, which every read of a value loads again and every write
    /// rewrites, so that all running IDE instances share it.
    /// </summary>
    [TypeGuid("{7E0C4B91-3D2A-4F6B-A8E5-19C07D3E5B62}")]
    internal class OptionKey : GenericObject2, IOptionKey
    {
        [DefaultSerialization("Name")]
        private string _stName;

        [DefaultSerialization("Values")]
        private Hashtable _values = new Hashtable();

        [DefaultSerialization("SubKeys")]
        private Hashtable _subKeys = new Hashtable();

        private OptionStorage _storage;
        private OptionKey _parent;

        public OptionKey()
        {
        }

        public OptionKey(OptionStorage storage, OptionKey parent, string stName, bool bLiveOptionKey)
        {
            _storage = storage;
            _parent = parent;
            _stName = stName;
            IsLiveOptionKey = bLiveOptionKey;
        }

        /// <summary>True for a sub key of a root that is kept in a live option file.</summary>
        public bool IsLiveOptionKey { get; set; }

        /// <summary>Turned off while the storage works on the in-memory copy of a live key.</summary>
        public bool UseLiveAccess { get; set; } = true;

        private bool LiveValues => UseLiveAccess && IsLiveOptionKey && _storage != null && _parent != null && LiveOptionHandler.IsRegistered;

        private bool LiveSubKeys => UseLiveAccess && _parent == null && _storage != null && LiveOptionHandler.IsRegistered;

        public string Name => _stName;

        public IOptionKey ParentKey => _parent;

        internal void SetParent(OptionKey parent)
        {
            _parent = parent;
        }

        /// <summary>Attaches this key and all keys below it to the storage.</summary>
        internal void SetStorageAndParent(OptionStorage storage, OptionKey parent)
        {
            _storage = storage;
            _parent = parent;
            foreach (OptionKey subKey in _subKeys.Values)
                subKey.SetStorageAndParent(storage, this);
        }

        public string[] ValueNames => _values.Keys.Cast<string>().OrderBy(s => s, StringComparer.Ordinal).ToArray();

        public string[] SubKeyNames => _subKeys.Keys.Cast<string>().OrderBy(s => s, StringComparer.Ordinal).ToArray();

        public object this[string stValue]
        {
            get
            {
                if (LiveValues)
                    return _storage.ReadLiveOptionValue(this, stValue);
                return _values[stValue];
            }
            set
            {
                if (LiveValues)
                {
                    _storage.SaveLiveOption(this, stValue, value);
                    return;
                }
                bool bExists = _values.ContainsKey(stValue);
                if (bExists && Equals(_values[stValue], value))
                    return;
                _values[stValue] = value;
                if (bExists)
                    _storage?.RaiseChanged(this, stValue);
                else
                    _storage?.RaiseCreated(this, stValue);
            }
        }

        public bool HasValue(string stValue, Type type)
        {
            if (LiveValues)
                return _storage.HasLiveValue(this, stValue, type);
            return _values.ContainsKey(stValue) && (type == null || type.IsInstanceOfType(_values[stValue]));
        }

        public void DeleteValue(string stValue)
        {
            if (LiveValues)
            {
                _storage.DeleteLiveOptionValue(this, stValue);
                return;
            }
            if (!_values.ContainsKey(stValue))
                return;
            _values.Remove(stValue);
            _storage?.RaiseDeleted(this, stValue);
        }

        public bool HasSubKey(string stSubKey)
        {
            if (LiveSubKeys)
                return _storage.HasLiveSubKey(this, stSubKey);
            return _subKeys.ContainsKey(stSubKey);
        }

        public IOptionKey OpenSubKey(string stSubKey)
        {
            if (LiveSubKeys)
                return HasSubKey(stSubKey) ? _storage.OpenLiveSubKey(this, stSubKey) : null;
            return (OptionKey)_subKeys[stSubKey];
        }

        public IOptionKey CreateSubKey(string stSubKey)
        {
            if (HasSubKey(stSubKey))
                return OpenSubKey(stSubKey);
            OptionKey subKey = new OptionKey(_storage, this, stSubKey, LiveSubKeys);
            if (LiveSubKeys)
                _storage.RegisterLiveSubKey(this, subKey, stSubKey);
            else
                _subKeys[stSubKey] = subKey;
            _storage?.RaiseCreated(subKey, null);
            return subKey;
        }

        public void DeleteSubKey(string stSubKey)
        {
            OptionKey subKey = (OptionKey)_subKeys[stSubKey];
            if (subKey == null)
                return;
            _subKeys.Remove(stSubKey);
            _storage?.RaiseDeleted(subKey, null);
        }

        /// <summary>
        /// Copies the values and sub keys of the source into this key; values of this key that the
        /// source lacks stay. Each value is announced before (a handler may cancel it) and after.
        /// </summary>
        internal void Merge(OptionKey source, Action<EventArgs> merging, Action<EventArgs> merged)
        {
            foreach (string stValue in source.ValueNames)
            {
                object value = source[stValue];
                OptionMergingEventArgs args = new OptionMergingEventArgs(this, stValue, value);
                merging?.Invoke(args);
                if (args.Cancel)
                    continue;
                this[stValue] = value;
                merged?.Invoke(new OptionEventArgs(this, stValue));
            }
            foreach (string stSubKey in source.SubKeyNames)
            {
                OptionKey subKey = (OptionKey)CreateSubKey(stSubKey);
                subKey.Merge((OptionKey)source.OpenSubKey(stSubKey), merging, merged);
            }
        }
    }
}
