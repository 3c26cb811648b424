/*
 * Builds an alarm configuration under an application object from a list of set-alarm descriptions,
 * reusing objects from earlier runs where they still exist. BuildAlarmConfiguration runs fixed
 * steps in order: it finds or creates the configuration, then storage, alarm classes and group
 * beneath it. It then fills the group with one alarm per set alarm and adds a notifier call to
 * each alarm class. The steps share the config and storage GUIDs in fields, and
 * AlarmCreatorGenData carries class and group GUIDs across runs. The Alarms list is only read
 * here, so whatever it holds when building starts is what gets generated.
 */
using PELTELOR.ElreVia;
using PELTELOR.ElreVia.AlarmConfigurationObjects;
using PELTELOR.ElreVia.ApplicationComposerAlarmGenerator;
using PELTELOR.ElreVia.Composer;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.DeviceObject;
using PELTELOR.ElreVia.LanguageModelUtilities;
using PELTELOR.ElreVia.TextList;
using PELTELOR.ElreVia.Utilities;
using System;
using System.Collections.Generic;
using System.Globalization;

namespace ApplicationComposerAlarmGenerator
{
    /// <summary>
    /// Owns the visu and ST creators, which are handed this instance, and the cleanup helper for
    /// the same application.
    /// </summary>
    public class AlarmCreator
    {
        /// <summary>
        /// Type GUIDs passed to GH.CreateInstance or GH.CreateFactoryAndAddObjectOfType to choose
        /// which alarm object, observation or notification type gets created.
        /// </summary>
        public static readonly Guid GUID_ALARMCONFIG = new Guid("{9648A4D4-B4EA-4911-BF8B-CB330FFEE21B}");       //Note: ALF-Configs GUID
        public static readonly Guid GUID_ALARMGROUP = new Guid("{060F8799-F661-4043-8D59-FE05CD42AB6A}");
        public static readonly Guid GUID_ALARM = new Guid("{24DB3D30-991E-4330-9002-3D2815BBA445}");
        public static readonly Guid GUID_OBS_EVENT = new Guid("{747C23BA-4267-4407-BBE0-2E3D0C150C3C}");
        public static readonly Guid GUID_OBS_CHANGE = new Guid("{597943F6-9F0B-4518-B4AC-B9F1E54E821C}");
        public static readonly Guid GUID_OBS_OUTSIDERANGE = new Guid("{361C8A6D-AD37-4853-BC6C-FAC83307B13A}");
        public static readonly Guid GUID_OBS_DIGITAL = new Guid("{49B5B622-1E6E-4135-86F1-CBDAED25643C}");
        public static readonly Guid GUID_OBS_UPPERLIMIT = new Guid("{C80CF0D0-E3F9-4971-85B2-8D06284AAC37}");
        public static readonly Guid GUID_OBS_LOWERLIMIT = new Guid("{1CF5048F-30D5-4133-B94C-4153018132BB}");
        public static readonly Guid GUID_OBS_INSIDERANGE = new Guid("{C8EDF587-43AE-4621-874A-8951D23CD687}"); //Variable is Greater than the limit and less than the other limit
        public static readonly Guid GUID_NOTIFY_CALL = new Guid("{9EE2FB53-BA71-45d8-B2AD-EDFD743D1513}");
        public static readonly Guid GUID_NOTIFYACTION_FACTORY = new Guid("{A8EA5042-02A0-4953-8709-91E7BF1B297E}");
        public static readonly Guid GUID_NOTIFY_GRAPHACK = new Guid("{5EAED812-117F-4787-B681-2E3609946C27}");

        /// <summary>
        /// Name given to the alarm group when a new one has to be created under the configuration.
        /// </summary>
        public static readonly String STR_ACGROUP = "AC_AlarmGroup";

