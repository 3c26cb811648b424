// Stand-in for the IDE platform: an OEM branding provider (values by section and key).
namespace PELTELOR.ElreVia.Core.Framework
{
    public interface IOEMCustomizationProvider
    {
        bool HasValue(string stSection, string stKey);

        object GetValue(string stSection, string stKey);
    }
}
