// Stand-in for the IDE platform: a reference to an external file (a library file) whose changes are told.
using System;
namespace PELTELOR.ElreVia.Core.External
{
    public interface IFileReference
    {
        string GetAbsolutePath(bool bRelativeToProject);

        /// <summary>When the file was last written.</summary>
        System.DateTime LastModification { get; }

        /// <summary>The file was written anew.</summary>
        event EventHandler<FileReferenceEventArgs> DataChanged;

        /// <summary>The holder lets the file go; the reference stops watching it.</summary>
        void Release(Guid ownerGuid);
    }
}