        private IGeneratorArgs m_Args;
        private Guid m_gdApp;
        private VisuCreator m_VisuCreator;
        private STCreator m_STCreator;
        /// <summary>
        /// Set alarms read by every build step, in list order; the first entry's
        /// ModuleProjectHandle is also where storage and class templates are searched.
        /// </summary>
        private List<PELTELOR.ElreVia.ApplicationComposerAlarmGenerator.ISetAlarm> m_Alarms;
        private AlarmCleanup m_Cleanup;
        /// <summary>
        /// Set by FindOrCreateAlarmConfig and used as the parent for storage, classes and group, so
        /// it must be filled before any later step runs.
        /// </summary>
        private Guid m_gdConfig;
        /// <summary>
        /// Stays Guid.Empty when no storage exists and no template is found; group setup then skips
        /// linking storage.
        /// </summary>
        private Guid m_gdStorage;
        /// <summary>
        /// Persistent data: AlarmClasses maps upper-cased class names to class GUIDs, and
        /// AlarmGroup holds the group GUID from a previous run or Guid.Empty.
        /// </summary>
        private AlarmCreatorGenData m_ACGD;

        public AlarmCreator(
            IGeneratorArgs args,
            AlarmCreatorGenData acgd,
            Guid gdApp
            )
        {
            m_Args = args;
            m_gdApp = gdApp;
            // The cleanup, visu and ST helpers are built once per creator and tied to this
            // application GUID.
            m_Cleanup = new AlarmCleanup(gdApp);
            m_Alarms = new List<PELTELOR.ElreVia.ApplicationComposerAlarmGenerator.ISetAlarm>();
            m_ACGD = acgd;
            m_VisuCreator = new VisuCreator(this, acgd.VisuCreatorData);
            m_STCreator = new STCreator(this);
        }

        #region Properties
        public VisuCreator VisuCreator
        {
            get { return m_VisuCreator; }
        }

        public STCreator STCreator
        {
            get { return m_STCreator; }
        }

        public List<PELTELOR.ElreVia.ApplicationComposerAlarmGenerator.ISetAlarm> Alarms
        {
            get { return m_Alarms; }
        }

        public int ProjectHandle
        {
            get { return m_Args.ProjectHandle; }
        }

        public Guid AppGuid
        {
            get { return m_gdApp; }
        }

        /// <summary>
        /// Guid.Empty until BuildAlarmConfiguration has run its first step.
        /// </summary>
        public Guid AlarmConfigGuid
        {
            get { return m_gdConfig; }
        }

        public AlarmCleanup AlarmCleanup
        {
            get { return m_Cleanup; }
        }
        #endregion
        /// <summary>
        /// Steps stop at the first failure, and stError gets that step's resource message. Changes
        /// made by earlier steps are kept. The order matters: storage, classes and group are
        /// children of m_gdConfig. Storage comes before the group so the group can be linked to it.
        /// Classes come before alarms because CreateAlarm looks up each class GUID by upper-cased
        /// name.
        /// </summary>
        public bool BuildAlarmConfiguration(out String stError)
        {
            stError = "";
            if (!FindOrCreateAlarmConfig())
            {
                stError = Strings.Err_UnableToCreateALC;
                return false;
            }

            if (!FindOrCreateAlarmStorage())
            {
                stError = Strings.Err_UnableCreateStorage;
                return false;
            }

            if (!FindOrCreateAlarmClasses())
            {
                stError = Strings.Err_UnableCreateClasses;
                return false;
            }

            if (!FindOrCreateAlarmGroup())
            {
                stError = Strings.Err_UnableCreateGroup;
                return false;
            }

            if (!CreateAlarms())
            {
                stError = Strings.Err_UnableToCreateSetAlarms;
                return false;
            }

            if (!CreateAlarmClassNotifiers())
            {
                stError = Strings.Err_UnableToAddNotifiables;
                return false;
            }

            return true;
        }

