/*
 * Supplies the identifiers that generated code uses to reach the visualisation library. Every
 * library type, function, enumeration value and global instance is the prefix given at
 * construction followed by a fixed name, while LEN, CONCAT and the null literal stay bare. The
 * nested identifier sets for version variables, element info and interfaces are each built anew on
 * every read, from the same prefix. Two instances are equal exactly when their prefixes are equal,
 * so an instance can serve as a key or be compared to spot a change of prefix.
 */
namespace PELTELOR.ElreVia.VisualObject.CodeGeneration
{
    /// <summary>The library's POUs reached through the library namespace (compilers from 3.2.1.20 on).</summary>
    public class NamespacePrefixedLibraryIdentifiers : ILibraryIdentifiers
    {
        /// <summary>
        /// The prefix is joined as is, with no separator added, so it has to carry its own: the
        /// prefix "VL." gives "VL.VISU_PRG", while an empty prefix gives the bare names.
        /// </summary>
        private readonly string _stPrefix;

        public NamespacePrefixedLibraryIdentifiers(string stPrefix)
        {
            _stPrefix = stPrefix;
        }

        public string Visu_Prg
        {
            get { return _stPrefix + "VISU_PRG"; }
        }

        public string VisuStructPoint
        {
            get { return _stPrefix + "VisuStructPoint"; }
        }

        public string VisuStructClientData
        {
            get { return _stPrefix + "VisuStructClientData"; }
        }

        public string VisuStructFont
        {
            get { return _stPrefix + "VisuStructFont"; }
        }

        public string VisuEnumCursor
        {
            get { return _stPrefix + "VisuEnumCursor"; }
        }

        public string VisuStructSimpleRectangle
        {
            get { return _stPrefix + "VisuStructSimpleRectangle"; }
        }

        public string VisuFbCommandBuffer
        {
            get { return _stPrefix + "VisuFbCommandBuffer"; }
        }

        public string Visu_StructElementInfo
        {
            get { return _stPrefix + "Visu_StructElementInfo"; }
        }

        public string VisuStructEvent
        {
            get { return _stPrefix + "VisuStructEvent"; }
        }

        public string Visu_DialogResult
        {
            get { return _stPrefix + "Visu_DialogResult"; }
        }

        public string Visu_TypeString
        {
            get { return _stPrefix + "Visu_TypeString"; }
        }

        public string Visu_Vf_SetFullRepaint
        {
            // Enumeration values are written qualified by their enumeration type, so the prefix
            // stands once before the whole pair, e.g. "VL.VisuEnumVisuFlags.SetFullRepaint".
            get { return _stPrefix + "VisuEnumVisuFlags.SetFullRepaint"; }
        }

        public string Visu_Resources
        {
            get { return _stPrefix + "VisuResources"; }
        }

        public string Visu_HandleOnlineChangeForClients
        {
            get { return _stPrefix + "VisuFctHandleOnlineChangeForClients"; }
        }

        public string Visu_FctResourcesExitHelp
        {
            get { return _stPrefix + "VisuFctResourcesExitHelp"; }
        }

        public string Visu_FctInvalidateAll
        {
            get { return _stPrefix + "VisuFctInvalidateAll"; }
        }

        public string Visu_FctHandleVisuBackground
        {
            get { return _stPrefix + "VisuFctHandleVisuBackground"; }
        }

        public string Visu_FctGetMaximalElementsInList
        {
            get { return _stPrefix + "VisuFctGetMaximalElementsInList"; }
        }

        public string Visu_FctForwardElementInfoCall
        {
            get { return _stPrefix + "VisuFctForwardElementInfoCall"; }
        }

        public string Visu_FctDeriveMaximalElementCountInAllVisus
        {
            get { return _stPrefix + "VisuFctDeriveMaximalElementCountInAllVisus"; }
        }

        public string Visu_FctCallFrameSetPathElementInfo
        {
            get { return _stPrefix + "VisuFctCallFrameSetPathElementInfo"; }
        }

        public string Visu_FctAssignElemNumbers
        {
            get { return _stPrefix + "VisuFctAssignElemNumbers"; }
        }

        public string Visu_FctBuildMouseEventOnElem
        {
            get { return _stPrefix + "VisuFctBuildMouseEventOnElem"; }
        }

        public string Visu_FctRegisterVisualization
        {
            get { return _stPrefix + "VisuFctRegisterVisualization"; }
        }

        public string Visu_FctActivateDataServerVar
        {
            get { return _stPrefix + "VisuFctActivateDataServerVar"; }
        }

        public string Visu_EnumPaintFlags
        {
            get { return _stPrefix + "VisuEnumPaintFlags"; }
        }

        public string Visu_Dbf_NoBgColor
        {
            get { return _stPrefix + "VisuEnumDrawBackgroundFlags.NoBgColor"; }
        }

        public string Visu_Dbf_Fixed
        {
            get { return _stPrefix + "VisuEnumDrawBackgroundFlags.Fixed"; }
        }

        public string DynamicTextTranslatorInstRef
        {
            // Global instances take the prefix just like types and functions do.
            get { return _stPrefix + "g_VisuTextTranslator"; }
        }

        public string AddtionalClientDataManagerInst
        {
            get { return _stPrefix + "g_VisuAdditionalClientDataManager"; }
        }

        /// <summary>The standard library's functions are reached by their plain names.</summary>
        public string StandardLen
        {
            get { return "LEN"; }
        }

        public string StandardConcat
        {
            get { return "CONCAT"; }
        }

        public string Null
        {
            // The null reference is written as the literal 0, with no prefix.
            get { return "0"; }
        }

        public ILibraryVersionVariables VersionIdentifiers
        {
            // A new object is made on each read, so callers do not share one instance; it gets
            // this instance's prefix.
            get { return new LibraryVersionVariables(_stPrefix); }
        }

        public ILibraryElementInfoIdentifiers ElementInfoIdentifiers
        {
            get { return new LibraryElementInfoIdentifiers(_stPrefix); }
        }

        public LibraryInterfaceIdentifiers Interfaces
        {
            get { return new LibraryInterfaceIdentifiers(_stPrefix); }
        }

        public override bool Equals(object obj)
        {
            NamespacePrefixedLibraryIdentifiers other = obj as NamespacePrefixedLibraryIdentifiers;
            // Only the prefix decides, compared by ordinal string equality; the as-cast admits
            // this class and its subclasses, and anything else, null included, is unequal.
            return other != null && other._stPrefix == _stPrefix;
        }

        public override int GetHashCode()
        {
            // Hashes the same prefix that Equals compares, so equal instances hash alike.
            return _stPrefix.GetHashCode();
        }
    }
}
