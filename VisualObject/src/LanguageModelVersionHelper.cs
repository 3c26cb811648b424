/*
 * Parses and formats "LM-Version: N" strings, and finds the newest version among the
 * language-model converter plugins. It also holds the serialized identity data (GUIDs and
 * generated FB descriptions) behind a visualization's generated code, plus a per-element table of
 * input descriptions. Update and the Reset methods renew or drop those identities, and
 * GlobalSignatureNames gathers FB names from the top-level description and from each element
 * entry. A factory creates visual objects, adds the visual manager and task after creation, and
 * decides which parents may hold one.
 */
using System;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Objects;

namespace PELTELOR.ElreVia.VisualObject
{
    /// <summary>
    /// Static helper only; it keeps no state, so each property re-queries the plugin cache on every
    /// access.
    /// </summary>
    abstract class LanguageModelVersionHelper
    {

        #region LANGUAGE VERSION NUMBER MANAGEMENT

        /// <summary>
        /// GetVersionString and GetVersionNumber must both use this exact prefix, trailing space
        /// included, or version strings stop round-tripping.
        /// </summary>
        private const string LMVERSION_PREFIX = "LM-Version: ";

        /// <summary>
        /// Builds a new list on each access from every plugin type registered under the converter
        /// interface's full name, so callers get fresh instances each time.
        /// </summary>
        public static System.Collections.Generic.IEnumerable<ILanguageModelConverter> LMConverters
        {
            get
            {
                PELTELOR.ElreVia.Utilities.LList<ILanguageModelConverter> converters = new PELTELOR.ElreVia.Utilities.LList<ILanguageModelConverter>();
                foreach (System.Guid typeGuidConverter
                    in ComponentManager
                        .Singleton
                        .PlugInCache
                        .GetTypesFast(typeof(ILanguageModelConverter).FullName, null))
                {
                    // A converter whose creation or cast throws is left out without notice, so a
                    // broken plugin lowers the reported maximum instead of failing the caller.
                    try
                    {
                        converters.Add(
                            (ILanguageModelConverter)
                            ComponentManager
                            .Singleton
                            .CreateInstance(typeGuidConverter));
                    }
                    catch
                    { }
                }
                return converters;
            }
        }

        /// <summary>
        /// Takes the largest VersionAfterConversion, starting from 0, so having no converters gives
        /// 0 and negative versions never show up; for example, converters reporting 2 and 5 give 5.
        /// </summary>
        private static int MostRecentLmVersion
        {
            get
            {
                int maxVersionAfterConversion = 0;// There are no converters but we don't want exceptions

                foreach (ILanguageModelConverter converter in LMConverters)
                {
                    maxVersionAfterConversion = Math.Max(maxVersionAfterConversion, converter.VersionAfterConversion);
                }

                return maxVersionAfterConversion;
            }
        }

        /// <summary>
        /// Combines the highest converter version with the prefix; with converters reporting 2 and
        /// 5 this yields "LM-Version: 5".
        /// </summary>
        public static string RecentVersionComment
        {
            get
            {
                return GetVersionString(MostRecentLmVersion);
            }
        }

        /// <summary>
        /// Returns 0 instead of throwing for null, too-short, wrongly prefixed or non-numeric
        /// input, so 0 also means "unknown"; "LM-Version: 7" gives 7, "LM-Version: x" gives 0.
        /// </summary>
        public static int GetVersionNumber(string stVersionComment)
        {
            if (stVersionComment == null || stVersionComment.Length < LMVERSION_PREFIX.Length)
            {
                return 0;
            }
            if (stVersionComment.StartsWith(LMVERSION_PREFIX))
            {
                // When the input is exactly the prefix, this is an empty string, int.Parse throws,
                // and the method falls through to return 0.
                string stVersionNumber = stVersionComment.Substring(LMVERSION_PREFIX.Length);
                try
                {
                    // int.Parse uses the default integer style, so surrounding whitespace and a
                    // leading sign are accepted: "LM-Version: -3" gives -3.
                    return (int.Parse(stVersionNumber));
                }
                catch { }
            }
            return 0;
        }

        /// <summary>
        /// Inverse of GetVersionNumber: 3 becomes "LM-Version: 3", and that string parses back to
        /// 3.
        /// </summary>
        public static string GetVersionString(int iNumber)
        {
            return LMVERSION_PREFIX + iNumber;
        }

        #endregion
    }