        private bool FindOrCreateAlarmStorage()
        {
            // An existing storage object under the configuration is reused as is.
            m_gdStorage = GH.FindSubObjectGuidOfType<IAlarmStorageObject>(ProjectHandle, m_gdConfig);
            if (m_gdStorage != Guid.Empty)     //StorageObject exists
                return true;

            //search for a DatabaseTemplate in the providing ModuleProject and create instance of that template
            if (m_Alarms.Count > 0)
            {
                // Only top-level objects in the first set alarm's module project are checked; the
                // first database-file storage template found is instantiated and the search ends.
                foreach (Guid gd in GH.OM.GetAllObjects(m_Alarms[0].ModuleProjectHandle))
                {
                    IMetaObjectStub stub = GH.OM.GetMetaObjectStub(m_Alarms[0].ModuleProjectHandle, gd);
                    if (stub.ParentObjectGuid != Guid.Empty)
                        continue;
                    if (!typeof(IDatabaseFileAlarmStorageTemplateObject).IsAssignableFrom(stub.ObjectType))
                        continue;

                    IDatabaseFileAlarmStorageTemplateObject template = GH.Resolve<IDatabaseFileAlarmStorageTemplateObject>(m_Alarms[0].ModuleProjectHandle, gd);

                    IAlarmStorageObject obj = template.CreateAlarmStorage();
                    m_gdStorage = Guid.NewGuid();
                    // The GUID returned by AddObject is the one kept, and the name is made unique
                    // among the configuration's children.
                    m_gdStorage = GH.OM.AddObject(ProjectHandle, m_gdConfig, m_gdStorage, obj, GH.MakeNameUnique(ProjectHandle, m_gdConfig, template.MetaObject.Name), -1);
                    break;
                }
            }
                
            // Returns true even when no storage was found or created, leaving m_gdStorage empty.
            return true;
        }

        /// <summary>
        /// For each set alarm the cached class GUID is kept only if it still exists and resolves to
        /// an alarm class. Otherwise the class is found or created and the cache entry is
        /// overwritten. Keys are upper-cased, so "Error" and "ERROR" share one entry. Returns false
        /// on the first class that cannot be provided.
        /// </summary>
        private bool FindOrCreateAlarmClasses()
        {
            Guid gdClass;
            foreach (PELTELOR.ElreVia.ApplicationComposerAlarmGenerator.ISetAlarm sa in m_Alarms)
            {
                /* If do not know Alarm-Class or Object is wrong instance -> create new*/
                if (!m_ACGD.AlarmClasses.TryGetValue(sa.Class.ToUpperInvariant(), out gdClass)
                    || !GH.OM.ExistsObject(ProjectHandle, gdClass)
                    || GH.Resolve<IAlarmClassObject>(ProjectHandle, gdClass) == null)
                {
                    // Guid.Empty here means neither a named class nor a template was available,
                    // which fails the whole build.
                    gdClass = FindOrCreateAlarmClass(sa.Class);
                    if (gdClass == Guid.Empty)
                        return false;
                    m_ACGD.AlarmClasses[sa.Class.ToUpperInvariant()] = gdClass;
                }
            }
            return true;
        }

