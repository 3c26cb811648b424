using System;
using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.DeviceObject
{
    /// <summary>
    /// Walks the I/O modules reachable through a connector.
    /// </summary>
    [ReleasedInterface]
    public interface IIoModuleIterator : IDisposable
    {
        /// <summary>The module that the iterator stands on.</summary>
        IIoModule Current { get; }

        /// <summary>Moves to the module that this one is plugged into; false when there is none.</summary>
        bool MoveToParent();

        /// <summary>Moves to the first module plugged into this one; false when there is none.</summary>
        bool MoveToFirstChild();

        /// <summary>Moves to the next module beside this one; false at the last.</summary>
        bool MoveToNextSibling();
    }
}
