// Stand-in for the IDE platform: how exactly a cross reference matched the searched name.
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    [System.Flags]
    public enum CrossReferenceMatchType
    {
        /// <summary>The place names the searched symbol.</summary>
        Reference = 1,
        ExactMatch = Reference | 2,
        PartialMatch = 4,
        /// <summary>The place names the symbol through a path whose shadowed texts change (ICrossReferenceNode2).</summary>
        Path = 8,
        /// <summary>The place names the symbol exactly (under the name the refactoring supporters test).</summary>
        Exact = ExactMatch,
        /// <summary>The place is a path whose shadowed texts give old and new text (ICrossReferenceNode2).</summary>
        Direct = 16,
        /// <summary>The place names the symbol as a parameter of a call.</summary>
        Parameter = 32,
    }
}
