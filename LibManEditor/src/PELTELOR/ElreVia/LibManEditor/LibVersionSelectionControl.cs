/*
 * Finds libraries used by the primary project's library manager objects that can move to a newer
 * installed version or to a hardcoded update target, shows them in a tree table for the user to
 * choose from, and rewrites the library manager objects on Save. NewVersionAvailable or Initialize
 * builds a list of UpdateInformation through GetLibraries, which walks GetLibManObjectList and
 * GetCandidateLibraries. Initialize hands that list to a PromptUpdateModel. Save reads each
 * entry's SelectedUpdateVersion into a map from old to new display name. It then checks out each
 * affected library manager object, swaps items or redirects placeholders, commits, and resolves
 * placeholders again. The list is kept in _updateInformationList between these calls.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Diagnostics;

using PELTELOR.ElreVia.DeviceObject;
using PELTELOR.ElreVia.ObjectManagerUtilities;
using PELTELOR.ElreVia.LibManObject;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.VersionCompatibilityManager;
using PELTELOR.ElreVia.Utilities;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.Controls.Controls;

namespace PELTELOR.ElreVia.LibManEditor
{
	/// <summary>
	/// A wizard page that lists updatable libraries and applies the chosen versions; the cached
	/// update list ties NewVersionAvailable, Initialize and Save together.
	/// </summary>
	public class LibVersionSelectionControl : UserControl, IVersionSelectionControl
	{
		private System.ComponentModel.IContainer components;
		private TreeTableView _treeTableView;
		private Label label1;
		private Label _noteLabel;

		/// <summary>
		/// contains information about all found libs that can be updated
		/// </summary>
		private ICollection<UpdateInformation> _updateInformationList = new LList<UpdateInformation>();

		/// <summary>
		/// Marker version that selects the hardcoded update target of a library.
		/// </summary>
		internal static readonly Version NEWEST_VERSION = new Version(int.MaxValue, int.MaxValue, int.MaxValue, int.MaxValue);
		/// <summary>
		/// Resolver GUID that FindPlaceholderLibraryInLibMan also accepts when the caller passes
		/// Guid.Empty as resolver.
		/// </summary>
		private static readonly Guid GUID_PLACEHOLDERRESOLUTION = new Guid("{B303F5CE-75FF-4668-A777-7DA8DEBB449C}");
		public LibVersionSelectionControl()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Called on petform all action. Must return if actually project translation is needed or not
		/// </summary>
		/// <param name="bAutomaticCheck">true if the user has explicitly triggered the version check</param>
		/// <returns>true if the corresponding environment task should be performed</returns>
		public bool NewVersionAvailable(bool bAutomaticCheck)
		{
			// Rescans on every call and caches the result for Initialize and Save; the argument
			// plays no part in the result.
			_updateInformationList = GetLibraries();
			return (_updateInformationList != null) && (_updateInformationList.Count > 0);
		}

		/// <summary>
		/// <see cref="IVersionSelectionControl.Initialize"/>
		/// </summary>
		public void Initialize()
		{
			// Reuses the list cached by NewVersionAvailable and rescans only when it is null or
			// empty. GetLibraries returns null only when the project has no library manager
			// objects, so an empty but non-null list still gets a model and the description text.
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
		/// <see cref="IVersionSelectionControl.Save"/>
		/// </summary>
		public void Save()
		{
			if ((_updateInformationList != null) && (_updateInformationList.Count > 0))
			{
				// Build the update map from the current display name to the new display name.
				// Placeholders selected for the hardcoded update are keyed as "#<placeholder name>".
				foreach (TreeTableViewNode ttviewNode in _treeTableView.Nodes) { ttviewNode.EndEdit(3, false); }
				LDictionary<string, string> updateMap = new LDictionary<string, string>();
				foreach (UpdateInformation updateInformation in _updateInformationList)
				{
					if (updateInformation.SelectedUpdateVersion != null)
					{
						// System.Version compares by value, so this matches any selection equal to
						// the all-int.MaxValue marker, which only hardcoded entries carry.
						if (updateInformation.SelectedUpdateVersion == NEWEST_VERSION)
						{
							// generate a key syntax that won't clash with library names.
							if (updateInformation.DisplayName.Contains(" = "))
							{
								// a placeholder name having a resolution.
								int nSeperator = updateInformation.DisplayName.IndexOf(" = ");
								string stKey = "#" + updateInformation.DisplayName.Substring(0, nSeperator);
								updateMap[stKey] = updateInformation.HardCodedLibDisplayName;
							}
							else
							{
								// IsNewestVersionSelected
								updateMap[updateInformation.DisplayName] = updateInformation.HardCodedLibDisplayName;
							}
						}
						else
						{
							// user selected a new version from the list
							updateMap[updateInformation.DisplayName] = string.Format("{0}, {1} ({2})", updateInformation.Title, updateInformation.SelectedUpdateVersion, updateInformation.Company);
						}
					}
				}
				// Second phase: first decide on the read-only object whether any item matches the
				// map, so GetObjectToModify is called only for objects that actually change.
				if (0 < updateMap.Count)
				{
					foreach (ILibManObject libManObject in GetLibManObjectList(true))
					{
						// first detect if there is a relevant upate for this libman object ...
						bool bNeedUpdate = false;
						foreach (ILibManItem lmi in GetCandidateLibraries(libManObject))
						{
							string stKey = lmi.Name;
							if (lmi is IManagedLibManItem)
							{
								IManagedLibrary managedLibrary = (lmi as IManagedLibManItem).ManagedLibrary;
								// A managed item whose library isn't loaded counts as needing an
								// update as soon as its mapped target can be found. If it can't be
								// found, the item is skipped and never reaches the key check
								// below.
								if (managedLibrary == null)
								{
									// the library is not loaded, so look for the update target instead
									if (updateMap.TryGetValue(lmi.Name, out string stUpdateLibrary))
									{
										IManagedLibraryRepository repo;
										managedLibrary = APEnvironment.ManagedLibraryMgr.FindLibrary(stUpdateLibrary, out repo);
									}
									if (managedLibrary == null)
										continue;
									bNeedUpdate = true;
									break;
								}
							} else if (lmi is RedirectedPlaceholderItem) {
								// Redirected placeholders are keyed by their current resolution,
								// which GetCandidateLibraries stored as DefaultResolution.
								stKey = (lmi as RedirectedPlaceholderItem).DefaultResolution;
							} else if (lmi is IPlaceholderLibManItem) {
								string stPlaceholderDefaultResolution;
								// Placeholders without a hardcoded entry are keyed by their
								// effective or redirected resolution. Those with one keep
								// lmi.Name, so they can match the "#"-prefixed keys made in the
								// map loop. The cast requires the object to implement
								// ILibManObject5.
								if (
									string.Empty == HardCodedUpdateProvider.Singleton.LookForHardCodedLibrary(stKey, out stPlaceholderDefaultResolution, out string _))
								{
									// the effecive resolution can be different (if there is a redirection)
									stKey = GetPlaceholderDisplayName((ILibManObject5)libManObject, lmi);
								}
							} else {
								// Items of any other kind never cause an update.
								continue;
							}
							if (updateMap.ContainsKey(stKey))
							{
								bNeedUpdate = true;
								break;
							}
						}
						if (bNeedUpdate) {
							// ... then fetch a fresh handle
							IMetaObject metaObject = null;
							// Collects every managed or placeholder item handled below, whether
							// replaced or left as is, so placeholders beneath them can be resolved
							// again after the commit.
							LList<ILibManItem> hiddenDependencies = new LList<ILibManItem>();
							try {
								// The checked-out object must be released with SetObject:
								// discarded in catch, committed in finally.
								metaObject = APEnvironment.ObjectMgr.GetObjectToModify(libManObject.MetaObject.ProjectHandle, libManObject.MetaObject.ObjectGuid);
								Debug.Assert(metaObject != null);
								ILibManObject modifiedLibManObject = metaObject.Object as ILibManObject;
								if (modifiedLibManObject != null)
								{
									foreach (ILibManItem lmi in GetCandidateLibraries(modifiedLibManObject))
									{
										if (lmi is IManagedLibManItem || lmi is IPlaceholderLibManItem)
										{
											string stKey = lmi.Name;

											// Redirected and unbound placeholders are updated by
											// rewriting the redirection rather than by replacing
											// the item.
											bool bFirstClassHiddenDependency = false;
											if (lmi is RedirectedPlaceholderItem)
											{
												bFirstClassHiddenDependency = true;
												stKey = (lmi as RedirectedPlaceholderItem).DefaultResolution;
											}
											else if (IsUnboundPlaceholder((ILibManObject5)libManObject, lmi, out string stEffectiveResolutionDisplayName))
											{
												bFirstClassHiddenDependency = true;
												stKey = stEffectiveResolutionDisplayName;
											}
											ILibManItem replacement = null;
											if (updateMap.TryGetValue(stKey, out string stNewVersionDisplayName))
											{
												// A target name containing "*" is created directly
												// with -1, without looking up an installed library.
												if (libManObject is ILibManObject5 libman5 && stNewVersionDisplayName.Contains("*"))
												{
													// wildcard version
													replacement = ((ILibManObject2)libman5).CreateManagedLibManItem(stNewVersionDisplayName, -1L);
												}
												else
												{
													IManagedLibraryRepository repo;
													IManagedLibrary toBindTo = APEnvironment.ManagedLibraryMgr.FindLibrary(stNewVersionDisplayName, out repo);
													// If the target isn't installed, the item is left
													// untouched and also isn't added to
													// hiddenDependencies.
													if (toBindTo == null)
														continue;
													if (bFirstClassHiddenDependency && modifiedLibManObject is ILibManObject5)
													{
														// redirect the placeholder to the new version
														string stPlaceholderName = lmi.Name;
														// Redirections are stored under the bare placeholder
														// name, so "#Ph" becomes "Ph".
														if (stPlaceholderName.StartsWith("#"))
															stPlaceholderName = stPlaceholderName.Substring(1);
														(modifiedLibManObject as ILibManObject5)?.PlaceholderRedirection?.SetRedirectedPlaceholderResolution(stPlaceholderName, stNewVersionDisplayName);
													} else {
														replacement = modifiedLibManObject.CreateManagedLibManItem(toBindTo);
													}
												}
											}
											// The replacement takes over the old item's namespace,
											// parameters and flags before it takes the old item's
											// place.
											if (replacement != null)
											{
												CopyLibManItemProperties(lmi, replacement);
												modifiedLibManObject.Remove(lmi);
												modifiedLibManObject.Add(replacement);
												hiddenDependencies.Add(replacement);
											}
											else
											{
												// Items left unchanged still take part in
												// placeholder resolution after the commit.
												hiddenDependencies.Add(lmi);
											}
										}
									}
								}
							} catch {
								// The exception is swallowed. Changes are discarded, and
								// metaObject is cleared so finally doesn't commit them.
								if (metaObject != null && metaObject.IsToModify) {
									// discard the modifications
									APEnvironment.ObjectMgr.SetObject(metaObject, false, null);
									metaObject= null;
								}
							} finally {								
								// After the commit, each recorded item is looked up again in the
								// stored object. Placeholders are matched by placeholder name and
								// resolver, other items by name, and placeholders are resolved
								// again only for items that are found.
								if (metaObject != null && metaObject.IsToModify) {
									APEnvironment.ObjectMgr.SetObject(metaObject, true, null);
									foreach (ILibManItem lmi in hiddenDependencies) {
										ILibManItem matchAfterReload = null;
										if (lmi is IPlaceholderLibManItem) {
											// Items without IPlaceholderLibManItem2 are looked up
											// with Guid.Empty as resolver.
											Guid resolverGuid = (lmi as IPlaceholderLibManItem2)?.ResolverGuid ?? Guid.Empty;
											matchAfterReload = FindPlaceholderLibraryInLibMan(metaObject.ProjectHandle, metaObject.ObjectGuid, (lmi as IPlaceholderLibManItem).PlaceholderName, resolverGuid);
										}
										else
										{
											matchAfterReload = FindLibraryInLibMan(metaObject.ProjectHandle, metaObject.ObjectGuid, lmi.Name);
										}
										if (matchAfterReload != null)
											APEnvironment.LibraryLoader.ResolveUnboundPlaceholdersRecursively(metaObject.ProjectHandle, metaObject.ObjectGuid, matchAfterReload, null);
									}
								}
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Looks up a placeholder item by name and resolver in the library manager object.
		/// </summary>
		/// <param name="nProjectHandle"></param>
		/// <param name="lmoGuid"></param>
		/// <param name="stPlaceholderName"></param>
		/// <param name="resolverGuid"></param>
		/// <returns></returns>
		private static IPlaceholderLibManItem FindPlaceholderLibraryInLibMan(int nProjectHandle, Guid lmoGuid, string stPlaceholderName, Guid resolverGuid) {
			// Returns the first placeholder whose name matches ignoring case and whose resolver is
			// acceptable, or null. A resolver is acceptable if the item has no resolver interface,
			// if the GUIDs are equal, or if the caller passed Guid.Empty and the item uses
			// GUID_PLACEHOLDERRESOLUTION.
			IMetaObject moLib = APEnvironment.ObjectMgr.GetObjectToRead(nProjectHandle, lmoGuid);
			Debug.Assert(moLib != null);
			ILibManObject lib = moLib.Object as ILibManObject;
			
			Debug.Assert(lib != null);
			ILibManItem[] libs = lib.GetAllLibraries(true);
			Debug.Assert(libs != null);

			foreach (ILibManItem libmanItem in libs) {
				if (libmanItem is IPlaceholderLibManItem) {
					IPlaceholderLibManItem placeholder = (IPlaceholderLibManItem) libmanItem;
					if (string.Compare(placeholder.PlaceholderName, stPlaceholderName, StringComparison.OrdinalIgnoreCase) == 0)
					{
						if (!(placeholder is IPlaceholderLibManItem2) || (placeholder as IPlaceholderLibManItem2).ResolverGuid == resolverGuid ||
							(resolverGuid == Guid.Empty && (placeholder as IPlaceholderLibManItem2).ResolverGuid == GUID_PLACEHOLDERRESOLUTION)) {
							return placeholder;
						}
					}
				}
			}
			return null;
		}

		private static ILibManItem FindLibraryInLibMan(int nProjectHandle, Guid libManObjectGuid, string stDisplayName)
		{
			// Returns the first item of the stored object whose Name equals stDisplayName ignoring
			// case, or null.
			IMetaObject moLib = APEnvironment.ObjectMgr.GetObjectToRead(nProjectHandle, libManObjectGuid);
			Debug.Assert(moLib != null);
			ILibManObject lib = moLib.Object as ILibManObject;

			Debug.Assert(lib != null);
			ILibManItem[] libs = lib.GetAllLibraries(true);
			Debug.Assert(libs != null);

			foreach (ILibManItem libmanItem in libs)
			{
				if (string.Compare(libmanItem.Name, stDisplayName, StringComparison.OrdinalIgnoreCase) == 0)
				{
					return libmanItem;
				}
			}
			return null;
		}

		/// <summary>
		/// Carries the settings of a replaced item over to its replacement; does nothing if either
		/// item is null.
		/// </summary>
		private static void CopyLibManItemProperties(ILibManItem lmiSource, ILibManItem lmiTarget) {
			if (lmiSource == null || lmiTarget == null)
				return;
			lmiTarget.Namespace = lmiSource.Namespace;
			// Parameter values are copied key by key from source into the target's dictionary,
			// overwriting equal keys, and only when both items implement ILibManItem3.
			Dictionary<string, IExpression> srcParams = lmiSource is ILibManItem3 ? (lmiSource as ILibManItem3).GetParameterValues() : null;
			Dictionary<string, IExpression> dstParams = lmiTarget is ILibManItem3 ? (lmiTarget as ILibManItem3).GetParameterValues() : null;
			if (srcParams != null && dstParams != null)
			{
				foreach (KeyValuePair<string, IExpression> kvpParam in srcParams)
				{
					dstParams[kvpParam.Key] = kvpParam.Value;
				}
			}
			// Each attribute group is copied only when both items implement that interface level,
			// so a target of a lower level keeps its own defaults for the rest.
			if (lmiSource is IExtendedLibManItemAttributes && lmiTarget is IExtendedLibManItemAttributes)
			{
				(lmiTarget as IExtendedLibManItemAttributes).HideWhenReferencedAsDependency = (lmiSource as IExtendedLibManItemAttributes).HideWhenReferencedAsDependency;
				(lmiTarget as IExtendedLibManItemAttributes).PublishSymbolsInContainer = (lmiSource as IExtendedLibManItemAttributes).PublishSymbolsInContainer;
			}
			if (lmiSource is IExtendedLibManItemAttributes2 && lmiTarget is IExtendedLibManItemAttributes2)
			{
				(lmiTarget as IExtendedLibManItemAttributes2).SystemLibrary = (lmiSource as IExtendedLibManItemAttributes2).SystemLibrary;
			}
			if (lmiSource is IExtendedLibManItemAttributes3 && lmiTarget is IExtendedLibManItemAttributes3)
			{
				(lmiTarget as IExtendedLibManItemAttributes3).LinkAllContent = (lmiSource as IExtendedLibManItemAttributes3).LinkAllContent;
			}
			if (lmiSource is IExtendedLibManItemAttributes4 && lmiTarget is IExtendedLibManItemAttributes4)
			{
				(lmiTarget as IExtendedLibManItemAttributes4).QualifiedOnly = (lmiSource as IExtendedLibManItemAttributes4).QualifiedOnly;
			}
			if (lmiSource is IExtendedLibManItemAttributes5 && lmiTarget is IExtendedLibManItemAttributes5)
			{
				(lmiTarget as IExtendedLibManItemAttributes5).Optional = (lmiSource as IExtendedLibManItemAttributes5).Optional;
			}
			// Copies the raw "Params" value when present; any exception from getting or setting it
			// is ignored.
			try
			{
				object serializableValue = lmiSource.GetSerializableValue("Params");
				if (serializableValue != null) {
					lmiTarget.SetSerializableValue("Params", serializableValue);
				}				
			} catch
				{
			}
		}

		/// <summary>
		/// True only for an IPlaceholderLibManItem4 whose EffectiveResolutionIgnoreRedirection is
		/// null but which resolves, either directly or through the object's redirection, to a
		/// non-empty display name. On false, the out value is empty or may be null.
		/// </summary>
		private static bool IsUnboundPlaceholder(ILibManObject5 lmo, ILibManItem lmi, out string stEffectiveResolutionDisplayName) {
			bool bResult = false;
			stEffectiveResolutionDisplayName = string.Empty;
			if (lmi is IPlaceholderLibManItem4) {
				IPlaceholderLibManItem4 lmiCasted = (lmi as IPlaceholderLibManItem4);
				if (lmiCasted.EffectiveResolutionIgnoreRedirection == null) {
					stEffectiveResolutionDisplayName = lmiCasted.EffectiveResolution?.DisplayName;
					if (string.IsNullOrEmpty(stEffectiveResolutionDisplayName))
					{
						stEffectiveResolutionDisplayName = lmo.PlaceholderRedirection.GetRedirectedPlaceholderResolution(lmiCasted.PlaceholderName);
					}
					if (!string.IsNullOrEmpty(stEffectiveResolutionDisplayName)) {
						bResult = true;
					}
				}
			}
			return bResult;
		}

		/// <summary>
		/// Returns the display name of the effective or redirected resolution of a placeholder.
		/// </summary>
		/// <param name="lmo"></param>
		/// <param name="lmi"></param>
		/// <returns></returns>
		private static string GetPlaceholderDisplayName(ILibManObject5 lmo, ILibManItem lmi) {
			IPlaceholderLibManItem4 lmiCasted = lmi as IPlaceholderLibManItem4;
			string stResolution = lmiCasted?.EffectiveResolution?.DisplayName;
			if (string.IsNullOrEmpty(stResolution)) {
				stResolution = lmo.PlaceholderRedirection.GetRedirectedPlaceholderResolution(lmiCasted.PlaceholderName);
			}
			if (string.IsNullOrEmpty(stResolution))
			{
				stResolution = string.Empty;
			}
			return stResolution;
		}
		private static string GetDisplayNameForPlaceholderItem(ILibManItem lmi) {
			string stNewVersionDisplayName = string.Empty;
			if (lmi is IPlaceholderLibManItem && lmi.Name != null && (lmi.Name.Length > 1) && lmi.Name.StartsWith("#"))
			{
				string stDefaultDisplayName;
				if ((lmi as IPlaceholderLibManItem).EffectiveResolution != null)
				{
					stDefaultDisplayName = (lmi as IPlaceholderLibManItem).EffectiveResolution.DisplayName;
				}
				else if ((lmi as IPlaceholderLibManItem).DefaultResolution != null)
				{
					stDefaultDisplayName = (lmi as IPlaceholderLibManItem).DefaultResolution;
				}
				else
				{
					return lmi.Name;
				}
				stNewVersionDisplayName = lmi.Name.Substring(1) + " = " + stDefaultDisplayName;
			}

			return stNewVersionDisplayName;
		}

		/// <summary>
		/// <see cref="IVersionSelectionControl.Cancel"/>
		/// </summary>
		public void Cancel() { }

		/// <summary>
		/// Sets the newest version for every item and returns a dictionary for each item changed with the old version as the key and
		/// the newest version as the value 
		/// </summary>
		/// <returns></returns>
		public Dictionary<string, string> SetAllItemsToNewestVersion()
		{
			Dictionary<string, string> updateMap = new Dictionary<string, string>();
			if (_treeTableView.Model == null) { return null; }

			for (int i = 0; i < _treeTableView.Model.Sentinel.ChildCount; i++)
			{
				PromptUpdateNode childNode = _treeTableView.Model.Sentinel.GetChild(i) as PromptUpdateNode;
				if (childNode != null)
				{
					object currentVersion = childNode.GetValue(1);
					object libraryVersion = childNode.GetValue(2);
					if (currentVersion is ExactVersion && libraryVersion is Version)
					{
						ExactVersion exactVersion = currentVersion as ExactVersion;
						Version newVersion = libraryVersion as Version;
						if (exactVersion.ToString() != newVersion.ToString())
						{
							if (childNode.SetNewestVersion())
							{
								updateMap.Add(childNode.GetValue(0) + ": " + exactVersion.ToString(), newVersion.ToString());
							}
						}
					}
					else
					{
						// A string offered version marks a non-versioned row; it is keyed by the
						// row name alone.
						if (libraryVersion is string)
						{
							if (childNode.SetNewestVersion())
							{
								updateMap[(string)childNode.GetValue(0)] = (string)libraryVersion;
							}
						}
					}
				}
			}
			if (updateMap.Count > 0)
			{
				return updateMap;
			}
			return null;

		}

		/// <summary>
		/// Gets a list of libraries
		/// </summary>
		/// <returns></returns>
		private ICollection<UpdateInformation> GetLibraries()
		{
			// Returns null only when there are no library manager objects; otherwise it returns a
			// list, possibly empty.
			var libVersionPromptList = new LList<UpdateInformation>();
			// Iterate all metaobjects representing the libmangr ...
			ICollection<ILibManObject> allLibMans = GetLibManObjectList(true);
			if (allLibMans.Count == 0)
				return null;
			IManagedLibrary[] allManagedLibs = APEnvironment.ManagedLibraryMgr.GetAllLibraries(true);
			foreach (var libManObject in allLibMans)
			{
				foreach (var lmi in GetCandidateLibraries(libManObject))
				{
					AbstractVersion currentVersion = null;
					string stTitle = string.Empty;
					string stCompanyName = string.Empty;
					string stName = string.Empty;

					// check if it is a not-system library
					if (!lmi.SystemLibrary)
					{
						#region Get given libary infos
						// stDisplayName names entries built from newer versions, while stName
						// names hardcoded entries.
						string stDisplayName = lmi.Name; //used for add new elements in te libraryversionpromptlist
						if (lmi is IManagedLibManItem)
						{
							// Managed items are parsed from their own name into title, version and
							// company.
							Common.ParseDisplayName(lmi.Name, out stTitle, out currentVersion, out stCompanyName);
							stName = lmi.Name;
						}
						else
						{
							if (lmi is RedirectedPlaceholderItem)
							{
								stName = (lmi as RedirectedPlaceholderItem).DefaultResolution;
								stDisplayName = stName;
								Common.ParseDisplayName(stDisplayName, out stTitle, out currentVersion, out stCompanyName);
							}
							else if (lmi is IPlaceholderLibManItem)
							{
								// An unbound placeholder is treated like the library it resolves
								// to. Other placeholders get the "name = resolution" form from
								// GetDisplayNameForPlaceholderItem.
								if (IsUnboundPlaceholder((ILibManObject5)libManObject, lmi, out string stEffectiveResolutionDisplayName))
								{
									stDisplayName = stEffectiveResolutionDisplayName;
									Common.ParseDisplayName(stDisplayName, out stTitle, out currentVersion, out stCompanyName);
								} else {
									stName = GetDisplayNameForPlaceholderItem(lmi);
								}
							} else {
								continue;
							}
						}
						#endregion

						// get all existing library versions 
						LList<Version> existingVersions = new LList<Version>();
						UpdateInformation foundLibForInformation = null;

						// A non-empty result means the library is listed for a hardcoded update;
						// this path then replaces the version search completely.
						string stHardCodedLib = HardCodedUpdateProvider.Singleton.LookForHardCodedLibrary(lmi.Name, out string stHardTitle, out string stHardCompany);
						foreach (var managedLibrary in allManagedLibs)
						{
							#region Hardcoded update handling
							// A hardcoded entry is created only if an installed library has the
							// hardcoded title and company. It offers only NEWEST_VERSION; if no
							// installed library matches, nothing is added for this item.
							if (stHardCodedLib != String.Empty) // Given lib is listed for hardcoded update
							{
								// check if title and companyname are the same
								if (managedLibrary.Title == stHardTitle && managedLibrary.Company == stHardCompany)
								{
									foundLibForInformation = new UpdateInformation(stName, new Version[] { LibVersionSelectionControl.NEWEST_VERSION }, stHardCodedLib);
									break;
								}
								continue; // installed lib is not hardcoded
							}
							#endregion
							// Only installed libraries with the same title and company and a
							// strictly higher version count, and only when the current version is
							// an ExactVersion.
							if (managedLibrary.Title == stTitle && managedLibrary.Company == stCompanyName && currentVersion is ExactVersion && managedLibrary.Version > ((ExactVersion)currentVersion).ToVersion()) // not interessted in older libs
							{
								existingVersions.Add(managedLibrary.Version);
							}
						}
						if (existingVersions.Count > 0)
						{
							// Sorted ascending here; UpdateInformation reverses the order so the
							// newest comes first.
							existingVersions.Sort();
							foundLibForInformation = new UpdateInformation(stDisplayName, existingVersions.ToArray(), string.Empty);
						}
						bool existInList = false;
						if (foundLibForInformation != null)
						{
							// check if library or placeholder is already in list
							foreach (UpdateInformation updateInformation in libVersionPromptList)
							{
								// The same library can appear in several library manager objects;
								// only its first entry is kept.
								if (updateInformation.DisplayName == foundLibForInformation.DisplayName)
								{
									existInList = true;
								}
							}
							if (!existInList)
							{
								libVersionPromptList.Add(foundLibForInformation);
							}
						}
					}
				}
			}

			return libVersionPromptList;
		}

		/// <summary>
		/// Gets all libraries of the library manager, including the redirected placeholders.
		/// </summary>
		/// <param name="lmo"></param>
		/// <returns></returns>
		private static IEnumerable<ILibManItem> GetCandidateLibraries(ILibManObject lmo) {
			// Results are gathered in a hash set. Redirected placeholders are added as
			// RedirectedPlaceholderItem instances built from their name and current resolution, so
			// they can be treated like items.
			LHashSet<ILibManItem> result = new LHashSet<ILibManItem>();
			ILibManItem[] simpleLibs = lmo.GetAllLibraries(false);
			if (simpleLibs != null)
			{
				foreach (ILibManItem lmi in simpleLibs)
				{
					result.Add(lmi);
				}
			}
			if (lmo is ILibManObject5 lmoFive)
			{
				foreach (string stLibrary in lmoFive.PlaceholderRedirection.GetRedirectedPlaceholderNames())
				{
					ILibManItem lmiRedirected = new RedirectedPlaceholderItem(stLibrary, lmoFive.PlaceholderRedirection.GetRedirectedPlaceholderResolution(stLibrary));
					result.Add(lmiRedirected);
				}
			}
			return result;
		}
		/// <summary>
		/// Gets all libmanobjects
		/// </summary>
		/// <param name="bIncludePoolLibMan"></param>
		/// <returns></returns>
		internal static ICollection<ILibManObject> GetLibManObjectList(bool bIncludePoolLibMan = true)
		{
			// Scans every object of the primary project whose type implements ILibManObject.
			// Objects that fail to load are skipped silently.
			LList<ILibManObject> result = new LList<ILibManObject>();
			// Iterate all metaobjects representing the libmangr ...
			int projectHandle = APEnvironment.Engine.Projects.PrimaryProject.Handle;
			foreach (Guid metaObjectGuid in APEnvironment.ObjectMgr.GetAllObjects(projectHandle))
			{
				IMetaObjectStub metaObjectStub = APEnvironment.ObjectMgr.GetMetaObjectStub(projectHandle, metaObjectGuid);
				if (typeof(ILibManObject).IsAssignableFrom(metaObjectStub.ObjectType))
				{
					// ... and all libmanobjects
					try
					{
						IMetaObject metaObject = APEnvironment.ObjectMgr.GetObjectToRead(projectHandle, metaObjectGuid);
						// Objects without a parent are included only when bIncludePoolLibMan is
						// true; objects with a parent are always included.
						if (Guid.Empty == metaObject.ParentObjectGuid ? bIncludePoolLibMan : true)
						{
							// if we are not allowed to update pool lib man (bIncludePoolLibMan is false)... 
							// we do not try to get a pool lib man as parent (this is the case if Guid.Empty == metaObject.ParentObject)
							result.Add(metaObject.Object as ILibManObject);
						}
					}
					catch { }
				}
			}
			return result;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout: geometry and texts come from the resources, and the tree table is
		/// editable by double-click.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LibVersionSelectionControl));
			this._treeTableView = new TreeTableView();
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
	}

	/// <summary>
	/// Provides a control for displaying the update versions
	/// </summary>
	[TypeGuid("{D2961266-D6B7-4363-B1A5-3314FA2E798C}")]
	public class VersionSelectionControlProvider : IVersionSelectionControlProvider
	{
		///<summary>
		///get the display name of the provider
		///</summary>
		public string ProviderName { get { return Strings.VersionSelectionProviderName; } }
		///<summary>
		///Returns an instance of UserControl. This UserControl will be shown in the halfpage at the page for wizardwindow
		///</summary>
		public UserControl GetControl()
		{
			// Each call returns a new control with an empty cache, so NewVersionAvailable or
			// Initialize must run on that instance before Save.
			return new LibVersionSelectionControl();
		}
	}

	/// <summary>
	/// Contains information about a prompt update informations
	/// </summary>
	internal class UpdateInformation
	{
		/// <summary>
		/// DisplayName of given lib
		/// </summary>
		internal readonly string DisplayName;
		/// <summary>
		/// name of the normalized lib (new name schema)
		/// </summary>
		internal readonly string Title;
		/// <summary>
		/// exact version number of the lib 
		/// </summary>
		internal readonly AbstractVersion CurrentVersion;
		/// <summary>
		/// manufacturer
		/// </summary>
		internal readonly string Company;
		/// <summary>
		/// all found versions --> different version for the same lib
		/// </summary>
		internal readonly Version[] AvailableUpdateVersions;
		/// <summary>
		/// version number that shall the lib be updated to
		/// </summary>
		internal Version SelectedUpdateVersion = null;
		/// <summary>
		/// display name of an resolved hardcoded lib
		/// </summary>
		internal readonly string HardCodedLibDisplayName;

		/// <summary>
		/// Title, CurrentVersion and Company are parsed from the display name. The versions are
		/// stored in reverse order, so the ascending input [1.1, 1.2, 2.0] becomes [2.0, 1.2, 1.1].
		/// </summary>
		internal UpdateInformation(string stDisplayName, Version[] availableUpdateVersions, string stHardCodedLibDisplayName)
		{
			DisplayName = stDisplayName;
			Common.ParseDisplayName(DisplayName, out Title, out CurrentVersion, out Company);
			LList<Version> versions = new LList<Version>();
			for (int i = availableUpdateVersions.Length - 1; i >= 0; i--)
			{
				versions.Add(availableUpdateVersions[i]);
			}
			AvailableUpdateVersions = versions.ToArray();
			HardCodedLibDisplayName = stHardCodedLibDisplayName;
		}
	}
}
