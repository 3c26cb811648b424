/*
 * Supplies the PointVector class from the embedded Trace.PointVector resource, with the language
 * suffix chosen by the base class, and lists the names it declares.
 */
using System;
using System.Collections.Generic;

using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.IECCodeConverter;
using PELTELOR.ElreVia.Core.LanguageModel;


namespace PELTELOR.ElreVia.VisualElemRepository.VisuCodeConverter.External
{
    /// <summary>
    /// Implementation of the PointVector
    /// </summary>
    [TypeGuid("{910C07E9-001C-4483-B40F-10D3F0792E7D}")]
    internal sealed class PointVector : ExternalImplementedClass
    {
        /// <summary>
        /// Resource file name
        /// </summary>
        protected override string ResourceFileName
        {
            get
            {
                return "Trace.PointVector";
            }
        }

        /// <summary>
        /// Returns the declared identifiers
        /// </summary>
        /// <returns>Identifier</returns>
        public override Dictionary<String, IdentifierType> GetDeclaredIdentifiers()
        {
            // A new instance is made on each call, so a caller that alters it does not affect
            // later results.
            Dictionary<String, IdentifierType> dic = new Dictionary<String, IdentifierType>();

            // VisuStructPointReal, the element type, is listed as a type next to the vector; Add
            // throws if a name repeats.
            dic.Add("PointVector",              IdentifierType.Type);
            dic.Add("VisuStructPointReal",      IdentifierType.Type);
   
            // The accessor and count members are all tagged as Method.
            dic.Add("GetPoint",                 IdentifierType.Method);
            dic.Add("AddPoint",                 IdentifierType.Method);
            dic.Add("SetPoint",                 IdentifierType.Method);
            dic.Add("__getCount",               IdentifierType.Method);
                
            return dic;
        }
    }
}