        /// <summary>
        /// Looks first for an alarm class under the configuration whose name matches
        /// case-insensitively. Only if none matches does it instantiate the first top-level alarm
        /// class template that GetAllObjects returns for the class name in the first set alarm's
        /// module project. Returns Guid.Empty when neither exists or the alarm list is empty.
        /// </summary>
        private Guid FindOrCreateAlarmClass(String stClass)
        {
            //search in ALC-Configs
            foreach (IAlarmClassObject aco in GH.FindSubObjectsOfType<IAlarmClassObject>(ProjectHandle, m_gdConfig))
            {
                if (GH.StrEqIC(aco.MetaObject.Name, stClass))
                    return aco.MetaObject.ObjectGuid;
            }

            // Stays empty unless a template is instantiated below, which is how callers detect
            // failure.
            Guid gdClass = Guid.Empty;

            //create alarmclass-object
            if (m_Alarms.Count > 0)
            {
                //search for template, starting with the ModuleProject-Handle of a SetAlarm
                foreach (Guid gd in GH.OM.GetAllObjects(m_Alarms[0].ModuleProjectHandle, stClass))
                {
                    IMetaObjectStub stub = GH.OM.GetMetaObjectStub(m_Alarms[0].ModuleProjectHandle, gd);
                    if (stub.ParentObjectGuid != Guid.Empty)
                        continue;
                    if (!typeof(IAlarmClassTemplateObject).IsAssignableFrom(stub.ObjectType))
                        continue;

                    IAlarmClassTemplateObject template = GH.Resolve<IAlarmClassTemplateObject>(m_Alarms[0].ModuleProjectHandle, gd);

                    IAlarmClassObject dynClass = template.CreateAlarmClass();
                    gdClass = Guid.NewGuid();
                    gdClass = GH.OM.AddObject(ProjectHandle, m_gdConfig, gdClass, dynClass, GH.MakeNameUnique(ProjectHandle, m_gdConfig, template.MetaObject.Name), -1);
                    break;
                }
            }
            return gdClass;
        }
        /// <summary>
        /// A cached group that still exists is reused after being emptied. Its alarms are removed,
        /// its text list is reduced to one empty row, and storage is linked again if known.
        /// Otherwise a new group named STR_ACGROUP is created under the configuration and
        /// remembered in m_ACGD.
        /// </summary>
        private bool FindOrCreateAlarmGroup()
        {
            //if already know, empty it
            if (m_ACGD.AlarmGroup != Guid.Empty && GH.OM.ExistsObject(ProjectHandle, m_ACGD.AlarmGroup))
            {
                IAlarmGroupObject agObj = GH.Resolve<IAlarmGroupObject>(m_Args.ProjectHandle, m_ACGD.AlarmGroup);
                using (ModifyObjectWrapper<IAlarmGroupObject> agOW = new ModifyObjectWrapper<IAlarmGroupObject>(agObj))
                {
                    // Index 0 is removed count times because each removal shifts the remaining
                    // alarms down; e.g. with 3 alarms, three calls each take the current first
                    // one.
                    for (int i = 0, count = agOW.Obj.Alarms.Length; i < count; i++)
                        agOW.Obj.RemoveAlarm(agOW.Obj.Alarms[0]);
                }

                // Each modification block resolves the group afresh from the object manager before
                // wrapping it.
                agObj = GH.Resolve<IAlarmGroupObject>(m_Args.ProjectHandle, m_ACGD.AlarmGroup);
                ITextListObject tl = agObj.TextList;
                using (ModifyObjectWrapper<ITextListObject> tlOW = new ModifyObjectWrapper<ITextListObject>(tl))
                {
                    // Same pattern for text rows, with count taken before the loop so the
                    // shrinking Count does not end it early.
                    for (int i = 0, count = tlOW.Obj.Count; i < count; i++)
                        tlOW.Obj.RemoveRow(0);
                    // After clearing, the list is left with exactly one empty row.
                    tlOW.Obj.AddEmptyRow();
                }

                if (m_gdStorage != Guid.Empty)
                {
                    agObj = GH.Resolve<IAlarmGroupObject>(m_Args.ProjectHandle, m_ACGD.AlarmGroup);
                    using (ModifyObjectWrapper<IAlarmGroupObject> agOW = new ModifyObjectWrapper<IAlarmGroupObject>(agObj))
                    {
                        IAlarmStorageObject storageObj = GH.Resolve<IAlarmStorageObject>(ProjectHandle, m_gdStorage);
                        agOW.Obj.SetAlarmStorage(storageObj);
                    }
                }
                return true;
            }

            //otherwise create new
            Guid gdGroup;
            if (!CreateAlarmObjectOfType<IAlarmGroupObject>(GUID_ALARMGROUP, m_gdConfig, STR_ACGROUP, out gdGroup))
                return false;
            GH.AddAutoGenProperty(ProjectHandle, gdGroup);

            IAlarmGroupObject obj = GH.Resolve<IAlarmGroupObject>(ProjectHandle, gdGroup);
            GH.AddAutoGenProperty(ProjectHandle, obj.TextList.MetaObject.ObjectGuid);

            if (m_gdStorage != Guid.Empty)
            {
                obj = GH.Resolve<IAlarmGroupObject>(ProjectHandle, gdGroup);
                using (ModifyObjectWrapper<IAlarmGroupObject> agOW = new ModifyObjectWrapper<IAlarmGroupObject>(obj))
                {
                    IAlarmStorageObject storageObj = GH.Resolve<IAlarmStorageObject>(ProjectHandle, m_gdStorage);
                    agOW.Obj.SetAlarmStorage(storageObj);
                }
            }
            // Cached so the next run reuses and empties this group instead of creating another.
            m_ACGD.AlarmGroup = gdGroup;

            return true;
        }

