/*
 * Supplies the RectangleVector class as embedded source and lists the names it declares. The base
 * class appends .java to the resource name for a Java target and .cs otherwise.
 */
using System;
using System.Collections.Generic;

using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.IECCodeConverter;
using PELTELOR.ElreVia.Core.LanguageModel;


namespace PELTELOR.ElreVia.VisualElemRepository.VisuCodeConverter.External
{
    /// <summary>
    /// Implementation of the RectangleVector
    /// </summary>
    [TypeGuid("{197EE451-4B06-4166-83B7-373B30F2F0C0}")]
    internal sealed class RectangleVector : ExternalImplementedClass
    {
        /// <summary>
        /// Resource file name
        /// </summary>
        protected override string ResourceFileName
        {
            get
            {
                // Must match the embedded resource name after the Resources namespace prefix;
                // otherwise the stream is null and the reader constructor throws.
                return "Trace.RectangleVector";
            }
        }

        /// <summary>
        /// Returns the declared identifiers
        /// </summary>
        /// <returns>Identifier</returns>
        public override Dictionary<String, IdentifierType> GetDeclaredIdentifiers()
        {
            // One dictionary is built per call; Add rejects a duplicate name with an exception.
            Dictionary<String, IdentifierType> dic = new Dictionary<String, IdentifierType>();

            // VisuStructRectangleReal is registered as a type together with the vector.
            dic.Add("RectangleVector",          IdentifierType.Type);
            dic.Add("VisuStructRectangleReal",  IdentifierType.Type);
   
            dic.Add("GetRectangle",             IdentifierType.Method);
            dic.Add("AddRectangle",             IdentifierType.Method);
            dic.Add("SetRectangle",             IdentifierType.Method);
            dic.Add("__getCount",               IdentifierType.Method);
            dic.Add("Clear",                    IdentifierType.Method);
                
            return dic;
        }
    }
}
