// Stand-in for the IDE platform: resolves a library placeholder for a target.
using PELTELOR.ElreVia.Core.TargetSettings;

namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public interface ILibraryPlaceholderResolution
    {
        string ResolvePlaceholder(ITargetSettings target, string stCompany, string stPlaceholder, ref string stLibNameOld);
    }
}
