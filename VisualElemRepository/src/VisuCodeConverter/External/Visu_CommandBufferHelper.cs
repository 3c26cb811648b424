/*
 * Gives the converter the resource name and identifier table for a command-buffer helper function
 * block whose code lives in a resource. It overrides the same two members of
 * ExternalImplementedClass as the client manager does. The table has three groups. The Add,
 * StartAddCommand and Reset style methods are MemberName. The m_-prefixed fields and locals are
 * Variable. The Prv-prefixed names are also registered as Variable, as they stand.
 */
using System.Collections.Generic;

using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.VisualElemRepository.VisuCodeConverter.External;
using PELTELOR.ElreVia.IECCodeConverter;

namespace PELTELOR.ElreVia.VisualElemRepository.VisuCodeConverter.External
{
    /// <summary>
    /// The fixed GUID identifies this implementation apart from its class name.
    /// </summary>
    [TypeGuid("{36A9A1AD-42CD-4efc-B0CC-437463BEC40D}")]
    internal sealed class Visu_CommandBufferHelper : ExternalImplementedClass
    {
        protected override string ResourceFileName
        {
            // This is a constant resource name. It differs from the PouName entries
            // VisuStructCommandBuffer and Visu_Constants, which are listed separately in the
            // table.
            get { return "Visu_CommandBufferHelper"; }
        }

        /// <summary>
        /// Any name the resource code uses but this table omits gets no category from it. Keys must
        /// be unique, or the initializer throws ArgumentException.
        /// </summary>
        public override Dictionary<string, IdentifierType> GetDeclaredIdentifiers()
        {
            // The dictionary is rebuilt on each call. Its default comparer is case-sensitive, so
            // Addbyte and a hypothetical AddByte would be separate keys.
            return new Dictionary<string, IdentifierType>()
            {
			    { "Addbyte", IdentifierType.MemberName },
			    { "Addbytearray", IdentifierType.MemberName },
			    { "Adddword", IdentifierType.MemberName },
			    { "AddReal", IdentifierType.MemberName },
			    { "AddString", IdentifierType.MemberName },
			    { "AddWord", IdentifierType.MemberName },
			    { "AddWString", IdentifierType.MemberName },
			    { "CanAddCommand", IdentifierType.MemberName },
			    { "CanUpdate", IdentifierType.MemberName },
			    { "FinishAddCommand", IdentifierType.MemberName },
			    { "GetBuffer", IdentifierType.MemberName },
			    { "Initialize", IdentifierType.MemberName },
			    { "Reset", IdentifierType.MemberName },
			    { "Release", IdentifierType.MemberName },
			    { "StartAddCommand", IdentifierType.MemberName },
			    { "Validate", IdentifierType.MemberName },
			    { "Adddwordatrememberedposition", IdentifierType.MemberName },
			    { "Setcurrentrememberedposition", IdentifierType.MemberName },
			    { "VisuStructCommandBuffer", IdentifierType.PouName },
			    { "Visu_Constants", IdentifierType.PouName },
			    { "m_commandbuffer", IdentifierType.Variable },
			    { "m_dwcommandcount", IdentifierType.Variable },
			    { "m_pbuffer", IdentifierType.Variable },
			    { "m_dwfreebuffer", IdentifierType.Variable },
			    { "m_dwbufferprotection", IdentifierType.Variable },
			    { "m_pcurrentfreebuffer", IdentifierType.Variable },
			    { "m_pcurrentcommandstart", IdentifierType.Variable },
			    { "m_boverflow", IdentifierType.Variable },
			    { "m_dwbuffersize", IdentifierType.Variable },
			    { "m_dwusedbuffersize", IdentifierType.Variable },
			    { "Prvassert", IdentifierType.Variable },
			    { "Prvdecreasebuffer", IdentifierType.Variable },
			    { "Prvaddpaddingbytes", IdentifierType.Variable },
			    { "Prvaddvalue", IdentifierType.Variable },
			    { "dwCommandSizeWithoutTagging", IdentifierType.Variable },
			    { "dwcommandsize", IdentifierType.Variable },
			    { "Prvgetfullcommandsize", IdentifierType.Variable }
            };
        }
    }
}