        /// <summary>
        /// An existing alarm configuration under the application is reused; otherwise one is
        /// created with a null name through the configuration factory GUID.
        /// </summary>
        private bool FindOrCreateAlarmConfig()
        {
            //search in App
            m_gdConfig = GH.FindSubObjectGuidOfType<IAlarmConfigurationObject>(ProjectHandle, AppGuid);
            if (m_gdConfig != Guid.Empty)
                return true;

            //otherwise create new
            if (CreateAlarmObjectOfType<IAlarmConfigurationObject>(GUID_ALARMCONFIG, AppGuid, null, out m_gdConfig))
                return true;
            return false;
        }

        /// <summary>
        /// Wraps GH.CreateFactoryAndAddObjectOfType and turns a Guid.Empty result into false, with
        /// the GUID passed back through gdAObj either way.
        /// </summary>
        private bool CreateAlarmObjectOfType<T>(Guid gdFactory, Guid gdParent, String stName, out Guid gdAObj)
        {
            gdAObj = GH.CreateFactoryAndAddObjectOfType<T>(ProjectHandle, gdParent, stName, gdFactory);
            if (gdAObj == Guid.Empty)
                return false;
            return true;
        }

        /// <summary>
        /// All group edits, removal and adding, happen inside a single modify wrapper on the group.
        /// </summary>
        private bool CreateAlarms()
        {
            IAlarmGroupObject agObj = GH.Resolve<IAlarmGroupObject>(ProjectHandle, m_ACGD.AlarmGroup);
            using (ModifyObjectWrapper<IAlarmGroupObject> agOW = new ModifyObjectWrapper<IAlarmGroupObject>(agObj))
            {
                //first, remove all alarms in the group (should be empty by now)
                for (int i = 0; i < agOW.Obj.Alarms.Length; i++)
                {
                    IAlarm alarm = agOW.Obj.Alarms[i];
                    agOW.Obj.RemoveAlarm(alarm);
                }

                //now add the alarms
                foreach (PELTELOR.ElreVia.ApplicationComposerAlarmGenerator.ISetAlarm sa in m_Alarms)
                {
                    IAlarm alarm = CreateAlarm(sa);
                    IObservationType obs = CreateOBS(sa);
                    alarm.ObservationType = obs;
                    agOW.Obj.AddAlarm(alarm);
                }
            }
            // Always reports success; failures inside show up only as exceptions.
            return true;
        }

