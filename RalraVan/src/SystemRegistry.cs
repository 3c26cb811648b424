/*
 * Reads and writes the Windows registry through ISystemRegistry. Each call opens the requested
 * hive and view, works on one subkey path, and closes what it opened, except ReadKey, which hands
 * the open subkey to a SystemRegistryKey for indexed value reads.
 */
using System.Linq;
using RalraVan.Interface;
using Microsoft.Win32;

namespace RalraVan
{
    public sealed class SystemRegistry : ISystemRegistry
    {
        public IRegistryKey ReadKey(RegistryHive hive, string name, RegistryView view = RegistryView.Default)
        {
            using var baseKey = RegistryKey.OpenBaseKey(hive, view);
            // OpenSubKey without a writable flag opens the key read-only, and a missing key gives
            // null. The opened key is not disposed here because the returned wrapper owns it.
            if (baseKey.OpenSubKey(name) is RegistryKey rk)
            {
                var value = new SystemRegistryKey(rk);
                var keyName = rk.Name;
                // Keeps the text after the last backslash, so "HKEY_CURRENT_USER\Software\Foo"
                // gives "Foo"; with no backslash, LastIndexOf is -1, the start is 0, and the whole
                // name is kept.
                var startIndex = keyName.LastIndexOf('\\') + 1;
                var length = keyName.Length - startIndex;
                value.Name = keyName.Substring(startIndex, length);
                return value;
            }

            return null;
        }

        public string[] GetSubKeyNames(RegistryHive hive, string name, RegistryView view = RegistryView.Default)
        {
            using var baseKey = RegistryKey.OpenBaseKey(hive, view);
            using var sk = baseKey.OpenSubKey(name);
            return sk != null ? sk.GetSubKeyNames() : System.Array.Empty<string>();
        }

        public void DeleteValue(RegistryHive hive, string keyName, string valueName, RegistryView view = RegistryView.Default)
        {
            // All failures are swallowed, including a denied writable open, and a missing key or
            // value does nothing.
            try
            {
                using var baseKey = RegistryKey.OpenBaseKey(hive, view);
                using var rk = baseKey.OpenSubKey(keyName, true);
                if (rk != null && rk.GetValueNames().Contains(valueName))
                {
                    rk.DeleteValue(valueName);
                }
            }
            catch { }
        }


        public void SetValue(RegistryHive hive, string keyName, string valueName, string value, RegistryView view = RegistryView.Default)
        {
            using var baseKey = RegistryKey.OpenBaseKey(hive, view);
            using var rk = baseKey.OpenSubKey(keyName, true);
            // A missing key is not created and nothing is written; unlike DeleteValue, exceptions
            // reach the caller.
            if (rk != null)
            {
                rk.SetValue(valueName, value);
            }
        }
    }

    internal sealed class SystemRegistryKey : IRegistryKey, System.IDisposable
    {
        private readonly RegistryKey _registryKey;

        public SystemRegistryKey(RegistryKey registryKey)
        {
            if (registryKey == null)
            {
                throw new System.ArgumentNullException(nameof(registryKey));
            }

            this._registryKey = registryKey;
        }

        public string Name { get; set; }
        public string this[string valueName]
        {
            get
            {
                // A missing value reads as null; other data comes back through ToString, so a
                // DWORD 5 becomes "5".
                var valueData = _registryKey.GetValue(valueName);
                return valueData == null ? null : valueData.ToString();
            }
        }

        public void Dispose()
        {
            _registryKey.Dispose();
        }
    }
}
