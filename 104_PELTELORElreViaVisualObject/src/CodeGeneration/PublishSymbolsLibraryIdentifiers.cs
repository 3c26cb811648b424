namespace PELTELOR.ElreVia.VisualObject.CodeGeneration
{
    /// <summary>The library's POUs reached by their plain names (compilers before 3.2.1.20 publish them globally).</summary>
    public class PublishSymbolsLibraryIdentifiers : ILibraryIdentifiers
    {
        public string Visu_Prg
        {
            get { return "VISU_PRG"; }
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
