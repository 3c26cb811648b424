// Stand-in for the IDE platform: tells that an object is about to go (removed), while it can still be read; a handler may refuse it.
namespace PELTELOR.ElreVia.Core.Objects
{
    public class ObjectCancelEventArgs : ObjectEventArgs
    {
        public ObjectCancelEventArgs(int nProjectHandle, System.Guid objectGuid) : base(nProjectHandle, objectGuid)
        {
        }

        /// <summary>Why a handler refuses the removal; null while none does.</summary>
        public System.Exception CancelReason { get; private set; }

        /// <summary>Refuses the removal: removing the object throws the exception.</summary>
        public void Cancel(System.Exception reason)
        {
            CancelReason = reason;
        }
    }
}
