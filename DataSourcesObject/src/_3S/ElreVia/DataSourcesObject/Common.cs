/*
 * Decides where data-source objects may be created, finds provider factories, references the
 * data-sources library in an application, builds trees of visualizations and their frames, and
 * packs mapping positions into 64-bit numbers. The parent checks walk the object tree through the
 * object manager and require compiler version 3.5.10 or newer, which CompilerVersions asks the
 * environment for on each access. Library insertion goes from TryToInsertDataSourcesLibrary or
 * InsertLibraryInfo through TryToInsertLibrary, which skips a library already referenced with the
 * same name, placeholder and version. Source positions go from mapping data to a long through
 * SourcePositionTool and back through SourcePositionHelperImpl and SourcePosition.
 */
using System;
using System.Collections.Generic;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.Utilities;
using PELTELOR.ElreVia.LibManObject;
using PELTELOR.ElreVia.DataSourcesObject.Provider;
using PELTELOR.ElreVia.VisualObject;
using PELTELOR.ElreVia.VisualElem;
using PELTELOR.ElreVia.NavigatorControl;
using System.IO;
using System.Windows.Forms;
using PELTELOR.ElreVia.ApplicationObject;
using System.Runtime.InteropServices;
namespace PELTELOR.ElreVia.DataSourcesObject
{
    static class Common { 
        /// <summary>
        /// True only when the parent is an application, has no direct child of data-sources type
        /// yet, its owning device supports data sources, and the compiler is at least 3.5.10. The
        /// &amp;&amp; chain runs left to right, so the child scan and device lookup run only for
        /// applications, and the version check runs last.
        /// </summary>
        internal static bool AcceptsParentObjectDataSources(IObject parent)
        {
            return parent is IApplicationObject
                && !ContainsObjectOfType<IDataSourcesObject>(parent)
                && IsSupportedByTheDevice(parent)
                && CompilerVersions.GE_V35_10;
        }

        /// <summary>
        /// A single data source may only go directly under a data-sources object, so it can't sit
        /// beside other objects in an application.
        /// </summary>
        internal static bool AcceptsParentObjectDataSource(IObject parent)
        {
            return parent is IDataSourcesObject && CompilerVersions.GE_V35_10;
        }

        /// <summary>
        /// Scans only the direct children's stubs, not deeper descendants, and stops at the first
        /// child whose object type can be assigned to T; an object with no children gives false.
        /// </summary>
        private static bool ContainsObjectOfType<T>(IObject obj)
        {
            foreach (Guid guidSubObject in obj.MetaObject.SubObjectGuids)
            {
                IMetaObjectStub metaObjectStub = APEnvironment.ObjectMgr.GetMetaObjectStub(obj.MetaObject.ProjectHandle, guidSubObject);
                if (typeof(T).IsAssignableFrom(metaObjectStub.ObjectType))
                    return true;
            }
            return false;
        }



        private static bool IsSupportedByTheDevice(PELTELOR.ElreVia.Core.Objects.IObject parentObject)
        {
            // Resolves the device above the parent object; the Targetsettings built for that
            // device supplies the support flag.
            Guid gdDevice = Utilities.GetOwningDevice(parentObject.MetaObject.ProjectHandle, parentObject.MetaObject.ObjectGuid);

            PELTELOR.ElreVia.DataSourcesObject.Targetsettings targetsettings = new PELTELOR.ElreVia.DataSourcesObject.Targetsettings(gdDevice);
            return targetsettings.SupportedByDevice;
        }

        internal static IProviderFactory FindProviderFactoryBySettings(IProviderSettings settings)
        {
            // A null settings object gives null at once, before any factories are created.
            if (settings == null)
                return null;
            // Factories are created anew on every call, and the first one in enumeration order
            // that accepts the settings wins, so with several accepting factories the order
            // decides.
            foreach (IProviderFactory factory in APEnvironment.CreateProviderFactories())
            {
                if (factory.AcceptsProviderSettings(settings))
                    return factory;
            }
            return null;
        }

        internal static IProviderFactory FindProviderByName(string stName)
        {
            if (stName == null)
                return null;
            foreach (IProviderFactory factory in APEnvironment.CreateProviderFactories())
            {
                // The match uses ==, so it is exact and case-sensitive: "OPC" and "opc" are
                // different providers.
                if (factory.Name == stName)
                    return factory;
            }
            return null;
        }

        #region IProviderFactory + IProvider

        internal static IEnumerable<IProviderFactory> ProviderFactories
        {
            get
            {
                // Each access calls CreateProviderFactories again, so callers enumerating twice
                // get two separate sets of factory instances.
                return APEnvironment.CreateProviderFactories();
            }
        }

        internal static IProvider GetProviderBySettings(IProviderSettings settings)
        {
            // Returns null when no factory accepts the settings, including when settings is null;
            // otherwise each call yields a new provider from the factory's Create.
            IProviderFactory factory = Common.FindProviderFactoryBySettings(settings);
            if (factory == null)
                return null;
            return factory.Create();
        }

        #endregion