        /// <summary>
        /// The set alarm is tested as compare, then range, then change; the first interface it
        /// implements decides the observation, and null is returned for none or for an unhandled
        /// comparer.
        /// </summary>
        private IObservationType CreateOBS(PELTELOR.ElreVia.ApplicationComposerAlarmGenerator.ISetAlarm setAlarm)
        {
            IObservationType obs = null;

            PELTELOR.ElreVia.ApplicationComposerAlarmGenerator.ISetAlarmCompare sac = setAlarm as PELTELOR.ElreVia.ApplicationComposerAlarmGenerator.ISetAlarmCompare;
            PELTELOR.ElreVia.ApplicationComposerAlarmGenerator.ISetAlarmRange sar = setAlarm as PELTELOR.ElreVia.ApplicationComposerAlarmGenerator.ISetAlarmRange;
            PELTELOR.ElreVia.ApplicationComposerAlarmGenerator.ISetAlarmChange sach = setAlarm as PELTELOR.ElreVia.ApplicationComposerAlarmGenerator.ISetAlarmChange;
            
            if (sac != null)
            {
                // Greater and GreaterOrEqual become an upper-limit observation; the comparer
                // itself is stored too, so both strictness levels are kept.
                if (sac.Comparer == Operator.GreaterOrEqual || sac.Comparer == Operator.Greater)
                {
                    IUpperLimitObservation upper = GH.CreateInstance<IUpperLimitObservation>(GUID_OBS_UPPERLIMIT);
                    upper.Expression = sac.Expression;
                    upper.ExpressionToCompare = sac.CompareExpression;
                    upper.Comparison = sac.Comparer;
                    // Hysteresis is formatted with the invariant culture, so 0.5 becomes "0.5"
                    // regardless of the machine's decimal separator.
                    upper.Hysteresis = sac.Hysteresis.ToString(CultureInfo.InvariantCulture);
                    obs = upper;
                }
                else if (sac.Comparer == Operator.Lower || sac.Comparer == Operator.LowerOrEqual)
                {
                    ILowerLimitObservation lower = GH.CreateInstance<ILowerLimitObservation>(GUID_OBS_LOWERLIMIT);
                    lower.Expression = sac.Expression;
                    lower.ExpressionToCompare = sac.CompareExpression;
                    lower.Comparison = sac.Comparer;
                    lower.Hysteresis = sac.Hysteresis.ToString(CultureInfo.InvariantCulture);
                    obs = lower;
                }
                else if (sac.Comparer == Operator.Equal || sac.Comparer == Operator.NotEqual)
                {
                    IDigitalObservation digitalObs = GH.CreateInstance<IDigitalObservation>(GUID_OBS_DIGITAL);
                    digitalObs.Expression = sac.Expression;
                    digitalObs.ExpressionToCompare = sac.CompareExpression;
                    digitalObs.Comparison = sac.Comparer;
                    obs = digitalObs;
                }
            }
            else if (sar != null)
            {
                // InsideRange picks the forbidden-area observation, otherwise the out-of-area one;
                // both fill bounds, comparisons and hysteresis the same way.
                if (sar.InsideRange) //in the range between the boundaries "GT and LT"
                {
                    IForbiddenAreaObservation insideObs = GH.CreateInstance<IForbiddenAreaObservation>(GUID_OBS_INSIDERANGE);
                    insideObs.Expression = sar.Expression;
                    insideObs.UpperBound = sar.AreaHigh;
                    // An included border maps to LowerOrEqual and an excluded one to Lower; e.g.
                    // AreaLow 10 included and AreaHigh 20 excluded give LowerOrEqual on the lower
                    // and Lower on the upper bound.
                    insideObs.ComparisonUpperBound = sar.HighIncludeBorder ? Operator.LowerOrEqual : Operator.Lower;
                    insideObs.LowerBound = sar.AreaLow;
                    insideObs.ComparisonLowerBound = sar.LowIncludeBorder ? Operator.LowerOrEqual : Operator.Lower;
                    insideObs.Hysteresis = sar.Hysteresis.ToString(CultureInfo.InvariantCulture);
                    obs = insideObs;
                }
                else
                {
                    IOutOfAreaObservation outsideObs = GH.CreateInstance<IOutOfAreaObservation>(GUID_OBS_OUTSIDERANGE);
                    outsideObs.Expression = sar.Expression;
                    outsideObs.UpperBound = sar.AreaHigh;
                    outsideObs.ComparisonUpperBound = sar.HighIncludeBorder ? Operator.LowerOrEqual : Operator.Lower;
                    outsideObs.LowerBound = sar.AreaLow;
                    outsideObs.ComparisonLowerBound = sar.LowIncludeBorder ? Operator.LowerOrEqual : Operator.Lower;
                    outsideObs.Hysteresis = sar.Hysteresis.ToString(CultureInfo.InvariantCulture);
                    obs = outsideObs;
                }
            }
            else if (sach != null)
            {
                // Change observations carry only the expression.
                IChangeObservation changeObs = GH.CreateInstance<IChangeObservation>(GUID_OBS_CHANGE);
                changeObs.Expression = sach.Expression;
                obs = changeObs;
            }
            return obs;
        }

