/*
 * Keeps a two-way mapping between compiled project handles and the source projects reloaded for
 * them, so callers can translate a handle in either direction. PutSourceLibrary registers a pair
 * and closes any source project already mapped to that compiled handle. Clear closes every
 * registered source project and empties both maps. The lookups return the given handle when no
 * mapping exists.
 */
using System.Collections.Generic;

namespace PELTELOR.ElreVia.Breakpoints
{
    internal class ReloadedSourceLibraries
    {
        /// <summary>
        /// Alle Bibliotheken schließen
        /// </summary>
        internal void Clear()
        {
            // Errors from looking up or closing a project are swallowed, so one failing project
            // does not stop the rest or the clearing of both maps.
            foreach (int h in _sourceToCompiled.Keys)
            {
                try
                {
                    PELTELOR.ElreVia.Core.IProject p = PELTELOR.ElreVia.Core.SystemInstances.Engine.Projects.GetProjectByHandle(h);
                    if (p != null)
                        p.Close();
                }
                catch
                {
                }
            }
            _compiledToSource.Clear();
            _sourceToCompiled.Clear();
        }

        internal void PutSourceLibrary(int nCompiledProjectHandle, int nSourceProjectHandle)
        {
            if (_compiledToSource.ContainsKey(nCompiledProjectHandle))
            {
                try
                {
                    PELTELOR.ElreVia.Core.IProject p = PELTELOR.ElreVia.Core.SystemInstances.Engine.Projects.GetProjectByHandle(_compiledToSource[nCompiledProjectHandle]);
                    if (p != null)
                        p.Close();
                    _sourceToCompiled.Remove(_compiledToSource[nCompiledProjectHandle]);
                    _compiledToSource.Remove(nCompiledProjectHandle);
                }
                catch
                {
                }
            }
            // Example: Put(5, 9) then Put(5, 12) closes and unmaps source 9, then stores 5→12 and
            // 12→5.
            _compiledToSource[nCompiledProjectHandle] = nSourceProjectHandle;
            _sourceToCompiled[nSourceProjectHandle] = nCompiledProjectHandle;
        }

        internal bool HasSourceLibrary(int nCompiledProjectHandle)
        {
            return _compiledToSource.ContainsKey(nCompiledProjectHandle);
        }

        internal int GetSourceLibraryProjectHandle(int nCompiledProjectHandle)
        {
            if (_compiledToSource.ContainsKey(nCompiledProjectHandle))
                return _compiledToSource[nCompiledProjectHandle];
            // With no reloaded source, the compiled handle maps to itself.
            return nCompiledProjectHandle;
        }

        internal int GetCompiledLibraryProjectHandle(int nSourceOrCompiledProjectHandle)
        {
            if (_sourceToCompiled.ContainsKey(nSourceOrCompiledProjectHandle))
                return _sourceToCompiled[nSourceOrCompiledProjectHandle];
            // A handle that is not a registered source, such as a compiled handle, is returned
            // unchanged.
            return nSourceOrCompiledProjectHandle;
        }

        Dictionary<int, int> _compiledToSource = new Dictionary<int, int>();

        Dictionary<int, int> _sourceToCompiled = new Dictionary<int, int>();

    }
}