        internal static Guid Namespace
        {
            // A new Guid is parsed from the same constant string on each access, so every read
            // gives an equal value.
            get { return new Guid("{8A9A09DE-FD80-4D55-8871-581F78284981}"); }
        }

        public const string DataSourcesPlaceholder = "Datasources";
        public const string DataSourcesLibName = "Datasources";
        /// <summary>
        /// Used as the default resolution of the "Datasources" placeholder when the OEM
        /// customization gives no "LibraryNameWithVersion"; String.Format has no arguments here, so
        /// the text is returned unchanged.
        /// </summary>
        private static string DefaultDataSourcesLibrary
        {
            get { return String.Format("Datasources, 3.5.9.0 (PELTELOR - Smart Software Solutions GmbH)"); }
        }

        #region Declarations

        public static Guid GetApplicationGuid(int nProjectHandle, Guid guidObject)
        {
            // Returns the nearest application at or above the object, or Guid.Empty when the chain
            // has none.
            return GetParentObjectOfType(nProjectHandle, guidObject, typeof(IApplicationObject));
        }

        private static Guid GetParentObjectOfType(int nProjectHandle, Guid gdObject, Type t)
        {
            // The walk starts at the object itself, so an application passed in returns its own
            // guid.
            IMetaObjectStub mos = APEnvironment.ObjectMgr.GetMetaObjectStub(nProjectHandle, gdObject);
            while (!t.IsAssignableFrom(mos.ObjectType))
            {
                // An empty parent guid marks the top of the tree; reaching it without a matching
                // type gives Guid.Empty.
                if (mos.ParentObjectGuid == Guid.Empty)
                    // reached top
                    return Guid.Empty;
                else
                    mos = APEnvironment.ObjectMgr.GetMetaObjectStub(mos.ProjectHandle, mos.ParentObjectGuid);
            }
            // Each step reads the parent from the stub's own project handle, so the returned guid
            // belongs to the project where the match was found.
            return mos.ObjectGuid;
        }

        #endregion

        #region ILibraryInfo

        internal static void InsertLibraryInfo(ILibraryInfo info, Int32 nProjectHandle, Guid objectGuid)
        {
            // Versioned info is checked first, so an object implementing both info interfaces
            // takes the versioned path; info of any other kind inserts nothing.
            if (info is IVersionLibraryInfo)
            {
                // A non-empty display name makes TryToInsertLibrary load a fixed library version;
                // the placeholder arguments stay empty.
                TryToInsertLibrary
                        (nProjectHandle,
                        objectGuid,
                        info.LibraryName,
                        (info as IVersionLibraryInfo).DisplayName,
                        String.Empty,
                        String.Empty,
                        Guid.Empty,
                        info.InsertAsSystemLibrary
                    );
                return;
            }
            if (info is IPlaceholderLibraryInfo)
            {
                // Here the display name is empty, which sends TryToInsertLibrary down the
                // placeholder path with the given default resolution and resolver.
                TryToInsertLibrary
                        (nProjectHandle,
                        objectGuid,
                        info.LibraryName,
                        String.Empty,
                        (info as IPlaceholderLibraryInfo).PlaceholderName,
                        (info as IPlaceholderLibraryInfo).DefaultResolution,
                        (info as IPlaceholderLibraryInfo).ResolverGuid,
                        info.InsertAsSystemLibrary
                    );
            }
        }

        /// <summary>
        /// Only direct children of the application are searched; the first whose type is a library
        /// manager is returned, else Guid.Empty.
        /// </summary>
        public static Guid GetApplicationLibMan(int nProjectHandle, Guid applicationObjectGuid)
        {
            IMetaObjectStub mos = APEnvironment.ObjectMgr.GetMetaObjectStub(nProjectHandle, applicationObjectGuid);
            foreach (Guid gd in mos.SubObjectGuids)
            {
                IMetaObjectStub mosApplication = APEnvironment.ObjectMgr.GetMetaObjectStub(nProjectHandle, gd);
                if (typeof(ILibManObject).IsAssignableFrom(mosApplication.ObjectType))
                    return gd;
            }
            return Guid.Empty;
        }

        public static ILibManItem FindDataSourcesLibraryInLibMan(Int32 nProjectHandle, Guid libManObjectGuid)
        {
            // Reads the library manager object; GetAllLibraries is called with false.
            IObject iObject = APEnvironment.ObjectMgr.GetObjectToRead(nProjectHandle, libManObjectGuid).Object;
            ILibManObject libMan = (iObject as ILibManObject);
            ILibManItem[] items = libMan.GetAllLibraries(false);
            foreach (ILibManItem item in items)
            {
                String stName = String.Empty;
                
                // read libname
                if (item.Name.IndexOf(',') > 0)
                {
                    stName = item.Name.Substring(0, item.Name.IndexOf(','));
                    if (String.Compare(stName, DataSourcesLibName, StringComparison.OrdinalIgnoreCase) == 0)
                        return item;
                }
                else if (item.Name.StartsWith("#"))
                {
                    if (String.Compare(item.Name.Substring(1), DataSourcesLibName, StringComparison.OrdinalIgnoreCase) == 0)
                        return item;
                }
            }
            // Null means no library manager entry names the data-sources library.
            return null;
        }

