using System;
using System.Collections.Generic;
using PELTELOR.ElreVia.Composer;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.Utilities;
using PELTELOR.ElreVia.LibManObject;
using PELTELOR.ElreVia.LanguageModelUtilities;
using PELTELOR.ElreVia.ProjectInfoObject;
using PELTELOR.ElreVia.ApplicationComposerAlarmGenerator;

namespace ApplicationComposerAlarmGenerator
{
    /// <summary>
    /// The main generator, that creates the generated code that is needed to use alarming with Composer modules.
    /// </summary>
    public class Generator : IGenerator
    {
        #region Public fields
        /// <summary>GUID of Library Manager object <seealso cref="ILibManObject"/>.</summary>
        public static readonly Guid GUID_LIBMANOBJ = new Guid("{ADB5CB65-8E1D-4a00-B70A-375EA27582F3}");

        /// <summary>Name of the alarming library.</summary>
        public static readonly string STR_ALARMINGLIB = "AC_Alarming";

        /// <summary>Description of the 3S company that is needed for library management dialog.</summary>
        public static readonly string STR_3SCOMPANY = "3S - Smart Software Solutions GmbH";

        /// <summary>Name of the property that is set on the project information object if a managed library is installed on the device as a placeholder. See Library Manager documentation for more information.</summary>
        public static readonly string PLACEHOLDER_PROPERTY_NAME = "Placeholder";
        #endregion

        #region IGenerator implementation
        /// <summary>
        /// Checks if alarming is possible in the current configuration.
        /// </summary>
        /// <param name="args">Argument object for generators</param>
        /// <param name="toplevel">The toplevel module that needs executing</param>
        /// <param name="storedData">Not used - stored data from the previous <see cref="IGenerator.Do"/> step</param>
        /// <returns>True if alarming is possible, otherwise false.</returns>
        public bool Check(IGeneratorArgs args, IEnumerable<IModuleInstance> toplevel, IGenericObject storedData)
        {
            //Check Pre-requisites: AC_ModuleBase, AC_Alarming
            int prj = args.ProjectHandle;

            //Check AC_ModuleBase
            if (!CheckIfLibIsInserted(prj, "AC_ModuleBase", "AC", "3.5.4.0"))
            {
                args.Logger.Log(ELogSeverity.Error, new LPos(args.ProjectHandle), Strings.Err_PleaseInsertModuleBase);
                return false;
            }
            //Check AC_Alarming
            if (!CheckIfLibIsInserted(prj, STR_ALARMINGLIB, STR_ALARMINGLIB, null))
            {
                // AC_Alarming is only required to be in the project-level Library Manager here;
                // any version passes because the minimum version is null.
                args.Logger.Log(ELogSeverity.Error, new LPos(args.ProjectHandle), Strings.Err_PleaseInsertACAlarming);
                return false;
            }

            //Call all set alarm providers.
            bool allok = true;
            // Every provider is called even after one fails, so all providers get to report their
            // errors in the same run.
            foreach (ISetAlarmProvider setProv in AlarmGeneratorExtension.SetAlarmProviders)
            {
                // Using &= keeps a single false from any provider, so the result is true only when
                // every provider agrees.
                allok &= setProv.CheckSetAlarms(args, toplevel);
            }

            return allok;
        }

