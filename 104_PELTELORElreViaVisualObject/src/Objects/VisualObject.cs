using System;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.VisualElem;

namespace PELTELOR.ElreVia.VisualObject
{
    /// <summary>
    /// A visualisation object. It keeps the Guids of the language model that is generated for it
    /// (the visualisation FB, its globals, inputs and register descriptions).
    /// </summary>
    [TypeGuid("{6D6C7B9E-0C1F-4E55-9B8A-3F1E2D4C5A61}")]
    [StorageVersion("3.3.0.0")]
    public partial class VisualObject : GenericObject2, IVisualObject5, ILanguageModelProvider
    {
        [DefaultSerialization("LanguageModelEntries")]
        [DefaultDuplication(DuplicationMethod.Deep)]
        [StorageVersion("3.3.0.0")]
        private GeneratedLanguageModelEntriesData _languageModelEntries = new GeneratedLanguageModelEntriesData(true);

        [DefaultSerialization("VisualElemList")]
        [DefaultDuplication(DuplicationMethod.Deep)]
        [StorageVersion("3.3.0.0")]
        private VisualElemList _elements = new VisualElemList();

        [DefaultSerialization("Interface")]
        [StorageVersion("3.3.0.0")]
        private string _interface = string.Empty;

        public string Interface
        {
            get { return _interface; }
            set { _interface = value ?? string.Empty; }
        }

        public System.Drawing.Size Size
        {
            get
            {
                int nWidth = 0, nHeight = 0;
                foreach (IVisualElem elem in _elements)
                {
                    IVisualElem15 elem15 = elem as IVisualElem15;
                    if (elem15 == null)
                        continue;
                    nWidth = Math.Max(nWidth, elem15.Rect.Right);
                    nHeight = Math.Max(nHeight, elem15.Rect.Bottom);
                    foreach (System.Drawing.Point p in elem15.Points)
                    {
                        nWidth = Math.Max(nWidth, p.X);
                        nHeight = Math.Max(nHeight, p.Y);
                    }
                }
                return new System.Drawing.Size(nWidth, nHeight);
            }
        }

        public static Guid TypeGuid
        {
            get { return ((TypeGuidAttribute)typeof(VisualObject).GetCustomAttributes(typeof(TypeGuidAttribute), false)[0]).Guid; }
        }

        /// <summary>The namespace of the visualisations' generated POUs.</summary>
        public static Guid NamespaceGuid
        {
            get { return Guids.VisualNamespace; }
        }

        /// <summary>No hotkeys are assigned here: the hotkey configuration editor is not in the tree.</summary>
        public IHotkeysConfiguration Hotkeys => null;

        public IVisualElemList VisualElemList
        {
            get { return _elements; }
        }

        public GeneratedLanguageModelEntriesData LanguageModelEntries
        {
            get { return _languageModelEntries; }
        }
    }
}
