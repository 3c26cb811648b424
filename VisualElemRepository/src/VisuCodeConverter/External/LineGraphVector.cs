/*
 * Supplies the LineGraphVector class as source read from the embedded resource
 * Trace.LineGraphVector, and reports the type and method names that source declares. The base
 * class picks the .java or .cs suffix from the conversion target.
 */
using System;
using System.Collections.Generic;

using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.IECCodeConverter;
using PELTELOR.ElreVia.Core.LanguageModel;


namespace PELTELOR.ElreVia.VisualElemRepository.VisuCodeConverter.External
{
    /// <summary>
    /// Implementation of the LineGraphVector
    /// </summary>
    [TypeGuid("{7F156D94-1925-4968-A0E3-02C3562A2AFC}")]
    internal sealed class LineGraphVector : ExternalImplementedClass
    {
        /// <summary>
        /// Resource file name
        /// </summary>
        protected override string ResourceFileName
        {
            get
            {
                return "Trace.LineGraphVector";
            }
        }

        /// <summary>
        /// Returns the declared identifiers
        /// </summary>
        /// <returns>Identifier</returns>
        public override Dictionary<String, IdentifierType> GetDeclaredIdentifiers()
        {
            // Built fresh on each call; Dictionary.Add throws on a duplicate key, so every name
            // may be listed only once.
            Dictionary<String, IdentifierType> dic = new Dictionary<String, IdentifierType>();

            // The element type Visu_FbLineGraph is registered as a type alongside the vector
            // itself.
            dic.Add("LineGraphVector",          IdentifierType.Type);
            dic.Add("Visu_FbLineGraph",         IdentifierType.Type);

            dic.Add("GetLineGraph",             IdentifierType.Method);
            dic.Add("AddLineGraph",             IdentifierType.Method);
            dic.Add("SetLineGraph",             IdentifierType.Method);
            dic.Add("__getCount",               IdentifierType.Method);
                
            return dic;
        }
    }
}