        /// <summary>
        /// Creates the alarm and sets its ID. It copies the message text from the module project's
        /// text list into a new row of the group's text list, keyed by the alarm ID. It then
        /// attaches the class and copies the latch, deactivation, pending time and priority
        /// settings. If the message row is not found, no text row is added.
        /// </summary>
        private IAlarm CreateAlarm(PELTELOR.ElreVia.ApplicationComposerAlarmGenerator.ISetAlarm setAlarm)
        {
            
            IAlarmGroupObject agObj = GH.Resolve<IAlarmGroupObject>(ProjectHandle, m_ACGD.AlarmGroup);
            IAlarm alarm = GH.CreateInstance<IAlarm>(GUID_ALARM);
            if (alarm == null)
                return null;
            alarm.ID = setAlarm.AlarmID;
            using (ModifyObjectWrapper<ITextListObject2> tlOW = new ModifyObjectWrapper<ITextListObject2>((ITextListObject2)agObj.TextList))
            {
                ITextListObject msgTL = null;
                // msgTL comes back through the out parameter and is the source list the row
                // belongs to; both must be non-null before any text is copied.
                ITextListRow row = GH.GetTextListRow(setAlarm.ModuleProjectHandle, setAlarm.Message, out msgTL);
                if (msgTL != null && row != null)
                {
                    //check languages
                    IDictionary<int, int> mapLangs = new Dictionary<int, int>();
                    // Languages missing from the group's list are added, and mapLangs records
                    // source column to group column. E.g. source [de, en] with group [en]: de is
                    // added, giving 0 → de's index in the group list and 1 → 0.
                    for (int i = 0; i < msgTL.Languages.Count; i++)
                    {
                        String lang = (String)msgTL.Languages[i];
                        if (!tlOW.Obj.Languages.Contains(lang))
                            tlOW.Obj.AddLanguage(lang);
                        mapLangs[i] = tlOW.Obj.Languages.IndexOf(lang);
                    }

                    // The new row is always the last one, so it is fetched at Count - 1 right
                    // after being added.
                    tlOW.Obj.AddEmptyRow();
                    ITextListRow alarmRow = tlOW.Obj.GetTextListRowAt(tlOW.Obj.Count - 1);
                    alarmRow.ID = String.Copy(setAlarm.AlarmID);
                    if (row != null)
                    {
                        alarmRow.Default = String.Copy(row.Default);
                        // The row gets a text for each language of the group's list, and each
                        // source text is put into the column of its language.
                        while (alarmRow.LanguageTexts.Count < tlOW.Obj.Languages.Count)
                            alarmRow.LanguageTexts.Add(String.Empty);
                        // Group languages with no source text keep the empty string padded in
                        // above.
                        foreach (int i in mapLangs.Keys)
                            alarmRow.LanguageTexts[mapLangs[i]] = row.LanguageTexts[i];
                    }
                    else
                        alarmRow.Default = setAlarm.Message.TextlistName + "." + setAlarm.Message.Id;
                }
            }

            // Relies on FindOrCreateAlarmClasses having stored this class under its upper-cased
            // name.
            IAlarmClassObject aclass = GH.Resolve<IAlarmClassObject>(ProjectHandle, m_ACGD.AlarmClasses[setAlarm.Class.ToUpperInvariant()]);
            alarm.SetAlarmClass(aclass);

            alarm.LatchVariable1 = setAlarm.LatchVar1;
            alarm.LatchVariable2 = setAlarm.LatchVar2;
            alarm.Deactivation = setAlarm.Deactivation;
            alarm.MinPendingTime = setAlarm.PendingTime;
            alarm.HigherPrioAlarm = setAlarm.HigherPrioAlarmID;
            return alarm;
        }

