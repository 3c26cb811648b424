/*
 * Finds libraries used by the primary project's library manager objects that have a newer
 * installed version or a hard-coded replacement, shows them in a tree table, and rewrites the
 * library manager objects to the versions selected. GetLibraries scans every library manager
 * object and builds UpdateInformation entries, which NewVersionAvailable or Initialize cache in
 * _updateInformationList before Initialize hands them to the tree model. Save turns each entry's
 * SelectedUpdateVersion into a name-to-target dictionary, then opens each library manager object
 * that holds a matching item for modification. It swaps items for new managed items or rewrites
 * placeholder redirections, commits the object, and resolves unbound placeholders of the touched
 * items. VersionSelectionControlProvider creates the control, and UpdateInformation carries the
 * data of one row.
 */
using System;

namespace PELTELOR.ElreVia.LibManEditor
{
	using System.Collections;
	using System.Collections.Generic;
	using System.Diagnostics;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;

	using PELTELOR.ElreVia.Core;
	using PELTELOR.ElreVia.Core.Components;
	using PELTELOR.ElreVia.Core.LanguageModel;
	using PELTELOR.ElreVia.Core.Objects;
	using PELTELOR.ElreVia.LibManObject;
	using PELTELOR.ElreVia.Utilities;
	using PELTELOR.ElreVia.Controls;
	using PELTELOR.ElreVia.Controls.Controls;
	using PELTELOR.ElreVia.VersionCompatibilityManager;
	
	/// <summary>
	/// Update page control: NewVersionAvailable or Initialize fills _updateInformationList, and
	/// Save, called later, applies the versions chosen for its entries. The list is shared by these
	/// three methods and is the only state kept between calls.
	/// </summary>
	public class LibVersionSelectionControl : System.Windows.Forms.UserControl, IVersionSelectionControl
	{
		/// <summary>
		/// Sentinel version with every component at int.MaxValue. GetLibraries offers it as the
		/// only choice for hard-coded replacements, and Save compares a selection against it to
		/// pick the hard-coded display name instead of a numbered version.
		/// </summary>
		internal readonly static System.Version NEWEST_VERSION = new System.Version(int.MaxValue, int.MaxValue, int.MaxValue, int.MaxValue);
		private System.ComponentModel.IContainer components;
        
        /// <summary>unique Guid of the placeholder resolution</summary>
        private static readonly Guid GUID_PLACEHOLDERRESOLUTION = new Guid(0xB303F5CE, 0x75FF, 0x4668, 0xA7, 0x77, 0x7D, 0xA8, 0xDE, 0xBB, 0x44, 0x9C);


        private PELTELOR.ElreVia.Controls.Controls.TreeTableView _treeTableView;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label _noteLabel;

        /// <summary>
        /// Rows to show and to apply. GetLibraries returns null when the primary project has no
        /// library manager object, so null and an empty list mean different things to Initialize.
        /// </summary>
        private System.Collections.Generic.ICollection<UpdateInformation> _updateInformationList = new LList<UpdateInformation>();


		#region Constructor...

		public LibVersionSelectionControl()
		{
			InitializeComponent();
		}

		#endregion

		#region IVersionSelectionControl Members...

        /// <summary>
        /// Rebuilds the cached list on every call, so a later Initialize reuses it without scanning
        /// again. The argument is not read.
        /// </summary>
        public bool NewVersionAvailable(bool bAutomaticCheck)
        {
            _updateInformationList = GetLibraries();
            return (_updateInformationList != null) && (_updateInformationList.Count > 0);
        }

        /// <summary>
        /// Scans again only when nothing is cached or the cache is empty. A non-null but empty list
        /// still gets a model and the description text; only null shows the "no libraries found"
        /// note.
        /// </summary>
        public void Initialize()
        {
            if ((_updateInformationList == null) || (_updateInformationList.Count == 0))
            {
                _updateInformationList = GetLibraries();
            }

            if (_updateInformationList != null)
            {
                _treeTableView.Model = new PromptUpdateModel(_updateInformationList);
                _noteLabel.Text = string.Format(Strings.VersionSelectionControlDescription, Strings.UpdateAction);
            }
            else
            {
                _noteLabel.Text = Strings.VersionSelection_NoLibrariesFound;
            }
        }

        

