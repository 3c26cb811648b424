/*
 * Abstracts Windows registry access: listing subkeys, reading a key as an IRegistryKey, and
 * setting or deleting string values, each addressed by hive and key path, with the view defaulting
 * to RegistryView.Default.
 */
using Microsoft.Win32;

namespace RalraVan
{
    public interface ISystemRegistry
    {
        string[] GetSubKeyNames(RegistryHive hive, string name, RegistryView view = RegistryView.Default);
        Interface.IRegistryKey ReadKey(RegistryHive hive, string name, RegistryView view = RegistryView.Default);
        void DeleteValue(RegistryHive hive, string keyName, string valueName, RegistryView view = RegistryView.Default);
        void SetValue(RegistryHive hive, string keyName, string valueName, string value, RegistryView view = RegistryView.Default);
    }
}
