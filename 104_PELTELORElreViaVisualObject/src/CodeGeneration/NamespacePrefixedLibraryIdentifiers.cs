namespace PELTELOR.ElreVia.VisualObject.CodeGeneration
{
    /// <summary>The library's POUs reached through the library namespace (compilers from 3.2.1.20 on).</summary>
    public class NamespacePrefixedLibraryIdentifiers : ILibraryIdentifiers
    {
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

        public LibraryInterfaceIdentifiers Interfaces
        {
            get { return new LibraryInterfaceIdentifiers(_stPrefix); }
        }

        public override bool Equals(object obj)
        {
            NamespacePrefixedLibraryIdentifiers other = obj as NamespacePrefixedLibraryIdentifiers;
            return other != null && other._stPrefix == _stPrefix;
        }

        public override int GetHashCode()
        {
            return _stPrefix.GetHashCode();
        }
    }
}
