// Stand-in for the IDE platform: the object manager that writes an object into archive streams and reads it back.
using System;
using System.IO;

namespace PELTELOR.ElreVia.Core.Objects
{
    public interface IObjectManager2 : IObjectManager
    {
        void ExportObject(int nProjectHandle, Guid objectGuid, Stream metaStream, Stream objectStream, Guid archiveWriterGuid);

        void ImportObject(Stream metaStream, Stream objectStream, Guid archiveReaderGuid, out Guid objectGuid, out Guid newObjectGuid,
            out IObject objectToImport, out string stObjectName, out IObjectProperty[] properties);
    }
}
