/*
 * Supplies the two-dimensional RectangleVector2Dim class from the embedded
 * Trace.RectangleVector2Dim resource and lists its declared names. Every name RectangleVector
 * reports, except AddRectangle, appears here too. They sit alongside the vector-level Add, Get and
 * Set methods and GetRectangleVectorDim.
 */
using System;
using System.Collections.Generic;

using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.IECCodeConverter;
using PELTELOR.ElreVia.Core.LanguageModel;


namespace PELTELOR.ElreVia.VisualElemRepository.VisuCodeConverter.External
{
    /// <summary>
    /// Implementation of the RectangleVector2Dim
    /// </summary>
    [TypeGuid("{409D12DB-A5FE-4153-BDDA-23934CBFA0BE}")]
    internal sealed class RectangleVector2Dim : ExternalImplementedClass
    {
        /// <summary>
        /// Resource file name
        /// </summary>
        protected override string ResourceFileName
        {
            get
            {
                // The base class adds the Resources namespace prefix and a .java or .cs suffix
                // picked by the conversion target.
                return "Trace.RectangleVector2Dim";
            }
        }

        /// <summary>
        /// Returns the declared identifiers
        /// </summary>
        /// <returns>Identifier</returns>
        public override Dictionary<String, IdentifierType> GetDeclaredIdentifiers()
        {
            // A fresh dictionary is built per call; Add throws if any name is listed twice.
            Dictionary<String, IdentifierType> dic = new Dictionary<String, IdentifierType>();

            // Three types are registered: this vector, RectangleVector and the rectangle
            // structure.
            dic.Add("RectangleVector2Dim",          IdentifierType.Type);
            dic.Add("RectangleVector",              IdentifierType.Type);
            dic.Add("VisuStructRectangleReal",      IdentifierType.Type);
   
            dic.Add("AddRectangleVector",           IdentifierType.Method);
            dic.Add("GetRectangleVector",           IdentifierType.Method);
            dic.Add("SetRectangleVector",           IdentifierType.Method);
            dic.Add("GetRectangle",                 IdentifierType.Method);
            dic.Add("SetRectangle",                 IdentifierType.Method);
            dic.Add("GetRectangleVectorDim",           IdentifierType.Method);
            dic.Add("__getCount",                   IdentifierType.Method);
            dic.Add("Clear",                        IdentifierType.Method);
                
            return dic;
        }
    }
}
