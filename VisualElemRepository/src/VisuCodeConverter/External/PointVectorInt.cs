/*
 * Supplies the PointVectorInt class from the embedded Trace.PointVectorInt resource and reports
 * its declared names. The base class adds .java or .cs to the resource name according to the
 * conversion target.
 */
using System;
using System.Collections.Generic;

using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.IECCodeConverter;
using PELTELOR.ElreVia.Core.LanguageModel;


namespace PELTELOR.ElreVia.VisualElemRepository.VisuCodeConverter.External
{
    /// <summary>
    /// Implementation of the PointVectorInt
    /// </summary>
    [TypeGuid("{907C6CA0-C59D-4881-AA1E-62718E560CB0}")]
    internal sealed class PointVectorInt : ExternalImplementedClass
    {
        /// <summary>
        /// Resource file name
        /// </summary>
        protected override string ResourceFileName
        {
            get
            {
                // A name with no matching embedded resource leaves a null stream, and the
                // StreamReader constructor then throws.
                return "Trace.PointVectorInt";
            }
        }

        /// <summary>
        /// Returns the declared identifiers
        /// </summary>
        /// <returns>Identifier</returns>
        public override Dictionary<String, IdentifierType> GetDeclaredIdentifiers()
        {
            // Each call builds a new dictionary; adding a name twice would throw.
            Dictionary<String, IdentifierType> dic = new Dictionary<String, IdentifierType>();

            // The element type here is VisuStructPoint, not the VisuStructPointReal that
            // PointVector uses.
            dic.Add("PointVectorInt",               IdentifierType.Type);
            dic.Add("VisuStructPoint",              IdentifierType.Type);
   
            dic.Add("GetPoint",                     IdentifierType.Method);
            dic.Add("AddPoint",                     IdentifierType.Method);
            dic.Add("SetPoint",                     IdentifierType.Method);
            // Of the vectors in these files, only this one lists SetRealPoint and GetPointArray.
            dic.Add("SetRealPoint",                 IdentifierType.Method);
            dic.Add("GetPointArray",                IdentifierType.Method);
            dic.Add("__getCount",                   IdentifierType.Method);
            dic.Add("ReserveSpace",                 IdentifierType.Method);
               
            return dic;
        }
    }
}
