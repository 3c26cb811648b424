namespace PELTELOR.ElreVia.VisualObject.CodeGeneration
{
    /// <summary>The library's POUs reached by their plain names (compilers before 3.2.1.20 publish them globally).</summary>
    public class PublishSymbolsLibraryIdentifiers : NamespacePrefixedLibraryIdentifiers
    {
        public PublishSymbolsLibraryIdentifiers()
            : base(string.Empty)
        {
        }

        public override bool Equals(object obj)
        {
            return obj is PublishSymbolsLibraryIdentifiers;
        }

        public override int GetHashCode()
        {
            return typeof(PublishSymbolsLibraryIdentifiers).GetHashCode();
        }
    }
}