        public static bool TryToInsertDataSourcesLibrary(Int32 nProjectHandle, Guid objectGuid)
        {
            // Any exception while reading the customization or loading the library is swallowed
            // and reported as false, so callers only learn success or failure.
            try
            {
                // create placeholder library
                String stDataSourcesLibrary = DefaultDataSourcesLibrary;

                // read placeholder from OEM data
                IOEMCustomization customization = (APEnvironment.Engine as IEngine3).OEMCustomization;
                // An OEM value under section "DataSources", key "LibraryNameWithVersion" replaces
                // the built-in default resolution.
                if (customization.HasValue("DataSources", "LibraryNameWithVersion"))
                    stDataSourcesLibrary = customization.GetStringValue("DataSources", "LibraryNameWithVersion");
            
                // Inserted as a system library via the placeholder path, because the display name
                // argument is empty.
                TryToInsertLibrary(nProjectHandle, objectGuid, DataSourcesLibName, String.Empty, DataSourcesPlaceholder, stDataSourcesLibrary, Guid.Empty, true);
                return true;
            }
            catch
            {
                return false;
            }
        }

        private static void TryToInsertLibrary(Int32 nProjectHandle, Guid objectGuid, String stLibraryName, String stDisplayName, String stPlaceholderName, String stDefaultResolution, Guid resolverGuid, bool bSystemLibrary)
        {
            // Without a primary project nothing is loaded and no error is raised.
            if (APEnvironment.Engine.Projects.PrimaryProject == null)
                return;
            // Loading and the referenced-library query use the primary project's handle, while the
            // application is found from nProjectHandle and objectGuid.
            Int32 nPrimaryHandle = APEnvironment.Engine.Projects.PrimaryProject.Handle;
            Guid applicationGuid = Common.GetApplicationGuid(nProjectHandle, objectGuid);       
            String [] stsCurrentLibs = (APEnvironment.LibraryLoader as ILibraryLoader3).GetReferencedLibraries(nPrimaryHandle, applicationGuid, null, null);
            bool bExact;
            // bExact is set only when a referenced library has the same name, placeholder and
            // version; a match on name and placeholder with a different version still leads to a
            // load below.
            String stExisting = FindCorrelatingLibIf(stLibraryName, stsCurrentLibs, out bExact);
            if (bExact)
            {
                // there was a library with the same version loaded
                return;
            }
            // A display name selects a fixed-version load; otherwise the placeholder load runs,
            // which throws if the placeholder name or default resolution is empty.
            if (!String.IsNullOrEmpty(stDisplayName))
                LoadLibrary(nPrimaryHandle, applicationGuid, stDisplayName, bSystemLibrary);
            else
                LoadPlaceholderLibrary(nPrimaryHandle, applicationGuid, stPlaceholderName, stDefaultResolution, resolverGuid, bSystemLibrary);
        }

        /// <summary>
        /// Loads specified Library in the given application
        /// </summary>
        /// <param name="stDisplayName">DisplayName of the library.</param>
        private static void LoadLibrary(int nProjectHandle, Guid gdApplication, String stDisplayName, bool bSystemLibrary)
        {
            // Both checks throw ArgumentNullException before the loader is called, so an object
            // outside any application fails here.
            if (gdApplication == Guid.Empty)
                throw new ArgumentNullException("gdApplication");
            if (String.IsNullOrEmpty(stDisplayName))
                throw new ArgumentNullException("stDisplayName");
            APEnvironment.LibraryLoader.LoadLibrary(stDisplayName, nProjectHandle, gdApplication, bSystemLibrary);
        }

        /// <summary>
        /// Loads specified placeholder Library in the given application
        /// </summary>
        /// <param name="stPlaceholderName">Placeholder name of the library.</param>
        /// <param name="stDefaultResolution">Default resolution of the placeholder.</param>
        private static void LoadPlaceholderLibrary(Int32 nProjectHandle, Guid gdApplication, String stPlaceholderName, String stDefaultResolution, Guid resolverGuid, bool bSystemLibrary)
        {
            // All three argument checks run before the loader, and an empty default resolution is
            // rejected like an empty placeholder name.
            if (gdApplication == Guid.Empty)
                throw new ArgumentNullException("gdApplication");
            if (String.IsNullOrEmpty(stPlaceholderName))
                throw new ArgumentNullException("stPlaceholderName");
            if (String.IsNullOrEmpty(stDefaultResolution))
                throw new ArgumentNullException("stDefaultResolution");
            APEnvironment.LibraryLoader.LoadPlaceholderLibrary(stPlaceholderName, stDefaultResolution, nProjectHandle, gdApplication, resolverGuid, bSystemLibrary);
        }

