using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.VisualElem;
using PELTELOR.ElreVia.VisualElemRepository;
using PELTELOR.ElreVia.VisualElemRepository.Profiles;
using PELTELOR.ElreVia.VisualObject.CodeGeneration.Obsolete;

namespace PELTELOR.ElreVia.VisualObject.CodeGeneration
{
    public class CodeGenContext
    {
        /// <summary>
        /// vo and idGen throw when null, while idents is only asserted in debug builds; optTypesMap
        /// and lmHelp may be null, and a null lmHelp also rules out SetImplicitStatement.
        /// </summary>
        public CodeGenContext(VisualObject vo, VisualizationInterfaceInfo itfInfo,
                              UniqueIdentifierGenerator idGen, ILibraryIdentifiers idents,
                               ILocalCodegenTypesMap optTypesMap, LanguageModelHelper lmHelp)
        {
            if (vo == null)
                throw new ArgumentNullException("vo");
            if (idGen == null)
                throw new ArgumentNullException("idGen");
            Debug.Assert(idents != null, "idents != null");
            // An interface info without variables is stored as null, so callers only need a single
            // null check.
            if ((itfInfo == null) || (itfInfo.Variables == null))
                _itfInfo = null;
            else
                _itfInfo = itfInfo;
            _idGen = idGen;
            _vo = vo;
            // The TargetVisuLight check uses the project handle and object guid of the visual
            // object's meta object.
            TargetVisuLight tvl = new TargetVisuLight(vo.MetaObject.ProjectHandle, vo.MetaObject.ObjectGuid);
            // Static elements are removed from the element list unless the target is a
            // TargetVisuLight, where every element is kept.
            if (tvl.IsTargetVisuLight())
                _vel = vo.VisualElemList;
            else
                _vel = StaticElementOptimizer.GetElementListWithoutStaticElements(vo.VisualElemList, vo.MetaObject.ProjectHandle, vo.MetaObject.ObjectGuid);
            // The flat list is built from the filtered list, so elements removed above never reach
            // the description cache or the error checks.
            _flatElements = new FlatVisualElementList(_vel);
            _identifiers = idents;
            _optTypesMap = optTypesMap;
            _lmHelp = lmHelp;
            // Whether a language model helper is given decides which object factory is used; a
            // null helper selects the obsolete factory.
            if(_lmHelp != null)
                _factory = new ObjectFactory(this);
            else
                _factory = new ObsoleteObjectFactory(this);
            // Captured once here, so later changes on the visual object are not reflected by
            // OmitUpToDateCheck.
            _omitUptodateCheck = _vo.UseDelayedLanguageModel();
            _languageModelVersion = DeriveLanguageModelVersion();
        }

        /// <summary>
        /// Packs the major version into the upper 16 bits and the minor into the lower 16, e.g.
        /// major 4, minor 2 gives 0x00040002 = 262146; each part is cut to its low 16 bits. Returns
        /// 0 when the active profile is not an IVisualizationProfile3 or has no version info.
        /// </summary>
        private uint DeriveLanguageModelVersion()
        {
            IVisualizationProfile3 prof = APEnvironment.VisualizationProfileMgr.ActiveProfile as IVisualizationProfile3;
            IVersionInfo vi = prof != null ? prof.ProfileInfo2.LanguageModelVersionInfo : null;
            if (vi != null)
                return ((uint)(ushort)vi.MajorVersion << 16) | (ushort)vi.MinorVersion;
            else
                return 0;
        }

        public UniqueIdentifierGenerator IdentifierGenerator
        {
            get { return _idGen; }
            set { _idGen = value; }
        }

        public IVisualElemList VisualElemList
        {
            get { return _vel; }
            // Setting a new list does not rebuild AllElementsFlat or DescriptionTrees; they keep
            // reflecting the list they were built from.
            set { _vel = value; }
        }

        public FlatVisualElementList AllElementsFlat
        {
            get { return _flatElements; }
            // A cache already built by DescriptionTrees keeps referring to the earlier flat list
            // after this setter runs.
            set { _flatElements = value; }
        }

        public DescriptionTreeCache DescriptionTrees
        {
            get
            {
                // Built lazily on first access from the flat element list. The cache updates each
                // element's custom parameters, so the first access has side effects on the
                // elements.
                if (_treeCache == null)
                    _treeCache = new DescriptionTreeCache(_flatElements);
                return _treeCache;
            }
            // Because null is rejected, an explicitly set cache is never replaced by the lazy
            // build in the getter.
            set
            {
                if (value == null)
                    throw new ArgumentNullException("DescriptionTrees");
                _treeCache = value;
            }
        }

        public VisualizationInterfaceInfo InterfaceInfo
        {
            get { return _itfInfo; }
            // Stores the value as given, without the constructor's step that turns an info without
            // variables into null.
            set { _itfInfo = value; }
        }

        public VisualObject VisualObject
        {
            get { return _vo; }
        }

        /// <summary>
        /// gets and sets the size of the VISU which will created by this instance of CodeGenContext
        /// </summary>
        internal Size VisuSize
        {
            get { return _visuSize; }
            set { _visuSize = value; }
        }

        internal bool InactiveAntialiasing
        {
            get { return _bInactiveAntialiasing; }
            set { _bInactiveAntialiasing = value; }
        }

