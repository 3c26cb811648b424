// The OEM's FDT frame manager, a system instance that an OEM may install; 041 tells it each DTM proxy it opens.
using OEMFDTContainer.Runtime;

namespace PELTELOR.ElreVia.FdtOemFrameManager
{
    public interface IFdtOemFrameManager
    {
        void SetDtmProxy(IDTMProxy proxy);
    }
}
