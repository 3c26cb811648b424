using System;

namespace PELTELOR.ElreVia.DeviceEditorProfibus.Config
{
    /// <summary>A configuration error that the error POU reports on the object it names.</summary>
    class CompileError
    {
        internal Guid objectGuid;
        internal string errorMessage;

        internal CompileError(Guid objectGuid, string errorMessage)
        {
            this.objectGuid = objectGuid;
            this.errorMessage = errorMessage;
        }
    }
}