        /// <summary>
        /// Searches for a library in the list with the same name and placeholder
        /// </summary>
        private static String FindCorrelatingLibIf(String stLibtoLoad, String[] stsCurrentLibs, out bool bExactMatch)
        {
            // The out flag starts false so every early return reports no exact match.
            bExactMatch = false;
            String stNameToLoad, stVersionToLoad, stPlaceholderToLoad;
            // parse the library-to-load's displayname
            if (!(APEnvironment.LibraryLoader as ILibraryLoader3).ParseDisplayName(stLibtoLoad, out stNameToLoad, out stVersionToLoad, out stPlaceholderToLoad))
                return null;
            // loop through all libs currently loaded and parse their displaynames
            foreach (String stLoaded in stsCurrentLibs)
            {
                String stName, stVersion, stPlaceholder;
                // Referenced entries that fail to parse are skipped instead of ending the search.
                if ((APEnvironment.LibraryLoader as ILibraryLoader3).ParseDisplayName(stLoaded, out stName, out stVersion, out stPlaceholder))
                {
                    // check for equality of the libraries placeholdername
                    if (stPlaceholder == stPlaceholderToLoad && stName == stNameToLoad)
                    {
                        // exact match iff stVersion == stVersionToLoad
                        bExactMatch = (stVersion == stVersionToLoad);
                        // The first entry matching both name and placeholder is returned, whether
                        // or not its version matched.
                        return stLoaded;
                    }
                }
            }
            return null;
        }
        #endregion

        #region Visu

        /// <summary>
        /// Simple routine to find visualizations 
        /// intended to find them in all referenced applications
        /// </summary>
        /// <param name="stObjectName"></param>
        /// <param name="nSearchingProjectHandle"></param>
        /// <param name="gdVisuSearchApplication"></param>
        /// <param name="visualObjectSearchAlgorithms2"></param>
        /// <param name="iProjHandle">project handle found</param>
        /// <param name="gdObj">guid found</param>
        /// <returns></returns>
        public static IMetaObjectStub FindMetaObjectStubInAllProjectsByFullname(
            string stObjectName,
            int nSearchingProjectHandle, Guid gdVisuSearchApplication, IVisualObjectSearchAlgorithms2 visualObjectSearchAlgorithms2,
            out int iProjHandle, out Guid gdObj)
        {
            // The out values start as the inputs, so on any failure they echo the search project
            // handle and application guid.
            iProjHandle = nSearchingProjectHandle;
            gdObj = gdVisuSearchApplication;

            IMetaObjectStub mosVisuEditor = null;
            // A negative project handle or a missing search object skips the search entirely and
            // returns null.
            if (nSearchingProjectHandle >= 0 && visualObjectSearchAlgorithms2 != null)
            {
                if (visualObjectSearchAlgorithms2.FindVisualization(stObjectName, nSearchingProjectHandle, gdVisuSearchApplication,
                    out iProjHandle, out gdObj))
                {
                    // The stub is read from the project where the visualization was found, which
                    // may differ from the searching project.
                    mosVisuEditor = APEnvironment.ObjectMgr.GetMetaObjectStub(iProjHandle, gdObj);
                }
            }

            return mosVisuEditor;
        }

        private static IEnumerable<IVisualElem> GetVisuElemsFlat(IVisualElemList elems)
        {
            // Elements are enumerated through the flat-list wrapper initialized with the list, not
            // by walking the list itself.
            IFlatVisualElementList flatList = APEnvironment.CreateFlatVisualElementWrapper();
            flatList.Initialize(elems);
            return flatList;
        }

        private static IEnumerable<IVisualElem> GetVisuElems(IVisualObject vo)
        {
            return GetVisuElemsFlat(vo.VisualElemList);
        }

        public static void CreateFrameVisus(IVisualCallTreeNode parent, string[] frameVisus, IMetaObjectStub[] mosVisus, int nSearchingProjectHandle, Guid gdVisuSearchApplication, IVisualObjectSearchAlgorithms2 visualObjectSearchAlgorithms2)
        {
            // The table lives per call, so names are made unique only among the visualizations of
            // one frame, not across the whole tree.
            CaseInsensitiveHashtable cih = new CaseInsensitiveHashtable();
            foreach (string visu in frameVisus)
            {
                Guid gdObj = Guid.Empty;

                int iProjHandle = -1;
                // Names that can't be resolved or read are skipped and add no node.
                IMetaObjectStub mosVisu = FindMetaObjectStubInAllProjectsByFullname(
                    visu, nSearchingProjectHandle, gdVisuSearchApplication, visualObjectSearchAlgorithms2,
                    out iProjHandle, out gdObj);
                if (mosVisu != null)
                {
                    IMetaObject mo = APEnvironment.ObjectMgr.GetObjectToRead(mosVisu.ProjectHandle, mosVisu.ObjectGuid);
                    if (mo != null)
                    {
                        IVisualObject dnv = mo.Object as IVisualObject;
                        string stuniqueName = mo.Name;
                        int iTry = 1;
                        // Repeated names get a counter suffix: three entries named "Main" become
                        // "Main", "Main_1" and "Main_2", since each clash tries the next number.
                        while (cih.Contains(stuniqueName))
                            stuniqueName = mo.Name + "_" + iTry++;

                        cih.Add(stuniqueName, null);
                        var visuNode = new VisuVisualCallTreeNode(stuniqueName);
                        parent.AddNode(visuNode);
                        // Each frame element becomes a child node, and the visualizations it
                        // contains are added beneath it by recursion.
                        foreach (IVisualElem elem in GetVisuElems(dnv))
                        {
                            if (elem.IsFrame)
                            {
                                IVisualFrameInfo info = elem.FrameInformation;
                                IVisualCallTreeNode framenode = CreateFrameCalltreeNode(visuNode, elem);
                                string[] visus = info.ContainedVisualizations;
                                // The recursion searches from the project where this visualization
                                // was found, while the application guid stays the original one.
                                CreateFrameVisus(framenode, visus, mosVisus, iProjHandle, gdVisuSearchApplication, visualObjectSearchAlgorithms2);
                            }
                        }
                    }
                }
            }
        }

