// Stand-in for the IDE platform: how a precompile set is stored in a compiled library.
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public enum PreCompileSetArchiveStorageFormat
    {
        Simple,
        /// <summary>With the parse trees stored apart, loaded when needed.</summary>
        Extended
    }
}