    /// <summary>
    /// Persisted record of the GUIDs and FB descriptions used for a visualization's generated code;
    /// each field is stored under its serialization key and deep-copied on duplication.
    /// </summary>
    [PELTELOR.ElreVia.Core.Components.TypeGuid("{703465DC-4679-4ff2-BCC3-C57D0A204DA3}")]
    [PELTELOR.ElreVia.Core.StorageVersion("3.3.0.0")]
    public class GeneratedLanguageModelEntriesData : GenericObject2, IVisualizationLanguageModelGuidInfo2
    {
        #region Fields

        /// <summary>
        /// Only the bCreate constructor, RecreateVisuFbDescription or loading from storage set
        /// this; GlobalSignatureNames and AssureAllNecessaryGuidsAvailable use it without a null
        /// check, so it must be set before they run.
        /// </summary>
        [DefaultSerialization("GeneratedVisuFbDescription")]
        [DefaultDuplication(DuplicationMethod.Deep)]
        [StorageVersion("3.3.0.0")]
        private CodeGeneration.GenericFbDescription _VisuFbDescription;
        private const string C_VisuFbDescription = "GeneratedVisuFbDescription";

        const string C_GlobalsGuid = "GeneratedGlobalVisuVarsGuid";
        [DefaultSerialization(C_GlobalsGuid)]
        [DefaultDuplication(DuplicationMethod.Deep)]
        [StorageVersion("3.3.0.0")]
        private Guid _GlobalsGuid;
        const string C_VisuSettingsPouDescription = "SettingsPou";

        [DefaultSerialization(C_VisuSettingsPouDescription)]
        [DefaultDuplication(DuplicationMethod.Deep)]
        [StorageVersion("3.3.0.0")]
        private PELTELOR.ElreVia.VisualObject.CodeGeneration.GenericFbDescription _visSettingsPou;

        const string C_MemManInitPouDescription = "MemManPou";

        [DefaultSerialization(C_MemManInitPouDescription)]
        [DefaultDuplication(DuplicationMethod.Deep)]
        [StorageVersion("3.3.0.0")]
        private PELTELOR.ElreVia.VisualObject.CodeGeneration.GenericFbDescription _memManInitPou;

        const string C_TheVisuGlobalVarlistGuid = "GeneratedGlobalTheVisuVarlistGuid";
        [DefaultSerialization(C_TheVisuGlobalVarlistGuid)]
        [DefaultDuplication(DuplicationMethod.Deep)]
        [StorageVersion("3.3.0.0")]
        private Guid _theVisuGlobalsGuid = Guid.NewGuid();

        const string C_VisuConstants = "GeneratedGlobalVisuConstants";
        [DefaultSerialization(C_VisuConstants)]
        [DefaultDuplication(DuplicationMethod.Deep)]
        [StorageVersion("3.3.0.0")]
        private Guid _visuConstants = Guid.NewGuid();

        const string C_ElementEntries = "GeneratedAllElementsEntries";

        /// <summary>
        /// Keyed by element Guid with GeneratedElementLanguageModelEntriesData values; the lookups
        /// cast each value to that type.
        /// </summary>
        [DefaultSerialization(C_ElementEntries)]
        [DefaultDuplication(DuplicationMethod.Deep)]
        [StorageVersion("3.3.0.0")]
        private System.Collections.Hashtable _ElementEntries = new System.Collections.Hashtable();

        const string C_VisuRegisterDescription = "VisuRegDesc";
        [DefaultSerialization(C_VisuRegisterDescription)]
        [DefaultDuplication(DuplicationMethod.Deep)]
        [StorageVersion("3.3.0.0")]
        private PELTELOR.ElreVia.VisualObject.CodeGeneration.GenericFbDescription _VisuRegisterDescription = new PELTELOR.ElreVia.VisualObject.CodeGeneration.GenericFbDescription();

        const string C_VisuRegisterGVL = "VisuRegisterGvl";
        [DefaultSerialization(C_VisuRegisterGVL)]
        [DefaultDuplication(DuplicationMethod.Deep)]
        [StorageVersion("3.3.0.0")]
        private Guid _VisuRegisterGVL = Guid.NewGuid();

        const string C_VisuInputsPouDescription = "InputsPou";

        [DefaultSerialization(C_VisuInputsPouDescription)]
        [DefaultDuplication(DuplicationMethod.Deep)]
        [StorageVersion("3.3.0.0")]
        private CodeGeneration.GenericFbDescription _visuInputsPou = new CodeGeneration.GenericFbDescription();

        const string C_DialogDutGuid = "DialogDut";
        [DefaultSerialization(C_DialogDutGuid)]
        [DefaultDuplication(DuplicationMethod.Deep)]
        [StorageVersion("3.3.0.0")]
        private Guid _dialogDutGuid = Guid.NewGuid();
        #endregion

