// Stand-in for the IDE platform: a library reference of the stand-in's language model, shown as one line.
using System.Collections.Generic;
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public class LMLibraryInfoText : ILMLibraryInfo5
    {
        public LMLibraryInfoText(string stLibraryId, string stDefaultNamespace, string stNamespace, bool bSystemLibrary, bool bPublishSymbolsInContainer, bool bLinkAllContent, bool bLinkInSimulation, bool bQualifiedAccessOnly)
        {
            LibraryId = stLibraryId;
            DefaultNamespace = stDefaultNamespace;
            Namespace = stNamespace;
            _flags = new List<string>();
            if (bSystemLibrary) _flags.Add("system");
            if (bPublishSymbolsInContainer) _flags.Add("publish");
            if (bLinkAllContent) _flags.Add("link-all");
            if (bLinkInSimulation) _flags.Add("link-in-simulation");
            if (bQualifiedAccessOnly) _flags.Add("qualified-only");
        }

        private readonly List<string> _flags;

        public string LibraryId { get; }

        public string DefaultNamespace { get; }

        public string Namespace { get; }

        public bool SystemApplication { get; set; }

        public ILibParameterTable ParamTable { get; set; }

        public bool QualifiedOnlyLocal { get; set; }

        public bool Optional { get; set; }

        public bool PoolLibrary { get; set; }

        public bool UnresolvedReference { get; set; }

        public override string ToString()
        {
            List<string> flags = new List<string>(_flags);
            if (QualifiedOnlyLocal) flags.Add("qualified-only-local");
            if (Optional) flags.Add("optional");
            if (PoolLibrary) flags.Add("pool");
            if (UnresolvedReference) flags.Add("unresolved");
            return "library " + LibraryId + " namespace " + (Namespace ?? DefaultNamespace)
                + (flags.Count > 0 ? " [" + string.Join(", ", flags) + "]" : string.Empty)
                + (ParamTable != null ? " (" + ParamTable + ")" : string.Empty);
        }
    }
}