        public static IMetaObjectStub FindMos(string visu, IMetaObjectStub[] mosVisus)
        {
            // The first stub whose name matches ignoring case is returned, else null.
            foreach (var item in mosVisus)
            {
                if (String.Compare(item.Name, visu, StringComparison.OrdinalIgnoreCase) == 0)
                    return item;
            }
            return null;
        }



        public static string GetVisualizationPath(IMetaObject metaObject, Int32 nProjectHandleApp, Guid gdApp, IVisualObjectSearchAlgorithms algorithms)
        {
            // Both arguments are required; null throws ArgumentNullException before any lookup.
            if (metaObject == null)
                throw new ArgumentNullException("metaObject");
            if (algorithms == null)
                throw new ArgumentNullException("algorithms");

            // The extended interface yields a path relative to the given application; otherwise
            // only the object's own handle and guid are used.
            IVisualObjectSearchAlgorithms2 newAlgs = algorithms as IVisualObjectSearchAlgorithms2;
            if (newAlgs != null)
            {
                return newAlgs.GetVisualizationPathWithContext(metaObject.ProjectHandle, metaObject.ObjectGuid, nProjectHandleApp, gdApp);
            }
            return algorithms.GetVisualizationPath(metaObject.ProjectHandle, metaObject.ObjectGuid);
        }

        public static void UpdateFrameTableForDataSourceSelections(IVisualCallTreeNode[] nodes, DataSourceObject[] dataSourceObjects)
        {
            // Every root node receives the same array of data-source objects, in array order.
            foreach (IVisualCallTreeNode node in nodes)
                node.Update(dataSourceObjects);
        }

        public static IVisualCallTreeNode[] CreateFrameTable(IMetaObject metaObjectDatasources, IVisualObjectSearchAlgorithms2 visualObjectSearchAlgorithms2)
        {
            List<IVisualCallTreeNode> listCallTreeNode = new List<IVisualCallTreeNode>();
            List<IMetaObjectStub> listVisus = new List<IMetaObjectStub>();


            // Every object in the data-sources object's project is scanned, not only those under
            // its application.
            Guid[] objects = APEnvironment.ObjectMgr.GetAllObjects(metaObjectDatasources.ProjectHandle);
            Guid gdApp = GetApplicationGuid(metaObjectDatasources.ProjectHandle, metaObjectDatasources.ObjectGuid);


            foreach (Guid gdObj in objects)
            {
                IMetaObjectStub moStub = APEnvironment.ObjectMgr.GetMetaObjectStub(metaObjectDatasources.ProjectHandle, gdObj);

                // Visualization stubs are only collected here; nodes are built in the second pass,
                // after the scalable check over all objects.
                if (typeof(PELTELOR.ElreVia.VisualObject.IVisualObject).IsAssignableFrom(moStub.ObjectType))
                    listVisus.Add(moStub);

                if (typeof(PELTELOR.ElreVia.VisualObject.IVisualManagerObject2).IsAssignableFrom(moStub.ObjectType))
                {
                    IVisualManagerObject2 visManager =
                        APEnvironment.ObjectMgr.GetObjectToRead(metaObjectDatasources.ProjectHandle, moStub.ObjectGuid).Object as IVisualManagerObject2;
                    if (visManager != null)
                    {
                        // no framevisu if scalable
                        PELTELOR.ElreVia.VisualObject.EDisplayVariant eVariant
                            = APEnvironment.CreateVisualizationInformationService().GetCurrentDisplayVariants(visManager.MetaObject.ProjectHandle, gdApp);
                        // If any visualization manager reports a scalable display variant for the
                        // application, an empty array is returned, since no nodes exist yet at
                        // this point.
                        if (eVariant.HasFlag(PELTELOR.ElreVia.VisualObject.EDisplayVariant.Scalable))
                            return listCallTreeNode.ToArray();
                    }
                }
            }

            // Each visualization gets a root node only when its nearest application is the same
            // application as the data-sources object.
            foreach (IMetaObjectStub moStub in listVisus)
            {
                try
                {
                    Guid gd2 = GetApplicationGuid(moStub.ProjectHandle, moStub.ObjectGuid);
                    if (gd2 != Guid.Empty && gd2 == gdApp)
                    {
                        IMetaObject currentMo =
                            APEnvironment.ObjectMgr.GetObjectToRead(moStub.ProjectHandle, moStub.ObjectGuid);
                        if (currentMo != null)
                        {

                            // The root node is named by the visualization's path, while nested
                            // frame visualizations are named by their object name.
                            string stPath = GetVisualizationPath(currentMo, metaObjectDatasources.ProjectHandle, gdApp, visualObjectSearchAlgorithms2);
                            IVisualObject dnv = currentMo.Object as IVisualObject;
                            var visuNode = new VisuVisualCallTreeNode(stPath);
                            listCallTreeNode.Add(visuNode);

                            foreach (IVisualElem elem in GetVisuElems(dnv))
                            {
                                if (elem.IsFrame)
                                {
                                    IVisualFrameInfo info = elem.FrameInformation;
                                    IVisualCallTreeNode framenode = CreateFrameCalltreeNode(visuNode, elem);
                                    string[] visus = info.ContainedVisualizations;
                                    // The nested search starts in the visualization's own project
                                    // and receives every collected visualization stub.
                                    CreateFrameVisus(framenode, visus, listVisus.ToArray(), dnv.MetaObject.ProjectHandle, gdApp, visualObjectSearchAlgorithms2);
                                }
                            }
                        }
                    }
                }
                catch
                {
                }
            }



            return listCallTreeNode.ToArray();
        }

