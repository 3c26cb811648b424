using System;
using System.Collections.Generic;
using System.Linq;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.TextDocument;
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

        public ITextDocument Interface
        {
            get { return new InterfaceDocument(this); }
            set { _interface = value?.Text ?? string.Empty; }
        }

        /// <summary>The interface as a document whose changes are the object's (it keeps the text).</summary>
        private class InterfaceDocument : TextDocument.TextDocument, ITextDocument
        {
            private readonly VisualObject _visu;

            public InterfaceDocument(VisualObject visu)
                : base(new UniqueIdGenerator(), visu._interface)
            {
                _visu = visu;
            }

            public new string Text
            {
                get { return base.Text; }
                set { base.Text = value; _visu._interface = base.Text; }
            }

            public new void Insert(int nOffset, string stText)
            {
                base.Insert(nOffset, stText);
                _visu._interface = base.Text;
            }

            public new void Remove(int nOffset, int nLength)
            {
                base.Remove(nOffset, nLength);
                _visu._interface = base.Text;
            }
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

        /// <summary>No hotkeys are assigned here (the hotkey configuration editor is not in the tree): an empty configuration.</summary>
        public IHotkeysConfiguration Hotkeys { get; } = new HotkeysConfiguration();

        private class HotkeysConfiguration : IHotkeysConfiguration
        {
            public System.Collections.Generic.ICollection<IHotkeyInput> ConfiguredHotkeys { get; } = new System.Collections.Generic.List<IHotkeyInput>();

            public long IdRangeMask
            {
                get
                {
                    long lStart, lMask;
                    VisualSourcePosition.GetHotkeysRange(out lStart, out lMask);
                    return lMask;
                }
            }
        }

        /// <summary>The Guids of the language model generated for the visualisation.</summary>
        public IVisualizationLanguageModelGuidInfo2 LanguageModelGuidInfo => _languageModelEntries;

        /// <summary>What is added to the object's time stamp to give the version of the generated code.</summary>
        internal long _iTimestampOffset;

        /// <summary>The platform builds the language model when it is asked for, never delayed.</summary>
        public bool UseDelayedLanguageModel()
        {
            return false;
        }

        /// <summary>The id of the profile the visualisation was last made compatible with; -1: none.</summary>
        public long ProfileCompatibilityId { get; set; } = -1;

        /// <summary>The version of the object (its time stamp where the platform keeps one).</summary>
        public long ObjectVersion => MetaObject is IMetaObject3 ? ((IMetaObject3)MetaObject).TimeStamp : 0;

        /// <summary>The pragma that names this object as the one the generated code's messages belong to.</summary>
        public string MessageGuidPragma => string.Format("{{{0} '{1}'}}\r\n", CompileAttributes.ATTRIBUTE_MESSAGE_GUID, MetaObject.ObjectGuid);

        /// <summary>The major version of the generated interface: that of the active profile's language model.</summary>
        public int MajorLanguageModelVersion
        {
            get
            {
                VisualElemRepository.Profiles.IVisualizationProfile3 profile = APEnvironment.VisualizationProfileMgr?.ActiveProfile as VisualElemRepository.Profiles.IVisualizationProfile3;
                return profile != null ? profile.ProfileInfo2.LanguageModelVersionInfo.MajorVersion : (int)PELTELOR.ElreVia.VisualObject.MajorLanguageModelVersion.Version_1;
            }
        }

        public System.Drawing.Size CalculateSize()
        {
            return Size;
        }

        public IVisualElemList VisualElemList
        {
            get { return _elements; }
        }

        /// <summary>The first name GenElemInst_N that no element of the visualisation has.</summary>
        public string UniqueIdentifier
        {
            get
            {
                HashSet<string> used = new HashSet<string>(_elements.Select(e => e.InstanceName), StringComparer.OrdinalIgnoreCase);
                int n = 1;
                while (used.Contains("GenElemInst_" + n))
                    n++;
                return "GenElemInst_" + n;
            }
        }

        public GeneratedLanguageModelEntriesData LanguageModelEntries
        {
            get { return _languageModelEntries; }
        }
    }
}
