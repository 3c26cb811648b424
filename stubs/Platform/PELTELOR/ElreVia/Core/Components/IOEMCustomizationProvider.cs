// Stand-in for the IDE platform: a plug-in that answers the product's OEM settings by section and key.
namespace PELTELOR.ElreVia.Core.Components
{
    public interface IOEMCustomizationProvider
    {
        object GetValue(string stSection, string stKey);

        bool HasValue(string stSection, string stKey);
    }
}
