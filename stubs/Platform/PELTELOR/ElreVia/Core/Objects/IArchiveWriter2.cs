// Stand-in for the IDE platform: an archive writer that shares its tables with the other writers of one compiled library.
using PELTELOR.ElreVia.Core.Components;
namespace PELTELOR.ElreVia.Core.Objects
{
    public interface IArchiveWriter2 : IArchiveWriter
    {
        ISharedDataStorage CreateSharedDataStorage();

        void Save(object obj, ISharedDataStorage sharedDataStorage);

        void Save(IArchivable2 obj, ISharedDataStorage sharedDataStorage, Profile profile, IArchiveReporter reporter);
    }
}
