using System;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Framework;



namespace PELTELOR.ElreVia.ComposerDedication
{
    /// <summary>
    /// Answers two lookups, ProductName with a null section and ChmName in the OnlineHelp section,
    /// and reports every other pair as absent.
    /// </summary>
    [TypeGuid("{80E29165-CC17-4202-8D52-4B4F7A96FA30}")]
    public class Customization : IOEMCustomizationProvider
    {
        /// <summary>
        /// Keep these checks in step with GetValue, which handles exactly the pairs accepted here.
        /// </summary>
        public bool HasValue(string stSection, string stKey)
        {
            // The section must be null rather than empty, so ("", "ProductName") returns false,
            // and string.Equals compares ordinally and case-sensitively.
            if (((stSection == null) && (stKey != null))
              && stKey.Equals("ProductName"))
                return true;
            if(((stSection != null) && (stSection.Equals("OnlineHelp")) && ((stKey != null) && (stKey.Equals("ChmName")))))
                return true;
            return false;
        }

        public object GetValue(string stSection, string stKey)
        {
            if (((stSection == null) && (stKey != null))
              && stKey.Equals("ProductName"))
                return Strings.Frame_Caption;
            // Returns a bare file name, not a path.
            if((stSection != null) && (stSection.Equals("OnlineHelp")) && (stKey != null) && (stKey.Equals("ChmName")))
                return "ElreVia.chm";
            // Null matches HasValue returning false for the same pair.
            return null;
        }
    }
}
