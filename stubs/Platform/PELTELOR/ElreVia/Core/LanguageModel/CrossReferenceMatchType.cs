// Stand-in for the IDE platform: how exactly a cross reference matched the searched name.
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    [System.Flags]
    public enum CrossReferenceMatchType
    {
        ExactMatch = 1,
        PartialMatch = 2,
        /// <summary>The name stands for the searched variable or signature.</summary>
        Reference = 4,
        /// <summary>The name is part of a path (shadowed texts say what stands there).</summary>
        Path = 8,
    }
}
