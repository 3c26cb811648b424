// Stand-in for the FDT container (outside code, no package serves it): the interceptor of DTM callbacks.
namespace OEMFDTContainer.Runtime.Callbacks
{
    public interface IDTMCallbackInterceptor
    {
    }
}