        /// <summary>
        /// The frame node is named by the element's instance name and carries every visualization
        /// node found in the element's description tree.
        /// </summary>
        private static IVisualCallTreeNode CreateFrameCalltreeNode(IVisualCallTreeNode nodeParent, IVisualElem elem)
        {
            List<IVisualizationNode> list = new List<IVisualizationNode>();
            ExtractVisualizationNodes(elem, list);
            IVisualCallTreeNode node = new FrameVisualCallTreeNode(elem.InstanceName, list);
            nodeParent.AddNode(node);

            return node;
        }

        /// <summary>
        /// Collects depth-first, parent before children, over all top-level type nodes, then
        /// updates the element with StatTreeChanged once the collection is complete.
        /// </summary>
        private static void ExtractVisualizationNodes(IVisualElem elem, List<IVisualizationNode> replacementList)
        {
            foreach (ITypeNode node in elem.DescriptionTree.TypeNodes)
                ExtractVisualizationNodesRecursive(node, replacementList);
            elem.Update(VisualUpdateFlags.StatTreeChanged);
        }
        private static void ExtractVisualizationNodesRecursive(ITypeNode current, List<IVisualizationNode> replacementList)
        {
            // Type nodes that are not visualization nodes are still descended into, so nested
            // replacements are found at any depth.
            IVisualizationNode replacement = current as IVisualizationNode;
            if (replacement != null)
                replacementList.Add(replacement);

            foreach (ITypeNode sub in current)
                ExtractVisualizationNodesRecursive(sub, replacementList);
        }

        #endregion

    }

    /// <summary>
    /// Helper class to create a SearchableTextBlock
    /// </summary>
    public class SearchableTextBlockHelper
    {
        /// <summary>
        /// Holds the text and position until GetTextBlock is called; before SetText they are null
        /// and 0.
        /// </summary>
        string _stText;
        long _lPos;

        public void SetText(string stText, long lPos)
        {
            _stText = stText;
            _lPos = lPos;
        }

        public SearchableTextBlock GetTextBlock()
        {
            // Builds a block with two offsets, both 0, and two position ids, 0 and the stored
            // position; each call makes a new block.
            return new SearchableTextBlock() { Text = _stText, PositionOffsets = new int[] { 0, 0 }, PositionIds = new long[] { 0, _lPos } };
        }
    }

    public class SourcePositionHelperImpl : ISourcePositionHelper
    {
        IDataSourceObject _dso;
        /// <summary>
        /// A null data source object throws at construction, so every helper holds one.
        /// </summary>
        public SourcePositionHelperImpl(IDataSourceObject dso)
        {
            if (dso == null) throw new ArgumentNullException("dso");
            _dso = dso;
        }
        public ISourcePositionInfo GetPositionInfo(long lPosition)
        {
            // Decodes the packed long into page type, mapping id and details through
            // SourcePositionTool.
            SourcePositionTool sp = new SourcePositionTool(lPosition);
            return sp.GetPositionInfo(_dso) as ISourcePositionInfo;
        }

        public long GetSourcePosition(ISourcePositionInfo info)
        {
            // Encodes the other way; page types without a case there give 0.
            return SourcePositionTool.CreateForMapping(info);
        }


        public ISourcePositionInfo CreateNewPositionInfo()
        {
            return new SourcePosition();
        }
    }

    /// <summary>
    /// A mutable holder for a decoded position; GetSourcePosition packs its three fields into a
    /// long.
    /// </summary>
    public class SourcePosition : ISourcePositionInfo
    {
        private DataSourceEditorPageType _pageType;

        private long _mappingId;
        private MappingPositionInfo _mappingInfo;
        public DataSourceEditorPageType DataSourceEditorPageType
        {
            get { return _pageType; }
            set { _pageType = value; }
        }

