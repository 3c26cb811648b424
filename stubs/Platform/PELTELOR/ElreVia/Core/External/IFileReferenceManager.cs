// Stand-in for the IDE platform: makes references to external files.
using System;
namespace PELTELOR.ElreVia.Core.External
{
    public interface IFileReferenceManager
    {
        IFileReference CreateExternalFile(Guid ownerGuid, string stPath, int nProjectHandle, Guid objectGuid, bool bRelative, Guid typeGuid, object tag);
    }
}
