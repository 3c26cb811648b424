// Stand-in for the IDE platform: the compiler's commands that store a project's precompiled code in a compiled library.
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Objects;
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public interface ILMCommandService2 : ILMCommandService
    {
        void SavePreCompileSetToArchive(ILMPreCompileSet set, IArchiveWriter2 writer, ISharedDataStorage sharedDataStorage, Profile profile, IArchiveReporter reporter, PreCompileSetArchiveStorageFormat format);

        void SaveParseTreeToArchive(ILMPreCompileSet set, ICompiledPOU pou, IArchiveWriter2 writer, ISharedDataStorage sharedDataStorage);
    }
}
