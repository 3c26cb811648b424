// Stand-in for the IDE platform: the OEM settings, as the loaded OEM customisation providers answer them.
namespace PELTELOR.ElreVia.Core
{
    public interface IOEMCustomization
    {
        bool HasValue(string stSection, string stKey);

        object GetValue(string stSection, string stKey);

        bool GetBoolValue(string stSection, string stKey);

        string GetStringValue(string stSection, string stKey);

        int GetIntValue(string stSection, string stKey);

        /// <summary>The product's part of its folder and file paths.</summary>
        string ProductPathComponent { get; }
    }
}