        /// <summary>
        /// Nothing happens unless the cache holds at least one entry, so Initialize or
        /// NewVersionAvailable must have run first.
        /// </summary>
        public void Save()
        {
            if ((_updateInformationList != null) && (0 < _updateInformationList.Count))
            {
                // Each top-level node's edit in column 3 is ended before the selected versions are
                // read from the cached entries.
                foreach (TreeTableViewNode ttvn in _treeTableView.Nodes)
                {
                    ttvn.EndEdit(3, false);
                }

                /*
                 * Create Dictionary of libs to be updated:
                 *   - Key: Display name of Updatable Library
                 *   - Value: Display name of HardCoded or Managed Library with Versionnumber or M
                 */
                LDictionary<string, string> updateDictionary = new LDictionary<string, string>();
                foreach (UpdateInformation updateInformation in _updateInformationList)
                {
                    if (null != updateInformation.SelectedUpdateVersion)
                    {
                        if (updateInformation.SelectedUpdateVersion == NEWEST_VERSION)
                        {
                            // we are using the "2147483647.2147483647.2147483647.2147483647 (<Company Name>)" string to indicate 'M', meaning the newest available version!
                            if (updateInformation.DisplayName.Contains(" = "))
                            {
                                // A bound placeholder row is shown as "Util = <resolution>", so
                                // the text before " = " plus a leading "#" gives "#Util", the
                                // placeholder item's own name matched later in this method.
                                int placeHolderTextSplitIndex = updateInformation.DisplayName.IndexOf(" = ");
                                string strPlaceholderDisplayName = "#" + updateInformation.DisplayName.Substring(0, placeHolderTextSplitIndex);
                                updateDictionary[strPlaceholderDisplayName] = updateInformation.HardCodedLibDisplayName;    // for placeholders we always have the 'M' option available
                            }
                            else
                            {
                                updateDictionary[updateInformation.DisplayName] = updateInformation.HardCodedLibDisplayName;
                            }
                        }
                        else
                        {
                            updateDictionary[updateInformation.DisplayName] = string.Format("{0}, {1} ({2})", updateInformation.Title, updateInformation.SelectedUpdateVersion, updateInformation.Company);
                        }
                    }
                }

                // First pass per library manager object: a read-only check for any candidate whose
                // name matches a dictionary key, so only objects that need a change are opened for
                // modification.
                if (0 < updateDictionary.Count)
                {
                    foreach (ILibManObject libMan in GetLibManObjectList())
                    {
                        bool containsLibrary = false;
                        // A managed item whose ManagedLibrary is null counts only if its name is a
                        // key and the target text resolves to an installed library. Otherwise it
                        // is skipped. A managed item with a library falls through to the key check
                        // under its own name.
                        foreach (ILibManItem existingItem in GetCandidateLibraries(libMan))
                        {
                            String itemDisplayName = existingItem.Name;
                            if (existingItem is IManagedLibManItem)
                            {
                                IManagedLibrary ml = ((IManagedLibManItem)existingItem).ManagedLibrary;
                                if (null == ml)
                                {
                                    string strNewVersion;
                                    IManagedLibraryRepository repository;
                                    // find out, whether the library is located in a repository, and what its current updated-to version is...
                                    if (updateDictionary.TryGetValue(existingItem.Name, out strNewVersion))
                                    {
                                        ml = APEnvironment.ManagedLibraryMgr.FindLibrary(strNewVersion, out repository);
                                    }
                                    if (null == ml)
                                    {
                                        continue;
                                    }
                                    containsLibrary = true;
                                    break;
                                }
                            }
                            else
                            if (existingItem is RedirectedPlaceholderItem)
                            {
                                // Redirected placeholders are matched by their default resolution,
                                // not by the placeholder name.
                                itemDisplayName = (existingItem as RedirectedPlaceholderItem).DefaultResolution;
                            }
                            else
                            if (existingItem is IPlaceholderLibManItem)
                            {
                                String strDummy;
                                // A placeholder that HardCodedUpdateProvider does not know is
                                // matched by its effective or redirected resolution. A known one
                                // keeps its own name, which is the "#" key built above.
                                if (string.Empty == HardCodedUpdateProvider.Singleton.LookForHardCodedLibrary(itemDisplayName, out strDummy, out strDummy))
                                {
                                    itemDisplayName = GetPlaceholderDisplayName((ILibManObject5)libMan, existingItem);
                                }
                            }
                            else
                            {
                                // Items of any other kind are never updated.
                                continue;
                            }


                            if (updateDictionary.ContainsKey(itemDisplayName))
                            {
                                containsLibrary = true;
                                break;
                            }
                        }

                        if (containsLibrary)
                        {
                            IMetaObject metaObject = null;
                            LList<ILibManItem> lstAddedItems = new LList<ILibManItem>();
                            try
                            {
                                // A writable copy is fetched here. Any exception in this try
                                // reaches the catch, which hands the copy back with false and sets
                                // it to null so that the finally block neither commits it nor
                                // repairs placeholders.
                                metaObject = APEnvironment.ObjectMgr.GetObjectToModify(libMan.MetaObject.ProjectHandle, libMan.MetaObject.ObjectGuid);
                                Debug.Assert(null != metaObject);
                                ILibManObject libManObj = metaObject.Object as ILibManObject;
                                if (null == libManObj)
                                {
                                    // should not ever happen, but let's not crash if it does... just try to update any other LMO in the loop
                                    continue;
                                }

                                // Second pass over the writable object. The display name used as a
                                // dictionary key follows the same rules as in GetLibraries: the
                                // default resolution for redirected items, the effective
                                // resolution for unbound placeholders, and the item name
                                // otherwise.
                                foreach (var lmi in GetCandidateLibraries(libManObj))
                                {
                                    if ((lmi is IManagedLibManItem) || (lmi is IPlaceholderLibManItem))
                                    {
                                        String stDisplayName = lmi.Name;
                                        String stDefaultResolution;
                                        bool bPlaceholderRedirection = false;
                                        if (lmi is RedirectedPlaceholderItem)
                                        {
                                            bPlaceholderRedirection = true;
                                            stDisplayName = (lmi as RedirectedPlaceholderItem).DefaultResolution;
                                        }
                                        else
                                        if (IsUnboundPlaceholder((ILibManObject5)libMan, lmi, out stDefaultResolution))
                                        {
                                            bPlaceholderRedirection = true;
                                            stDisplayName = stDefaultResolution;
                                        }

                                        ILibManItem newItem = null;
                                        String newVersion;
                                        if (updateDictionary.TryGetValue(stDisplayName, out newVersion))
                                        {
                                            // A target containing "*" is turned into an item
                                            // straight from that text, without looking it up among
                                            // installed libraries.
                                            if ((null != libMan as ILibManObject5) && newVersion.Contains("*"))
                                            {
                                                newItem = ((ILibManObject2)(libMan as ILibManObject5)).CreateManagedLibManItem(newVersion, -1);
                                            }
                                            else
                                            {
                                                // The target must resolve to an installed library.
                                                // If it does not, this item is neither replaced nor
                                                // added to lstAddedItems.
                                                var rep = APEnvironment.ManagedLibraryMgr.FindLibrary(newVersion, out _);
                                                if (null == rep)
                                                {
                                                    // this might happen, if we mis-interpret a FB instance variable as a pure library (fixed); anyways - don't throw but continue
                                                    continue;
                                                }

                                                // Placeholder redirections are updated in place: the
                                                // "#" prefix is stripped from the item name,
                                                // newVersion becomes the redirected resolution, and
                                                // newItem stays null, so the original item is kept
                                                // and recorded below.
                                                if (bPlaceholderRedirection && libManObj is ILibManObject5)
                                                {
                                                    String stPlaceholder = lmi.Name;
                                                    if (stPlaceholder.StartsWith("#"))
                                                    {
                                                        stPlaceholder = stPlaceholder.Substring(1);
                                                    }
                                                    (libManObj as ILibManObject5).PlaceholderRedirection?.SetRedirectedPlaceholderResolution(stPlaceholder, newVersion);
                                                }
                                                else
                                                {
                                                    newItem = libManObj.CreateManagedLibManItem(rep);
                                                }
                                            }
                                        }

                                        if (null != newItem)
                                        {
                                            // Properties are copied before the old item is
                                            // removed, while both items are still available. The
                                            // replacement then takes the old item's place in the
                                            // object's list.
                                            CopyLibManItemProperties(lmi, newItem);
                                            libManObj.Remove(lmi);
                                            libManObj.Add(newItem);
                                            lstAddedItems.Add(newItem);
                                        }
                                        else
                                        {
                                            // Unchanged items are recorded too, so the placeholder
                                            // repair below also runs for them.
                                            lstAddedItems.Add(lmi);
                                        }
                                    }
                                }
                            }
                            catch
                            {
                                if ((null != metaObject) && (metaObject.IsToModify))
                                {
                                    APEnvironment.ObjectMgr.SetObject(metaObject, false, null);
                                    metaObject = null;
                                }
                            }
                            finally
                            {
                                if ((null != metaObject) && (metaObject.IsToModify))
                                {
                                    // The commit happens before the repair, because the lookups
                                    // below read the object back from the object manager by
                                    // project handle and GUID.
                                    APEnvironment.ObjectMgr.SetObject(metaObject, true, null);

                                    /*
                                     * try to repair all unbound placeholders - recursively!
                                     */
                                    foreach (ILibManItem lmi in lstAddedItems)
                                    {
                                        ILibManItem lmiTarget = null;
                                        if (lmi is IPlaceholderLibManItem)
                                        {
                                            Guid rsg = (lmi as IPlaceholderLibManItem2)?.ResolverGuid ?? Guid.Empty;
                                            // Placeholders are looked up by name without "#" and
                                            // by resolver GUID. Guid.Empty is passed when the item
                                            // does not expose one.
                                            lmiTarget = FindPlaceholderLibraryInLibMan(metaObject.ProjectHandle, metaObject.ObjectGuid, lmi.Name.StartsWith("#") ? lmi.Name.Substring(1) : lmi.Name, rsg);
                                        }
                                        else
                                        {
                                            lmiTarget = FindLibraryInLibMan(metaObject.ProjectHandle, metaObject.ObjectGuid, lmi.Name);
                                        }

                                        if (null != lmiTarget)
                                        {
                                            APEnvironment.LibraryLoader.ResolveUnboundPlaceholdersRecursively(metaObject.ProjectHandle, metaObject.ObjectGuid, lmiTarget, null);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns the first placeholder item in the read-only copy whose placeholder name matches,
        /// ignoring case, and that is accepted by the resolver rule. An item without a resolver
        /// GUID always passes. Otherwise the GUIDs must be equal, or the caller passed Guid.Empty
        /// and the item carries GUID_PLACEHOLDERRESOLUTION. Returns null when nothing matches.
        /// </summary>
        private static IPlaceholderLibManItem FindPlaceholderLibraryInLibMan(int nProjectHandle, Guid lmoGuid, string stPlaceholderName, Guid resolverGuid)
        {
            IMetaObject lmoMetaObject = APEnvironment.ObjectMgr.GetObjectToRead(nProjectHandle, lmoGuid);
            Debug.Assert(null != lmoMetaObject);
            ILibManObject libManObj = lmoMetaObject.Object as ILibManObject;
            Debug.Assert(null != libManObj);
            ILibManItem[] allInternalLibraries = libManObj.GetAllLibraries(true);
            Debug.Assert(null != allInternalLibraries);
            foreach (ILibManItem candidate in allInternalLibraries)
            {
                if (candidate is IPlaceholderLibManItem)
                {
                    IPlaceholderLibManItem phMan = candidate as IPlaceholderLibManItem;
                    if (0 == string.Compare(phMan.PlaceholderName, stPlaceholderName, StringComparison.OrdinalIgnoreCase))
                    {
                        if (!(phMan is IPlaceholderLibManItem2)
                           || (phMan as IPlaceholderLibManItem2).ResolverGuid == resolverGuid
                           || (resolverGuid == Guid.Empty && (phMan as IPlaceholderLibManItem2).ResolverGuid == GUID_PLACEHOLDERRESOLUTION)
                           )
                        {
                            return phMan;
                        }
                    }
                }
            }

            /*
             * return null, no match found - should not happen at this stage
             */
            return null;
        }

        /// <summary>
        /// Returns the first library in the read-only copy whose Name equals stDisplayName,
        /// ignoring case, or null when none does.
        /// </summary>
        private static ILibManItem FindLibraryInLibMan(int nProjectHandle, Guid libManObjectGuid, string stDisplayName)
        {
            IMetaObject lmoMetaObject = APEnvironment.ObjectMgr.GetObjectToRead(nProjectHandle, libManObjectGuid);
            Debug.Assert(null != lmoMetaObject);
            ILibManObject libManObj = lmoMetaObject.Object as ILibManObject;
            Debug.Assert(null != libManObj);
            ILibManItem[] allInternalLibraries = libManObj.GetAllLibraries(true);
            Debug.Assert(null != allInternalLibraries);
            foreach (ILibManItem candidate in allInternalLibraries)
            {
                if (0 == string.Compare(candidate.Name, stDisplayName, StringComparison.OrdinalIgnoreCase))
                {
                    return candidate;
                }
            }

            /*
             * return null, no match found - should not happen at this stage
             */
            return null;
        }

        /// <summary>
        /// Carries the settings of a replaced item over to its replacement. Each group is copied
        /// only when both items implement the interface that declares it, so a missing interface
        /// leaves the target's default value.
        /// </summary>
        private static void CopyLibManItemProperties(ILibManItem lmiSource, ILibManItem lmiTarget)
        {
            /*
               * To be safe copy the most essential properties
               */
            if ((lmiSource == null) || (lmiTarget == null)) { return; }

            // The target keeps any parameter keys the source lacks. Keys present in both take the
            // source value, written into the dictionary that the target's GetParameterValues
            // returns.
            lmiTarget.Namespace = lmiSource.Namespace;


            /*
             * any input parameters with values defined?
             */
            Dictionary<string, IExpression> srcParamValues = (lmiSource is ILibManItem3) ? (lmiSource as ILibManItem3).GetParameterValues() : null;
            Dictionary<string, IExpression> trgParamValues = (lmiTarget is ILibManItem3) ? (lmiTarget as ILibManItem3).GetParameterValues() : null;
            if ((null != srcParamValues) && (null != trgParamValues))
            {
                foreach (System.Collections.Generic.KeyValuePair<string, IExpression> srcPair in srcParamValues)
                {
                    trgParamValues[srcPair.Key] = srcPair.Value;
                }
            }


            if ((lmiSource is IExtendedLibManItemAttributes) && (lmiTarget is IExtendedLibManItemAttributes))
            {
                (lmiTarget as IExtendedLibManItemAttributes).HideWhenReferencedAsDependency = (lmiSource as IExtendedLibManItemAttributes).HideWhenReferencedAsDependency;
                (lmiTarget as IExtendedLibManItemAttributes).PublishSymbolsInContainer = (lmiSource as IExtendedLibManItemAttributes).PublishSymbolsInContainer;
            }

            if ((lmiSource is IExtendedLibManItemAttributes2) && (lmiTarget is IExtendedLibManItemAttributes2))
            {
                (lmiTarget as IExtendedLibManItemAttributes2).SystemLibrary = (lmiSource as IExtendedLibManItemAttributes2).SystemLibrary;
            }

            if ((lmiSource is IExtendedLibManItemAttributes3) && (lmiTarget is IExtendedLibManItemAttributes3))
            {
                (lmiTarget as IExtendedLibManItemAttributes3).LinkAllContent = (lmiSource as IExtendedLibManItemAttributes3).LinkAllContent;
            }

            if ((lmiSource is IExtendedLibManItemAttributes4) && (lmiTarget is IExtendedLibManItemAttributes4))
            {
                (lmiTarget as IExtendedLibManItemAttributes4).QualifiedOnly = (lmiSource as IExtendedLibManItemAttributes4).QualifiedOnly;
            }

            if ((lmiSource is IExtendedLibManItemAttributes5) && (lmiTarget is IExtendedLibManItemAttributes5))
            {
                (lmiTarget as IExtendedLibManItemAttributes5).Optional = (lmiSource as IExtendedLibManItemAttributes5).Optional;
            }


            // Copies the serialized "Params" value when the source has one. A failing cast or call
            // is swallowed, so the copies made above stand either way.
            try
            {
                /*
                 * try to copy the library parameters from the status information
                 */
                object otFeatures = ((IArchivable)lmiSource).GetSerializableValue("Params");
                if (null != otFeatures)
                {
                    ((IArchivable)lmiTarget).SetSerializableValue("Params", otFeatures);
                }
            }
            catch (Exception)
            {}
        }

        /// <summary>
        /// True only for an IPlaceholderLibManItem4 whose resolution, ignoring redirection, is
        /// null, and for which a name can be found: first the effective resolution's display name,
        /// then the object's redirection table. On false the out value may be empty or null.
        /// </summary>
        private static bool IsUnboundPlaceholder(ILibManObject5 lmo, ILibManItem lmi, out String stEffectiveResolutionDisplayName)
        {
            bool bFlag = false;
            stEffectiveResolutionDisplayName = string.Empty;

            IPlaceholderLibManItem4 phll = lmi as IPlaceholderLibManItem4;
            if ((null != phll) && (null == phll.EffectiveResolutionIgnoreRedirection))
            {
                stEffectiveResolutionDisplayName = (phll as IPlaceholderLibManItem)?.EffectiveResolution?.DisplayName;
                if (string.IsNullOrEmpty(stEffectiveResolutionDisplayName))
                {
                    stEffectiveResolutionDisplayName = lmo.PlaceholderRedirection.GetRedirectedPlaceholderResolution((phll as IPlaceholderLibManItem).PlaceholderName);
                }
                if (!string.IsNullOrEmpty(stEffectiveResolutionDisplayName))
                {
                    bFlag = true;
                }
            }

            return bFlag;
        }

        /// <summary>
        /// Same lookup order as IsUnboundPlaceholder, but without its null check on the resolution
        /// that ignores redirection. Returns string.Empty instead of null when no name is found.
        /// </summary>
        private static String GetPlaceholderDisplayName(ILibManObject5 lmo, ILibManItem lmi)
        {
            IPlaceholderLibManItem4 phll = lmi as IPlaceholderLibManItem4;
            String stReturn = (phll as IPlaceholderLibManItem)?.EffectiveResolution?.DisplayName;
            if (string.IsNullOrEmpty(stReturn))
            {
                stReturn = lmo.PlaceholderRedirection.GetRedirectedPlaceholderResolution((phll as IPlaceholderLibManItem).PlaceholderName);
            }
            if (string.IsNullOrEmpty(stReturn))
            {
                /*
                 * last resort: empty string
                 */
                stReturn = string.Empty;
            }

            return stReturn;
        }
        /// <summary>
        /// Builds the row text for a bound placeholder: "#Util" with resolution R gives "Util = R",
        /// using the default resolution when there is no effective one. Names without "#" or
        /// shorter than two characters give string.Empty.
        /// </summary>
        private static string GetDisplayNameForPlaceholderItem(ILibManItem lmi)
        {
            if ((lmi is IPlaceholderLibManItem) && (null != lmi.Name) && (2 <= lmi.Name.Length) && lmi.Name.StartsWith("#"))
            {
                string stResolution;
                if (null != ((IPlaceholderLibManItem)lmi).EffectiveResolution)
                {
                    stResolution = ((IPlaceholderLibManItem)lmi).EffectiveResolution.DisplayName;
                }
                else
                if (null != ((IPlaceholderLibManItem)lmi).DefaultResolution)
                {
                    stResolution = ((IPlaceholderLibManItem)lmi).DefaultResolution;
                }
                else /* should not happen in this context, since we are collecting placeholder libs for updating */
                {
                    return lmi.Name;
                }
                return lmi.Name.Substring(1) + " = " + stResolution;
            }

            return string.Empty;
        }


        public void Cancel()
		{
			// Nothing to do.
		}

		/// <summary>
		/// Columns 0, 1 and 2 of each top-level node hold the name, the current version and the
		/// offered version. A row with exact versions whose text differs is reported as "name:
		/// current" mapped to the new version. A row whose offered value is a string is reported
		/// under its name. Returns null when there is no model or no row was changed.
		/// </summary>
		public Dictionary<string, string> SetAllItemsToNewestVersion()
		{
			Dictionary<string, string> retVal = new Dictionary<string, string>();

			if (null == _treeTableView.Model)//Happens if there are no libraries in the list.
			{
				return null;
			}

			for (int i = 0; i < _treeTableView.Model.Sentinel.ChildCount; ++i)
			{
				var child = _treeTableView.Model.Sentinel.GetChild(i) as PromptUpdateNode;
				if (null == child)
				{
					continue;
				}
                object currentVersion = child.GetValue(1);
                object newVersion = child.GetValue(2);

                if ((currentVersion is ExactVersion) && (newVersion is Version))
                {
                    ExactVersion currVer = currentVersion as ExactVersion;
                    Version newVer = newVersion as Version;
                    if (currVer.ToString() != newVer.ToString())
                    {
                        if (child.SetNewestVersion())
                        {
                            retVal.Add(child.GetValue(0) + ": " + currVer.ToString(), newVer.ToString());
                        }
                    }
                }
                else if (newVersion is string)
                {
                    if (child.SetNewestVersion())
                    {
                        retVal[(string)child.GetValue(0)] = (string)newVersion;
                    }
                }
            }

			return (0 < retVal.Count) ? retVal : null;
		}

		
		/// <summary>
		/// Builds one UpdateInformation per library that can be updated, across all library manager
		/// objects. System libraries are skipped, and an entry whose DisplayName is already listed
		/// is not added again. Returns null when the project has no library manager object, or a
		/// possibly empty list otherwise.
		/// </summary>
		private ICollection<UpdateInformation> GetLibraries()
		{
			LList<UpdateInformation> retVal = new LList<UpdateInformation>();

            ICollection<ILibManObject> lmoList = GetLibManObjectList();
            if (0 == lmoList.Count) { return null; }


            // The installed library list is fetched once and compared with every item below.
            IManagedLibrary[] allLibraries = APEnvironment.ManagedLibraryMgr.GetAllLibraries(true);

            foreach (ILibManObject libMan in lmoList)
            {
                foreach (ILibManItem existingItem in GetCandidateLibraries(libMan))
                {
                    AbstractVersion curVer = null;
                    string stTitle = string.Empty;
                    string stCompany = string.Empty;
                    String stDisplayName = string.Empty;

                    if (!existingItem.SystemLibrary)
                    {
                        String stParsedDisplayName = existingItem.Name;
                        if (existingItem is IManagedLibManItem)
                        {
                            Common.ParseDisplayName(existingItem.Name, out stTitle, out curVer, out stCompany);
                            stDisplayName = existingItem.Name;
                        }
                        else
                        if (existingItem is RedirectedPlaceholderItem)
                        {
                            // A redirected placeholder is parsed and shown under its default
                            // resolution.
                            stDisplayName = (existingItem as RedirectedPlaceholderItem).DefaultResolution;
                            stParsedDisplayName = stDisplayName;
                            Common.ParseDisplayName(stParsedDisplayName, out stTitle, out curVer, out stCompany);
                        }
                        else
                        if (existingItem is IPlaceholderLibManItem)
                        {
                            String stDefaultResolution;
                            // An unbound placeholder is parsed from its resolution but keeps an
                            // empty stDisplayName. A bound one gets the "Name = resolution" text
                            // and no parsed title, so only the hard-coded branch can match it.
                            if (IsUnboundPlaceholder((ILibManObject5)libMan, existingItem, out stDefaultResolution))
                            {
                                stParsedDisplayName = stDefaultResolution;
                                Common.ParseDisplayName(stParsedDisplayName, out stTitle, out curVer, out stCompany);
                            }
                            else
                            {
                                stDisplayName = GetDisplayNameForPlaceholderItem(existingItem);
                            }
                        }
                        else
                        {
                            // should not happen in this context
                            continue;
                        }


						var newVersions = new LList<System.Version>();
						UpdateInformation foundHardCodedLibrary = null;

						// Start: hard coded libraries
						string libraryTitle;
						string providerName;
						// A non-empty result means a hard-coded replacement exists. It is offered
						// only if some installed library has the returned title and provider, and
						// then only as NEWEST_VERSION.
						string hardCodedLibDisplayName = HardCodedUpdateProvider.Singleton.LookForHardCodedLibrary(existingItem.Name, out libraryTitle, out providerName);
						foreach (IManagedLibrary allLibrary in allLibraries)
						{
							if (hardCodedLibDisplayName != string.Empty)// Partner version found.
							{
								if ((allLibrary.Title == libraryTitle) && (allLibrary.Company == providerName))
								{
									foundHardCodedLibrary = new UpdateInformation(stDisplayName, new Version[] { NEWEST_VERSION }, hardCodedLibDisplayName);
									break;
								}
							}
							else
							{	// Own version found, built from a library.
								if ((allLibrary.Title == stTitle) && (allLibrary.Company == stCompany) && (curVer is ExactVersion) && (allLibrary.Version > ((ExactVersion)curVer).ToVersion()))
								{
									newVersions.Add(allLibrary.Version);
								}
							}
						}
						// End: hard coded libraries


						if (0 < newVersions.Count)
						{
							// Sorted ascending here. The UpdateInformation constructor then
							// reverses the order.
							newVersions.Sort();
							foundHardCodedLibrary = new UpdateInformation(stParsedDisplayName, newVersions.ToArray(), String.Empty);
						}

						bool alreadyAdded = false;
						if (foundHardCodedLibrary != null)
						{
							foreach (UpdateInformation uinf in retVal)
							{
								if (uinf.DisplayName == foundHardCodedLibrary.DisplayName)
								{
									alreadyAdded = true;
								}
							}
							if (!alreadyAdded) { retVal.Add(foundHardCodedLibrary); }
						}
					}
				}
			}

			return retVal;
		}

        /// <summary>
        /// Collects every library item of the object plus one RedirectedPlaceholderItem for each
        /// redirected placeholder name of an ILibManObject5. The hash set keeps duplicates out.
        /// </summary>
        private static IEnumerable<ILibManItem> GetCandidateLibraries(ILibManObject lmo)
		{
            LHashSet<ILibManItem> libsToUpdate = new LHashSet<ILibManItem>();
            ILibManItem[] libs = lmo.GetAllLibraries(false);
			if (null != libs)
			{
				foreach (ILibManItem existingItem in libs)
				{
					libsToUpdate.Add(existingItem);
				}
			}

			if (lmo is ILibManObject5)
			{
				var phii = ((ILibManObject5)lmo).PlaceholderRedirection;

            
                foreach (var phName in phii.GetRedirectedPlaceholderNames())
                {
                    ILibManItem lmi = new RedirectedPlaceholderItem(phName, phii.GetRedirectedPlaceholderResolution(phName));
                    libsToUpdate.Add(lmi);
                }
            }

            return libsToUpdate;
		}

		/// <summary>
		/// Scans every object of the primary project and loads only those whose stub type is
		/// assignable to ILibManObject. An object that fails to load is skipped silently.
		/// </summary>
		private static ICollection<ILibManObject> GetLibManObjectList()
		{
            LList<ILibManObject> libs = new LList<ILibManObject>();
			int nProjectHandle = APEnvironment.Engine.Projects.PrimaryProject.Handle;
			
			foreach (Guid obj in APEnvironment.ObjectMgr.GetAllObjects(nProjectHandle))
			{
				IMetaObjectStub stub = APEnvironment.ObjectMgr.GetMetaObjectStub(nProjectHandle, obj);
				
				if (typeof(ILibManObject).IsAssignableFrom(stub.ObjectType))
				{
					try
					{
						IMetaObject metaObject = APEnvironment.ObjectMgr.GetObjectToRead(nProjectHandle, obj);
						libs.Add(metaObject.Object as ILibManObject);
					}
					catch
					{
					}
				}
			}

			return libs;
		}

		#endregion
		
		#region Control...

		/// <summary> 
		/// Verwendete Ressourcen bereinigen.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Vom Komponenten-Designer generierter Code
		/// <summary> 
		/// Erforderliche Methode für die Designerunterstützung. 
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LibVersionSelectionControl));
			this._treeTableView = new PELTELOR.ElreVia.Controls.Controls.TreeTableView();
			this.label1 = new System.Windows.Forms.Label();
			this._noteLabel = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// _treeTableView
			// 
			resources.ApplyResources(this._treeTableView, "_treeTableView");
			this._treeTableView.BackColor = System.Drawing.SystemColors.Window;
			this._treeTableView.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this._treeTableView.DoNotShrinkColumnsAutomatically = false;
			this._treeTableView.GridLines = false;
			this._treeTableView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this._treeTableView.HideSelection = false;
			this._treeTableView.ImmediateEdit = false;
			this._treeTableView.Indent = 20;
			this._treeTableView.KeepColumnWidthsAdjusted = true;
			this._treeTableView.Model = null;
			this._treeTableView.MultiSelect = false;
			this._treeTableView.Name = "_treeTableView";
			this._treeTableView.OpenEditOnDblClk = true;
			this._treeTableView.ReadOnly = false;
			this._treeTableView.Scrollable = true;
			this._treeTableView.ShowLines = false;
			this._treeTableView.ShowPlusMinus = false;
			this._treeTableView.ShowRootLines = false;
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// _noteLabel
			// 
			resources.ApplyResources(this._noteLabel, "_noteLabel");
			this._noteLabel.BackColor = System.Drawing.SystemColors.Info;
			this._noteLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this._noteLabel.ForeColor = System.Drawing.Color.Blue;
			this._noteLabel.Name = "_noteLabel";
			// 
			// LibVersionSelectionControl
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this._noteLabel);
			this.Controls.Add(this._treeTableView);
			this.Controls.Add(this.label1);
			this.MinimumSize = new System.Drawing.Size(580, 486);
			this.Name = "LibVersionSelectionControl";
			this.ResumeLayout(false);
			this.PerformLayout();

		}
        #endregion

		#endregion
    }


	/// <summary>
	/// Each GetControl call returns a new control, with its own empty cache.
	/// </summary>
	[TypeGuid("{D2961266-D6B7-4363-B1A5-3314FA2E798C}")]
	public class VersionSelectionControlProvider : IVersionSelectionControlProvider
	{
		public UserControl GetControl()
		{
			return new LibVersionSelectionControl();
		}

		public string ProviderName
		{
			get { return Strings.VersionSelectionProviderName; }
		}
	}

    /// <summary>
    /// Data for one row. SelectedUpdateVersion is the only writable field; Save treats null as "no
    /// update" and NEWEST_VERSION as "use HardCodedLibDisplayName".
    /// </summary>
    internal class UpdateInformation
    {
        internal readonly string DisplayName;
        internal readonly string Title;
        internal readonly AbstractVersion CurrentVersion;
        internal readonly string Company;
        internal readonly Version[] AvailableUpdateVersions;
        internal Version SelectedUpdateVersion;
        internal readonly string HardCodedLibDisplayName;



        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="stDisplayName">the display name of the existing (updatable) library</param>
        /// <param name="availableUpdateVersions">update versions for this library</param>
        /// <param name="stHardCodedLibDisplayName">hardcoded library an empty string is supplied otherwise</param>
        internal UpdateInformation(string stDisplayName, Version[] availableUpdateVersions, string stHardCodedLibDisplayName)
        {
            DisplayName = stDisplayName;
            // Title, CurrentVersion and Company are parsed from the display name. For a "Name =
            // resolution" row this parses the text as a whole.
            Common.ParseDisplayName(DisplayName, out Title, out CurrentVersion, out Company);


            LList<Version> tmp = new LList<Version>();
            for (int i = availableUpdateVersions.Length - 1; 0 <= i; i--)
            {
                tmp.Add(availableUpdateVersions[i]);
            }
            AvailableUpdateVersions = tmp.ToArray();
            HardCodedLibDisplayName = stHardCodedLibDisplayName;
        }
    }


}
