// Stand-in for the IDE platform: progress of the creation of the system instances.
using System;

namespace PELTELOR.ElreVia.Core.Components
{
    public delegate void CreateSystemInstancesCallback(PlugInName name, Guid typeGuid, int nCurrentType, int nTotalTypes);
}
