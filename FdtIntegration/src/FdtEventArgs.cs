namespace PELTELOR.ElreVia.FdtIntegration
{
    using System;

    /// <summary>
    /// Names the device object whose DTM an FDT event is about.
    /// </summary>
    public class FdtEventArgs : EventArgs
    {
        public FdtEventArgs(int nProjectHandle, Guid objectGuid)
        {
            ProjectHandle = nProjectHandle;
            ObjectGuid = objectGuid;
        }

        public int ProjectHandle { get; }

        public Guid ObjectGuid { get; }
    }
}
