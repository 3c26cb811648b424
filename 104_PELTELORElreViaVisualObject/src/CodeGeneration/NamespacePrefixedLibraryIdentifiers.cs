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
