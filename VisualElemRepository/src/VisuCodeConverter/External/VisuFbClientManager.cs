/*
 * Supplies the converter with a resource name and a table of identifiers for a client-manager
 * function block whose code lives in a resource rather than being built here. Both go to the
 * ExternalImplementedClass base through overrides. GetDeclaredIdentifiers tags each name with an
 * IdentifierType: the block and related structures are PouName, methods are MemberName, and fields
 * and globals are Variable.
 */
using System.Collections.Generic;

using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.VisualElemRepository.VisuCodeConverter.External;
using PELTELOR.ElreVia.IECCodeConverter;

namespace PELTELOR.ElreVia.VisualElemRepository.VisuCodeConverter.External
{
    /// <summary>
    /// The fixed GUID gives this implementation a stable type identity, independent of the class
    /// name.
    /// </summary>
    [TypeGuid("{E9DA3DB5-EF63-4bca-BB2D-C9C41FEEDAB3}")]
    internal sealed class VisuFbClientManager : ExternalImplementedClass
    {
        /// <summary>
        /// The table must list every name that the resource code uses under the category it is used
        /// as.
        /// </summary>
        public override Dictionary<string, IdentifierType> GetDeclaredIdentifiers()
        {
            
            // A fresh dictionary is built on every call, so a caller that changes it does not
            // affect later calls. The collection initializer adds entries with Add, so a repeated
            // key throws ArgumentException when the method runs. The default comparer is
            // case-sensitive, so names that differ only in case count as separate keys.
            return new Dictionary<string, IdentifierType>()
            {
			        { "VisuFbClientManager", IdentifierType.PouName },
			        { "RestoreIteration", IdentifierType.MemberName },
			        { "GetClientData", IdentifierType.MemberName },
			        { "GetNextClient", IdentifierType.MemberName },
			        { "GetClientId", IdentifierType.MemberName },
			        { "RemoveClientById", IdentifierType.MemberName },
			        { "SaveIteration", IdentifierType.MemberName },
			        { "BeginIteration", IdentifierType.MemberName },
			        { "RemoveClient", IdentifierType.MemberName },
			        { "AddClient", IdentifierType.MemberName },
			        { "AddIndex", IdentifierType.MemberName },
			        { "visu_elementcount", IdentifierType.Variable },
			        { "currentupdaterects", IdentifierType.Variable },
			        { "visuhistory", IdentifierType.Variable },
			        { "g_visusettings", IdentifierType.Variable },
			        { "VisuStructElementclientDataEntry", IdentifierType.PouName },
			        { "elementsdata", IdentifierType.Variable },
			        { "paintbuffer", IdentifierType.Variable },
			        { "pelementsentry", IdentifierType.Variable },
			        { "iMaxIndex", IdentifierType.Variable },
			        { "pOldRectangle", IdentifierType.Variable },
			        { "InitBuffer", IdentifierType.MemberName },
			        { "Private_Visu_Constants", IdentifierType.PouName },
			        { "settg_paintbuffersize", IdentifierType.Variable },
			        { "settg_default_paintbuffersize", IdentifierType.Variable },
			        { "DeriveMaximalAdditionalClientDataSizeInAllVisus", IdentifierType.MemberName },
			        { "Visu_fctderivemaximaladditionalclientdatasizeinallvisus", IdentifierType.MemberName },
			        { "AddClientManagerListener", IdentifierType.MemberName },
			        { "RemoveClientManagerListener", IdentifierType.MemberName },
			        { "AllocateMemory", IdentifierType.MemberName }
            };
        }
        protected override string ResourceFileName
        {
            // This is the same text as the PouName entry at the top of the table.
            get { return "VisuFbClientManager"; }
        }
    }
}