        /// <summary>
        /// Null until a caller sets it; each tuple pairs a group element with an Int32.
        /// </summary>
        internal List<Tuple<IVisualElem5, Int32>> GroupsWithInactiveAntialiasing
        {
            get { return _lstGroupsWithInactiveAntialiasing; }
            set { _lstGroupsWithInactiveAntialiasing = value; }
        }

        internal long VisualObjectVersion
        {
            get
            {
                // Read from the visual object once and reused afterwards, even if the object's
                // version changes later.
                if (_visualObjectVersion == null)
                    _visualObjectVersion = _vo.ObjectVersion;
                return _visualObjectVersion.Value;
            }
        }

        internal MajorLanguageModelVersion MajorLanguageModelVersion
        {
            // Read from the visual object on every access, unlike VisualObjectVersion, which is
            // read once.
            get { return (MajorLanguageModelVersion)_vo.MajorLanguageModelVersion; }
        }

        internal ILibraryIdentifiers Identifiers
        {
            get
            {
                return _identifiers;
            }
        }

        internal ILocalCodegenTypesMap OptionalTypesMap
        {
            get { return _optTypesMap; }
        }

        internal LanguageModelHelper LMHelp
        {
            get { return _lmHelp; }
        }

        internal ICodegenerationObjectFactory ObjectFactory
        {
            get { return _factory; }
        }

        /// <summary>
        /// Fixed at construction by DeriveLanguageModelVersion, so a later profile switch does not
        /// change it.
        /// </summary>
        internal uint LanguageModelVersionCombined
        {
            get { return _languageModelVersion; }
        }

        internal bool OmitUpToDateCheck
        {
            get { return _omitUptodateCheck; }
        }

        /// <summary>
        /// Answers come from a cache owned by this context, so each implementation name is looked
        /// up at most once per context.
        /// </summary>
        internal bool ComplexInputHandlesMouseDown(IComplexInput complexInput)
        {
            return _complexInputCache.HandlesMouseDown(complexInput);
        }

        /// <summary>
        /// Remembers per implementation name whether an installed complex input declares the
        /// "handlemousedown" attribute, so the repository is searched only once per name.
        /// </summary>
        private class ComplexInputInfoCache
        {
            private Dictionary<string, bool> _handlesMouseDown = new Dictionary<string, bool>();

            internal bool HandlesMouseDown(IComplexInput ci)
            {
                Debug.Assert(ci != null, "ci != null");
                // On a miss the answer is false when the input is not installed or does not expose
                // IVisualElementInputInformation5, and that false is cached as well.
                if (!_handlesMouseDown.TryGetValue(ci.ImplementationName, out bool bHandlesMouseDown))
                {
                    IVisualElementInputInformation5 vinfo = APEnvironment.VisualElementRepository.FindInstalledInput(ci.ImplementationName) as IVisualElementInputInformation5;
                    if (vinfo != null)
                        bHandlesMouseDown = vinfo.HasAttribute("handlemousedown");
                    else
                        bHandlesMouseDown = false;
                    _handlesMouseDown[ci.ImplementationName] = bHandlesMouseDown;
                }
                return bHandlesMouseDown;
            }
        }

        internal void SetImplicitStatement(ISequenceStatement2 currentStatement, Boolean bAddImplicitOn)
        {
            if (bAddImplicitOn)
            {
                if (CheckImplicitOnPragmaNeeded())
                    currentStatement.AddStatement(LMHelp.Builder.CreatePragmaStatement2(null, "implicit on"));
            }
            else
            {
                if (CheckImplicitOffPragmaNeeded())
                    currentStatement.AddStatement(LMHelp.Builder.CreatePragmaStatement2(null, "implicit off"));
            }
        }

        internal bool CheckImplicitOnPragmaNeeded()
        {
            // Counts every on request, so nested requests only raise the depth.
            _siImplicitCounter++;
            if (_siImplicitCounter == 1)
                return true;
            return false;
        }

        internal bool CheckImplicitOffPragmaNeeded()
        {
            // Emits only when the depth returns to zero, which closes the outermost on.
            _siImplicitCounter--;
            if (_siImplicitCounter == 0)
                return true;
            return false;
        }

        // --- Fields ---
        readonly VisualObject _vo;
        IVisualElemList _vel;
        DescriptionTreeCache _treeCache;
        VisualizationInterfaceInfo _itfInfo;
        UniqueIdentifierGenerator _idGen;
        ILibraryIdentifiers _identifiers;
        ILocalCodegenTypesMap _optTypesMap;
        FlatVisualElementList _flatElements;
        LanguageModelHelper _lmHelp;
        ICodegenerationObjectFactory _factory;
        Boolean _omitUptodateCheck;
        UInt32 _languageModelVersion;
        Size _visuSize;
        /// <summary>
        /// Null until VisualObjectVersion is first read.
        /// </summary>
        long? _visualObjectVersion;
        /// <summary>
        /// Current nesting depth of implicit on requests; starts at zero.
        /// </summary>
        private Int16 _siImplicitCounter;
        private Boolean _bInactiveAntialiasing;
        private List<Tuple<IVisualElem5, Int32>> _lstGroupsWithInactiveAntialiasing;
        /// <summary>
        /// Created per context, so cached mouse-down answers are not shared between contexts.
        /// </summary>
        private ComplexInputInfoCache _complexInputCache = new ComplexInputInfoCache();
    }
}
