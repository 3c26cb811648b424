// Stand-in for the IDE platform: makes references to external files, answering a failure instead of throwing it.
using System;
namespace PELTELOR.ElreVia.Core.External
{
    public interface IFileReferenceManager2 : IFileReferenceManager
    {
        IFileReference TryCreateExternalFile(Guid ownerGuid, string stPath, int nProjectHandle, Guid objectGuid, bool bRelative, Guid typeGuid, object tag, out Exception exception);
    }
}
