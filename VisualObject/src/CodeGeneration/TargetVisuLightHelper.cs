using System.Collections;
using PELTELOR.ElreVia.VisualElem;

namespace PELTELOR.ElreVia.VisualObject.CodeGeneration
{
    /// <summary>
    /// Which elements and element properties a light target visualisation takes. The device lists
    /// the properties it does not support, as "ElementName.PropertyId"; every element type is taken.
    /// </summary>
    internal static class TargetVisuLightHelper
    {
        internal static string GetElementNameHelp(IVisualElem elem)
        {
            return elem.ElementName;
        }

        internal static bool IsSupportedTargetVisuLightElement(string stElementName)
        {
            return !string.IsNullOrEmpty(stElementName);
        }

        internal static bool IsSupportedTargetVisuLightElementMember(IVisualElem elem, long id, bool bForPropertyView, Hashtable htNotSupported)
        {
            return htNotSupported == null || !htNotSupported.ContainsKey(GetElementNameHelp(elem) + "." + id);
        }
    }
}
