// Stand-in for the IDE platform: a structured view whose paste reads with a given archive reader and
// tells of the objects that it skipped.
using System;
using System.Collections;
using System.IO;

namespace PELTELOR.ElreVia.Core.Objects
{
    public interface IStructuredView2 : IStructuredView
    {
        void PasteFromStream(ISVNode destination, Stream stream, Guid archiveReaderGuid, ArrayList pastedObjects, ISVNode insertBefore, Action objectSkipped);
    }
}
