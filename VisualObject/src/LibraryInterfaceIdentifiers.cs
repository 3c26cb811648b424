/*
 * Builds the names of the library's interfaces by putting the prefix given at construction before
 * each bare interface name. No separator is added, so the prefix "VL." gives "VL.IVisualization"
 * and an empty one gives the bare names.
 */
namespace PELTELOR.ElreVia.VisualObject
{
    /// <summary>The names under which the generated code reaches the interfaces of the visualisation library.</summary>
    public class LibraryInterfaceIdentifiers
    {
        private readonly string _stPrefix;

        public LibraryInterfaceIdentifiers(string stPrefix)
        {
            _stPrefix = stPrefix;
        }

        public string IVisualization
        {
            get { return _stPrefix + "IVisualization"; }
        }

        public string IVisualElement
        {
            get { return _stPrefix + "IVisualElement"; }
        }

        public string IVisualizationDialog
        {
            get { return _stPrefix + "IVisualizationDialog"; }
        }

        public string IVisuTextTranslator
        {
            get { return _stPrefix + "IVisuTextTranslator"; }
        }
    }
}
