/*
 * Supplies the converter with a ready-made AxisVector class, read from an embedded source resource
 * instead of being generated, together with the names that source declares. The inherited
 * GetImplementation puts the resource namespace in front of ResourceFileName and adds .java or .cs
 * according to the conversion target.
 */
using System;
using System.Collections.Generic;

using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.IECCodeConverter;
using PELTELOR.ElreVia.Core.LanguageModel;


namespace PELTELOR.ElreVia.VisualElemRepository.VisuCodeConverter.External
{
    /// <summary>
    /// Implementation of the AxisVector
    /// </summary>
    [TypeGuid("{3D9FAD15-9B0C-4363-82D3-FBEA354217E3}")]
    internal sealed class AxisVector : ExternalImplementedClass
    {
        /// <summary>
        /// Resource file name
        /// </summary>
        protected override string ResourceFileName
        {
            get
            {
                // If no embedded resource has this name, GetManifestResourceStream returns null
                // and building the StreamReader throws.
                return "Trace.AxisVector";
            }
        }

        /// <summary>
        /// Returns the declared identifiers
        /// </summary>
        /// <returns>Identifier</returns>
        public override Dictionary<String, IdentifierType> GetDeclaredIdentifiers()
        {
            // A new dictionary is built on each call; Add throws on a repeated key, so each name
            // appears only once.
            Dictionary<String, IdentifierType> dic = new Dictionary<String, IdentifierType>();

            dic.Add("AxisVector",           IdentifierType.Type);
            dic.Add("Visu_FbAxisSystem",    IdentifierType.Type);

            dic.Add("GetAxisSystem",        IdentifierType.Method);
            dic.Add("AddAxisSystem",        IdentifierType.Method);
            dic.Add("__getCapacity",        IdentifierType.Method);
            dic.Add("__getCount",           IdentifierType.Method);
            dic.Add("Clear",                IdentifierType.Method);
                
            return dic;
        }
    }
}