        /// <summary>
        /// Runs over every cached class, including ones kept from earlier runs, not only those used
        /// by the current alarms. Classes that no longer resolve are skipped. A class gets a
        /// notifier only if none of its actions already calls the global alarm notifier instance,
        /// matched case-insensitively, so repeated builds do not add duplicates.
        /// </summary>
        private bool CreateAlarmClassNotifiers()
        {
            foreach (String stClass in m_ACGD.AlarmClasses.Keys)
            {
                Guid gdClass = m_ACGD.AlarmClasses[stClass];
                IAlarmClassObject aco = GH.Resolve<IAlarmClassObject>(ProjectHandle, gdClass);
                if (aco == null)
                    continue;

                bool bNoNotifier = true;
                // Instance path formed from the ST creator's GVL name and global notifier name,
                // e.g. "GVL.Notifier" if those were the constants.
                String stAlarmFB = STCreator.STR_GVL + "." + STCreator.STR_GLOBAL_ALARMNOTIFIER;
                foreach (IAlarmNotificationAction ana in aco.NotificationActions)
                {
                    if (ana.Executable is ICallNotifiable && GH.StrEqIC((ana.Executable as ICallNotifiable).FunctionblockInstance, stAlarmFB))
                    {
                        bNoNotifier = false;
                        break;
                    }
                }

                if (bNoNotifier)
                {
                    // Copies taken for the delegates so each undoable action keeps its own project
                    // handle and class GUID.
                    int handleCapture = ProjectHandle;
                    Guid gdClassCapture = gdClass;
                    // Adds a call-notifiable for the global notifier instance, wrapped in an
                    // action using the acknowledge state model that reacts to the in and retain
                    // transitions.
                    Proc1<IAlarmClassObject> addNotifier = delegate(IAlarmClassObject aco_)
                    {
                        //create notifiable and notification action
                        ICallNotifiable callNotifiable = GH.CreateInstance<ICallNotifiable>(GUID_NOTIFY_CALL);
                        callNotifiable.FunctionblockInstance = stAlarmFB;
                        callNotifiable.AdditionalParameterStructure = null;

                        IAlarmNotificationActionFactory anaFactory = GH.CreateInstance<IAlarmNotificationActionFactory>(GUID_NOTIFYACTION_FACTORY);
                        IAlarmNotificationAction na = anaFactory.CreateInstance(AcknowledgeMethod.AckStateModel);
                        na.Executable = callNotifiable;
                        na.AddRelevantTransition(AlarmStateTransition.TransIn);
                        na.AddRelevantTransition(AlarmStateTransition.TransRetain);
                        na.Deactivation = null;
                        aco_.AddNotificationAction(na);
                    };

                    // Reverse of addNotifier: removes the first action calling the same instance
                    // and stops, so one call removes one notifier.
                    Proc1<IAlarmClassObject> removeNotifier = delegate(IAlarmClassObject aco_)
                    {
                        for (int ii = 0; ii < aco_.NotificationActions.Length; ii++)
                        {
                            IAlarmNotificationAction naiii = aco_.NotificationActions[ii];
                            if (naiii.Executable is ICallNotifiable && GH.StrEqIC((naiii.Executable as ICallNotifiable).FunctionblockInstance, stAlarmFB))
                            {
                                aco_.RemoveNotificationActionAt(ii);
                                break;
                            }
                        }
                    };

                    // The add and remove delegates are wrapped as an undoable action on this
                    // class, and Redo is called at once to apply the add.
                    IUndoableAction action = new UndoObjAction<IAlarmClassObject>(handleCapture, gdClassCapture, addNotifier, removeNotifier, "Remove/Add Alarm-Notifications.");
                    action.Redo();
                }
            }
            // Always true; classes that cannot be resolved are skipped rather than treated as
            // errors.
            return true;
        }
    }

}
