/*
 * Disposable registry key exposing its name and its values by name.
 */
using System;

namespace RalraVan.Interface
{
    public interface IRegistryKey:IDisposable
    {
       string Name { get; }
       string this[string valueName] { get; }
    }
}
