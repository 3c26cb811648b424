// Stand-in for the IDE platform: tells that an object is about to be added to a project.
namespace PELTELOR.ElreVia.Core.Objects
{
    public class ObjectAddingEventArgs : System.EventArgs
    {
        public ObjectAddingEventArgs(int nProjectHandle, System.Guid parentGuid, IObject obj)
        {
            ProjectHandle = nProjectHandle;
            ParentObjectGuid = parentGuid;
            Object = obj;
        }

        public int ProjectHandle { get; }

        public System.Guid ParentObjectGuid { get; }

        public IObject Object { get; }
        /// <summary>Why a handler refuses the object; null while none does.</summary>
        public System.Exception CancelReason { get; private set; }
        /// <summary>Refuses the object: adding it throws the exception.</summary>
        public void Cancel(System.Exception reason)
        {
            CancelReason = reason;
        }
    }
}
