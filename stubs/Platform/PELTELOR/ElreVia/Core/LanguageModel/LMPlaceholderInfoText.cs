// Stand-in for the IDE platform: a placeholder reference of the stand-in's language model, shown as one line.
using System;
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public class LMPlaceholderInfoText : ILMPlaceholderInfo
    {
        public LMPlaceholderInfoText(string stPlaceholderName, string stDefaultResolution, string stNamespace, Guid resolverGuid)
        {
            PlaceholderName = stPlaceholderName;
            DefaultResolution = stDefaultResolution;
            Namespace = stNamespace;
            ResolverGuid = resolverGuid;
        }

        public string PlaceholderName { get; }

        public string DefaultResolution { get; }

        public string Namespace { get; }

        public Guid ResolverGuid { get; }

        public ILibraryPlaceholder PlaceholderInfo { get; } = new LibraryPlaceholderText();

        public ILibParameterTable ParamTable { get; set; }

        public override string ToString() => "placeholder " + PlaceholderName + " -> " + DefaultResolution + " namespace " + Namespace
            + (((LibraryPlaceholderText)PlaceholderInfo).Optional ? " [optional]" : string.Empty)
            + (ParamTable != null ? " (" + ParamTable + ")" : string.Empty);
    }
}