        #region Constructors

        /// <summary>
        /// The field initializers have already given the constants, register GVL, dialog DUT and
        /// TheVisu GUIDs new values. Here the register and inputs descriptions are replaced with
        /// factory-built ones, while _VisuFbDescription and _GlobalsGuid stay null and Guid.Empty.
        /// </summary>
        public GeneratedLanguageModelEntriesData()
        {
            _VisuRegisterDescription = CodeGeneration.GenericFbDescription.CreateVisuRegisterDescription();
            _visuInputsPou = CodeGeneration.GenericFbDescription.CreateVisuInputsDescription(/*bForDialog =*/false, /* filter */null);
        }

        /// <summary>
        /// With bCreate false, only the field initializers run, so the register and inputs
        /// descriptions stay plain empty instances rather than factory-built ones, and no FB
        /// description exists.
        /// </summary>
        public GeneratedLanguageModelEntriesData(Boolean bCreate)
        {
            if (bCreate)
            {
                // A new object always starts at MajorLanguageModelVersion.Version_0, not in dialog
                // form; RecreateVisuFbDescription changes this later.
                _VisuFbDescription = CodeGeneration.GenericFbDescription.CreateVisuFbDescription(MajorLanguageModelVersion.Version_0, /*bForDialog =*/ false);

                _GlobalsGuid = Guid.NewGuid();
                _theVisuGlobalsGuid = Guid.NewGuid();

                _VisuRegisterDescription = CodeGeneration.GenericFbDescription.CreateVisuRegisterDescription();
                _visuInputsPou = CodeGeneration.GenericFbDescription.CreateVisuInputsDescription(/*bForDialog =*/ false, /* filter */null);
            }
        }
        #endregion

        /// <summary>
        /// Replaces the whole description, so methods added by AddUsermanagementGuidsIfNecessary
        /// are lost until AssureAllNecessaryGuidsAvailable runs again.
        /// </summary>
        public void RecreateVisuFbDescription(MajorLanguageModelVersion version, bool bForDialog)
        {
            _VisuFbDescription = CodeGeneration.GenericFbDescription.CreateVisuFbDescription(version, bForDialog);
        }

        public CodeGeneration.GenericFbDescription VisuFbDescription
        {
            get { return _VisuFbDescription; }
        }

        public Guid DialogDutGuid
        {
            get { return _dialogDutGuid; }
        }

        public CodeGeneration.GenericFbDescription VisuRegisterDescription
        {
            get { return _VisuRegisterDescription; }
        }

        public Guid VisuRegisterGVL
        {
            get { return _VisuRegisterGVL; }
        }

        public CodeGeneration.GenericFbDescription VisuInputsPou
        {
            get { return _visuInputsPou; }
        }

        public Guid GlobalVarList
        {
            get { return _GlobalsGuid; }
        }

        /// <summary>
        /// Clears the GUID to Guid.Empty; in this class, only Update or the bCreate constructor
        /// assign a new one afterwards.
        /// </summary>
        public void ResetGlobalVarList()
        {
            _GlobalsGuid = Guid.Empty;
        }

        /// <summary>
        /// Like ResetGlobalVarList, this leaves Guid.Empty until Update assigns a fresh GUID.
        /// </summary>
        public void ResetTheVisuGlobalVarList()
        {
            _theVisuGlobalsGuid = Guid.Empty;
        }

        public Guid TheVisuGlobalVarList
        {
            get { return _theVisuGlobalsGuid; }
        }

        public Guid GlobalVisuConstants
        {
            get { return _visuConstants; }
        }

        public CodeGeneration.GenericFbDescription VisuSettingsPou
        {
            get { return _visSettingsPou; }
        }

        public CodeGeneration.GenericFbDescription MemoryManInitPou
        {
            get { return _memManInitPou; }
        }

        /// <summary>
        /// After this call, VisuSettingsPou returns null; nothing in this class rebuilds it, and
        /// Update leaves it untouched.
        /// </summary>
        public void ResetSettingsPou()
        {
            _visSettingsPou = null;
        }

        public void ResetMemManInitPou()
        {
            _memManInitPou = null;
        }

        /// <summary>
        /// Hashtable lookups return null for a missing key, so a null result means no entry exists
        /// for that element.
        /// </summary>
        public GeneratedElementLanguageModelEntriesData GetElementDataIfExisting(Guid elementGuid)
        {
            return (GeneratedElementLanguageModelEntriesData)_ElementEntries[elementGuid];
        }