        public long MappingId
        {
            get { return _mappingId; }
            set { _mappingId = value; }
        }

        public MappingPositionInfo MappingDetails
        {
            get { return _mappingInfo; }
            set { _mappingInfo = value; }
        }

        public long GetSourcePosition()
        {
            return SourcePositionTool.CreateForMapping(this);
        }
    }

    /// <summary>
    /// Methods to convert between the long sourceposition and the mapping data of a data source
    /// 
    ///  The following masks are used:
    ///  
    /// Bit 44..47: Type
    ///    1 = mapping instance top level, 2 = mapping type, 4 = mapping type member, 0xF = invalid
    /// Bit 12..43: Id
    /// Bit 0..7: Mapping details
    /// 
    /// </summary>
    class SourcePositionTool
    {
        /// <summary>
        /// Masks for the 48-bit layout: type in bits 44 to 47, id in bits 12 to 43, mapping details
        /// in bits 0 to 7; bits 8 to 11 are never set.
        /// </summary>
        private abstract class BitHelper
        {
            internal const long MappingInstanceTopLevel = 0x0000_1000_0000_0000L;
            internal const long MappingType = 0x0000_2000_0000_0000L;
            internal const long MappingTypeMember = 0x0000_4000_0000_0000L;
            internal const long Invalid = 0x0000_F000_0000_0000L;

            internal const long TypeMask = 0x0000_F000_0000_0000L;
            internal const long IdMask = 0x0000_0FFF_FFFF_F000L;
            internal const long MappingDataMask = 0x0000_0000_0000_00FFL;

        }






        /// <summary>
        /// The whole packed position; decoding reads it through the masks and MappingInfo rewrites
        /// only its low byte.
        /// </summary>
        private long _lPos;
        public SourcePositionTool(long lPos)
        {
            _lPos = lPos;
        }

        private bool IsMappingInstanceTopLevel
        {
            get
            {
                // The type bits are compared as a whole, so any value other than 1, 2 or 4 in bits
                // 44 to 47, including 0 and 0xF, matches none of the three kinds.
                return ((_lPos & BitHelper.TypeMask) == BitHelper.MappingInstanceTopLevel);
            }
        }

        private bool IsMappingType
        {
            get
            {
                return ((_lPos & BitHelper.TypeMask) == BitHelper.MappingType);
            }
        }

        private bool IsMappingTypeMember
        {
            get
            {
                return ((_lPos & BitHelper.TypeMask) == BitHelper.MappingTypeMember);
            }
        }
        private int Id
        {
            get
            {
                // Masks out bits 12 to 43 and shifts them down, so 0x0000_1000_0000_5003 gives id
                // 5.
                return (int)((_lPos & BitHelper.IdMask) >> 12);
            }
        }

        public long Position
        {
            get
            {
                return _lPos;
            }
        }

        /// <summary>
        /// Returns the position pragma for this SourcePosition.
        /// </summary>
        public string PositionPragma
        {
            get { return string.Format("{{p {0}}}", _lPos); }
        }

        public static string EmptyPositionPragma
        {
            get
            {
                // Position 0 gives "{p 0}".
                SourcePositionTool spt = new SourcePositionTool(0);
                return spt.PositionPragma;
            }
        }

        public MappingPositionInfo MappingInfo
        {
            set
            {
                // Clears the low byte and writes the new details into it, leaving type and id
                // untouched: 0x...5003 with details 7 becomes 0x...5007.
                _lPos &= ~BitHelper.MappingDataMask;
                _lPos |= ((long)value & BitHelper.MappingDataMask);
            }
        }

        #region creators
        /// <summary>
        /// Example: an Instance page with MappingId 5 and details 3 gives 0x1000_0000_0000 | 0x5000
        /// | 0x3 = 0x0000_1000_0000_5003, which is 17592186064899; ids are masked to bits 12 to 43
        /// after shifting, so higher id bits are dropped.
        /// </summary>
        public static long CreateForMapping(ISourcePositionInfo info)
        {
            long l = 0;
            switch (info.DataSourceEditorPageType)
            {
                case DataSourceEditorPageType.Instance:
                    l = BitHelper.MappingInstanceTopLevel
                        | ((info.MappingId << 12) & BitHelper.IdMask)
                        | ((long)info.MappingDetails & BitHelper.MappingDataMask);
                    break;
                case DataSourceEditorPageType.Type:
                    l = BitHelper.MappingType
                        | ((info.MappingId << 12) & BitHelper.IdMask)
                        | ((long)info.MappingDetails & BitHelper.MappingDataMask);
                    break;
                case DataSourceEditorPageType.TypeMember:
                    l = BitHelper.MappingTypeMember
                        | ((info.MappingId << 12) & BitHelper.IdMask)
                        | ((long)info.MappingDetails & BitHelper.MappingDataMask);
                    break;
                // Page types outside the three cases return 0, which decodes with Invalid details.
                default: break;
            }
            return l;
        }

