// Stand-in for the IDE platform: a library placeholder of the stand-in's language model.
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public class LibraryPlaceholderText : ILibraryPlaceholder3
    {
        public bool QualifiedOnlyLocal { get; set; }

        public bool Optional { get; set; }
    }
}