        /// <summary>
        /// Puts the top-level FB name first, then each element's names in Hashtable order, which is
        /// not defined; each call builds a new list.
        /// </summary>
        public System.Collections.Generic.IEnumerable<string> GlobalSignatureNames
        {
            get
            {
                PELTELOR.ElreVia.Utilities.LList<string> methodNames = new PELTELOR.ElreVia.Utilities.LList<string>();

                methodNames.Add(_VisuFbDescription.FbName);

                foreach (GeneratedElementLanguageModelEntriesData existingElementData in _ElementEntries.Values)
                {
                    methodNames.AddRange(existingElementData.GlobalSignatureNames);
                }

                return methodNames;
            }
        }

        /// <summary>
        /// Gives this data fresh identities: the FB, register and inputs descriptions renew their
        /// GUIDs, four global GUIDs and the dialog DUT GUID are replaced, and all element entries
        /// are dropped. The settings and memory-manager POUs are left as they are.
        /// </summary>
        public void Update()
        {
            if (_VisuFbDescription != null)
            {
                _VisuFbDescription.UpdateGuids();
            }

            _GlobalsGuid = Guid.NewGuid();
            _theVisuGlobalsGuid = Guid.NewGuid();
            _visuConstants = Guid.NewGuid();
            _VisuRegisterGVL = Guid.NewGuid();

            if (_VisuRegisterDescription != null)
            {
                _VisuRegisterDescription.UpdateGuids();
            }
            if (_visuInputsPou != null)
            {
                _visuInputsPou.UpdateGuids();
            }

            // After this, GetElementDataIfExisting returns null for every element, and
            // GlobalSignatureNames lists only the top-level FB name.
            _ElementEntries.Clear();

            _dialogDutGuid = Guid.NewGuid();
        }

        /// <summary>
        /// Guid.Empty stands for "no inputs POU" here, for example after loading data that lacks
        /// it.
        /// </summary>
        public Guid VisuInputsFBGuid
        {
            get
            {
                if (_visuInputsPou != null)
                {
                    return (_visuInputsPou.FbGuid);
                }
                return Guid.Empty;
            }
        }

        /// <summary>
        /// Safe to call repeatedly, because each method is added only when its name is missing, so
        /// existing method GUIDs stay the same across calls.
        /// </summary>
        public void AssureAllNecessaryGuidsAvailable()
        {
            AddUsermanagementGuidsIfNecessary();
        }

        private void AddUsermanagementGuidsIfNecessary()
        {
            if (!_VisuFbDescription.Methods.Contains("HasInputAccess"))
            {
                _VisuFbDescription.Methods.Add("HasInputAccess", Guid.NewGuid());
            }
            if (!_VisuFbDescription.Methods.Contains("HasVisibilityAccess"))
            {
                _VisuFbDescription.Methods.Add("HasVisibilityAccess", Guid.NewGuid());
            }
            if (!_VisuFbDescription.Methods.Contains("GetLocalUsergroup"))
            {
                _VisuFbDescription.Methods.Add("GetLocalUsergroup", Guid.NewGuid());
            }
        }
    }

    /// <summary>
    /// Per-element generated-code data; its input description is marked for shallow duplication,
    /// unlike the parent's fields, which are marked Deep.
    /// </summary>
    [PELTELOR.ElreVia.Core.Components.TypeGuid("{C5EB29C6-97EE-4404-8EB3-5F3156B7A6AE}")]
    [PELTELOR.ElreVia.Core.StorageVersion("3.3.0.0")]
    public class GeneratedElementLanguageModelEntriesData : GenericObject2
    {
        #region Fields

        const string C_InputFbDescription = "ElementInputEntries";

        [DefaultSerialization(C_InputFbDescription)]
        [DefaultDuplication(DuplicationMethod.Shallow)]
        [StorageVersion("3.3.0.0")]
        private CodeGeneration.GenericFbDescription _InputFbDescription;
        #endregion

        /// <summary>
        /// Returns an empty list when no input description exists yet, so the parent's aggregation
        /// skips such elements.
        /// </summary>
        public System.Collections.Generic.IEnumerable<string> GlobalSignatureNames
        {
            get
            {
                PELTELOR.ElreVia.Utilities.LList<string> methodNames = new PELTELOR.ElreVia.Utilities.LList<string>();

                if (_InputFbDescription != null)
                {
                    methodNames.Add(_InputFbDescription.FbName);
                }

                return methodNames;
            }
        }

        /// <summary>
        /// Creates the description on first access with a new FbGuid and no assigned FbName, so
        /// reading this property also changes state.
        /// </summary>
        public CodeGeneration.GenericFbDescription InputDescription
        {
            get
            {
                if (_InputFbDescription == null)
                {
                    _InputFbDescription = new CodeGeneration.GenericFbDescription();
                    _InputFbDescription.FbGuid = Guid.NewGuid();
                }

                return _InputFbDescription;
            }
        }

