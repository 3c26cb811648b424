/*
 * Keeps the generated artifacts of data source objects in step with changes to the project tree.
 * Once all system instances exist, it subscribes to the object manager's add, remove, modify and
 * rename events and to late language model additions. Each handler checks the object's type and
 * then sets up the library and task, removes the library and folder, or calls
 * UpdateDataSourceObjects. UpdateDataSourceObjects does the shared work: under the parent
 * application's "DataSources_Objects" folder it writes struct DUTs, a GVL and a constants GVL for
 * the data source, adds alarm text lists and image pools after a browse, and finally prunes DUTs
 * whose type names were not collected. No state is kept between events, and every call rereads the
 * project through the object manager.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.ImagePool;
using PELTELOR.ElreVia.Utilities;

namespace PELTELOR.ElreVia.DataSourcesObject
{
    /// <summary>
    /// Registered as a system instance. None of its handlers run until
    /// OnAllSystemInstancesAvailable has attached them, and after that everything happens in
    /// response to object manager and language model events.
    /// </summary>
    [TypeGuid("{4694D86B-76BD-4F98-AB29-F7EA19268D4D}")]
    [SystemInterface("PELTELOR.ElreVia.DataSourceObject.DataSourcesEventWatcher")]
    public class DataSourcesEventWatcher : ISystemInstanceRequiresInitialization
    {
        #region ISystemInstanceRequiresInitialization Members

        public object ImagePoolObject { get; private set; }

        /// <summary>
        /// Attaches the five handlers that drive this class; they are added with += on every call.
        /// </summary>
        public void OnAllSystemInstancesAvailable()
        {
            // Add some eventhandlers:
            APEnvironment.ObjectMgr.ObjectRemoved+= new ObjectRemovedEventHandler(OnObjectRemoved);
            APEnvironment.ObjectMgr.ObjectModified+= new ObjectModifiedEventHandler(OnObjectModified);
            APEnvironment.ObjectMgr.ObjectAdded += new ObjectEventHandler(OnObjectAdded);
            APEnvironment.ObjectMgr.ObjectRenamed += new ObjectRenamedEventHandler(OnObjectRenamed);
            // Late language models are forwarded to the matching DataSources container by
            // OnAddLateLanguageModel.
            APEnvironment.LanguageModelMgr.AddLateLanguageModel += new Core.LanguageModel.AddLanguageModelEventHandler(OnAddLateLanguageModel);
        }
        /// <summary>
        /// Scans every object of the primary project, not a project taken from the sender. It
        /// forwards the event to the first DataSourcesObject whose parent is the application named
        /// in the arguments. If no object matches, nothing happens.
        /// </summary>
        private void OnAddLateLanguageModel(object sender, Core.LanguageModel.AddLanguageModelEventArgs e)
        {
            int hProj = APEnvironment.Engine.Projects.PrimaryProject.Handle;
            Guid[] allObjects = APEnvironment.ObjectMgr.GetAllObjects(hProj);
            foreach (Guid guid in allObjects)
            {
                IMetaObjectStub mo = APEnvironment.ObjectMgr.GetMetaObjectStub(hProj, guid);
                // Both the type and the parent must match. For example, with two applications that
                // each hold a DataSources container, only the one under e.ApplicationGuid receives
                // the model.
                if (typeof(DataSourcesObject).IsAssignableFrom(mo.ObjectType) && e.ApplicationGuid == mo.ParentObjectGuid)
                {
                    IMetaObject parent = APEnvironment.ObjectMgr.GetObjectToRead(hProj, guid);
                    (parent.Object as DataSourcesObject).AddLateLanguageModel(e);
                    // Stops after the first match, so at most one container receives the model.
                    return;
                }
            }
        }
        /// <summary>
        /// Handles the rename of a single data source. It deletes the GVL and constants GVL stored
        /// under the old name, renames its text lists from the old prefix to the new one, and then
        /// regenerates everything through UpdateDataSourceObjects. The regenerated names come from
        /// dso.MetaObject.Name, while the removals here must use e.OldName.
        /// </summary>
        private void OnObjectRenamed(object sender, ObjectRenamedEventArgs e)
        {
            IMetaObjectStub moa = APEnvironment.ObjectMgr.GetMetaObjectStub(e.ProjectHandle, e.ObjectGuid);
            if (typeof(IDataSourceObject).IsAssignableFrom(moa.ObjectType))
            {
                // Remove old GVL from folder
                Guid appGuid = ObjHelper.FindParentApplication(moa.ProjectHandle, moa.ParentObjectGuid);
                // The last argument is false here, whereas the removal handler passes true for the
                // same folder name.
                Guid folderGuid = ObjHelper.FindOrCreateFolderByName(moa.ProjectHandle, appGuid, "DataSources_Objects", false);
                // An empty text combined with the true flag deletes the GVL named after the old
                // data source name.
                ObjHelper.FindOrCreateOrRemoveGVLByName(moa.ProjectHandle, appGuid, folderGuid, e.OldName, string.Empty, true);
                // Remove old constant GVL.
                string stConstantGVLName = e.OldName+"Constants";
                // The constants GVL name is built the same way as in UpdateDataSourceObjects, for
                // example "DS1" becomes "DS1Constants".
                ObjHelper.FindOrCreateOrRemoveGVLByName(moa.ProjectHandle, appGuid, folderGuid, stConstantGVLName, string.Empty, true);
                // Text lists are renamed instead of rebuilt because UpdateDataSourceObjects only
                // adds them when dso.AfterBrowse is set, so a plain regeneration might not
                // recreate them.
                ObjHelper.RenameAllTextlistsOfDatasource(moa.ProjectHandle, appGuid, folderGuid, e.OldName, e.NewName);
                IDataSourceObject dso = APEnvironment.ObjectMgr.GetObjectToRead(e.ProjectHandle, e.ObjectGuid).Object as IDataSourceObject;
                // The false flag regenerates the DUTs, GVLs and constants GVL for the object under
                // its current name.
                UpdateDataSourceObjects(dso,false);
            }
           
        }
        // Occurs when an object is modified.
        private void OnObjectModified(object sender, ObjectModifiedEventArgs e)
        {
            // Only data source objects are handled; other modified objects are ignored.
            IMetaObjectStub moa = APEnvironment.ObjectMgr.GetMetaObjectStub(e.ProjectHandle, e.ObjectGuid);
            if (typeof(IDataSourceObject).IsAssignableFrom(moa.ObjectType))
            {
                IDataSourceObject dso = APEnvironment.ObjectMgr.GetObjectToRead(e.ProjectHandle, e.ObjectGuid).Object as IDataSourceObject;
                // The object is read before this check, but no regeneration happens while the
                // engine suppresses language model updates.
                if (!APEnvironment.Engine.IsUpdateLanguageModelSuppressed)
                {
                    // Generate VariableList and DUToFiles.
                    UpdateDataSourceObjects(dso, false);
                }
            }
        }

        /// <summary>
        /// We listen to the removal of objects in the ObjectManager, so that 
        /// we can remove generated VariableLists and DUTs.
        /// </summary>
        /// <param name="sender">Object Manager</param>
        /// <param name="e">Contains the ProjectHandle, Guid and the meta object.</param>
        private void OnObjectRemoved(object sender, ObjectRemovedEventArgs e)
        {
            // Works on the meta object carried in the event arguments instead of looking the
            // object up by its guid.
            if (e.MetaObject.Object is IDataSourceObject)
            {
                // The true flag deletes this source's GVLs and related objects and lets its DUTs
                // be pruned, while the DUTs of sibling data sources are kept.
                UpdateDataSourceObjects(e.MetaObject.Object as IDataSourceObject, true);
            }
            else if (e.MetaObject.Object is IDataSourcesObject)
            {
                // if the application is already deleted, remove the library.
                if (e.MetaObject.ParentObjectGuid != Guid.Empty)
                {
                    // An empty guid means the application has no library manager, and then no
                    // library is unloaded.
                    Guid appLibManGuid = Common.GetApplicationLibMan(e.MetaObject.ProjectHandle, e.MetaObject.ParentObjectGuid);
                    if (appLibManGuid != Guid.Empty)
                    {
                        // A null result means the DataSources library is not present in that
                        // library manager, so there is nothing to unload.
                        var libM = Common.FindDataSourcesLibraryInLibMan(e.MetaObject.ProjectHandle, appLibManGuid);
                        if (libM != null)
                        {
                            //Remove library! Otherwise the library is not deleted, but only unloaded, which leads a error message in elrevia 2.3
                            //if we add a datasources object to the application again!
                            APEnvironment.LibraryLoader.UnloadSystemLibrary(libM.Name, e.MetaObject.ProjectHandle, e.MetaObject.ParentObjectGuid);
                        }
                    }
                }

                // Remove folder: We must find the folder for make it a dataunit, and then remove it.
                ObjHelper.FindOrCreateFolderByName(e.MetaObject.ProjectHandle, e.MetaObject.ParentObjectGuid, "DataSources_Objects", true);
            }
        }
        /// <summary>
        /// Runs when a DataSources container is added. It inserts the library and then registers a
        /// task through the task configuration utilities.
        /// </summary>
        private void OnObjectAdded(object sender, ObjectEventArgs e)
        {
            IMetaObjectStub mo = APEnvironment.ObjectMgr.GetMetaObjectStub(e.ProjectHandle, e.ObjectGuid);
            if (typeof(IDataSourcesObject).IsAssignableFrom(mo.ObjectType))
            {
                // Sits outside the try block, so an exception from the library insertion still
                // reaches the caller.
                Common.TryToInsertDataSourcesLibrary(e.ProjectHandle, e.ObjectGuid);
                
                // Any exception from the task configuration is discarded, so a failed task setup
                // does not stop the add.
                try
                {
                    var taskConfig = APEnvironment.CreateTaskConfigUtilities();
                    taskConfig.Initialize(e.ProjectHandle, e.ObjectGuid);

                    taskConfig.AddTask("Datasources.Datasources_PRG", "DatasourcesTask", "datasources", 50,false);
                }
                catch { }
            }
        }

        #endregion


        /// <summary>
        /// Generates the Textual VariableDeclaration for the toplevel mappings of a datasource.
        /// </summary>
        /// <param name="ToplevelMappings">Toplevel mappings of the datasource.</param>
        /// <param name="stGVLName">Name of the GVL.</param>
        /// <param name="dso">The datasource.</param>
        /// <param name="bNeedsQualifiedOnly">True if other datasources exist in the application.</param>
        /// <returns>Returns the text representation of the VarDecl for the datasource.</returns>
        private string GenerateTextDocumentForGVL(IMappingInstances ToplevelMappings,string stGVLName, IDataSourceObject dso, bool bNeedsQualifiedOnly)
        {

            // Builds the text: the generated-code comment, VAR_GLOBAL, one line per top-level
            // mapping, then END_VAR. For example, a mapping with LocalVariableName "Pump" whose
            // type has LocalType "T#Pump" yields "\tPump : T_Pump;".
            StringBuilder builder = new StringBuilder();
            builder.Append(GVLH.GEN_CODE_COMMENT);
            builder.AppendLine();
            builder.Append("VAR_GLOBAL");
            builder.AppendLine();
            foreach (IMappingInstanceToplevel instanceTopLevel in ToplevelMappings.Mappings)
            {
                string stVisuType = instanceTopLevel.MappingTypeName;
                IMappingTypeBase mappingType = dso.Mapping.GetMappingTypeByName(instanceTopLevel.MappingTypeName);
                if (mappingType != null)
                {
                    // A mapping whose type cannot be found by name, or whose MapCreateType is
                    // NotExist, produces only an empty line, because a newline is appended on
                    // every pass.
                    if (instanceTopLevel.MapCreateType != MapCreateType.NotExist)
                    {
                        // '#' is replaced by '_' so the type name matches the DUT names written by
                        // UpdateDataSourceObjects.
                        stVisuType = mappingType.LocalType.Replace("#", "_");
                        builder.AppendFormat("\t{0} : {1};", instanceTopLevel.LocalVariableName, stVisuType);
                    }
                }
                builder.AppendLine();
            }
            builder.Append("END_VAR");
            builder.AppendLine();
            return builder.ToString();
        }

        private string GenerateTextDocumentForConstantGVL(string stGVLName, IDataSourceObject dso)
        {

            StringBuilder builder = new StringBuilder();
            builder.Append(GVLH.GEN_CODE_COMMENT);
            builder.Append("VAR_GLOBAL CONSTANT");
            builder.AppendLine();
            builder.AppendLine("\t{implicit on}");

            IEnumerable<Provider.IAdditionalBrowseInfo> lastInfo = dso.LastAdditionalBrowseInfoResult;
            if (lastInfo != null)
            {
                foreach(var v in lastInfo)
                {
                    string stSnippet = v.GetGVLDeclarationSTSnippet();
                    // Null or empty snippets are skipped, so they add no blank lines.
                    if (!string.IsNullOrEmpty(stSnippet))
                    {
                        builder.AppendLine(stSnippet);
                    }
                }
            }
            builder.AppendLine("\t{implicit off}");
            builder.Append("END_VAR");
            builder.AppendLine();
            return builder.ToString();
        }
        
        
        /// <summary>
        /// Updates VariableList and DUT files.
        /// </summary>
        /// <param name="dso"></param>
        /// <param name="bRemoved"></param>
        private void UpdateDataSourceObjects(IDataSourceObject dso, bool bRemoved)
        {
            // At this time we do an update of the dependend objects.
            // Read the parent and the parents FileObjects:
            Guid appGuid = ObjHelper.FindParentApplication(dso.MetaObject.ProjectHandle, dso.MetaObject.ParentObjectGuid); 
            
            // Collects the '_'-normalized type names that must survive. RemoveUnusedDUTs at the
            // end deletes any DUT in the folder whose name is missing from this table, so every
            // sibling type and every type written here must be added before that call.
            System.Collections.Hashtable usedTypesNameSpaceHashtable = new System.Collections.Hashtable();//hashlist with used datatypes to avoid unused ones later!

            // The sibling scan uses the direct parent's children, while appGuid comes from walking
            // up to the application with FindParentApplication.
            IMetaObject appMo = APEnvironment.ObjectMgr.GetObjectToRead(dso.MetaObject.ProjectHandle, dso.MetaObject.ParentObjectGuid);
            // Maps each structured mapping type of a sibling data source to its owner.
            // HasTypeConflict uses it to skip writing a DUT that another source already defines.
            LDictionary<IMappingTypeStructured, IDataSourceObject> nameHashtable = new LDictionary<IMappingTypeStructured, IDataSourceObject>();


            // The last argument is true only when the parent has no child objects left.
            Guid folderGuid = ObjHelper.FindOrCreateFolderByName(dso.MetaObject.ProjectHandle,appGuid, "DataSources_Objects", appMo.SubObjectGuids.Length==0);

            // Becomes true as soon as any other data source exists under the same parent, and is
            // then passed to the GVL generator.
            bool bNeedsQualify = false;
            //Fill the nametable.
            foreach (Guid guid in appMo.SubObjectGuids)
            {
                // This source is skipped so that its own types are never counted as conflicts with
                // itself.
                if (guid != dso.MetaObject.ObjectGuid)
                {
                    IMetaObjectStub mo = APEnvironment.ObjectMgr.GetMetaObjectStub(appMo.ProjectHandle, guid);
                    if (typeof(IDataSourceObject).IsAssignableFrom(mo.ObjectType))
                    {
                        bNeedsQualify = true;
                        var objTest = APEnvironment.ObjectMgr.GetObjectToRead(mo.ProjectHandle, mo.ObjectGuid);
                        IDataSourceObject testDso = objTest.Object as IDataSourceObject;
                        foreach (IMappingTypeBase mappingType in testDso.Mapping.MappingTypes)
                        {
                            if (mappingType is IMappingTypeStructured)
                            {

                                IMappingTypeStructured mappingTypeStructured = mappingType as IMappingTypeStructured;
                                nameHashtable.Add(mappingTypeStructured, testDso);
                                // A type name shared by several siblings is stored in the used
                                // table only once.
                                if (!usedTypesNameSpaceHashtable.ContainsKey(mappingTypeStructured.LocalType.Replace("#", "_")))
                                {
                                    usedTypesNameSpaceHashtable.Add(mappingTypeStructured.LocalType.Replace("#", "_"), null);
                                }
                            }

                        }

                    }
                }
            }
            // On removal no DUTs are written, so only sibling types end up in the used table and
            // this source's own DUTs become removable by the final prune.
            if (!bRemoved)//only if not removed we need to update the DUT.
            {

                foreach (IMappingTypeBase mappingType in dso.Mapping.MappingTypes)
                {
                    if (mappingType is IMappingTypeStructured)
                    {
                        IMappingTypeStructured mappingTypeStructured = mappingType as IMappingTypeStructured;
                        // Only types created as QualifiedOnly or NotExistOrQualifedOnly receive a
                        // DUT.
                        if (mappingTypeStructured.MapCreateType == MapCreateType.QualifiedOnly || 
                            mappingTypeStructured.MapCreateType == MapCreateType.NotExistOrQualifedOnly)
                        {
                            string stLocalType = mappingTypeStructured.LocalType;
                            if (!stLocalType.Contains("ARRAY["))
                            {// Array-Mappings werden nicht mehr als DUT generiert. Workaround gemäss Beschreibung: Zu generierendes Definitionsfile manuell anpassen (Array-of-String statt Array-of-Anonyme-Struct) :)
                                stLocalType = stLocalType.Replace("#", "_");
                                try
                                {
                                    // If generation or the conflict check throws, the catch
                                    // discards the exception and the name is not recorded as used.
                                    // An existing DUT with that name is then pruned at the end.
                                    string stGenStructDUT = Utilities.GenerateTextDocumentForDUT(mappingTypeStructured, stLocalType, dso);
                                    IDataSourceObject dsoTest;
                                    // When a sibling already defines the type, no DUT is written
                                    // here, but the name is still recorded below so the sibling's
                                    // DUT survives.
                                    if (!Utilities.HasTypeConflict(nameHashtable, mappingTypeStructured, stGenStructDUT, out dsoTest))
                                    {
                                        // Add Guid to generated DUT    
                                        ObjHelper.FindOrCreateDUTByName(dso.MetaObject.ProjectHandle, appGuid, folderGuid, stLocalType, stGenStructDUT);
                                    }
                                    if (!usedTypesNameSpaceHashtable.ContainsKey(stLocalType))
                                    {
                                        usedTypesNameSpaceHashtable.Add(stLocalType, null);
                                    }
                                }
                                catch (Exception)
                                {
                                }
                            }
                        }
                    }
                }
            }

            // On removal, or after a browse, deletes every object related to this data source by
            // name, except the data type names that other data sources still use.
            if (bRemoved || dso.AfterBrowse)
            {
                List<IMetaObjectStub> allDatasourcesObjects = APEnvironment.ObjectMgrUtilities.GetAllMetaObjectStubs(dso.MetaObject.ProjectHandle, typeof(IDataSourcesObject));
                Dictionary<string, object> usedDataTypeNames = null;
                // Protected names are gathered only when the project holds exactly one DataSources
                // container; in every other case the dictionary stays empty and no names are
                // protected.
                if (allDatasourcesObjects != null && allDatasourcesObjects.Count == 1)
                {
                    //Count of all datasources modules in the project after update.
                    List<IMetaObjectStub> datasourcesObjects = APEnvironment.ObjectMgrUtilities.GetAllMetaObjectStubs(dso.MetaObject.ProjectHandle, typeof(IDataSourceObject), allDatasourcesObjects[0].ObjectGuid);
                    if (!bRemoved)
                    {
                        bool bFound = false;
                        int iFound = 0;
                        // A linear search removes this source from the list so that its own types
                        // do not count as used by others. On removal the list is used as it was
                        // returned.
                        while (!bFound && iFound < datasourcesObjects.Count)
                        {
                            bFound = (datasourcesObjects[iFound].ObjectGuid == dso.MetaObject.ObjectGuid) && (datasourcesObjects[iFound].ProjectHandle == dso.MetaObject.ProjectHandle);
                            if (!bFound) iFound++;
                        }
                        //It should be found!!
                        if (bFound)
                        {
                            datasourcesObjects.RemoveAt(iFound);
                        }
                    }
                    //iterate over existing objects and check for all datatype names
                    usedDataTypeNames = ObjHelper.GetAllObjectsRelatedToDatasources(dso.MetaObject.ProjectHandle, appGuid, folderGuid, datasourcesObjects);
                }
                else
                {
                    usedDataTypeNames = new Dictionary<string, object>();
                }
                //iterate over all datatypes created by datasources
                ObjHelper.RemoveAllObjectsRelatedToDatasource(dso.MetaObject.ProjectHandle, appGuid, folderGuid, dso.MetaObject.Name, usedDataTypeNames);
            }

            // Find or create the GVL-globals.
            try
            {
                // On removal the text stays empty and the removal flag deletes the GVL; otherwise
                // the GVL is named after the data source.
                string stGVLText = string.Empty;
                if (!bRemoved)
                {
                    stGVLText = GenerateTextDocumentForGVL(dso.Mapping.ToplevelMappings, dso.MetaObject.Name, dso, bNeedsQualify);
                }
                ObjHelper.FindOrCreateOrRemoveGVLByName(dso.MetaObject.ProjectHandle, appGuid, folderGuid, dso.MetaObject.Name, stGVLText, bRemoved);
            }
            catch (Exception)
            {
            }

            // Find or create the constant GVL.
            try
            {
                // The same pattern as the GVL block: the constants GVL is either rewritten or
                // deleted, and any exception is discarded so the later steps still run.
                string stConstantGVLText = string.Empty;
                string stConstantGVLName = dso.MetaObject.Name + "Constants";
                if (!bRemoved)
                {
                    stConstantGVLText = GenerateTextDocumentForConstantGVL(stConstantGVLName, dso);
                }
                ObjHelper.FindOrCreateOrRemoveGVLByName(dso.MetaObject.ProjectHandle, appGuid, folderGuid, stConstantGVLName, stConstantGVLText, bRemoved);
            }
            catch (Exception)
            {
            }

            // Alarm text lists and images are added only after a browse, and never on removal.
            if (!bRemoved && dso.AfterBrowse)
            {
                // Add the text lists of the alarm configuration.
                IEnumerable<Provider.IAlarmConfigTextListInfo> alarmTextListInfos = dso.AlarmConfigTextListInfo;
                if (alarmTextListInfos != null)
                {
                    foreach (Provider.IAlarmConfigTextListInfo alarmTextListInfo in alarmTextListInfos)
                    {
                        Provider.ITextListInfo[] textLists = alarmTextListInfo.GetTextLists();
                        if (textLists != null)
                        {
                            for (int i = 0; i < textLists.Length; i++)
                            {
                                if (textLists[i].TextList != null && !string.IsNullOrEmpty(textLists[i].TextListName))
                                {
                                    // For example, data source "DS1", application "App" and list
                                    // "Alarms" give the name "DS1_App_Alarms".
                                    string stTextListName = string.Format("{0}_{1}_{2}", dso.MetaObject.Name, alarmTextListInfo.Application, textLists[i].TextListName);
                                    // The second-to-last argument is true only when no parent
                                    // application was found.
                                    ObjHelper.AddObjToFolder(dso.MetaObject.ProjectHandle, stTextListName, folderGuid, (IObject)textLists[i].TextList, Guid.Empty == appGuid, false);
                                }
                            }
                        }
                    }
                }

                // Add the images referenced by the alarm configuration.
                IEnumerable<Provider.IImagePoolInfo> imagePoolInfos = dso.AlarmConfigReferencedImages;
                if (imagePoolInfos != null)
                {
                    foreach (Provider.IImagePoolInfo imagePoolInfo in imagePoolInfos)
                    {
                        // A new image pool is passed to AddObjToFolder. The stored object is then
                        // reopened for modification by the returned guid, and items are added to
                        // that instance.
                        IImagePoolObject3 imagePool = APEnvironment.CreateImagePoolObject();
                        string stImagePoolName = string.Format("{0}_{1}", dso.MetaObject.Name, imagePoolInfo.Name);
                        Guid imagePoolGuid = ObjHelper.AddObjToFolder(dso.MetaObject.ProjectHandle, stImagePoolName, folderGuid, (IObject)imagePool, Guid.Empty == appGuid, false);
                        IMetaObject imagePoolMo = null;
                        bool bModified = false;
                        try
                        {
                            imagePoolMo = APEnvironment.ObjectMgr.GetObjectToModify(dso.MetaObject.ProjectHandle, imagePoolGuid);
                            if (imagePoolMo != null && imagePoolMo.IsToModify)
                            {
                                imagePool = imagePoolMo.Object as IImagePoolObject3;
                                if (imagePool != null)
                                {
                                    Provider.IImagePoolItemInfo[] imageItems = imagePoolInfo.GetImagePoolItems();
                                    if (imageItems != null)
                                    {
                                        for (int i = 0; i < imageItems.Length; i++)
                                        {
                                            byte[] fileContent = imageItems[i].FileContent;
                                            if (fileContent != null && fileContent.Length != 0)
                                            {
                                                // Each item's bytes are written to a temporary file
                                                // named by its FileID, imported into the pool, and
                                                // the file is deleted afterwards.
                                                string stTempFile = System.IO.Path.GetTempPath() + imageItems[i].FileID;
                                                AuthFileStream fileStream = null;
                                                try
                                                {
                                                    fileStream = AuthFile.Create(stTempFile);
                                                    fileStream.Write(fileContent, 0, fileContent.Length);
                                                    // Set once any file has been written. Its value is
                                                    // passed to SetObject, so a pool with no non-empty
                                                    // items is released without being marked as
                                                    // modified.
                                                    bModified = true;
                                                }
                                                finally
                                                {
                                                    if (fileStream != null)
                                                    {
                                                        fileStream.Close();
                                                    }
                                                }
                                                imagePool.AddNewItem(imageItems[i].ID, stTempFile, true, false, Core.External.AutoUpdateMode.Always);
                                                AuthFile.Delete(stTempFile);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        finally
                        {
                            // Sits in the finally block, so the object opened for modification is
                            // released even if writing or importing throws.
                            APEnvironment.ObjectMgr.SetObject(imagePoolMo, bModified, null);
                        }
                    }
                }
            }

            // Deletes DUTs in the folder whose names are not in the used table built above.
            ObjHelper.RemoveUnusedDUTs(usedTypesNameSpaceHashtable, dso.MetaObject.ProjectHandle, folderGuid);
        }

        /// <summary>
        /// A flags enum, so its values combine bitwise; for example, ResetGuidsOnly |
        /// NoUpdateLanguageModel equals 3.
        /// </summary>
        [Flags]
        private enum UpdateDatasourceFlags
        {
            NothingSpecial = 0,
            ResetGuidsOnly = 1,
            NoUpdateLanguageModel = 2,
        }

    }

    /// <summary>
    /// A Hashtable whose string keys are compared with ordinal rules ignoring case, so "DS1" and
    /// "ds1" are the same key.
    /// </summary>
    public class CaseInsensitiveHashtable : System.Collections.Hashtable
    {
        public CaseInsensitiveHashtable() : base(StringComparer.OrdinalIgnoreCase)
        {

        }
    }
}
