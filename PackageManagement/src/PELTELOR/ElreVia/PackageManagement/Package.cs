/*
 * Builds an in-memory model of an installable package from an XML manifest and lets a designer
 * edit it through browsable properties. The parsing constructor works in a fixed order: it checks
 * the drive and reads the origin file, checks the required installer version, then reads the
 * string table, the general metadata, the target directory definitions and finally the components.
 * Each component goes into a registry keyed by its id, and that registry, not the top-level array,
 * backs lookups and the recursive component list. Code that adds or removes components must
 * therefore keep both in step. Additional packages can be merged in; this renumbers colliding
 * component ids and all target directory ids of Package sources, then rewrites the references to
 * match.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Schema;
using System.Resources;
using PELTELOR.ElreVia.Core.OnlineHelp;
using PELTELOR.ElreVia.Utilities;

namespace PELTELOR.ElreVia.PackageManagement
{   
    /// <summary>
    /// Object model for the package format.
    /// </summary>
    [Serializable]
    class Package : AbstractAnnotation, IPackage7, IPackage6, IPackage5, IPackage4, IPackage3, IPackage2, IPackage, IPackageDesignEntity, IContainerObject, IHasAssociatedOnlineHelpTopic {

        /// <summary>
        /// Directory the manifest's files are resolved against. It may be empty but never null
        /// after the parsing constructor.
        /// </summary>
        private string _stBaseDir;
        private PackageEngine _packageEngine;
        /// <summary>
        /// Holds top-level components only, in manifest order. Nested components are reached
        /// through each component's ChildComponents.
        /// </summary>
        private IComponent[] _components;
        /// <summary>
        /// The field initializers give both constructors an empty table, so the parsing constructor
        /// can fill the string table before localized values are resolved against it.
        /// </summary>
        private StringTable _stringTable = new StringTable();
        private FileTable _fileTable = new FileTable();
        /// <summary>
        /// Registry of every registered component keyed by Id, whether top-level or nested. Ids
        /// must be unique across the whole package.
        /// </summary>
        private Dictionary<int, Component> _allComponents = new Dictionary<int, Component>(); 
        private TargetDirectoryDefinition[] _targetDirectoryDefinitions;

        private Guid _id;
        private Version _version;
        private ILocalizedString _lstName;
        private ILocalizedString _lstVendor;
        private ILocalizedString _lstCopyright;
        private ILocalizedString _lstDescription;
        private Icon _icon;
        private ILocalizedPath _html;
        private ILocalizedPath _licenseAgreement;
        private Version _requiredInstallerVersion;
        private ILocalizedPath _readMe;
        private StoreInfo _storeInfo;
        private string _originURL;
        private string _stBuild;
        private bool _bIs64BitCompatible;
        /// <summary>
        /// Defaults to true, and only the parsing constructor changes it.
        /// </summary>
        private bool _checkFileReferences = true;

        /// <summary>
        /// These are the return codes of the Win32 GetDriveType function. The constructor tests
        /// unknown and no-root through the &lt;= comparison, and remote and RAM disk by equality.
        /// </summary>
        private const uint DRIVE_UNKNOWN = 0u;
        private const uint DRIVE_NO_ROOT_DIR = 1u;
        private const uint DRIVE_REMOVABLE = 2u;
        private const uint DRIVE_FIXED = 3u;
        private const uint DRIVE_REMOTE = 4u;
        private const uint DRIVE_CDROM = 5u;
        private const uint DRIVE_RAMDISK = 6u;

        #region Construction

        /// <summary>
        /// Parses a manifest element whose files live under stBaseDir. An empty stBaseDir skips the
        /// drive check and makes the origin and marker file lookups relative to the current
        /// directory. Throws InvalidOperationException for an unsuitable drive or a manifest
        /// needing a newer installer, and XmlSchemaException for duplicate ids.
        /// </summary>
        internal Package(XmlElement element, string stBaseDir, PackageEngine packageEngine, bool checkFileReferences)
        {
            if (element == null)
                throw new ArgumentNullException("element");
            if (stBaseDir == null)
                throw new ArgumentNullException("stBaseDir");
            if (packageEngine == null)
                throw new ArgumentNullException("packageEngine");

            _checkFileReferences = checkFileReferences;

            if (!String.IsNullOrEmpty(stBaseDir))
            {
                // Only removable, fixed and CD-ROM drives pass: codes 0 and 1 fall under the <=
                // test, and 4 and 6 are refused explicitly. For example, a base directory on a
                // mapped network share yields 4 and throws.
                uint type = GetDriveType(Path.GetPathRoot(stBaseDir));
                if (type <= DRIVE_NO_ROOT_DIR || type == DRIVE_REMOTE || type == DRIVE_RAMDISK)
                    throw new InvalidOperationException(Properties.Resources.LocalDriveRequired);
            }
            _stBaseDir = stBaseDir;

            _packageEngine = packageEngine;
            ReadOrigin(stBaseDir);

            // The installer version is checked before any element validation. A manifest written
            // for a newer installer therefore fails with the version message rather than with an
            // error about elements this version does not know.
            XmlElement generalElement = XmlHelper.GetRequiredSingleElement(element, "General");
            _requiredInstallerVersion = XmlHelper.GetOptionalVersionElement(generalElement, "RequiredInstallerVersion", new Version(0, 0, 0, 0));
            Version packageManagerVersion = Assembly.GetExecutingAssembly().GetName().Version;
            if (packageManagerVersion < _requiredInstallerVersion)
                throw new InvalidOperationException(
                    String.Format(Properties.Resources.RequiredInstallerVersion, _requiredInstallerVersion, packageManagerVersion));

            XmlHelper.CheckAllowedElementsNoAttributes(element, new string[] { "Strings", "General", "TargetDirectoryDefinitions", "Components" });
            // Strings must be parsed before the General values below, because the localized string
            // reads resolve through _stringTable.
            XmlElement stringsElement = XmlHelper.GetOptionalSingleElement(element, "Strings");
            if (stringsElement != null)
                _stringTable.Parse(stringsElement);

            XmlHelper.CheckAllowedElementsNoAttributes(
                generalElement, 
                new string[] { "Id", "Version", "Name", "Vendor", "Copyright", "Description", "Icon", "HTML", "RequiredInstallerVersion", 
                "LicenseAgreement", "ReadMe", "Annotation", "Build"});

            _id = XmlHelper.GetRequiredGuidElement(generalElement, "Id");
            _version = XmlHelper.GetRequiredVersionElement(generalElement, "Version");
            _lstName = XmlHelper.GetRequiredLocalizedStringElement(generalElement, "Name", _stringTable);
            _lstVendor = XmlHelper.GetOptionalLocalizedStringElement(generalElement, "Vendor", string.Empty, _stringTable);
            _lstCopyright = XmlHelper.GetOptionalLocalizedStringElement(generalElement, "Copyright", string.Empty, _stringTable);
            _lstDescription = XmlHelper.GetOptionalLocalizedStringElement(generalElement, "Description", string.Empty, _stringTable);
            _icon = XmlHelper.GetOptionalIconElement(generalElement, "Icon", null, stBaseDir);
            // These reads receive this partly built package. _stBaseDir, _packageEngine and
            // _checkFileReferences are already assigned, but targets and components are not yet
            // read.
            _html = XmlHelper.GetOptionalLocalizedPathElement(generalElement, "HTML", null, this);
            _licenseAgreement = XmlHelper.GetOptionalLocalizedPathElement(generalElement, "LicenseAgreement", null, this);
            _readMe = XmlHelper.GetOptionalLocalizedPathElement(generalElement, "ReadMe", null, this);
            _stAnnotation = XmlHelper.GetOptionalStringElement(generalElement, "Annotation");
            _stBuild = XmlHelper.GetOptionalStringElement(generalElement, "Build");

            // The 64-bit flag comes from a file named 64BitCompatible in the base directory, as
            // reported by AuthFile.Exists, not from the manifest.
            _bIs64BitCompatible = AuthFile.Exists(Path.Combine(stBaseDir, "64BitCompatible"));

            XmlElement targetDirectoryDefinitionsElement = XmlHelper.GetOptionalSingleElement(element, "TargetDirectoryDefinitions");
            var list = new List<TargetDirectoryDefinition>();
            if (targetDirectoryDefinitionsElement != null)
            {
                XmlHelper.CheckAllowedElementsNoAttributes(targetDirectoryDefinitionsElement, new string[] { "TargetDirectoryDefinition" });
                // ChildNodes also yields comments and whitespace, so only element nodes become
                // definitions.
                foreach (XmlNode node in targetDirectoryDefinitionsElement.ChildNodes)
                {
                    if (node.NodeType == XmlNodeType.Element)
                    {
                        TargetDirectoryDefinition tdd = new TargetDirectoryDefinition((XmlElement)node, this);
                        // Each new definition is compared with every earlier one, so a repeated Id
                        // throws XmlSchemaException naming that Id.
                        foreach (TargetDirectoryDefinition def in list)
                        {
                            if (tdd.Id == def.Id)
                                throw new XmlSchemaException(
                                    String.Format(Properties.Resources.DuplicateTargetDirectoryDefinition, tdd.Id));
                        }
                        list.Add(tdd);
                    }
                }
            }
            // An absent element gives an empty array, never null.
            _targetDirectoryDefinitions = list.ToArray();

            XmlElement componentsElement = XmlHelper.GetRequiredSingleElement(element, "Components");
            XmlHelper.CheckAllowedElementsNoAttributes(componentsElement, new string[] { "Component" });
            var componentList = new List<Component>();
            foreach (XmlNode node in componentsElement.ChildNodes)
            {
                if (node.NodeType == XmlNodeType.Element)
                {
                    // Top-level components get a null parent. Each is registered right after
                    // construction, so a repeated Id throws XmlSchemaException from
                    // RegisterComponent.
                    var component = new Component((XmlElement)node, this, null);
                    componentList.Add(component);
                    RegisterComponent(component);
                }
            }
            _components = componentList.ToArray();
        }

        internal Package()
        {
            _components = new IComponent[0];
            _targetDirectoryDefinitions = new TargetDirectoryDefinition[0];
            _requiredInstallerVersion = new Version("3.4.1.0");
        }
        /// <summary>
        /// Reads origin.xml from the base directory: the first URL element's value becomes
        /// OriginURL and the first SKUNumber element becomes StoreInfo. If the file is missing or
        /// cannot be loaded, both are cleared. If it loads but has no URL element, _originURL keeps
        /// its previous value, which is null in a new instance. No exception leaves this method.
        /// </summary>
        private void ReadOrigin(string stBaseDir)
        {
            try
            {
                XDocument xDocument = XDocument.Load(Path.Combine(stBaseDir, "origin.xml"));
                try
                {
                    // Only the first match is used, because the break stops after one element.
                    foreach (var url in from origin in xDocument.Descendants("URL") select origin)
                    {
                        _originURL = url.Value;
                        break;
                    }
                }
                catch(Exception)
                {
                    _originURL = string.Empty;;
                }

                try
                {
                    foreach (var sku in from origin in xDocument.Descendants("SKUNumber") select origin)
                    {
                        _storeInfo = new StoreInfo(sku.Value);
                        break;
                    }
                }
                catch(Exception)
                {
                    _originURL = string.Empty;;
                }
            }
            catch (Exception)
            {
                _originURL = string.Empty;
                _storeInfo = null;
            }
        }

        /// <summary>
        /// Win32 call that classifies the drive for a root path such as C:\; its result is compared
        /// with the DRIVE_ constants.
        /// </summary>
        [ DllImport("kernel32.dll")] 
        private static extern uint GetDriveType(string rootPathName);
        
        [Browsable(false)]
        public bool CheckFileReferences
        {
            get { return _checkFileReferences; }
        }

        #endregion

        #region Properties

        /// <summary>
        /// The automation interface member Id.
        /// </summary>
        [Browsable(true), TypeConverter(typeof(GuidConverter)), Mandatory(MandatoryCheckType.Guid), 
        LocalizedDisplayName("PropertyGridPackageDisplayNameAttributeId"), LocalizedDescription("PropertyGridPackageDescriptionId") ]
        public Guid Id
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// The automation interface member Version.
        /// </summary>
        [Browsable(true), TypeConverter(typeof(VersionConverter)), Mandatory(MandatoryCheckType.Version),
        LocalizedDisplayName("PropertyGridPackageDisplayNameAttributeVersion"), LocalizedDescription("PropertyGridPackageDescriptionVersion") ]
        public Version Version
        {
            get { return _version; }
            set { _version = value; }
        }

        /// <summary>
        /// The automation interface member Name.
        /// </summary>
        [Browsable(true), LocalizedDisplayName("PropertyGridPackageDisplayNameAttributeName"), TypeConverter(typeof(LocalizedStringConverter)),
        LocalizedDescription("PropertyGridPackageDescriptionAttributeName"), Mandatory(MandatoryCheckType.String)]
        public ILocalizedString Name
        {
            get { return _lstName; }
            set { _lstName = value; }
        }

        /// <summary>
        /// The automation interface member Vendor.
        /// </summary>
        [Browsable(true), TypeConverter(typeof(LocalizedStringConverter)),
        LocalizedDisplayName("PropertyGridPackageDisplayNameAttributeVendor"), LocalizedDescription("PropertyGridPackageDescriptionVendor") ]
        public ILocalizedString Vendor
        {
            get { return _lstVendor; }
            set { _lstVendor = value; }
        }

        /// <summary>
        /// The automation interface member Copyright.
        /// </summary>
        [Browsable(true), TypeConverter(typeof(LocalizedStringConverter)),
        LocalizedDisplayName("PropertyGridPackageDisplayNameAttributeCopyright"), LocalizedDescription("PropertyGridPackageDescriptionCopyright") ]
        public ILocalizedString Copyright
        {
            get { return _lstCopyright; }
            set { _lstCopyright = value; }
        }

        /// <summary>
        /// The automation interface member Description.
        /// </summary>
        [Browsable(true), TypeConverter(typeof(LocalizedStringConverter)),
        LocalizedDisplayName("PropertyGridPackageDisplayNameAttributeDescription"), LocalizedDescription("PropertyGridPackageDescriptionDescription") ]
        public ILocalizedString Description
        {
            get { return _lstDescription; }
            set { _lstDescription = value; }
        }

        /// <summary>
        /// The automation interface member Icon.
        /// </summary>
        [Browsable(true),
        LocalizedDisplayName("PropertyGridPackageDisplayNameAttributeIcon"), LocalizedDescription("PropertyGridPackageDescriptionIcon") ]
        public Icon Icon
        {
            get { return _icon; }
            set { _icon = value; }
        }

        /// <summary>
        /// The automation interface member Html.
        /// </summary>
        [Browsable(true), TypeConverter(typeof(LocalizedPathConverter)), SerializeAs("HTML"), Mandatory(MandatoryCheckType.FileExists),
        LocalizedDisplayName("PropertyGridPackageDisplayNameAttributeHtml"), LocalizedDescription("PropertyGridPackageDescriptionHTML") ]
        public ILocalizedPath Html
        {
            get { return _html; }
            set { _html = value; }
        }

        /// <summary>
        /// The automation interface member LicenseAgreement.
        /// </summary>
        [Browsable(true), TypeConverter(typeof(LocalizedPathConverter)), Mandatory(MandatoryCheckType.FileExists),
        LocalizedDisplayName("PropertyGridPackageDisplayNameAttributeLicenseAgreement"), LocalizedDescription("PropertyGridPackageDescriptionLicenseAgreement") ]
        public ILocalizedPath LicenseAgreement
        {
            get { return _licenseAgreement; }
            set { _licenseAgreement = value; }
        }

        /// <summary>
        /// The automation interface member RequiredInstallerVersion.
        /// </summary>
        [Browsable(true), TypeConverter(typeof(RequiredInstallerConverterVersion)),
        LocalizedDisplayName("PropertyGridPackageDisplayNameAttributeRequiredInstallerVersion"), LocalizedDescription("PropertyGridPackageDescriptionRequiredInstallerVersion") ]
        public Version RequiredInstallerVersion
        {
            get { return _requiredInstallerVersion; }
            set { _requiredInstallerVersion = value; }
        }

        /// <summary>
        /// The automation interface member ReadMe.
        /// </summary>
        [Browsable(true), TypeConverter(typeof(LocalizedPathConverter)), Mandatory(MandatoryCheckType.FileExists),
        LocalizedDisplayName("PropertyGridPackageDisplayNameAttributeReadMe"), LocalizedDescription("PropertyGridPackageDescriptionReadMe") ]
        public ILocalizedPath ReadMe
        {
            get { return _readMe; }
            set { _readMe = value; }
        }

        /// <summary>
        /// The automation interface member GetTargetDirectoryDefinitions.
        /// </summary>
        public ITargetDirectoryDefinition[] GetTargetDirectoryDefinitions()
        {
            // The internal array is returned itself, not a copy. Because AddObject and
            // RemoveObject replace the array, a reference taken earlier stops reflecting later
            // changes.
            return _targetDirectoryDefinitions;
        }

        /// <summary>
        /// The automation interface member FindTargetDirectoryDefinition.
        /// </summary>
        public ITargetDirectoryDefinition FindTargetDirectoryDefinition(int nId)
        {
            // Linear scan returning the first definition with that Id, or null when none matches.
            foreach (ITargetDirectoryDefinition def in _targetDirectoryDefinitions)
            {
                if (def.Id == nId)
                    return def;
            }
            return null;
        }

        /// <summary>
        /// The automation interface member Components.
        /// </summary>
        [Browsable(false), Mandatory(MandatoryCheckType.Enumeration)]
        public IComponent[] Components
        {
            get { return _components; }
            // The cast requires an array whose runtime type is Component[] or derived; a plain
            // IComponent[] fails with InvalidCastException even when every element is a Component.
            // The registry is not touched.
            set { _components = (Component[])value; }
        }

        /// <summary>
        /// The automation interface member GetComponentsRecursively.
        /// </summary>
        public IComponent[] GetComponentsRecursively()
        {
            // Returns every registered component, nested or not, as a new array in the
            // dictionary's enumeration order rather than tree order. Components added only through
            // AddObject are absent.
            return new List<Component>(_allComponents.Values).ToArray();
        }

        /// <summary>
        /// A list of all registered component Ids.
        /// </summary>
        public IList<int> ComponentIdsRect
        {
            // Returns the registry keys as a new list, so changing the list does not change the
            // registry.
            get { return _allComponents.Keys.ToList(); }
        }

        /// <summary>
        /// The automation interface member FindComponent.
        /// </summary>
        public IComponent FindComponent(int nId)
        {
            Component result;
            // TryGetValue leaves result null for an unknown id, so the method returns null rather
            // than throwing.
            _allComponents.TryGetValue(nId, out result);
            return result;
        }

        /// <summary>
        /// The automation interface member AssertValidComponentReferences.
        /// </summary>
        public void AssertValidComponentReferences()
        {
            // Only evaluating RequiredComponents on each component matters; the value is
            // discarded, so any check happens inside that getter.
            foreach (IComponent component in GetComponentsRecursively())
            {
                _ = component.RequiredComponents;
            }
        }

        /// <summary>
        /// Stores the component under its current Id. A later change of Component.Id does not move
        /// the key, so ids must be final before this call.
        /// </summary>
        internal void RegisterComponent(IComponent component)
        {
            if (component == null)
                throw new ArgumentNullException("component");

            if (!(component is Component))
                throw new ArgumentException("Can not handle an external component");

            // Duplicates are reported as XmlSchemaException even outside manifest parsing, for
            // example during a merge.
            if (_allComponents.ContainsKey(component.Id))
                throw new XmlSchemaException(String.Format(Properties.Resources.DuplicateComponent, component.Id));
            
            _allComponents[component.Id] = (Component)component;
        }

        internal void UnregisterComponent(IComponent component)
        {
            if (component == null)
                throw new ArgumentNullException("component");
            
            // Removing an unknown id is silently ignored, and the ids of nested components stay
            // registered.
            _allComponents.Remove(component.Id);
        }


        /// <summary>
        /// Copies the array into a list and back, so the field always refers to a new array; a null
        /// field is treated as empty. The registry is not updated here.
        /// </summary>
        private void AddComponent(IComponent component)
        {
            List<IComponent> t;
            if (this._components != null)
                t = _components.ToList();
            else
                t = new List<IComponent>();
            t.Add(component);
            this._components = t.ToArray();
        }

        /// <summary>
        /// Removes the first equal entry from the top-level array and the component's own id from
        /// the registry. The ids of its child components remain registered.
        /// </summary>
        private void DeleteComponent(IComponent component)
        {
            if (this._components != null)
            {
                List<IComponent> t = _components.ToList();
                t.Remove(component);
                this._components = t.ToArray();
            }
            if (this._allComponents != null)
                this._allComponents.Remove(component.Id);
        }

        /// <summary>
        /// Uses the same copy-and-replace as the component helpers. Removing a definition that is
        /// not present leaves the contents unchanged.
        /// </summary>
        private void DeleteTargetDirectoryDefinition(TargetDirectoryDefinition targetDirectoryDefinition)
        {
            if (this._targetDirectoryDefinitions != null)
            {
                List<TargetDirectoryDefinition> t = this._targetDirectoryDefinitions.ToList();
                t.Remove(targetDirectoryDefinition);
                this._targetDirectoryDefinitions = t.ToArray();
            }
        }
        private void AddTargetDirectoryDefinition(TargetDirectoryDefinition targetDirectoryDefinition)
        {
            List<TargetDirectoryDefinition> t;
            if (this._targetDirectoryDefinitions != null)
                t = this._targetDirectoryDefinitions.ToList();
            else
                t = new List<TargetDirectoryDefinition>();
            t.Add(targetDirectoryDefinition);
            this._targetDirectoryDefinitions = t.ToArray();
        }
        
        #endregion

        #region Internal properties

        internal StringTable StringTable
        {
            get { return _stringTable; }
            set { _stringTable = value; }
        }

        internal FileTable FileTable
        {
            get { return _fileTable; }
            set { _fileTable = value; }
        }

        #endregion

        
        /// <summary>
        /// The base directory of the package.
        /// </summary>
        [Browsable(false)]
        public string BaseDirectory
        {
            // Changing this after construction does not repeat the drive check or reread
            // origin.xml.
            get { return _stBaseDir; }
            set { _stBaseDir = value; }
        }


        [Browsable(false)]
        public string OriginURL
        {
            get { return _originURL; }
        }

        [Browsable(false)]
        [TypeConverter(typeof(StoreInfoConverter))]
        [LocalizedDisplayName("PropertyGridPackageDisplayNameAttributeStoreInfo")]
        [LocalizedDescription("PropertyGridPackageDescriptionStoreInfo")]
        public IStoreInfo StoreInfo
        {
            get { return _storeInfo; }
            // The cast requires the concrete StoreInfo type; null passes the cast.
            set { _storeInfo = (StoreInfo)value; }
        }
        

        /// <summary>
        /// Walks the component tree depth-first, listing parents before children. For a top-level 1
        /// with children 2 and 3, followed by a top-level 4, the list is [1, 2, 3, 4]. Unlike
        /// ComponentIdsRect, this follows the tree rather than the registry.
        /// </summary>
        internal List<int>GetComponentIdList()
        {
            List<int> protocolList = new List<int>();
            GetComponentIdListRecursively(_components, protocolList);
            return protocolList;
        }

        private void GetComponentIdListRecursively(IComponent[] component, List<Int32> protocolList)
        {
            // The foreach casts each entry to Component, so any other IComponent implementation
            // throws InvalidCastException.
            foreach (Component rootComponent in component)
            {
                protocolList.Add(rootComponent.Id);
                if (rootComponent.ChildComponents != null && rootComponent.ChildComponents.Count() > 0)
                    GetComponentIdListRecursively(rootComponent.ChildComponents, protocolList);
            }
        }
        
        /// <summary>
        /// Returns ids in array order; a null array yields an empty list.
        /// </summary>
        internal List<int>GetTargetDirectoryDefinitionIds()
        {
            List<int> returnList = new List<int>();
            if (_targetDirectoryDefinitions != null)
            {
                for (int i = 0; i < _targetDirectoryDefinitions.Count(); i++)
                {
                    returnList.Add(((ITargetDirectoryDefinition)_targetDirectoryDefinitions[i]).Id);
                }
            }
            return returnList;
        }
        
        /// <summary>
        /// Implements IContainerObject
        /// </summary>
        public bool AcceptsChild(object child)
        {
            // Uses the same type tests as AddObject and RemoveObject, so anything accepted here is
            // handled there.
            if (child is IComponent || child is ITargetDirectoryDefinition)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Implements IContainerObject
        /// </summary>
        public void AddObject(object obj)
        {
            // Components are appended to the top-level array only and are not registered here. An
            // object implementing both interfaces is treated as a component.
            if (obj is IComponent)
            {
                AddComponent((IComponent)obj);
                return;
            }
            if (obj is ITargetDirectoryDefinition)
            {
                // The cast requires the concrete TargetDirectoryDefinition type; any other
                // ITargetDirectoryDefinition implementation throws InvalidCastException.
                AddTargetDirectoryDefinition((TargetDirectoryDefinition)obj);
                return;
            }
        }

        /// <summary>
        /// Implements IContainerObject
        /// </summary>
        public void RemoveObject(object obj)
        {
            if (obj is IComponent)
            {
                DeleteComponent((IComponent)obj);
                return;
            }
            if (obj is ITargetDirectoryDefinition)
            {
                DeleteTargetDirectoryDefinition((TargetDirectoryDefinition)obj);
                return;
            }
        }

        #region IHasAssociatedOnlineHelpTopic Members

        public string GetOnlineHelpKeyword()
        {
            // No keyword is given; help is located through the URL below.
            return null;
        }

        public string GetOnlineHelpUrl()
        {
            // Names a compiled help file, then after the :: separator the topic path inside it.
            return "ELREVIA_Package_Designer.chm::/PD_Overview.htm";
        }

        #endregion

        #region IPackage2 Members

        [Browsable(true), LocalizedDisplayName("PropertyGridPackageDisplayNameAttributeBuild"),
        LocalizedDescription("PropertyGridPackageDescriptionBuild") ]
        public string Build
        {
            get { return _stBuild; }
            set { _stBuild = value; }
        }

        #endregion

        #region IPackage3 Members

        /// <summary>
        /// Indicates whether the package is 64 bit compatible.
        /// </summary>
        [Browsable(true), LocalizedDisplayName("PropertyGridPackageDisplayNameAttributeIs64BitCompatible"), 
        LocalizedDescription("PropertyGridPackageDescriptionIs64BitCompatible") ]
        public bool Is64BitCompatible
        {
            get { return _bIs64BitCompatible; }
            // Setting this does not create or remove the marker file that the constructor reads.
            set { _bIs64BitCompatible = value; }
        }

        #endregion


        #region IPackage4 Members

        /// <summary>
        /// Null until set from inside this assembly.
        /// </summary>
        private IEnumerable<IPackage> _additionalPackages;

        /// <summary>
        /// Additional Packages
        /// </summary>
        public IEnumerable<IPackage> AdditionalPackages 
        {
            get { return _additionalPackages; }
            internal set { _additionalPackages = value; }
        }

        /// <summary>
        /// All additional packages, including the nested ones.
        /// </summary>
        public IEnumerable<IPackage> AdditionalPackagesRecursively
        { 
            get
            {
                // Flattens depth-first, listing a package before its nested packages: A containing
                // B, followed by C, gives [A, B, C].
                IList<IPackage> resultAsList = new LList<IPackage>();

                if (AdditionalPackages != null)
                {
                    foreach (IPackage package in AdditionalPackages)
                    {
                        resultAsList.AddRange(GetAdditionalPackagesRecursively(package as IPackage7));
                    }
                }
                return resultAsList;
            }
        }

        private IEnumerable<IPackage> GetAdditionalPackagesRecursively(IPackage7 package)
        {
            // Entries that are null or do not implement IPackage7 are dropped, together with any
            // packages nested under them.
            if (package == null)
                return System.Linq.Enumerable.Empty<IPackage>();
            IList<IPackage> resultAsList = new LList<IPackage>();
            resultAsList.Add(package);
            if (package.AdditionalPackages != null)
            {
                foreach (IPackage additionalPackage in package.AdditionalPackages)
                {
                    resultAsList.AddRange(GetAdditionalPackagesRecursively(additionalPackage as IPackage7));
                }
            }
            return resultAsList;
        }

        /// <summary>
        /// Merges the component and target directory definitions of the additional packages.
        /// </summary>
        public void MergeAdditionalPackages(bool bRecursively = false)
        {
            // Both dictionaries map a pair of package Id and id inside that package to the id used
            // in this package. They start with this package's own components and target
            // directories mapped to themselves, so later collisions are detected against them.
            IDictionary<GuidAndId, int>componentDictionary = new LDictionary<GuidAndId, int>();
            IDictionary<GuidAndId, int>tddDictionary = new LDictionary<GuidAndId, int>();

            foreach (int internaId in _allComponents.Keys)
            {
                componentDictionary.Add(new GuidAndId(this.Id, internaId), internaId);
            }
            foreach (int internaTDDId in GetTargetDirectoryDefinitionIds())
            {
                tddDictionary.Add(new GuidAndId(this.Id, internaTDDId), internaTDDId);
            }
            // With bRecursively false, only direct additional packages are merged; with true, the
            // flattened list including nested ones is used.
            var packageList = (bRecursively) ? AdditionalPackagesRecursively : AdditionalPackages;
            if (packageList != null)
            {
                foreach (IPackage package in packageList)
                {
                    IComponent[] packageComponents = package.GetComponentsRecursively();
                    ITargetDirectoryDefinition[] packageTargetDirectoryDefinitions = package.GetTargetDirectoryDefinitions();

                    foreach (IComponent component in packageComponents)
                    {
                        GuidAndId key = new GuidAndId(package.Id, component.Id);
                        // An id is free only when no entry has it as an original id or as an
                        // assigned id. A free component keeps its id; a taken one gets a new id
                        // from ExtensionMethods.Next, computed from the assigned ids and the
                        // merged package's ids. Either way the component enters the top-level
                        // array and the registry, so a component nested in the other package
                        // becomes top-level here.
                        if (componentDictionary.All(p => p.Key.ID != component.Id) && componentDictionary.All(p => p.Value != component.Id))
                        {
                            AddComponent(component);
                            RegisterComponent(component);
                            componentDictionary.Add(key, component.Id);
                        }
                        else
                        {
                            Component componentAsPackageComponent = component as Component;
                            // A component that is not a Component keeps its id, and
                            // RegisterComponent then rejects it with ArgumentException.
                            if (componentAsPackageComponent != null)
                            {
                                int newInternalId = ExtensionMethods.Next(componentDictionary.Values, packageComponents.Select(p => p.Id));
                                componentDictionary.Add(key, newInternalId);
                                // The id is changed before RegisterComponent, so the registry key
                                // matches the new id.
                                componentAsPackageComponent.Id = newInternalId;
                            }
                            AddComponent(component);
                            RegisterComponent(component);
                        }
                    }

                    // This second pass rewrites required ids only after every component of the
                    // package has been renumbered, so a reference to a component listed later is
                    // still mapped. Example: this package has 1 and 2, and the other has 1 and 3,
                    // with 3 requiring 1. Its 1 is renumbered to some n, mapping (other, 1) to n;
                    // 3 keeps 3; the required list of 3 becomes [n].
                    foreach (IComponent component in package.GetComponentsRecursively())
                    {
                        Component componentAsPackageComponent = component as Component;
                        if (componentAsPackageComponent != null)
                        {
                            IList<int>updatedRequiredIds = new List<int>();
                            foreach (int requiredId in componentAsPackageComponent.RequiredComponentIds)
                            {
                                int globalId;
                                GuidAndId key = new GuidAndId(package.Id, requiredId);
                                // Ids without a mapping, or mapped to a negative value, are kept
                                // unchanged.
                                if (componentDictionary.TryGetValue(key, out globalId) && globalId >= 0)
                                {
                                    updatedRequiredIds.Add(globalId);
                                }
                                else
                                {
                                    updatedRequiredIds.Add(requiredId);
                                }
                            }
                            componentAsPackageComponent.RequiredComponentIds = updatedRequiredIds.ToArray();
                        }
                    }

                    foreach (ITargetDirectoryDefinition tdd in packageTargetDirectoryDefinitions)
                    {
                        GuidAndId key = new GuidAndId(package.Id, tdd.Id);
                        // Anything other than the concrete TargetDirectoryDefinition aborts the
                        // merge with ApplicationException; components already merged stay merged.
                        if (tdd is TargetDirectoryDefinition)
                        {
                            TargetDirectoryDefinition tddAsTargetDirectoryDefinition = tdd as TargetDirectoryDefinition;
                            // For a Package source, every target directory gets a new id whether
                            // or not it collides; other IPackage sources keep their ids.
                            if (package is Package)
                            {
                                // ToList runs the lazy GetItems now, while tdd still has its old
                                // id. Enumerated after the renumbering below, the predicate would
                                // compare against the new id and match the wrong items.
                                IList<IItem>itemsRequireedAnUpdate =
                                    (package as Package).GetItems(
                                        item =>
                                        (item is IItemRequiresTargetDirectory && ((IItemRequiresTargetDirectory)item).TargetDirectoryId == tddAsTargetDirectoryDefinition.Id)).ToList();

                                int newInternalId = ExtensionMethods.Next(tddDictionary.Values, packageTargetDirectoryDefinitions.Select(p => p.Id));
                                tddDictionary.Add(key, newInternalId);
                                tddAsTargetDirectoryDefinition.Id = newInternalId;

                                foreach (IItem item in itemsRequireedAnUpdate)
                                {
                                    try
                                    {
                                        // The property is set by reflection on the runtime type. A
                                        // type without a public TargetDirectoryId property is
                                        // skipped, and a failure while setting is swallowed,
                                        // leaving that item on the old id.
                                        PropertyInfo pi = item.GetType().GetProperty("TargetDirectoryId");
                                        pi?.SetValue(item, newInternalId);
                                    }
                                    catch
                                    {
                                    }
                                }
                            }
                            // Adds the definition with its new id, or its original id for
                            // non-Package sources, to this package's definitions.
                            AddObject(tdd);
                        }
                        else
                        {
                            throw new ApplicationException("Can not update TargetDirectoryDefinition");
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Lazy iterator over the items of all registered components, in registry order, skipping
        /// components whose Items is null. Nothing runs until enumeration, and changing the
        /// registry during enumeration makes the dictionary enumerator throw
        /// InvalidOperationException.
        /// </summary>
        internal IEnumerable<IItem> GetItems(Predicate<IItem>predicate)
        {
            foreach (IComponent component in GetComponentsRecursively())
            {
                System.Diagnostics.Debug.Assert(component != null);
                if (component.Items != null)
                {
                    foreach (IItem item in component.Items)
                    {
                        if (predicate(item))
                            yield return item;
                    }
                }
            }
        }

        #endregion
    }
}