        /// <summary>
        /// Renews the GUIDs and clears FbName, so a name has to be assigned again before
        /// GlobalSignatureNames reports a useful value.
        /// </summary>
        public void Update()
        {
            if (_InputFbDescription != null)
            {
                _InputFbDescription.UpdateGuids();
                _InputFbDescription.FbName = null;
            }
        }

        /// <summary>
        /// Drops the description; the next InputDescription access creates a new one with a
        /// different FbGuid.
        /// </summary>
        public void Reset()
        {
            _InputFbDescription = null;
        }
    }

    /// <summary>
    /// Factory that the object framework uses to describe, create and place visualization objects.
    /// </summary>
    [PELTELOR.ElreVia.Core.Components.TypeGuid("{C351E8A2-C063-47de-A429-EE0BED555955}")]
    public class VisualObjectFactory : IObjectFactory
    {
        #region IObjectFactory Members

        public Guid Namespace
        {
            get
            {
                return VisualObject.NamespaceGuid;
            }
        }

        /// <summary>
        /// Name and Description come from the Strings resources, so the text follows the current UI
        /// culture.
        /// </summary>
        public string Name
        {
            get { return _resourceMgr.GetString("VisualObjectName"); }
        }

        public string Description
        {
            get { return _resourceMgr.GetString("VisualObjectDescription"); }
        }

        public System.Drawing.Icon SmallIcon
        {
            get { return global::PELTELOR.ElreVia.Utilities.ResourceHelper.LoadIcon(this.GetType(), "PELTELOR.ElreVia.VisualObject.Resources.VisualSmall.ico"); }
        }

        public System.Drawing.Icon LargeIcon
        {
            get { return global::PELTELOR.ElreVia.Utilities.ResourceHelper.LoadIcon(this.GetType(), "PELTELOR.ElreVia.VisualObject.Resources.VisualLarge.ico"); }
        }

        public System.Windows.Forms.Control WizardPage
        {
            get
            {
                return _wizardPage;
            }
        }

        public System.Windows.Forms.Control ObjectNameControl
        {
            get { return _wizardPage.ObjectNameControl; }
        }

        public string ObjectBaseName
        {
            get { return "Visualization"; }
        }

        /// <summary>
        /// The instance comes from the component manager by type GUID; the cast throws if the
        /// registered type is not a VisualObject.
        /// </summary>
        public IObject Create()
        {
            VisualObject visu = (VisualObject)ComponentManager.Singleton.CreateInstance(VisualObject.TypeGuid);

            return visu;
        }
        /// <summary>
        /// Batch arguments are ignored, so batch creation behaves like interactive creation.
        /// </summary>
        public IObject Create(string[] stBatchArguments)
        {
            return Create();
        }

        /// <summary>
        /// Runs after the object exists in the project: it first makes sure a visual manager is
        /// present, then a visualization task, using the project handle and the new object's GUID.
        /// </summary>
        public void ObjectCreated(int nProjectHandle, Guid guidObject)
        {
            VisuTaskUpdater visuTaskUpdater = new VisuTaskUpdater(nProjectHandle, guidObject);

            visuTaskUpdater.AddVisualManagerIfNeeded();

            visuTaskUpdater.AddVisuTaskIfNeeded();
            
        }


        /// <summary>
        /// A null parent (top level) is accepted, as is any parent implementing the application
        /// object interface; every other parent is rejected.
        /// </summary>
        public bool AcceptsParentObject(IObject parentObject)
        {
            if (parentObject != null)
            {
                if (PELTELOR.ElreVia.Utilities.ReflectionHelper.CheckImplementsInterface(parentObject, typeof(ApplicationObject.IApplicationObject).FullName))
                {
                    return (true);
                }                
            }
            else
            {
                return true;
            }
            return false;
        }

        public Type ObjectType
        {
            get { return typeof(VisualObject); }
        }

        /// <summary>
        /// Only objects implementing the visual element interface may be embedded.
        /// </summary>
        public System.Type[] EmbeddedObjectTypes
        {
            get { return new Type[] { typeof(VisualElem.IVisualElem) }; }
        }



        /// <summary>
        /// One wizard page per factory instance, so WizardPage and ObjectNameControl always refer
        /// to the same control.
        /// </summary>
        private VisualWizardPage _wizardPage = new VisualWizardPage();
        private System.Resources.ResourceManager _resourceMgr = new System.Resources.ResourceManager(typeof(Strings));
        #endregion
    }
}
