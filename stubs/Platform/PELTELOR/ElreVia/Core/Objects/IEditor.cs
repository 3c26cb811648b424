// Stand-in for the IDE platform: the part of an editor that works on one object of a project.
using System;

namespace PELTELOR.ElreVia.Core.Objects
{
    public interface IEditor
    {
        int ProjectHandle { get; }

        Guid ObjectGuid { get; }

        /// <summary>Binds the editor to the object and shows it.</summary>
        void SetObject(int nProjectHandle, Guid objectGuid);

        /// <summary>Shows the object anew after it changed elsewhere.</summary>
        void Reload();

        void Save(bool bCommit);
    }
}