        /// <summary>
        /// Checks if a library Manager item with the specified name has been inserted.
        /// </summary>
        /// <param name="nProj">The project identifier to look in.</param>
        /// <param name="stLibName">Name of the library. Can be only a part of the library name, e.g. "AC_Alarming".</param>
        /// <param name="stLibNamespace">Namespace of the library. Can be only a part of the namespace.</param>
        /// <param name="stMinVersion">Minimum version of the library. If this is null, it is not checked.</param>
        /// <returns>True if an alarming library item is present. Note that this means that it contained in the Library Manager, not that it is installed on the device.</returns>
        public bool CheckIfLibIsInserted(int nProj, string stLibName, string stLibNamespace, string stMinVersion)
        {
            // Guid.Empty makes this look only at the project-level Library Manager, never at one
            // inside an application.
            ILibManObject libman = GetLibMan(nProj, Guid.Empty);
            if (libman == null)
            {
                return false; //we don't need to check if no Library Manager is present.
            }
            foreach (ILibManItem item in libman)
            {
                // The name is a case-insensitive substring match, so "AC_Alarming" also matches
                // any longer library name that contains it, while the namespace must match in
                // full.
                if (item.Name.ToUpperInvariant().Contains(stLibName.ToUpperInvariant()) &&
                    item.Namespace.StrEqIC(stLibNamespace))
                {
                    if (!string.IsNullOrEmpty(stMinVersion))
                    {
                        // The version is only resolved when a minimum is given, which keeps the
                        // managed library lookup out of the common case.
                        IManagedLibrary managedLib = ((IPreCompileUtilities3)ACH.PCU).GetManagedLib(item);
                        // Version.Parse throws on a malformed string such as "3.5", so
                        // stMinVersion must hold at least major and minor parts.
                        Version v = Version.Parse(stMinVersion);
                        return managedLib != null && v != null && (Version)managedLib.Version >= v;
                    }
                    // Only the first matching item decides the result; later items with the same
                    // name are never looked at.
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Convenience function to retrieve library manager in specified application, or project level, if <b>gdApp</b> is empty.
        /// </summary>
        /// <param name="nProj">The project identifier to look in.</param>
        /// <param name="gdApp">The application guid.</param>
        /// <returns>The library manager, or null, if none is present.</returns>
        public ILibManObject GetLibMan(int nProj, Guid gdApp)
        {
            if (gdApp != Guid.Empty)
            {
                // Only the first Library Manager found under the application is returned.
                foreach (ILibManObject lib in GH.FindSubObjectsOfType<ILibManObject>(nProj, gdApp))
                {
                    return lib; //Application level...
                }
            }
            else
            {
                // Only the first root-level Library Manager is returned.
                foreach (ILibManObject lib in GH.FindAllRootsOfType<ILibManObject>(nProj))
                {
                    return lib; //Project level...
                }
            }
            return null;
        }

        /// <summary>
        /// Creates code which calls the <see cref="AlarmGen.DoAlarmGeneration"/> algorithm.
        /// </summary>
        /// <param name="args">The generator arguments.</param>
        /// <param name="toplevel">The toplevel module instances to start generation from.</param>
        /// <param name="storedData">Not used.</param>
        /// <param name="cleanup">Action that performs cleanup, returned by the step before</param>
        /// <returns>Success or failure.</returns>
        public bool Do(IGeneratorArgs args, IEnumerable<IModuleInstance> toplevel, ref IGenericObject storedData, out ICleanupAction cleanup)
        {
            cleanup = null;
            CleanupList cList = new CleanupList();//This is our cleanup action list.

            AlarmGenData data = storedData as AlarmGenData;
            // On the first run there is no stored data, so a fresh AlarmGenData is created and
            // handed back through storedData for the next run.
            if (data == null) 
            {
                data = new AlarmGenData();
                storedData = data;
            }

            //Get all set alarms.
            List<ISetAlarm> lstAllAlarms = new List<ISetAlarm>();
            foreach (ISetAlarmProvider prov in AlarmGeneratorExtension.SetAlarmProviders)
            {
                // A provider's GetSetAlarms result is added in full, so it must not return null or
                // AddRange will throw.
                lstAllAlarms.AddRange(prov.GetSetAlarms(args, toplevel));
            }

            //Sort by applications.
            Dictionary<Guid, AlarmCreator> AlarmsByApp = new Dictionary<Guid, AlarmCreator>();
            foreach (ISetAlarm alarm in lstAllAlarms)
            {
                AlarmCreator cr;
                if (!AlarmsByApp.TryGetValue(alarm.AppGuid, out cr))
                {
                    AlarmCreatorGenData genData;
                    // Per-application creator data is reused from earlier runs and only created
                    // for an application seen for the first time.
                    if (!data.CreatorData.TryGetValue(alarm.AppGuid, out genData))
                    {
                        genData = new AlarmCreatorGenData();
                        data.CreatorData[alarm.AppGuid] = genData;
                    }
                    cr = new AlarmCreator(args, genData, alarm.AppGuid);
                    AlarmsByApp[alarm.AppGuid] = cr;
                }
                // Alarms keep their provider order inside each application, and that order is the
                // order in which the init code is written.
                cr.Alarms.Add(alarm);
            }

            // Visualisations are cleared once before the loop so that screens from a previous run
            // don't stay next to the ones built now.
            VisuGeneratorExtender.ClearVisus();
            foreach (AlarmCreator alarmC in AlarmsByApp.Values)
            {
                //Add alarming library if necessary.
                AddAlarmingLibIfNecessary(args, alarmC.AppGuid);
                //Generate code and objects.
                string stError;
                if (!alarmC.BuildAlarmConfiguration(out stError))
                {
                    args.Logger.Log(ELogSeverity.Error, new LPos(args.ProjectHandle, alarmC.AppGuid), stError);
                    // On the first failing application generation stops, and no cleanup action is
                    // returned for the applications already generated.
                    return false;
                }
                if (!alarmC.VisuCreator.BuildAlarmVisu(out stError))
                {
                    args.Logger.Log(ELogSeverity.Error, new LPos(args.ProjectHandle, alarmC.AppGuid), stError);
                    return false;
                }
                if (!alarmC.STCreator.BuildSTImplementations(out stError))
                {
                    args.Logger.Log(ELogSeverity.Error, new LPos(args.ProjectHandle, alarmC.AppGuid), stError);
                    return false;
                }
                // Cleanups are only collected for applications that finished all three build
                // steps.
                cList.Add(alarmC.AlarmCleanup);
            }

            cleanup = cList; //Add cleanup action for next generation step.
            return true;
        }

        /// <summary>
        /// Adds a managed AC_Alarming library to the managed libraries, if it is not already present.
        /// </summary>
        /// <param name="args">The generator arguments.</param>
        /// <param name="gdApp">Guid of the app to add library to. If empty, library is added to project level.</param>
        /// <returns>Succes or failure.</returns>
        public bool AddAlarmingLibIfNecessary(IGeneratorArgs args, Guid gdApp)
        {
            //Get the library manager. If there's no library manager, create one.
            ILibManObject3 libMan = (ILibManObject3)GetLibMan(args.ProjectHandle, gdApp);
            // When no Library Manager exists, one is created under the application, or at project
            // level when gdApp is empty.
            if (libMan == null)
            {
                libMan = GH.CreateInstance<ILibManObject3>(GUID_LIBMANOBJ);
                Guid gdLibMan = Guid.NewGuid();
                GH.OM.AddObject(args.ProjectHandle, gdApp, gdLibMan, (IObject)libMan, "Library Manager", -1);

                // The manager is looked up again by its new guid so that later calls work on the
                // object the object manager now owns, not on the detached instance.
                libMan = GH.Resolve<ILibManObject3>(args.ProjectHandle, gdLibMan);
            }

            //check if already contains AC_Alarming
            foreach (ILibManItem item in libMan)
            {
                // This uses the same name and namespace match as CheckIfLibIsInserted, so a
                // library found here is not added a second time.
                if (item.Name.ToUpperInvariant().Contains(STR_ALARMINGLIB.ToUpperInvariant()) &&
                    item.Namespace.StrEqIC(STR_ALARMINGLIB))
                {
                    //Already contains library - don't add
                    return true;
                }
            }

            //Add AC_Alarming
            ILibManItem lmiAlarm = ((ILibManObject2)libMan).CreateManagedLibManItem(GetResolutionString(STR_ALARMINGLIB, "*", STR_3SCOMPANY), -1L);

            //Consider placeholders.
            IManagedLibManItem managedLibManItem = lmiAlarm as IManagedLibManItem;
            // When the managed library declares a placeholder name, a placeholder item is used
            // instead, so the device can supply its own library.
            if (managedLibManItem != null)
            {
                IManagedLibrary lib = managedLibManItem.ManagedLibrary;
                if (lib != null)
                {
                    IProjectInfoObject projInfo = lib.ProjectInfo;
                    string stPlaceholderName = projInfo.GetValue(PLACEHOLDER_PROPERTY_NAME) as string;
                    if (stPlaceholderName != null)
                    {
                        lmiAlarm = libMan.CreatePlaceholderLibManItem(stPlaceholderName, GetResolutionString(STR_ALARMINGLIB, "*", STR_3SCOMPANY), -1L);
                    }
                }
            }

            //Add library to Library Manager
            IUndoableAction undoAction = new UndoStateObjAction<ILibManObject, long>(args.ProjectHandle, ((IObject)libMan).MetaObject.ObjectGuid,
                lm =>
                {
                    // The add and its removal are packed into an undoable action, so undo takes
                    // the library out again by the id returned here.
                    lm.Add(lmiAlarm);
                    return lmiAlarm.Id;
                },
                (lm, id) =>
                {
                    lm.Remove(id);
                },
                "Add and Remove Alarming Library");
            // The action is registered with the undo manager first and then applied by an explicit
            // Redo, which runs the add for the first time.
            args.UndoManager.AddAction(undoAction);

            undoAction.Redo();

            return true;
        }

        /// <summary>
        /// Creates a string to identify a managed library in the Library Manager.
        /// </summary>
        /// <param name="stTitle">The title of the library.</param>
        /// <param name="stVersion">The version of the library.</param>
        /// <param name="stCompany">The company of the library.</param>
        /// <returns>The resolution string.</returns>
        public static string GetResolutionString(string stTitle, string stVersion, string stCompany)
        {
            // For example ("AC_Alarming", "*", company) gives "AC_Alarming, * (company)", where
            // "*" stands for any version.
            return string.Format("{0}, {1} ({2})", stTitle, stVersion, stCompany);
        }

        #endregion
    }
}
