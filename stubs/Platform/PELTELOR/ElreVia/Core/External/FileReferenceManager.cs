// Stand-in for the IDE platform: makes the references to external files (the engine's).
using System;
namespace PELTELOR.ElreVia.Core.External
{
    public class FileReferenceManager : IFileReferenceManager2
    {
        public IFileReference CreateExternalFile(Guid ownerGuid, string stPath, int nProjectHandle, Guid objectGuid, bool bRelative, Guid typeGuid, object tag) =>
            new FileReference(stPath);

        public IFileReference TryCreateExternalFile(Guid ownerGuid, string stPath, int nProjectHandle, Guid objectGuid, bool bRelative, Guid typeGuid, object tag, out Exception exception)
        {
            try
            {
                exception = null;
                return new FileReference(stPath);
            }
            catch (Exception ex)
            {
                exception = ex;
                return null;
            }
        }
    }
}
