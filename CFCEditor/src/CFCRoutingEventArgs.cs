/*
 * Event data naming the object whose connections were routed, by project handle and object guid.
 * Both values are fixed by the constructor and exposed only through get-only properties.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using PELTELOR.ElreVia.CFCObject;
using PELTELOR.ElreVia.Controls.Controls;
using PELTELOR.ElreVia.InputAssistant;
using PELTELOR.ElreVia.Utilities;

namespace PELTELOR.ElreVia.CFCEditor
{
    /// <summary>The connections of an object were routed.</summary>
    public class CFCRoutingEventArgs : EventArgs
    {
        public CFCRoutingEventArgs(int nProjectHandle, Guid objectGuid)
        {
            ProjectHandle = nProjectHandle;
            ObjectGuid = objectGuid;
        }

        public int ProjectHandle { get; }

        public Guid ObjectGuid { get; }
    }
}
