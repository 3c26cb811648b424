// The OEM's FDT frame manager, second version: OEM extension items such as a DTM's description.
using System;

namespace PELTELOR.ElreVia.FdtOemFrameManager
{
    public interface IFdtOemFrameManager2 : IFdtOemFrameManager
    {
        object GetOemExtensionItem(OemExtensionItem item, Guid context, object[] parameters);
    }
}
