// Stand-in for the IDE platform: the compile options.
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public interface ICompileOptions
    {
        /// <summary>Whether identifiers may hold Unicode letters.</summary>
        bool UnicodeIdentifiers { get; set; }
    }
}
