/*
 * Supplies the LineVector class as embedded source rather than generated code and lists the names
 * that source declares. The base class turns ResourceFileName into a manifest resource name under
 * the Resources namespace, ending in .java for a Java target and .cs otherwise.
 */
using System;
using System.Collections.Generic;

using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.IECCodeConverter;
using PELTELOR.ElreVia.Core.LanguageModel;


namespace PELTELOR.ElreVia.VisualElemRepository.VisuCodeConverter.External
{
    /// <summary>
    /// Implementation of the LineVector
    /// </summary>
    [TypeGuid("{FFE4C830-A41D-4876-9856-F80800FA8732}")]
    internal sealed class LineVector : ExternalImplementedClass
    {
        /// <summary>
        /// Resource file name
        /// </summary>
        protected override string ResourceFileName
        {
            get
            {
                // Must equal the embedded resource's name after the namespace prefix, or the
                // resource stream comes back null.
                return "Trace.LineVector";
            }
        }

        /// <summary>
        /// Returns the declared identifiers
        /// </summary>
        /// <returns>Identifier</returns>
        public override Dictionary<String, IdentifierType> GetDeclaredIdentifiers()
        {
            Dictionary<String, IdentifierType> dic = new Dictionary<String, IdentifierType>();

            dic.Add("LineVector",           IdentifierType.Type);
            dic.Add("Visu_FbLine",          IdentifierType.Type);

            // Add throws on a duplicate key, so each method name appears only once.
            dic.Add("GetLine",              IdentifierType.Method);
            dic.Add("AddLine",              IdentifierType.Method);
            dic.Add("SetLine",              IdentifierType.Method);
            dic.Add("__getCount",           IdentifierType.Method);
            dic.Add("Clear",                IdentifierType.Method);
                
            return dic;
        }
    }
}
