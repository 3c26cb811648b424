/*
 * Supplies the two-dimensional PointVector2Dim class as embedded source read through the base
 * class, and lists the names it declares. This list repeats PointVector, VisuStructPointReal,
 * GetPoint, SetPoint and __getCount, which the PointVector list also contains, so both classes
 * report those names.
 */
using System;
using System.Collections.Generic;

using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.IECCodeConverter;
using PELTELOR.ElreVia.Core.LanguageModel;


namespace PELTELOR.ElreVia.VisualElemRepository.VisuCodeConverter.External
{
    /// <summary>
    /// Implementation of the PointVector2Dim
    /// </summary>
    [TypeGuid("{B94B41FF-ACA2-4202-8B2E-D013DE97EC3C}")]
    internal sealed class PointVector2Dim : ExternalImplementedClass
    {
        /// <summary>
        /// Resource file name
        /// </summary>
        protected override string ResourceFileName
        {
            get
            {
                // The base class puts the Resources namespace in front of this name and adds .java
                // or .cs according to the target.
                return "Trace.PointVector2Dim";
            }
        }

        /// <summary>
        /// Returns the declared identifiers
        /// </summary>
        /// <returns>Identifier</returns>
        public override Dictionary<String, IdentifierType> GetDeclaredIdentifiers()
        {
            // Dictionary.Add throws on a repeated key, so no name may be listed twice here.
            Dictionary<String, IdentifierType> dic = new Dictionary<String, IdentifierType>();

            // Three types are registered: this vector, PointVector and the point structure.
            dic.Add("PointVector2Dim",          IdentifierType.Type);
            dic.Add("PointVector",              IdentifierType.Type);
            dic.Add("VisuStructPointReal",      IdentifierType.Type);
   
            dic.Add("AddPointVector",           IdentifierType.Method);
            dic.Add("GetPointVector",           IdentifierType.Method);
            dic.Add("SetPointVector",           IdentifierType.Method);
            dic.Add("GetPointVectorDim",           IdentifierType.Method);
            dic.Add("GetPoint",                 IdentifierType.Method);
            dic.Add("SetPoint",                 IdentifierType.Method);
            // Capacity, count, Clear and ReserveSpace complete the method set.
            dic.Add("__getCapacity",            IdentifierType.Method);
            dic.Add("__getCount",               IdentifierType.Method);
            dic.Add("Clear",                    IdentifierType.Method);
            dic.Add("ReserveSpace",             IdentifierType.Method);
                
            return dic;
        }
    }
}
