using System;
using PELTELOR.ElreVia.Core.Objects;

namespace PELTELOR.ElreVia.NavigatorControl
{
    /// <summary>What a drag from the navigator carries: the process, project and view it comes from, the dragged objects and their copy stream.</summary>
    class DragData
    {
        [DefaultSerialization("SourceProcessHandle")]
        public int SourceProcessHandle;

        [DefaultSerialization("SourceProjectHandle")]
        public int SourceProjectHandle;

        [DefaultSerialization("SourceStructuredViewGuid")]
        public Guid SourceStructuredViewGuid;

        [DefaultSerialization("ObjectGuids")]
        public Guid[] ObjectGuids;

        [DefaultSerialization("ObjectData")]
        public byte[] ObjectData;
    }
}
