/*
 * Supplies the two-dimensional RealVector2Dim class from the embedded Trace.RealVector2Dim
 * resource and reports its declared names; the base class appends .java or .cs according to the
 * target. The list holds every name RealVector reports except AddReal, plus the RealVector-level
 * accessors and GetRealVectorDim.
 */
using System;
using System.Collections.Generic;

using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.IECCodeConverter;
using PELTELOR.ElreVia.Core.LanguageModel;


namespace PELTELOR.ElreVia.VisualElemRepository.VisuCodeConverter.External
{
    /// <summary>
    /// Implementation of the RealVector2Dim
    /// </summary>
    [TypeGuid("{D30719AE-8D7A-4081-ACEC-E8E0D3FC82EB}")]
    internal sealed class RealVector2Dim : ExternalImplementedClass
    {
        /// <summary>
        /// Resource file name
        /// </summary>
        protected override string ResourceFileName
        {
            get
            {
                return "Trace.RealVector2Dim";
            }
        }

        /// <summary>
        /// Returns the declared identifiers
        /// </summary>
        /// <returns>Identifier</returns>
        public override Dictionary<String, IdentifierType> GetDeclaredIdentifiers()
        {
            // Built anew on each call; a repeated key would make Add throw.
            Dictionary<String, IdentifierType> dic = new Dictionary<String, IdentifierType>();

            dic.Add("RealVector2Dim",           IdentifierType.Type);
            dic.Add("RealVector",               IdentifierType.Type);
   
            // The RealVector-level accessors come first, followed by the element accessors GetReal
            // and SetReal.
            dic.Add("GetRealVector",            IdentifierType.Method);
            dic.Add("SetRealVector",            IdentifierType.Method);
            dic.Add("AddRealVector",            IdentifierType.Method);
            dic.Add("GetReal",                  IdentifierType.Method);
            dic.Add("SetReal",                  IdentifierType.Method);
            dic.Add("GetRealVectorDim",            IdentifierType.Method);
            dic.Add("__getCapacity",            IdentifierType.Method);
            dic.Add("__getCount",               IdentifierType.Method);
            dic.Add("Clear",                    IdentifierType.Method);
            dic.Add("ReserveSpace",             IdentifierType.Method);
                
            return dic;
        }
    }
}
