namespace PELTELOR.ElreVia.FdtIntegration
{
    using System;

    /// <summary>
    /// Names the device object whose DTM finished a parameter transfer, and whether it succeeded.
    /// </summary>
    public class FdtResultEventArgs : FdtEventArgs
    {
        public FdtResultEventArgs(int nProjectHandle, Guid objectGuid, bool bSuccess)
            : base(nProjectHandle, objectGuid)
        {
            Success = bSuccess;
        }

        public bool Success { get; }
    }
}
