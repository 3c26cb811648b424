/*
 * Generates an alarm visualization for an application and supplies the alarm declarations that the
 * alarm generator works from. VisuCreator reuses the visu recorded in VisuCreatorGenData if it
 * still exists. Otherwise it deep-copies a template visu found by path, adds the copy to the
 * application and swaps its placeholder element for a configured alarm table. Either way the visu
 * is registered in VisuGeneratorExtender's static per-application map, which the generator reads
 * back through GetAdditionalToblevelTabVisu. SetAlarmFromDeclProvider walks module instances and
 * their outer-owned slot modules breadth-first, checks parent-alarm references, and emits cloned
 * SetAlarm objects with numeric IDs that are stable per application and with instance-qualified
 * expressions.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.Composer;
using PELTELOR.ElreVia.Utilities;
using PELTELOR.ElreVia.ApplicationComposerAlarmGenerator;
using PELTELOR.ElreVia.VisualObject;
using PELTELOR.ElreVia.VisualElem;

namespace ApplicationComposerAlarmGenerator
{
    /// <summary>
    /// Creates an visu with the alarm table for the app of the given alarmcreator.
    /// </summary>
    public class VisuCreator
    {
        /// <summary>
        /// Class identifiers passed to GH.CreateInstance to build the search, archive,
        /// visual-element and hotkey components used below.
        /// </summary>
        public static readonly Guid GUID_VISUOBJ = new Guid("{C351E8A2-C063-47de-A429-EE0BED555955}");
        public static readonly Guid GUID_VISU_SEARCH_ALOGRITHMS = new Guid("{A27D413D-C3A5-4A98-8CD6-CAD2D059DA44}");
        public static readonly Guid GUID_NEWBINARYARCHIVEREADER = new Guid("{786C81E3-E4AF-43b8-A8E3-C458229C1E85}");
        public static readonly Guid GUID_NEWBINARYARCHIVEWRITER = new Guid("{0AC4FA61-B0F0-45ad-AC61-149FAA314427}");
        public static readonly Guid GUID_GENERICVISUALELEM = new Guid("{F86C2928-8614-4cca-824B-E819AC4D58C4}");
        public static readonly Guid GUID_KEYSPROVIDER = new Guid("{4D21CE94-AFA2-4089-9EEB-9CE07E70B889}");

        /// <summary>
        /// STR_VISU is the base name made unique when the copy is added to the application.
        /// STR_VISUTABLEPATH is the path used to locate the template visu that gets copied.
        /// </summary>
        public static readonly string STR_VISU = "AC_AlarmVisu";
        public static readonly string STR_VISUTABLEPATH = "AC_Alarming.GenAlarm_VisuTable";
        public static readonly string STR_ALARMTABLEELEM = "AlarmTable";
        public static readonly string STR_ALARMTABLEPLACEHOLDER = "Placeholder_AlarmTable";
        /// <summary>
        /// STR_MEM_* are member paths on the alarm table element. Each of the four acknowledgement
        /// members is bound to the matching STR_VAR_* variable name in AddAlarmTableElem.
        /// </summary>
        public static readonly string STR_MEM_APP = "m_sApplication";
        public static readonly string STR_MEM_ACK_SELECTED = "m_AcknowledgementConfiguration.pAcknowledgeSelectedVariable";
        public static readonly string STR_MEM_ACK_ALL = "m_AcknowledgementConfiguration.pAcknowledgeAllVisibleVariable";
        public static readonly string STR_MEM_ACK_HISTORY = "m_AcknowledgementConfiguration.pHistoryVariable";
        public static readonly string STR_MEM_ACK_FREEZE = "m_AcknowledgementConfiguration.pFreezeScrollPosVariable";
        public static readonly string STR_VAR_ACK_SELECTED = "bAckSel";
        public static readonly string STR_VAR_ACK_ALL = "bAckVisible";
        public static readonly string STR_VAR_ACK_HISTORY = "bHistory";
        public static readonly string STR_VAR_ACK_FREEZE = "bFreezeScrlPos";
        public static readonly string STR_VISUALARMTABLEFB = "VisuFbElemAlarmTable";

        /// <summary>
        /// Supplies the project handle and application guid. m_VisuData persists the guid of the
        /// generated visu between runs, and m_Searcher is created lazily by VisuSearcher.
        /// </summary>
        AlarmCreator m_AC;
        VisuCreatorGenData m_VisuData;
        IVisualObjectSearchAlgorithms2 m_Searcher;
        public VisuCreator(AlarmCreator alarmC, VisuCreatorGenData visuData)
        {
            m_AC = alarmC;
            m_VisuData = visuData;
        }

        /// <summary>
        /// Builds the visu.
        /// </summary>
        /// <returns>Returns false, if the visu could not be generated.</returns>
        public bool BuildAlarmVisu(out string stError)
        {
            // Stays null on success and is set only on the failure path.
            stError = null;
            //1. If guid is there and the object is present, do not generate the visu again.
            if (m_VisuData.VisuGuid != Guid.Empty && GH.OM.ExistsObject(m_AC.ProjectHandle, m_VisuData.VisuGuid))
            {
                // Even when the existing visu is reused, it is registered again, so the generator
                // extension still offers it after ClearVisus has emptied the map.
                VisuGeneratorExtender.AddVisu(m_AC.AppGuid, m_AC.ProjectHandle, m_VisuData.VisuGuid);
                return true;
            }

            //2. Create a new visu, if the guid does not exist.
            IVisualObject vis = CreateAlarmVisu();
            if (vis != null)
            {
                // A fresh guid is assigned only when the copy succeeded. If CreateAlarmVisu
                // returns null, VisuGuid keeps its old value, which step 1 has shown to be empty
                // or no longer present, so the check below fails and the error is returned.
                m_VisuData.VisuGuid = Guid.NewGuid();
                string stVisuName = GH.MakeNameUnique(m_AC.ProjectHandle, m_AC.AppGuid, STR_VISU);
                //Add to app
                GH.OM.AddObject(m_AC.ProjectHandle, m_AC.AppGuid, m_VisuData.VisuGuid, (IObject)vis, stVisuName, -1);
            }

            // Also catches an AddObject call that did not actually create the object. The
            // placeholder replacement must come after this check, because it resolves the visu by
            // this guid.
            if (m_VisuData.VisuGuid == Guid.Empty || !GH.OM.ExistsObject(m_AC.ProjectHandle, m_VisuData.VisuGuid))
            {
                stError = Strings.Err_UnableToCreateVisu;
                return false;
            }
            // Its return value is ignored; a copy without a placeholder is still registered and
            // reported as success.
            AddAlarmTableElem();

            VisuGeneratorExtender.AddVisu(m_AC.AppGuid, m_AC.ProjectHandle, m_VisuData.VisuGuid);
            return true;
        }

        /// <summary>
        /// Replaces the <see cref="STR_ALARMTABLEPLACEHOLDER"/> with the actual alarmtable elem.
        /// </summary>
        /// <returns></returns>
        private bool AddAlarmTableElem()
        {
            // Searches the copied visu for the first element whose instance name matches the
            // placeholder case-insensitively and replaces it with a generic alarm table element at
            // the same position and size. If no placeholder exists, the visu is left unchanged.
            // The method returns true in every case.
            var visu = GH.Resolve<IVisualObject5>(m_AC.ProjectHandle, m_VisuData.VisuGuid);

            // All list edits happen inside this using block, so the wrapper scopes the
            // modification of the visu object.
            using (var modVis = new ModifyObjectWrapper<IVisualObject5>(visu))
            {
                IVisualElem15 oldElem = null;
                foreach (IVisualElem elem in modVis.Obj.VisualElemList)
                {
                    if (GH.StrEqIC(elem.InstanceName, STR_ALARMTABLEPLACEHOLDER))
                    {
                        oldElem = (IVisualElem15)elem;
                        break;
                    }
                }
                if (oldElem != null)
                {
                    // The id and rectangle are read before Remove, because removal deletes the old
                    // element; reading them afterwards would touch a released object.
                    System.Drawing.Rectangle rOld = new System.Drawing.Rectangle();
                    int nId = oldElem.Id;
                    oldElem.GetRect(ref rOld, true, false);
                    //Remove from elementlist. elementlist has now auto release feature; on remove an element, the object gets deleted.
                    modVis.Obj.VisualElemList.Remove(oldElem);
                    IVisualElem15 alarmTbl = GH.CreateInstance<IVisualElem15>(GUID_GENERICVISUALELEM);
                    IAvailableHotkeysProvider hotkeysProvider = GH.CreateInstance<IAvailableHotkeysProvider>(GUID_KEYSPROVIDER);
                    // The new element reuses the placeholder's id and is initialized as the alarm
                    // table function block type. It is owned by the visu's object guid, and its
                    // hotkeys come from a new provider and the visu's own hotkey configuration.
                    IVisualElemInitData4 initData = new VisualElemInitData(null, STR_VISUALARMTABLEFB, STR_ALARMTABLEELEM, nId, ((IObject)visu).MetaObject.ObjectGuid, true, null, hotkeysProvider, visu.Hotkeys);
                    alarmTbl.Init(initData);
                    alarmTbl.SetRect(rOld.X, rOld.Y, rOld.Width, rOld.Height);
                    // Each acknowledgement member is fetched with its variable name as the second
                    // argument and then assigned that name as its value, binding the table's
                    // selected, all-visible, history and freeze-scroll actions to those variables.
                    IVisualElemMember varAckSelMem = alarmTbl.GetVisualElemMember(STR_MEM_ACK_SELECTED, true, STR_VAR_ACK_SELECTED);
                    varAckSelMem.Value = STR_VAR_ACK_SELECTED;
                    varAckSelMem = alarmTbl.GetVisualElemMember(STR_MEM_ACK_ALL, true, STR_VAR_ACK_ALL);
                    varAckSelMem.Value = STR_VAR_ACK_ALL;
                    varAckSelMem = alarmTbl.GetVisualElemMember(STR_MEM_ACK_HISTORY, true, STR_VAR_ACK_HISTORY);
                    varAckSelMem.Value = STR_VAR_ACK_HISTORY;
                    varAckSelMem = alarmTbl.GetVisualElemMember(STR_MEM_ACK_FREEZE, true, STR_VAR_ACK_FREEZE);
                    varAckSelMem.Value = STR_VAR_ACK_FREEZE;
                    // Inserting at index 0 puts the table first in the element list rather than
                    // where the placeholder used to be.
                    modVis.Obj.VisualElemList.Insert(0, alarmTbl);
                }
            }

            return true;
        }

        /// <summary>
        /// Creates the visu by copy.
        /// </summary>
        private IVisualObject CreateAlarmVisu()
        {
            // The template is looked up with an empty application guid and the fixed template
            // path, then deep-copied so the project's own template is not changed.
            IVisualObject otoCpy = FindVisu(m_AC.ProjectHandle, Guid.Empty, STR_VISUTABLEPATH);
            return CopyVisuObj(otoCpy);
        }

        /// <summary>
        /// Produces an independent copy by round-tripping the object through an in-memory binary
        /// archive: it writes with one archive component and reads back with another.
        /// </summary>
        private IVisualObject CopyVisuObj(IVisualObject vo)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                IArchiveWriter aw = GH.CreateInstance<IArchiveWriter>(GUID_NEWBINARYARCHIVEWRITER);
                aw.Initialize(ms, Encoding.UTF8);
                aw.Save((IArchivable)vo);
                ms.Flush();
                // The stream is rewound after writing; without this the reader would start at the
                // end of the stream and find no data.
                ms.Seek(0, SeekOrigin.Begin);
                IArchiveReader ar = GH.CreateInstance<IArchiveReader>(GUID_NEWBINARYARCHIVEREADER);
                ar.Initialize(ms);
                return (IVisualObject)ar.Load();
            }
        }


        /// <summary>
        /// Returns the visu resolved from whatever project and guid the search reports for the
        /// path, which may be a different project than nProj. Returns null when the search fails.
        /// </summary>
        private IVisualObject FindVisu(int nProj, Guid gdApp, string stPath)
        {
            int nVisuProj;
            Guid gdVisu;
            if (VisuSearcher.FindVisualization(stPath, nProj, gdApp, out nVisuProj, out gdVisu))
            {
                return GH.Resolve<IVisualObject>(nVisuProj, gdVisu);
            }
            return null;
        }

        /// <summary>
        /// Creates the search component on first use and reuses it for the lifetime of this
        /// VisuCreator.
        /// </summary>
        private IVisualObjectSearchAlgorithms2 VisuSearcher
        {
            get
            {
                if (m_Searcher == null)
                {
                    m_Searcher = GH.CreateInstance<IVisualObjectSearchAlgorithms2>(GUID_VISU_SEARCH_ALOGRITHMS);
                }
                return m_Searcher;
            }
        }
    }

    /// <summary>
    /// Helper class to add the visu to be created to the visu generator extension.
    /// </summary>
    [PELTELOR.ElreVia.Core.Components.TypeGuidAttribute("{DB7F746A-6A76-47D9-BB3B-772919B46799}")]
    public class VisuGeneratorExtender : IVisuGeneratorExtender2
    {
        /// <summary>
        /// The map is static and keyed by application guid, so it is shared by every instance and
        /// outlives a single generation. AddVisu for an application already present replaces its
        /// project handle and visu guid.
        /// </summary>
        static IDictionary<Guid, Tuple<int, Guid>> s_CreatedVisus = new Dictionary<Guid, Tuple<int, Guid>>();
        /// <summary>
        /// Adds a visu to be created to the visu generator extension.
        /// </summary>
        /// <param name="gdApp">App-Guid of the visu.</param>
        /// <param name="nProjVisu">Project-Handle of the visu.</param>
        /// <param name="gdVisu">Guid of the visu.</param>
        public static void AddVisu(Guid gdApp, int nProjVisu, Guid gdVisu)
        {
            s_CreatedVisus[gdApp] = new Tuple<int, Guid>(nProjVisu, gdVisu);
        }
        /// <summary>
        /// Clears the visus to be created. Call this method before AC generation, to avoid adding visus from earlier generations.
        /// </summary>
        public static void ClearVisus()
        {
            s_CreatedVisus.Clear();
        }
        //Nothing to implement for domain AlarmConfiguration
        /// <summary>
        /// Implementation of the interface method. Returns false for all instances.
        /// </summary>
        public bool GetPageVisuForInstance(IModuleInstance mi, out IVisualObject vo, out bool bResizePageVisu)
        {
            // This extension supplies no per-instance page visus; it sets both outputs to defaults
            // and reports that none was found.
            vo = null;
            bResizePageVisu = false;
            return false;
        }

        /// <summary>
        /// Implementation of the interface method. 
        /// Return the visu added to the visu generator. 
        /// </summary>
        public IVisualObject GetAdditionalToblevelTabVisu(Guid gdApp)
        {
            // Returns null for applications with no registered visu. Otherwise the visu is
            // resolved freshly from the stored project handle and guid on each call.
            if (s_CreatedVisus.ContainsKey(gdApp))
            {
                return GH.Resolve<IVisualObject>(s_CreatedVisus[gdApp].Item1, s_CreatedVisus[gdApp].Item2);
            }
            return null;
        }
    }

    /// <summary>
    /// Implementation of visu elem init provider for creating visu elements.
    /// </summary>
    public class VisualElemInitData : IVisualElemInitData4
    {
        /// <summary>
        /// A plain holder that passes constructor arguments through read-only properties to
        /// IVisualElem.Init. The two hotkey properties expose their values typed as object.
        /// </summary>
        public VisualElemInitData(ISignature signature, string stType, string stIdentifier, int nId, Guid owningObjectGuid, bool bInitByDefault, ISubElementType subElementType, IAvailableHotkeysProvider hotkeysProvider, IHotkeysConfiguration hotkeysConfig)
        {
            m_signature = signature;
            m_stIdentifier = stIdentifier;
            m_owningObjectGuid = owningObjectGuid;
            m_bInitByDefault = bInitByDefault;
            m_subElementType = subElementType;
            m_stType = stType;
            m_nId = nId;
            m_hotkeysProvider = hotkeysProvider;
            m_hotkeysConfig = hotkeysConfig;
        }

        #region IVisualElemInitData Members

        public ISignature Signature
        {
            get { return m_signature; }
        }

        public string Identifier
        {
            get { return m_stIdentifier; }
        }

        public Guid OwningObjectGuid
        {
            get { return m_owningObjectGuid; }
        }

        public bool InitByDefault
        {
            get { return m_bInitByDefault; }
        }

        public ISubElementType SubElementType
        {
            get { return m_subElementType; }
        }

        public string TypeName
        {
            get { return m_stType; }
        }

        public int Id
        {
            get { return m_nId; }
        }

        public object AvailableHotkeysProvider
        {
            get
            {
                return m_hotkeysProvider;
            }
        }

        public object HotkeysConfiguration
        {
            get
            {
                return m_hotkeysConfig;
            }
        }

        #endregion

        string m_stType;
        int m_nId;
        IAvailableHotkeysProvider m_hotkeysProvider;
        IHotkeysConfiguration m_hotkeysConfig;
        ISignature m_signature;
        string m_stIdentifier;
        Guid m_owningObjectGuid;
        bool m_bInitByDefault;
        ISubElementType m_subElementType;
    }

    /// <summary>
    /// Implementation of the interface <see cref="ISetAlarmProvider"/> which provides an
    /// SetAlarm-Decl extension for an <see cref="IModuleInstance"/>.
    /// </summary>
    public class SetAlarmFromDeclProvider : ISetAlarmProvider
    {
        /// <summary>
        /// Maps application guid to a table of instance-path keys and their assigned numbers.
        /// Because it lives as long as the provider, numbers stay stable across calls on the same
        /// instance and restart only with a new provider.
        /// </summary>
        private IDictionary<Guid, IDictionary<string, int>> m_AlarmIDNumbers;
        public SetAlarmFromDeclProvider()
        {
            m_AlarmIDNumbers = new Dictionary<Guid, IDictionary<string, int>>();
        }

        /// <summary>
        /// Uses non-short-circuit &amp;= so every top-level instance is checked and logged, even
        /// after an earlier one has failed.
        /// </summary>
        public bool CheckSetAlarms(IGeneratorArgs args, IEnumerable<IModuleInstance> toplevel)
        {
            bool b = true;
            foreach (var mi in toplevel)
            {
                b &= CheckSetAlarmOfInstance(args, mi);
            }
            return b;
        }

        /// <summary>
        /// Breadth-first walk: the list is used as a queue starting with mi, and only slot modules
        /// with outer ownership are enqueued. For each visited instance, every SetAlarm naming a
        /// higher-priority alarm that FindParentAlarm cannot resolve logs an error and makes the
        /// result false.
        /// </summary>
        private bool CheckSetAlarmOfInstance(IGeneratorArgs args, IModuleInstance mi)
        {
            bool b = true;
            IList<IModuleInstance> lstChecks = new List<IModuleInstance>(Fun.Tuple(mi));
            while (lstChecks.Count > 0)
            {
                var mit = lstChecks[0];
                lstChecks.RemoveAt(0);
                var setAlarmOwner = DH.GetALGDecl(args.ProjectHandle, mit);
                //3. Check all SetAlarms for valid ParentAlarms
                if (setAlarmOwner != null)
                {
                    foreach (var saChecked in setAlarmOwner.SetAlarms)
                    {
                        // An empty HigherPrioAlarmID means no parent is required, so it is never
                        // an error.
                        var parent = String.IsNullOrEmpty(saChecked.HigherPrioAlarmID) ? null : FindParentAlarm(args.ProjectHandle, mit, saChecked.HigherPrioAlarmID);
                        if (parent == null && !String.IsNullOrEmpty(saChecked.HigherPrioAlarmID))
                        {
                            b = false;
                            args.Logger.Log(ELogSeverity.Error, new LPos(args.ProjectHandle, mi.InstanceGuid, -1, 0), String.Format(Strings.Chk_Err_CannotFindParentAlarm_3, saChecked.HigherPrioAlarmID, saChecked.AlarmID, mit.InstanceName));
                        }
                    }
                }
                foreach (var slot in mit.Slots)
                {
                    foreach (var con in slot.Modules)
                    {
                        if (con.Ownership == ESlotOwnership.Outer)
                        {
                            lstChecks.Add(con.Target);
                        }
                    }
                }
            }
            return b;
        }

        /// <summary>
        /// Searches a parent alarm in the ModuleInstance.
        /// </summary>
        /// <param name="mi">Module where the alarm is located.</param>
        /// <param name="stParent">AlarmID of the parent alarm</param>
        private Tuple<IModuleInstance, ISetAlarm> FindParentAlarm(int nProj, IModuleInstance mi, string stParent)
        {
            // Looks in mi first and then in each ancestor through Parent, until the root's null
            // parent is reached. The first case-insensitive AlarmID match wins, so the nearest
            // declaring module takes precedence. Returns the owning instance together with the
            // matching declaration, or null.
            IModuleInstance miCur = mi;
            IAlarmExtensionDecl setAlarmOwner;
            while (miCur != null)
            {
                setAlarmOwner = DH.GetALGDecl(nProj, miCur);
                if (setAlarmOwner != null)
                {
                    foreach (var setalarm in setAlarmOwner.SetAlarms)
                    {
                        if (GH.StrEqIC(setalarm.AlarmID, stParent))
                        {
                            return new Tuple<IModuleInstance, ISetAlarm>(miCur, setalarm);
                        }
                    }
                }
                miCur = miCur.Parent;
            }
            return null;
        }

        /// <summary>
        /// Implementation of the interface method <see cref="ISetAlarmProvider.GetSetAlarms"/>. 
        /// The result is a list where all SetAlarms in the module are returned. When the alarm contains a custom client, this is added as well.
        /// </summary>
        public IEnumerable<ISetAlarm> GetSetAlarms(IGeneratorArgs args, IEnumerable<IModuleInstance> toplevel)
        {
            List<ISetAlarm> lst = new List<ISetAlarm>();
            foreach (var mi in toplevel)
            {
                // The application guid for each top-level instance is taken from its top-level
                // home, so alarms from different applications get separate ID numbering.
                var miObj = GH.Resolve<IModuleInstanceObject>(args.ProjectHandle, mi.InstanceGuid);
                var miToplevel = ACH.MH.GetToplevelHome(miObj);
                lst.AddRange(CollectSetAlarmsAndSetIDs(args, miToplevel, mi));
            }
            return lst;
        }

        /// <summary>
        /// Collects all SetAL declarations of an <see cref="IModuleInstance"/> and its sub modules.
        /// </summary>
        /// <param name="args"></param>
        /// <param name="gdApp"></param>
        /// <param name="mi"></param>
        public IEnumerable<ISetAlarm> CollectSetAlarmsAndSetIDs(IGeneratorArgs args, Guid gdApp, IModuleInstance mi)
        {
            // Walks the same breadth-first tree as CheckSetAlarmOfInstance, but here it builds one
            // generated alarm per declaration. Unresolved parent references are not reported; they
            // simply yield a null HigherPrioAlarmID.
            IList<ISetAlarm> lst = new List<ISetAlarm>();
            // collect SetAlarms
            IList<IModuleInstance> lstChecks = new List<IModuleInstance>(Fun.Tuple(mi));
            while (lstChecks.Count > 0)
            {
                var mit = lstChecks[0];
                lstChecks.RemoveAt(0);
                var setAlarmOwner = DH.GetALGDecl(args.ProjectHandle, mit);
                //3. Collect all SetAlarms for valid ParentAlarms
                if (setAlarmOwner != null)
                {
                    foreach (var sa in setAlarmOwner.SetAlarms)
                    {
                        var parentAndAlarm = String.IsNullOrEmpty(sa.HigherPrioAlarmID) ? null : FindParentAlarm(args.ProjectHandle, mit, sa.HigherPrioAlarmID);

                        //4. Generate valid set alarm for the work from the declaration
                        var setAlarm = (ISetAlarm)((ICloneable)sa).Clone();
                        setAlarm.AppGuid = gdApp;
                        setAlarm.ModuleInstanceGuid = mit.InstanceGuid;
                        // The ID is computed from the declaration sa, not the clone, and the
                        // parent's ID from the parent's declaration. Both therefore produce the
                        // same key and number that the parent gets when it is collected itself, in
                        // whatever order the two are visited.
                        setAlarm.AlarmID = GetAlarmID(mit, gdApp, sa).ToString();
                        setAlarm.HigherPrioAlarmID = parentAndAlarm != null ? GetAlarmID(parentAndAlarm.Item1, gdApp, parentAndAlarm.Item2).ToString() : null;
                        // Deactivation and the two latch variables are qualified with the instance
                        // path of the module that declares the alarm.
                        setAlarm.Deactivation = EH.AddInstancePath(sa.Deactivation, mit);
                        setAlarm.LatchVar1 = EH.AddInstancePath(sa.LatchVar1, mit);
                        setAlarm.LatchVar2 = EH.AddInstancePath(sa.LatchVar2, mit);
                        PrepareExpressionsWithInstancePaths(args.ProjectHandle, setAlarm, mit);
                        lst.Add(setAlarm);
                    }
                }
                foreach (var slot in mit.Slots)
                {
                    foreach (var con in slot.Modules)
                    {
                        if (con.Ownership == ESlotOwnership.Outer)
                        {
                            lstChecks.Add(con.Target);
                        }
                    }
                }
            }
            return lst;
        }

        /// <summary>
        /// Gets the alarm ID for an alarm struct.
        /// </summary>
        /// <returns>Returns an unique ID for the alarm.</returns>
        public int GetAlarmID(IModuleInstance mi, Guid gdApp, ISetAlarm alarm)
        {
            // Builds a key from the uppercased AlarmID followed by each instance name up to the
            // root, then reverses it so the root comes first before joining with "_". Uppercasing
            // makes IDs that differ only in case share a number.
            IList<string> lstPath = new List<string>(Fun.Tuple(alarm.AlarmID.ToUpperInvariant()));
            IModuleInstance mix = mi;
            while (mix != null) // until root module has been reached
            {
                lstPath.Add(mix.InstanceName.ToUpperInvariant());
                mix = mix.Parent;
            }
            string stPath = new DPath(Fun.Reversed(lstPath)).ToString("_");
            IDictionary<string, int> alarmIDs;
            if (!m_AlarmIDNumbers.TryGetValue(gdApp, out alarmIDs))
            {
                alarmIDs = new Dictionary<string, int>();
                m_AlarmIDNumbers[gdApp] = alarmIDs;
            }
            // New keys get the table's current count, so numbers are dense and start at 0 per
            // application. Example: the first distinct key in an application gets 0 and the next
            // gets 1; asking again for the first key returns 0 without adding an entry.
            if (!alarmIDs.ContainsKey(stPath))
            {
                alarmIDs[stPath] = alarmIDs.Count;
            }
            return alarmIDs[stPath];
        }
        /// <summary>
        /// Removes placeholders in the SetAlarm by valid instance path names. 
        /// This means in all expressions the only variable which has not an instancepath, is the var where the vardecl resides.
        /// </summary>
        /// <param name="alarm">SetAlarm to prepare</param>
        /// <param name="mi">ModuleInstance where the SetAlarm is defined.</param>
        public static void PrepareExpressionsWithInstancePaths(int nProj, ISetAlarm alarm, IModuleInstance mi)
        {
            // stNotResolved is received but not used. A field is overwritten only when the helper
            // returns true; otherwise it keeps its text as declared.
            string stNotResolved = null;
            string stChanged = null;
            var setAlarmCompare = alarm as ISetAlarmCompare;
            var setAlarmRange = alarm as ISetAlarmRange;
            var setAlarmChange = alarm as ISetAlarmChange;
            // The branches are exclusive in the order compare, range, change. An object
            // implementing more than one of these interfaces is prepared only as the first
            // matching kind, and any other ISetAlarm is left untouched.
            if (setAlarmCompare != null)
            {
                if (EH.PrepareAlarmInstanceExpression(nProj, setAlarmCompare.Expression, mi, out stChanged, out stNotResolved))
                    setAlarmCompare.Expression = stChanged;
                if (EH.PrepareAlarmInstanceExpression(nProj, setAlarmCompare.CompareExpression, mi, out stChanged, out stNotResolved))
                    setAlarmCompare.CompareExpression = stChanged;
            }
            else if (setAlarmRange != null)
            {
                if (EH.PrepareAlarmInstanceExpression(nProj, setAlarmRange.Expression, mi, out stChanged, out stNotResolved))
                    setAlarmRange.Expression = stChanged;
                if (EH.PrepareAlarmInstanceExpression(nProj, setAlarmRange.AreaLow, mi, out stChanged, out stNotResolved))
                    setAlarmRange.AreaLow = stChanged;
                if (EH.PrepareAlarmInstanceExpression(nProj, setAlarmRange.AreaHigh, mi, out stChanged, out stNotResolved))
                    setAlarmRange.AreaHigh = stChanged;
            }
            else if (setAlarmChange != null)
            {
                if (EH.PrepareAlarmInstanceExpression(nProj, setAlarmChange.Expression, mi, out stChanged, out stNotResolved))
                    setAlarmChange.Expression = stChanged;
            }
        }
    }

    /// <summary>
    /// Base class for implementing setalarms in the alarm-gen.
    /// </summary>
    public abstract class SetAlarm : ISetAlarm, ICloneable
    {
        /// <summary>
        /// Holds the fields shared by all alarm kinds. Only AlarmID, the latch variables,
        /// Deactivation, HigherPrioAlarmID, AppGuid and ModuleInstanceGuid are settable, which are
        /// the ones the collector rewrites on its clones. Subclasses implement Clone so the
        /// collector can copy any kind.
        /// </summary>
        private Guid m_gdApp;
        private Guid m_gdInst;
        private EModuleAlarmCallFlags m_CallFlags;
        private string m_stAlarmID;
        private string m_stClass;
        private int m_nProjModule;
        private ITextRef m_stMessage;
        private string m_LatchVar1;
        private string m_LatchVar2;
        private string m_Deactivation;
        private string m_PendingTime;
        private string m_stHighPrioAlarmID;
        public abstract object Clone();
        /// <summary>
        /// The nProjClass argument is stored as ModuleProjectHandle.
        /// </summary>
        public SetAlarm(Guid gdApp, Guid gdInst, EModuleAlarmCallFlags callFlags, string stAlarmID, string stClass, int nProjClass, ITextRef stMessage, string latchVar1, string latchVar2, string deactivation, string PendingTime, string stHighPrioAlarmID)
        {
            m_gdApp = gdApp;
            m_gdInst = gdInst;
            m_CallFlags = callFlags;
            m_stAlarmID = stAlarmID;
            m_stMessage = stMessage;
            m_stClass = stClass;
            m_nProjModule = nProjClass;
            m_LatchVar1 = latchVar1;
            m_LatchVar2 = latchVar2;
            m_Deactivation = deactivation;
            m_PendingTime = PendingTime;
            m_stHighPrioAlarmID = stHighPrioAlarmID;
        }
        #region ISetAlarm Members

        /// <summary>
        /// The alarm id property.
        /// </summary>
        public string AlarmID
        {
            get { return m_stAlarmID; }
            set { m_stAlarmID = value; }
        }

        public string Class
        {
            get { return m_stClass; }
        }

        public int ModuleProjectHandle
        {
            get { return m_nProjModule; }
        }

        public ITextRef Message
        {
            get { return m_stMessage; }
        }

        public string LatchVar1
        {
            get
            {
                return m_LatchVar1;
            }
            set
            {
                m_LatchVar1 = value;
            }
        }

        public string LatchVar2
        {
            get
            {
                return m_LatchVar2;
            }
            set
            {
                m_LatchVar2 = value;
            }
        }

        public string Deactivation
        {
            get
            {
                return m_Deactivation;
            }
            set
            {
                m_Deactivation = value;
            }
        }

        public string PendingTime
        {
            get { return m_PendingTime; }
        }

        public string HigherPrioAlarmID
        {
            get { return m_stHighPrioAlarmID; }
            set
            {
                m_stHighPrioAlarmID = value;
            }
        }

        public Guid AppGuid
        {
            get
            {
                return m_gdApp;
            }
            set
            {
                m_gdApp = value;
            }
        }

        public Guid ModuleInstanceGuid
        {
            get
            {
                return m_gdInst;
            }
            set
            {
                m_gdInst = value;
            }
        }

        public EModuleAlarmCallFlags ModuleCallFlags
        {
            get
            {
                return m_CallFlags;
            }
        }

        #endregion
    }

    /// <summary>
    /// Set alarm comparing an expression with a compare expression.
    /// </summary>
    public class SetAlarmCompare : SetAlarm, ISetAlarmCompare
    {
        /// <summary>
        /// Adds the compared expression, the operator, the compare expression and the hysteresis
        /// value. Only the two expressions are settable, which lets
        /// PrepareExpressionsWithInstancePaths rewrite them.
        /// </summary>
        private string m_stExpression;
        private Operator m_Comparer;
        private string m_stCompareExpression;
        private double m_Hysteresis;
        public SetAlarmCompare(Guid gdApp, Guid gdInst, EModuleAlarmCallFlags callFlags, string stAlarmID, string stClass, int nProjClass, ITextRef stMessage, string latchVar1, string latchVar2, string deactivation, string pendingTime, string stHighPrioAlarmID, string stExpr, Operator comp, string stCompExpr, double hyst)
            : base(gdApp, gdInst, callFlags, stAlarmID, stClass, nProjClass, stMessage, latchVar1, latchVar2, deactivation, pendingTime, stHighPrioAlarmID)
        {
            m_stExpression = stExpr;
            m_Comparer = comp;
            m_stCompareExpression = stCompExpr;
            m_Hysteresis = hyst;

        }
        #region ISetAlarmCompare Members

        public string Expression
        {
            get
            {
                return m_stExpression;
            }
            set
            {
                m_stExpression = value;
            }
        }

        public Operator Comparer
        {
            get { return m_Comparer; }
        }

        public string CompareExpression
        {
            get
            {
                return m_stCompareExpression;
            }
            set
            {
                m_stCompareExpression = value;
            }
        }

        public double Hysteresis
        {
            get { return m_Hysteresis; }
        }

        #endregion

        public override object Clone()
        {
            // Copies the current property values, so a clone reflects any earlier rewrites.
            // Message is passed as the same ITextRef reference, so it is shared with the original
            // rather than copied.
            return new SetAlarmCompare(AppGuid, ModuleInstanceGuid, ModuleCallFlags, AlarmID, Class, ModuleProjectHandle, Message, LatchVar1, LatchVar2, Deactivation, PendingTime, HigherPrioAlarmID, Expression, Comparer, CompareExpression, Hysteresis);
        }
    }
}
