// Stand-in for the IDE platform: the file of a file reference changed.
using System;
namespace PELTELOR.ElreVia.Core.External
{
    public class FileReferenceEventArgs : EventArgs
    {
        public FileReferenceEventArgs(IFileReference fileReference)
        {
            FileReference = fileReference;
        }

        public IFileReference FileReference { get; }
    }
}