        public static SourcePositionTool CreateForMappingInstanceTopLevel(IMappingInstanceToplevel mappingInstance, MappingPositionInfo info)
        {
            // Only the concrete top-level instance class carries the id used here; any other
            // implementation, or null, yields the invalid position.
            MappingInstanceToplevel instance = mappingInstance as MappingInstanceToplevel;
            if (instance == null)
                return InvalidPosition;
            return new SourcePositionTool(BitHelper.MappingInstanceTopLevel | ((instance.Id << 12) & BitHelper.IdMask) | ((long)info & BitHelper.MappingDataMask));
        }


        public static SourcePositionTool CreateForMappingTypeMember(IMappingInstanceMember mappingInstance, MappingPositionInfo info)
        {
            // Same rule for members: anything that isn't the concrete member class gives the
            // invalid position.
            MappingInstanceMember instance = mappingInstance as MappingInstanceMember;
            if (instance == null)
                return InvalidPosition;
            return new SourcePositionTool(BitHelper.MappingTypeMember | ((instance.Id << 12) & BitHelper.IdMask) | ((long)info & BitHelper.MappingDataMask));
        }

        public static SourcePositionTool CreateForMappingType(IMappingTypeBase mappingType, MappingPositionInfo info)
        {

            // A null mapping type gives the invalid position; any non-null implementation is
            // accepted.
            if (mappingType == null)
                return InvalidPosition;

            return new SourcePositionTool(BitHelper.MappingType | ((mappingType.Id << 12) & BitHelper.IdMask) | ((long)info & BitHelper.MappingDataMask));

        }
        #endregion

        /// <summary>
        /// Sets all four type bits, which decode as no known kind, so details come back as Invalid.
        /// </summary>
        public static SourcePositionTool InvalidPosition { get { return new SourcePositionTool(BitHelper.Invalid); } }
        public SourcePosition GetPositionInfo(IDataSourceObject dso)
        {
            // Decoding does not read the data source object; every value comes from the packed
            // long.
            SourcePosition sp = new SourcePosition();
            sp.MappingId = this.Id;
            // The low byte is always copied first, so valid kinds keep their details and only
            // unknown kinds overwrite them.
            sp.MappingDetails = (MappingPositionInfo)(_lPos & 0x00FF);

            if (this.IsMappingInstanceTopLevel)
            {
                sp.DataSourceEditorPageType = DataSourceEditorPageType.Instance;
            }
            else if (this.IsMappingType)
            {
                sp.DataSourceEditorPageType = DataSourceEditorPageType.Type;
            }
            else if (this.IsMappingTypeMember)
            {
                sp.DataSourceEditorPageType = DataSourceEditorPageType.TypeMember;
            }
            else
            {
                // An unknown type keeps the decoded id but leaves the page type at its default and
                // marks the details invalid.
                sp.MappingDetails = MappingPositionInfo.Invalid;
            }
            return sp;
        }
    }

    /// <summary>
    /// Every interface member is implemented explicitly and passes straight through to the base
    /// generator.
    /// </summary>
    class LocalUniqueIdGenerator : DefaultUniqueIdGenerator, IUniqueIdGenerator
    {
        #region IUniqueIdGenerator Members

        void IUniqueIdGenerator.Reset()
        {
            base.Reset();
        }

        long IUniqueIdGenerator.GetNext(bool bMarkAsUsed)
        {
            return base.GetNext(bMarkAsUsed);
        }

        void IUniqueIdGenerator.Use(long nId)
        {
            base.Use(nId);
        }

        bool IUniqueIdGenerator.IsUsed(long nId)
        {
            return base.IsUsed(nId);
        }

        void IUniqueIdGenerator.RestoreFromString(string st)
        {
            base.RestoreFromString(st);
        }

        string IUniqueIdGenerator.StoreToString()
        {
            return base.StoreToString();
        }

        #endregion
    }

    /// <summary>
    /// Helper class to check if a compiler version is greater or equal
    /// </summary>
    public static class CompilerVersions
    {
        public static bool GE_V35_10
        {
            get
            {
                return CheckVersion(3, 5, 10);
            }
        }
        public static bool GE_V35_11
        {
            get
            {
                return CheckVersion(3, 5, 11);
            }
        }
        public static bool GE_V35_12
        {
            get
            {
                return CheckVersion(3, 5, 12);
            }
        }
        public static bool GE_V35_13
        {
            get
            {
                return CheckVersion(3, 5, 13);
            }
        }
        public static bool GE_V35_14
        {
            get
            {
                return CheckVersion(3, 5, 14);
            }
        }
        public static bool GE_V35_15
        {
            get
            {
                return CheckVersion(3, 5, 15);
            }
        }


        /// <summary>
        /// Major, minor, build and revision are passed in that order to the version manager's
        /// greater-or-equal test.
        /// </summary>
        private static bool CheckVersion(ushort nMajor, ushort nMinor, ushort nBuild, ushort nRevision = 0)
        {
            return APEnvironment.CompilerVersionMgr.CompilerVersionGreaterEq(nMajor, nMinor, nBuild, nRevision);
        }
    }
}
