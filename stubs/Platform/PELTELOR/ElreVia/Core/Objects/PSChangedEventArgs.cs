// Stand-in for the IDE platform: changes of a project's structure (objects added or removed).
using System;
using System.Collections.Generic;
namespace PELTELOR.ElreVia.Core.Objects
{
    public class PSChangedEventArgs : EventArgs
    {
        public PSChangedEventArgs(IEnumerable<PSChange> changes)
        {
            Changes = changes;
        }

        public IEnumerable<PSChange> Changes { get; }
    }
}
