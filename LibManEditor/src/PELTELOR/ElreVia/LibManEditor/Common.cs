/*
 * Static helpers for the library manager editor that query the object manager, the language model
 * and the managed library manager for the project being edited. Several methods walk an object's
 * parent chain up to the nearest device object, whose identification then picks target settings
 * such as the blacklisted libraries. Library display names of the form "Title, Version (Company)"
 * are split by ParseDisplayName, which placeholder lookup, candidate search and blacklist matching
 * build on. Cut buffer and drag and drop move library manager items as a byte array written and
 * read by a matching pair of archive methods. The rest formats signature details, feature flags,
 * paths and library icons for display.
 */
using System;
using System.IO;
using System.Text;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Windows.Forms;

using PELTELOR.ElreVia;
using PELTELOR.ElreVia.Utilities;
using PELTELOR.ElreVia.ApplicationObject;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Device;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.Core.Options;
using PELTELOR.ElreVia.Core.TargetSettings;
using PELTELOR.ElreVia.DeviceObject;
using PELTELOR.ElreVia.LibManObject;
using PELTELOR.ElreVia.ObjectManagerUtilities;
using PELTELOR.ElreVia.ProjectInfoObject;
using PELTELOR.ElreVia.Controls.Common;
using PELTELOR.ElreVia.VersionCompatibilityManager;
using System.Drawing;
using PELTELOR.ElreVia.LibManEditor.LibraryRepository;
using System.Security.Cryptography.X509Certificates;

namespace PELTELOR.ElreVia.LibManEditor
{
	/// <summary>
	/// Helper. Not for performance critical operations.
	/// </summary>
	internal abstract class Common
	{			
		#region Library Manager Helper

		/// <summary>
		/// Returns every object whose type implements ILibManObject and which has a parent, so a
		/// library manager at the top level of the project is left out; the list is empty when none
		/// match.
		/// </summary>
		internal static IList<Guid> GetAllLibMansFromDevices(int nProjectHandle)
		{
			// Each Guid from GetAllObjects is checked through its light metadata stub, so no
			// object is loaded for this test.
			LList<Guid> llOutput = new LList<Guid>();
			Guid[] guids = APEnvironment.ObjectMgr.GetAllObjects(nProjectHandle);
			
			Debug.Assert(guids != null);
			
			foreach (Guid guid in guids)
			{
				IMetaObjectStub mosChild = APEnvironment.ObjectMgr.GetMetaObjectStub(nProjectHandle, guid);
				Debug.Assert(mosChild != null);
				
				if (typeof (ILibManObject).IsAssignableFrom(mosChild.ObjectType) && mosChild.ParentObjectGuid != Guid.Empty)
				{
					llOutput.Add(guid);
				}
			}
			
			return llOutput;
		}
		
		/// <summary>
		/// Walks up from objectGuid through ParentObjectGuid until an object whose type implements
		/// IDeviceObject is found, and loads that object for reading. Because objectGuid is passed
		/// by ref, it holds the device's Guid on return when one is found and Guid.Empty when the
		/// walk ran past the root; with a negative project handle it is left unchanged and null is
		/// returned.
		/// </summary>
		internal static IDeviceObject GetOwningDeviceObject(int nProjectHandle, ref Guid objectGuid)
		{
			IDeviceObject owningDevice = null;
			if (nProjectHandle >= 0)
			{
				while (objectGuid != Guid.Empty)
				{
					IMetaObjectStub mos = APEnvironment.ObjectMgr.GetMetaObjectStub(nProjectHandle, objectGuid);
					Debug.Assert(mos != null);
					if (typeof(IDeviceObject).IsAssignableFrom(mos.ObjectType))
					{
						owningDevice = APEnvironment.ObjectMgr.GetObjectToRead(nProjectHandle, objectGuid).Object as IDeviceObject;
						break;
					}
					objectGuid = mos.ParentObjectGuid;
				}
			}
			return owningDevice;
		}

		/// <summary>
		/// Same parent walk as GetOwningDeviceObject, but returns only the device's Guid without
		/// loading the object, and leaves the caller's Guid untouched; Guid.Empty means no device
		/// ancestor or a negative handle.
		/// </summary>
		internal static Guid GetOwningDeviceObjectGuid(int nProjectHandle, Guid objectGuid)
		{
			Guid owningDeviceGuid = Guid.Empty;
			if (nProjectHandle >= 0)
			{
				while (objectGuid != Guid.Empty)
				{
					IMetaObjectStub mos = APEnvironment.ObjectMgr.GetMetaObjectStub(nProjectHandle, objectGuid);
					Debug.Assert(mos != null);
					if (typeof(IDeviceObject).IsAssignableFrom(mos.ObjectType))
					{
						owningDeviceGuid = objectGuid;
						break;
					}
					objectGuid = mos.ParentObjectGuid;
				}
			}
			return owningDeviceGuid;
		}

		/// <summary>
		/// Off when the feature settings manager is not available, otherwise the library-management
		/// setting, which also defaults to off.
		/// </summary>
		public static bool EnableSimplifiedLibraryHandling
		{
			get
			{
				IFeatureSettingsManager manager = APEnvironment.FeatureSettingsMgrOrNull;
				return manager != null && manager.GetFeatureSettingValue("library-management", "enable-simplified-library-handling", false);
			}
		}
		
		public static bool HideSystemLibraries
		{
			get
			{
				IFeatureSettingsManager manager = APEnvironment.FeatureSettingsMgrOrNull;
				return manager != null && manager.GetFeatureSettingValue("library-management", "hide-system-libraries", false);
			}
		}

		/// <summary>
		/// Unlike the two flags above, this one is on when no feature settings manager exists; only
		/// with a manager does the setting, defaulting to off, decide.
		/// </summary>
		public static bool EnableRepositoryDialog
		{
			get
			{
				IFeatureSettingsManager manager = APEnvironment.FeatureSettingsMgrOrNull;
				return manager == null || manager.GetFeatureSettingValue("library-management", "enable-repository-dialog", false);
			}
		}

		/// <summary>
		/// Casts the shared managed library manager to the interface version that exposes profiles;
		/// if the instance does not implement it, the cast throws InvalidCastException.
		/// </summary>
		public static ILibraryProfileManager LibraryProfileMgr
		{
			get
			{
				return ((IManagedLibraryManager5)(APEnvironment.ManagedLibraryMgr)).LibraryProfileMgr;
			}
		}

		public static ILibraryDocumentationProvider LibraryDocumentationProvider
		{
			get
			{
				return ((IManagedLibraryManager10)(APEnvironment.ManagedLibraryMgr)).DocumentationProvider;
			}
		}

		public static IManagedLibraryManager15 ManagedLibraryMgr => APEnvironment.ManagedLibraryMgr;

		/// <summary>
		/// Fixed identifier of the documentation property, shared by both GetDocumentationProperty
		/// overloads.
		/// </summary>
		private static readonly Guid GUID_DOCUMENTATIONPROPERTY = new Guid("{613C3058-08E8-47fc-A572-4B88D0C9FFC8}");

		/// <summary>
		/// For an object that does not exist, returns null with an empty name and bIsFolder false;
		/// otherwise the name and folder state come from the loaded object and the result is null
		/// if it carries no documentation property.
		/// </summary>
		public static IDocumentationProperty GetDocumentationProperty(int nProjectHandle, Guid objectGuid, out string stObjectName, out bool bIsFolder)
		{
			if (APEnvironment.ObjectMgr.ExistsObject(nProjectHandle, objectGuid))
			{
				IMetaObject mo = APEnvironment.ObjectMgr.GetObjectToRead(nProjectHandle, objectGuid);
				stObjectName = mo.Name;
				bIsFolder = (mo.Object is IFolderObject);
				return mo.GetProperty(GUID_DOCUMENTATIONPROPERTY) as IDocumentationProperty;
			}
			
			stObjectName = String.Empty;
			bIsFolder = false;
			return null;
		}

		/// <summary>
		/// Reads the property from the stub directly, so the object is not loaded; mosObject must
		/// not be null.
		/// </summary>
		public static IDocumentationProperty GetDocumentationProperty(IMetaObjectStub mosObject)
		{
			return mosObject.GetProperty(GUID_DOCUMENTATIONPROPERTY) as IDocumentationProperty;
		}

		/// <summary>
		/// Finds the library precompile context whose LibraryPath equals, ignoring case, the item's
		/// display name: the managed library's for a managed item, the effective resolution's for a
		/// placeholder item, otherwise the item name. It then returns objectGuid's own signature,
		/// or failing that a property of parentObjectGuid whose message Guid attribute equals
		/// objectGuid; null when no context or match exists.
		/// </summary>
		public static SignatureOrPropertyInfo GetSignatureOrPropertyInfo(ILibManItem item, Guid objectGuid, Guid parentObjectGuid)
		{
			Debug.Assert(item != null);
			IPreCompileContext[] contexts = APEnvironment.LanguageModelMgr.LibraryContexts;
			// No library contexts have been built yet, so nothing can be resolved.
			if (contexts == null)
			{
				return null;
			}
			
			IPreCompileContext preCompileContext = null;
			foreach (IPreCompileContext context in contexts)
			{
				string stProfileName;
				if (item is IManagedLibManItem)
				{
					stProfileName = ((IManagedLibManItem)item).ManagedLibrary.DisplayName;
				}
				else if (item is IPlaceholderLibManItem)
				{
					stProfileName = ((IPlaceholderLibManItem)item).EffectiveResolution.DisplayName;
				}
				else
				{
					stProfileName = item.Name;
				}
				
				if (string.Compare(context.LibraryPath, stProfileName, StringComparison.OrdinalIgnoreCase) == 0)
				{
					preCompileContext = context;
					break;
				}
			}
			if (preCompileContext == null)
			{
				return null;
			}
			
			ISignature signature = preCompileContext.GetSignature(objectGuid);
			if (signature != null)
			{
				// The signature's language model is provided lazily, so the object is loaded and
				// its model put into the language model manager, after which the signature is
				// fetched again to get the completed one.
				if (signature.HasAttribute("delayed_languagemodel_provision"))
				{
					IProject project = VisibilityUtil.GetProject(signature);
					if (project != null)
					{
						IMetaObject mo = APEnvironment.ObjectMgr.GetObjectToRead(project.Handle, objectGuid);
						if (mo.Object is ILanguageModelProvider)
						{
							APEnvironment.LanguageModelMgr.PutLanguageModel((ILanguageModelProvider)mo.Object, false, true);
							signature = preCompileContext.GetSignature(objectGuid);
						}
					}
				}
				return new SignatureOrPropertyInfo(signature);
			}
			
			// Not a signature of its own: objectGuid may name a property, whose declaration is a
			// variable in the parent's signature.
			signature = preCompileContext.GetSignature(parentObjectGuid);
			if (signature != null && signature.All != null)
			{
				foreach (IVariable variable in signature.All)
				{
					if (variable.HasAttribute(CompileAttributes.ATTRIBUTE_PROPERTY) && variable.HasAttribute(CompileAttributes.ATTRIBUTE_MESSAGE_GUID))
					{
						try
						{
							// A malformed Guid attribute throws in the Guid constructor and is
							// swallowed by the empty catch below, so that variable is skipped and
							// the search goes on.
							if (new Guid(variable.GetAttributeValue(CompileAttributes.ATTRIBUTE_MESSAGE_GUID)) == objectGuid)
							{
								ISignature get = null;
								ISignature set = null;
								// Accessors are the parent's sub-signatures named "__get" or
								// "__set" plus the variable name; for a property Speed these are
								// __getSpeed and __setSpeed. Either may stay null when it is not
								// declared.
								ISignature[] subSignatures = preCompileContext.GetSubSignatures(parentObjectGuid);
								foreach (ISignature subSignature in subSignatures)
			                    {
			                        if (subSignature.OrgName == ("__get" + variable.OrgName))
			                        {
			                            get = subSignature;
			                        }
			                        else if (subSignature.OrgName == ("__set" + variable.OrgName))
			                        {
			                            set = subSignature;
			                        }
			                    }
								return new SignatureOrPropertyInfo(new PropertyInfo(variable, get, set));
							}
						}
						catch
						{}
					}
				}
			}

			return null;
		}
		
		/// <summary>
		/// Starts from the primary project's active application and replaces it by the application
		/// object that owns the editor's object, if one is found; with a null owner the active
		/// application is returned.
		/// </summary>
		internal static Guid GetApplicationOfLibMan(ILibManEditor owner)
		{
			Guid appGuid = APEnvironment.Engine.Projects.PrimaryProject.ActiveApplication;
            if (owner != null)
			{
				IMetaObjectStub mosApp = APEnvironment.ObjectMgrUtilities.FindOwningObject(owner.ProjectHandle, owner.ObjectGuid, typeof(IApplicationObject));
				if (mosApp != null)
				{
					appGuid = mosApp.ObjectGuid;
				}
			}
			return appGuid;
		}

		#endregion
		
		#region LibMan Items (CutBuffer and Drag and Drop)
		
		/// <summary>
		/// Serializable wrapper holding library manager items so the archive writer and reader can
		/// store them as one object for the cut buffer and drag and drop.
		/// </summary>
		[TypeGuid("{55EF1583-AFDC-4af3-8996-263C58C2FB97}")]
		[StorageVersion("3.3.0.0")]
		public class LibManItemCollection : GenericObject2
		{
			/// <summary>
			/// Stored under the name "Items"; the storage attributes tie the layout to the given
			/// storage versions, so renaming or retyping this field affects reading stored data.
			/// </summary>
			[DefaultSerialization("Items")]
			[StorageVersion("3.3.0.0")]
			[StorageSaveAsNonGenericCollection("3.3.0.0-3.5.0.255")]
			public LList<ILibManItem> _itemList = new LList<ILibManItem>();

			public LibManItemCollection() : base()
			{}

			public LibManItemCollection(ILibManItem[] items) : this()
			{
				_itemList.AddRange(items);
			}

			/// <summary>
			/// Returns a new array on each call, so changing it does not change the collection.
			/// </summary>
			public ILibManItem[] Items
			{
				get
				{
					return _itemList.ToArray();
				}
			}
		}

		/// <summary>
		/// Wraps the items in a LibManItemCollection and writes it with a binary archive writer
		/// using Unicode encoding; ByteArrayToLibManItems reverses this, so both must stay in step.
		/// </summary>
		public static byte[] LibManItemsToByteArray(ILibManItem[] items)
		{
			ChunkedMemoryStream cms = new ChunkedMemoryStream();
			LibManItemCollection collection = new LibManItemCollection(items);

			IArchiveWriter writer = APEnvironment.CreateBinaryArchiveWriter();
			Debug.Assert(writer != null);
			writer.Initialize(cms, System.Text.Encoding.Unicode);
			writer.Save(collection);
			cms.Close();

			return cms.ToArray();
		}

		/// <summary>
		/// Returns null when the archive holds something other than a LibManItemCollection;
		/// otherwise the stored items in their saved order.
		/// </summary>
		public static ILibManItem[] ByteArrayToLibManItems(byte[] data)
		{
			ChunkedMemoryStream cms = new ChunkedMemoryStream(data);
			IArchiveReader reader = APEnvironment.CreateBinaryArchiveReader();
			Debug.Assert(reader != null);
			reader.Initialize(cms);
			LibManItemCollection collection = reader.Load() as LibManItemCollection;
			cms.Close();
			if (collection == null)
			{
				return null;
			}
			return collection.Items;
		}

		#endregion

		#region Normalize Path

		/// <summary>
		/// Convenience overload that drops the validity flag.
		/// </summary>
		public static string NormalizePath(string stPath)
		{
			bool bIsValid;
			return NormalizePath(stPath, out bIsValid);
		}

		public static string NormalizePath(string stPath, out bool bIsValid)
		{
			try
			{
				bIsValid = true;
				Uri uri = new Uri(stPath);
				return uri.IsFile ? uri.LocalPath : stPath;
			}
			catch
			{
				bIsValid = false;
				return stPath;
			}
		}

		#endregion

		#region Library Display Name

		/// <summary>
		/// Determines if <c>Title</c>, <c>Version</c> and <c>Company</c> can be extracted from the specified display name string.
		/// </summary>
		/// <param name="stDisplayName">The display name</param>
		/// <param name="stTitle">If <c>true</c>, the value will not be <c>null</c> or empty.</param>
		/// <param name="version">If <c>true</c>, the value will not be <c>null</c>.</param>
		/// <param name="stCompany">May be <c>null</c>.</param>
		/// <returns><c>true</c> if extraction was successful, otherwise <c>false</c>.</returns>
		public static bool ParseDisplayName(string stDisplayName, out string stTitle, out AbstractVersion version, out string stCompany)
		{
			Debug.Assert(stDisplayName != null);
			int nIndex = 0;
			LStringBuilder stbTitle = new LStringBuilder();
			LStringBuilder stbVersion = new LStringBuilder();
			LStringBuilder stbCompany = new LStringBuilder();

			while (nIndex < stDisplayName.Length)
			{
				if (stDisplayName[nIndex] != ',')
				{
					stbTitle.Append(stDisplayName[nIndex]);
				}
				else
				{
					nIndex++;
					break;
				}
				nIndex++;
			}
			while (nIndex < stDisplayName.Length)
			{
				if (stDisplayName[nIndex] != '(')
				{
					stbVersion.Append(stDisplayName[nIndex]);
				}
				else
				{
					nIndex++;
					break;
				}
				nIndex++;
			}
			while (nIndex < stDisplayName.Length)
			{
				if (stDisplayName[nIndex] != ')')
				{
					stbCompany.Append(stDisplayName[nIndex]);
				}
				else
				{
					nIndex++;
					break;
				}
				nIndex++;
			}

			// No version text at all, for example "Standard" without a comma, means the name
			// cannot be parsed.
			if (String.IsNullOrWhiteSpace(stbVersion.ToString()))
			{
				stTitle = null;
				version = null;
				stCompany = null;
				return false;
			}
			
			// AbstractVersion.Parse throws on text it rejects, which the catch turns into false; a
			// title of only spaces also gives false, although the out values are then still set.
			// The title is not trimmed, and the company is an empty string when the name has no
			// parentheses.
			try
			{
				stTitle = stbTitle.ToString();
				version = AbstractVersion.Parse(stbVersion.ToString());
				stCompany = stbCompany.ToString();
				return stTitle.Trim().Length > 0;
			}
			catch
			{
				stTitle = null;
				version = null;
				stCompany = null;
				return false;
			}
		}

		#endregion

		#region Placeholder Spec

		public static bool ParsePlaceholderSpec(string stPlaceholderSpec, out string stPlaceholderName, out string stDefaultResolution)
		{
			Debug.Assert(stPlaceholderSpec != null);
			stPlaceholderName = null;
			stDefaultResolution = null;
			if (!stPlaceholderSpec.StartsWith("#"))
			{
				return false;
			}

			string[] parts = stPlaceholderSpec.Substring(1).Split('#');
			Debug.Assert(parts != null);
			if (parts.Length == 2)
			{
				stPlaceholderName = parts[0];
				stDefaultResolution = parts[1];
				return true;
			}
			return false;
		}

		#endregion
		
		#region Category (Library)

		/// <summary>
		/// Builds the path from the category up through its parents, inserting each localized name
		/// at the front, so a category "Timers" under "Util" becomes "Util|Timers". The walk stops
		/// at a category without parent or when a parent cannot be found; an unknown id gives an
		/// empty string.
		/// </summary>
		public static string GetCategoryDisplayName(Guid categoryId)
		{
			LStringBuilder stbCategory = new LStringBuilder();
			ILibraryCategory category = APEnvironment.ManagedLibraryMgr.GetLibraryCategory(categoryId);
			while (category != null)
			{
				if (stbCategory.Length > 0)
				{
					stbCategory.Insert(0, "|");
				}
				stbCategory.Insert(0, category.GetLocalizedName(CultureInfo.CurrentUICulture, true));
				if (category.ParentCategoryId == Guid.Empty)
				{
					break;
				}
				category = APEnvironment.ManagedLibraryMgr.GetLibraryCategory(category.ParentCategoryId);
			}
			return stbCategory.ToString();
		}

		/// <summary>
		/// One display path per category id of the library, in the library's order; a library with
		/// no category ids gives an empty list.
		/// </summary>
		public static ICollection<string> GetCategories(IManagedLibrary2 library)
		{
			if (library == null)
			{
				throw new ArgumentNullException("library");
			}
			LList<string> llOutput = new LList<string>();
			if (library.CategoryIds != null)
			{
				foreach (Guid categoryId in library.CategoryIds)
				{
					llOutput.Add(GetCategoryDisplayName(categoryId));
				}
			}
			return llOutput;
		}		
		
		#endregion

		#region Signature

		/// <summary>
		/// Collects the signature's variables, inherited ones first, and sorts each into exactly
		/// one direction list by the first flag that matches in the order Input, InOut, Output;
		/// locals and temps go only into allList. Variables with none of these flags are dropped
		/// from every list. For a signature that is not ISignature2 all four lists stay empty.
		/// </summary>
		public static void GetAllVariables(ISignature signature, Guid appGuid, out IList<VariableInfo> inputList, out IList<VariableInfo> inOutList, out IList<VariableInfo> outputList, out IList<VariableInfo> allList)
		{
			if (signature == null)
			{
				throw new ArgumentNullException ("signature");
			}
			inputList = new LList<VariableInfo>();
			inOutList = new LList<VariableInfo>();
			outputList = new LList<VariableInfo>();
			allList = new LList<VariableInfo>();

			if (signature is ISignature2)
			{
				LList<VariableInfo> varList = new LList<VariableInfo>();
				Common.GetAllVariables((ISignature2)signature, appGuid, varList, null);
				foreach (VariableInfo variable in varList)
				{
					if (variable.Variable.GetFlag(VarFlag.Input))
					{
						inputList.Add(variable);
						allList.Add(variable);
					}
					else if(variable.Variable.GetFlag(VarFlag.InOut))
					{
						inOutList.Add(variable);
						allList.Add(variable);
					}
					else if(variable.Variable.GetFlag(VarFlag.Output))
					{
						outputList.Add(variable);
						allList.Add(variable);
					}
					else if (variable.Variable.GetFlag(VarFlag.Local) || variable.Variable.GetFlag(VarFlag.Temp))
					{
						allList.Add(variable);
					}
				}
			}
		}

		/// <summary>The variables of the signature (as the other overload) seen in its precompile set (null: the application's); all: inputs, outputs, in-outs, locals.</summary>
		public static void GetAllVariables(ILMPreCompileSet preCompileSet, ISignature signature, Guid appGuid, out IList<VariableInfo> inputList, out IList<VariableInfo> outputList, out IList<VariableInfo> inOutList, out IList<VariableInfo> allList)
		{
			// The out arguments are passed in this overload's order, which differs from the called
			// overload's, so each list reaches the matching parameter.
			GetAllVariables(signature, appGuid, out inputList, out inOutList, out outputList, out allList);
		}

		/// <summary>
		/// Recurses into the base signature before adding the signature's own variables, so base
		/// variables come first. Each variable is tagged with the signature that declared it: the
		/// base's variables carry that base and its OrgName, while the top call's own variables
		/// carry null because inheritedFrom starts as null.
		/// </summary>
		private static void GetAllVariables(ISignature2 signature, Guid appGuid, IList<VariableInfo> listToFill, ISignature2 inheritedFrom)
		{
			ISignature2 baseSignature = APEnvironment.LMServiceProvider.PreCompileService.GetBaseSignature(signature, appGuid);
			if (baseSignature != null)
			{
				GetAllVariables(baseSignature, appGuid, listToFill, baseSignature);
			}
			foreach (IVariable variable in signature.All)
			{
				listToFill.Add(new VariableInfo(variable, inheritedFrom?.OrgName, inheritedFrom));
			}
		}

		#endregion

		#region Libraries
		/// <summary>
		/// Returns the first library context whose LibraryPath equals stLibraryPath ignoring case,
		/// or null when none does.
		/// </summary>
		internal static IPreCompileContext GetLibraryContext(string stLibraryPath)
		{
			IPreCompileContext[] libContexts = APEnvironment.LanguageModelMgr.LibraryContexts;
            foreach (IPreCompileContext context in libContexts)
            {
                if (string.Equals(context.LibraryPath, stLibraryPath, StringComparison.OrdinalIgnoreCase))
                {
                    return context;
                }
            }
			return null;
		}

		/// <summary>
		/// Parses the given display name, then tries each placeholder of the target settings: one
		/// whose resolved library has the same title and company, by exact comparison, matches
		/// whatever its version. The first match sets the placeholder name, its resolved display
		/// name and the namespace returned by the resolution.
		/// </summary>
		internal static bool FindPlaceholderForLibrary(ITargetSettings targetSettings, string stDisplayName, out string stPlaceholderName, out string stResolution, out string stDefaultNamespace)
		{
			stPlaceholderName = null;
			stResolution = null;
			stDefaultNamespace = null;

			string stTitle;
			AbstractVersion version;
			string stCompany;
			// A display name that does not parse cannot match any placeholder.
			if (!Common.ParseDisplayName(stDisplayName, out stTitle, out version, out stCompany))
			{
				return false;
			}

			string stDummy = default(string);
			
			foreach (string stName in APEnvironment.PlaceholderResolution.GetPlaceholderNames(targetSettings))
			{
				try
				{
					// stDummy receives the namespace from each resolution and is only copied out
					// when this placeholder matches.
					string stResolvedLibrary = APEnvironment.PlaceholderResolution.ResolvePlaceholder(targetSettings, stName, string.Empty, out stDummy);
					if (string.IsNullOrEmpty(stResolvedLibrary))
					{
						continue;
					}

					string stT;
					AbstractVersion v;
					string stC;
					if (!Common.ParseDisplayName(stResolvedLibrary, out stT, out v, out stC))
					{
						continue;
					}

					if (stTitle == stT && 
						stCompany == stC)
					{
						stPlaceholderName = stName;
						stResolution = stResolvedLibrary;
						stDefaultNamespace = stDummy;
						return true;
					}
				}
				catch (FormatException)
				{
					// ignore possibly broken placeholder values
				}
			}
			return false;
		}
		
		/// <summary>
		/// Offers one filter for each built-in format and for each library converter, and returns
		/// the chosen files together with the converter factory that belongs to the selected
		/// filter; Guid.Empty means no converter. When the dialog is cancelled the result is null
		/// and the factory Guid is Guid.Empty.
		/// </summary>
		internal static string[] SelectLibrariesToInstall(IWin32Window parentWindow, out Guid converterFactoryGuid)
		{
			OpenFileDialog fileDlg = new OpenFileDialog();
			fileDlg.DefaultExt = "compiled-library";
			fileDlg.Multiselect = true;
			
			string stFilter = APEnvironment.Engine.ResourceManager.GetString(typeof(PELTELOR.ElreVia.LibManEditor.Strings), "FileOpenFilter1") + "|";
			stFilter += APEnvironment.Engine.ResourceManager.GetString(typeof(PELTELOR.ElreVia.LibManEditor.Strings), "FileOpenFilter2") + "|";
			IProjectConverterFactory[] converterFactories = APEnvironment.ObjectMgr.ProjectConverterFactoryManager.Factories;
			Debug.Assert(converterFactories != null);
			// Three Guid.Empty entries: the built-in filters before the converters are three pairs
			// (FileOpenFilter1 holds the two compiled-library formats, FileOpenFilter2 the plain
			// library).
			LList<Guid> possibleConvertersFacts = new LList<Guid>();
			possibleConvertersFacts.Add(Guid.Empty);
			possibleConvertersFacts.Add(Guid.Empty);
			possibleConvertersFacts.Add(Guid.Empty);
			for (int i = 0; i < converterFactories.Length; i++)
			{
				try
				{
					IProjectConverterFactory converter = converterFactories[i];
					if (converter.ProjectType == ProjectType.Library)
					{
						stFilter += converter.FileFilter + "|";
						converterFactoryGuid = TypeGuidAttribute.FromObject(converter).Guid;
						// A converter filter "Files (*.x)|*.x" splits into 2 parts, so 2 / 2 = 1
						// pair, and the factory Guid is added once per pair to keep the list
						// aligned with the filter indexes.
						int numFilters = converter.FileFilter.Split('|').Length/2;
						for (int j = 0; j < numFilters; j++)
						{
							possibleConvertersFacts.Add(converterFactoryGuid);
						}
					}
				}
				catch
				{ }
			}
			
			stFilter += APEnvironment.Engine.ResourceManager.GetString(typeof(PELTELOR.ElreVia.LibManEditor.Strings), "FileOpenFilter3");
			// Entry for FileOpenFilter3, the last filter pair.
			possibleConvertersFacts.Add(Guid.Empty);
			fileDlg.Filter = stFilter;
			fileDlg.Title = APEnvironment.Engine.ResourceManager.GetString(typeof(PELTELOR.ElreVia.LibManEditor.Strings), "FileOpenTitle");
			// Fixed key under which FileDialogHelper keeps this dialog's state between calls.
			Guid guidFileDlg = new Guid("{BCEC2D31-EAE7-49a4-BF92-9D6D816DFA25}");
			FileDialogHelper.RestoreState(fileDlg, guidFileDlg);
			if (fileDlg.ShowDialog(parentWindow) == DialogResult.OK)
			{
				FileDialogHelper.StoreState(fileDlg, guidFileDlg);
				// The filter list is a flat "label|pattern|label|pattern" string, and FilterIndex
				// is 1-based, so possibleConvertersFacts must hold exactly one entry per
				// label/pattern pair, in filter order. The three built-in pairs come first, then each
				// library converter's pairs, then the last built-in filter.
				converterFactoryGuid = possibleConvertersFacts[fileDlg.FilterIndex - 1];
				return fileDlg.FileNames;
			}
			converterFactoryGuid = Guid.Empty;
			return null;
		}

		/// <summary>
		/// Gives a short keyword for the signature's kind: UNION, STRUCT or ALIAS before the
		/// generic TYPE for declarations, ENUM or VAR_GLOBAL for lists, and the scanner's operator
		/// text for any other POU type; a null signature gives an empty string.
		/// </summary>
		internal static string GetPOUTypeString(ISignature signature)
		{
			if (signature == null)
			{
				return string.Empty;
			}
			if (signature.POUType == Operator.Declaration)
			{
				if (signature.GetFlag(SignatureFlag.Union))
				{
					return "UNION";
				}
				if (signature.GetFlag(SignatureFlag.Struct))
				{
					return "STRUCT";
				}
				if (signature.GetFlag(SignatureFlag.Alias))
				{
					return "ALIAS";
				}
			
				return "TYPE";
			}
			else if (signature.POUType == Operator.List)
			{
				if (signature.GetFlag(SignatureFlag.Enum))
				{
					return "ENUM";
				}
				else
				{
					LStringBuilder listString = new LStringBuilder();
					listString.Append("VAR_GLOBAL");
					// Qualifiers come from the first variable only; one that is constant and
					// retain gives "VAR_GLOBAL CONSTANT RETAIN", and an empty list gives plain
					// "VAR_GLOBAL".
					if (signature.All.Length > 0)
					{
						IVariable var = signature.All[0];
						if (var.GetFlag(VarFlag.Const))
						{
							listString.Append(" CONSTANT");
						}
						if (var.GetFlag(VarFlag.Retain))
						{
							listString.Append(" RETAIN");
						}
						if (var.GetFlag(VarFlag.Persistent))
						{
							listString.Append(" PERSISTENT");
						}
					}
					return listString.ToString();
				}
			}
			
			LStringBuilder stbResult = new LStringBuilder();
			IScanner scanner = APEnvironment.LanguageModelMgr.CreateScanner(String.Empty, false, false, false, false);
			Debug.Assert(scanner != null);
			stbResult.Append(scanner.GetOperatorText(signature.POUType, true));
			return stbResult.ToString();
		}

		/// <summary>
		/// Keeps only the five flags Final, Abstract, Internal, Protected and Private from the
		/// signature; a null signature gives no flags.
		/// </summary>
		internal static SignatureFlag ExtractVisibilityFlags(ISignature signature)
		{
			SignatureFlag visibilityFlag = (SignatureFlag) 0L;
			if (signature != null)
			{
				if (signature.GetFlag(SignatureFlag.Final))
				{
					visibilityFlag |= SignatureFlag.Final;
				}
				if (signature.GetFlag(SignatureFlag.Abstract))
				{
					visibilityFlag |= SignatureFlag.Abstract;
				}
				if (signature.GetFlag(SignatureFlag.Internal))
				{
					visibilityFlag |= SignatureFlag.Internal;
				}
				if (signature.GetFlag(SignatureFlag.Protected))
				{
					visibilityFlag |= SignatureFlag.Protected;
				}
				if (signature.GetFlag(SignatureFlag.Private))
				{
					visibilityFlag |= SignatureFlag.Private;
				}
			}
			return visibilityFlag;
		}

		internal static string GetVisibilityString(ISignature signature)
		{
			return GetVisibilityString(ExtractVisibilityFlags(signature));
		}

		/// <summary>
		/// Words are joined in the fixed order FINAL, ABSTRACT, INTERNAL, PRIVATE, PROTECTED, each
		/// with a leading space that Trim removes at the start; Abstract plus Protected gives
		/// "ABSTRACT PROTECTED", no flags an empty string.
		/// </summary>
		internal static string GetVisibilityString(SignatureFlag signatureFlag)
		{
			string stVisibility = String.Empty;
			if ((signatureFlag & SignatureFlag.Final) != 0)
			{
				stVisibility += " FINAL";
			}
			if ((signatureFlag & SignatureFlag.Abstract) != 0)
			{
				stVisibility += " ABSTRACT";
			}
			if ((signatureFlag & SignatureFlag.Internal) != 0)
			{
				stVisibility += " INTERNAL";
			}
			if ((signatureFlag & SignatureFlag.Private) != 0)
			{
				stVisibility += " PRIVATE";
			}
			if ((signatureFlag & SignatureFlag.Protected) != 0)
			{
				stVisibility += " PROTECTED";
			}
			return stVisibility.Trim();
		}
		#endregion

		/// <summary>
		/// Guid.Empty both for an object that does not exist and for one at the top level.
		/// </summary>
		internal static Guid GetParentObjectGuid(int nProjectHandle, Guid objectGuid)
		{
			if (APEnvironment.ObjectMgr.ExistsObject(nProjectHandle, objectGuid))
			{
				return APEnvironment.ObjectMgr.GetMetaObjectStub(nProjectHandle, objectGuid).ParentObjectGuid;
			}
			return Guid.Empty;
		}

		/// <summary>
		/// Gets a string array with all candidates of latest version matching given <code>placeholder</code>.<br />
		/// The strings in the array are treated like this: "Name, *Vendor". Thus they are no valid library display name but can be considered as library specifier for placeholders.
		/// </summary>
		public static string[] FindNewestCandidatesForPlaceholder(string placeholder)
		{
			// Keyed by "name, * (vendor)" so that all versions of one library share an entry,
			// which keeps the highest version seen.
			Dictionary<string, System.Version> map = new Dictionary<string, System.Version>();
			foreach (IManagedLibrary l in APEnvironment.ManagedLibraryMgr.GetAllLibraries(true))
			{
				try
				{
					IProjectInfoObject prjInfoObj = l.ProjectInfo;
					object o = prjInfoObj != null ? prjInfoObj.GetValue("Placeholder") : null;
					// Only libraries whose project info "Placeholder" value is a string equal to
					// the requested placeholder are candidates.
					if (o != null && (o is string) && ((string)o == placeholder))
					{
						string name;
						AbstractVersion version;
						string vendor;
						// Only exact versions can be ordered, so libraries with any other version
						// kind are skipped.
						if (Common.ParseDisplayName(l.DisplayName, out name, out version, out vendor) && (version is ExactVersion))
						{
							string libSearchKey = string.Format("{0}, * ({1})", name, vendor);
							System.Version v;
							map.TryGetValue(libSearchKey, out v);
							if (v == null || (v < ((ExactVersion)version).ToVersion()))
							{
								map[libSearchKey] = ((ExactVersion) version).ToVersion();
							}
						}
					}
				}
				catch (Exception)
				{
				}
			}
			List<string> list = new List<string>();
			foreach (KeyValuePair<string, System.Version> kvp in map)
			{
				string x = kvp.Key;
				System.Version v = kvp.Value;
				string y = x.Replace("*", v.ToString());
				list.Add(y);
			}
			list.Sort();
			return list.ToArray();
		}

		/// <summary>
		/// Reads Title, Version and Company from the project info object and formats them as
		/// "Title, Version (Company)", the form ParseDisplayName splits; a missing value formats as
		/// empty, and a project without project info gives an empty string.
		/// </summary>
		public static string GetDisplayName(int projectHandle)
		{
			IMetaObject mo = APEnvironment.ObjectMgr.GetObjectToRead(projectHandle, GUID_PROJECTINFOOBJECT);
			Debug.Assert(mo != null);
			IProjectInfoObject prjInfoObj = mo.Object as IProjectInfoObject;

			if (prjInfoObj == null)
			{
				return string.Empty;
			}

			string stTitle = prjInfoObj.GetValue("Title") as string;
			IVersion version = prjInfoObj.GetValue("Version") as IVersion;
			string stCompany = prjInfoObj.GetValue("Company") as string;

			return string.Format("{0}, {1} ({2})", stTitle, version, stCompany);
		}

		/// <summary>
		/// Fixed Guid under which GetDisplayName reads the project info object.
		/// </summary>
		public static readonly Guid GUID_PROJECTINFOOBJECT = new Guid("{11C0FC3A-9BCF-4dd8-AC38-EFB93363E521}");

		public static readonly System.Version NULL_VERSION = new System.Version(0, 0, 0, 0);

		
		#region For BlacklistedLibraries in DeviceDescription
		
		/// <summary>
		/// Finds the device above the library manager object, looks up the target settings for its
		/// identification, and reads the blacklist from them; null when there is no device,
		/// identification, settings or library-management section.
		/// </summary>
		internal static IList<string> GetBlacklistedLibrariesForLibManObject(ILibManObject lmo)
		{
			IList<string> result = null;
			if (lmo != null && lmo.MetaObject != null)
			{
				IDeviceIdentification deviceIdentification = Common.GetDeviceIdentification(Common.GetParentDeviceObject(lmo.MetaObject.ProjectHandle, lmo.MetaObject.ObjectGuid));
				if (deviceIdentification != null)
				{
					ITargetSettings targetSettings = APEnvironment.TargetSettingsMgr.Settings.GetTargetSettingsById(deviceIdentification);
					if (targetSettings != null
						&& targetSettings.Sections != null
						&& targetSettings.Sections["library-management"] != null
						&& targetSettings.Sections["library-management"].SubSections != null)
					{
						result = GetBlacklistedLibrariesFromDeviceDescr(targetSettings);
					}
				}
			}

			return result;
		}

		/// <summary>
		/// Keeps only string default values of the blacklisted-libraries subsection that contain ",
		/// * (", the wildcard-version form. The result is null rather than empty when the
		/// subsection is missing or no entry qualifies.
		/// </summary>
		internal static IList<string> GetBlacklistedLibrariesFromDeviceDescr(ITargetSettings targetSettings)
		{
			IList<string> result = null;
			if (targetSettings != null && targetSettings.Sections["library-management"] != null
				&& targetSettings.Sections["library-management"].SubSections["blacklisted-libraries"] != null
				&& targetSettings.Sections["library-management"].SubSections["blacklisted-libraries"].Settings != null)
			{
				foreach (ITargetSetting targetSetting in targetSettings.Sections["library-management"].SubSections["blacklisted-libraries"].Settings) 
				{
					if (targetSetting.DefaultValue is string)
					{
						string lib = targetSetting.DefaultValue.ToString();
						if (lib.Contains(", * ("))
						{
							if (result == null)
							{
								result = new LList<string>();
							}
							result.Add(lib);
						}
					}
				}
			}

			return result;
		}

		internal static bool IsLibraryBlacklistedInDeviceDescr(string stDisplayName, IList<string> blacklistedLibraries)
		{
			if (blacklistedLibraries != null && blacklistedLibraries.Count > 0 && !String.IsNullOrEmpty(stDisplayName))
			{
				if (blacklistedLibraries.Contains(stDisplayName))
				{
					return true;
				}
				string[] parts = stDisplayName.Split(',', '(');
				if (parts.Length == 3 && !String.IsNullOrEmpty(parts[0]) && !String.IsNullOrEmpty(parts[2])
					&& blacklistedLibraries.Contains(parts[0] + ", * (" + parts[2]))
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Includes the object itself in the walk, so a device object returns its own stub; null
		/// when no ancestor is a device.
		/// </summary>
		internal static IMetaObjectStub GetParentDeviceObject(int nProjectHandle, Guid objectGuid)
		{
			while (objectGuid != Guid.Empty)
			{
				IMetaObjectStub mos = APEnvironment.ObjectMgr.GetMetaObjectStub(nProjectHandle, objectGuid);
				Debug.Assert(mos != null);
				if (typeof(IDeviceObject).IsAssignableFrom(mos.ObjectType))
				{
					return mos;
				}
				objectGuid = mos.ParentObjectGuid;
			}
			return null;
		}

		/// <summary>
		/// Prefers a device property on the stub, which needs no object load; otherwise loads the
		/// object, and for IDeviceObject5 takes the identification without simulation. Null for a
		/// null stub or an object that is neither.
		/// </summary>
		internal static IDeviceIdentification GetDeviceIdentification(IMetaObjectStub mos)
		{
			if (mos == null)
			{
				return null;
			}

			foreach (IObjectProperty prop in mos.Properties)
			{
				if (prop is IDeviceProperty)
				{
					return ((IDeviceProperty)prop).DeviceIdentification;
				}
			}
			IMetaObject mo = APEnvironment.ObjectMgr.GetObjectToRead(mos.ProjectHandle, mos.ObjectGuid);

			if (mo.Object is IDeviceObject5)
			{
				return ((IDeviceObject5) mo.Object).DeviceIdentificationNoSimulation;
			}
			else if (mo.Object is IDeviceObject)
			{
				return ((IDeviceObject)mo.Object).DeviceIdentification;
			}
			return null;
		}

		#endregion

		#region Icon
		/// <summary>
		/// Loaded once when the class is first used, from resources next to
		/// FullTextSearchLibraryResultTreeTableNode, and shared by all callers.
		/// </summary>
		private static readonly Icon ICON_LIBRARY = APEnvironment.Engine.ResourceManager.GetIcon(typeof(FullTextSearchLibraryResultTreeTableNode), "PELTELOR.ElreVia.LibManEditor.Resources.ManagedLibrary.ico");
        private static readonly Icon ICON_SIGNED_LIBRARY = APEnvironment.Engine.ResourceManager.GetIcon(typeof(FullTextSearchLibraryResultTreeTableNode), "PELTELOR.ElreVia.LibManEditor.Resources.SignedLibWithDeps.ico");
        private static readonly Icon ICON_SIGNED_LIB_LEGACY = APEnvironment.Engine.ResourceManager.GetIcon(typeof(FullTextSearchLibraryResultTreeTableNode), "PELTELOR.ElreVia.LibManEditor.Resources.SignedLegacyLibrary.ico");
        private static readonly Icon ICON_TAMPERED_LIBRARY = APEnvironment.Engine.ResourceManager.GetIcon(typeof(FullTextSearchLibraryResultTreeTableNode), "PELTELOR.ElreVia.LibManEditor.Resources.TamperedLibrary.ico");

		/// <summary>
		/// Gets a <c>System.Drawing.Icon</c> for a library (which may be <c>null</c>) from the library icon provider.
		/// Falls back to the icon representing the verification status.
		/// </summary>
		internal static Icon GetLibraryIcon(IManagedLibrary library, DelayedLoadingIconSupportingAbstractTreeTableNode caller)
		{
			// The provider may supply a custom icon, with caller passed on for delayed loading;
			// only when it has none is the verification icon used.
			Icon ret = LibraryIconProvider.Instance.GetLibraryIcon(library, caller);
			if (ret != null)
			{
				return ret;
			}
			return DetermineLibraryIcon(library);
		}
		
		/// <summary>
        /// Gets a <c>System.Drawing.Icon</c> for a library (which may be <c>null</c>) representing the verification status
        /// </summary>
        internal static Icon DetermineLibraryIcon(IManagedLibrary library)
        {
            // Libraries that cannot be verified, including null, get the plain icon. A verified
            // library without certificate gets the legacy signed icon, one with an untrusted
            // self-signed or expired certificate the plain icon, and any other verified one the
            // signed icon; a failed verification gives the tampered icon.
            IManagedLibrary6 libv6 = library as IManagedLibrary6;
            if (libv6 != null && libv6.SupportsVerification)
            {
                if (libv6.IsVerified())
                {
	                if (libv6.Certificate == null)
	                {
	                     return ICON_SIGNED_LIB_LEGACY;
	                } 
					else if (APEnvironment.SecurityMgr.IsUntrustedSelfSignedCertificate(libv6.Certificate))
					{
						return ICON_LIBRARY;
					}
					else if (libv6.IsCertificateExpired)
                    {
                        return ICON_LIBRARY;                        
                    }
                    else
                    {
                        return ICON_SIGNED_LIBRARY;
                    }
                }
                else
                {
                    return ICON_TAMPERED_LIBRARY;
                }
            }
            return ICON_LIBRARY;
        }
		
		/// <summary>
		/// True only for a library that supports verification, is verified, has a certificate, and
		/// whose certificate the security manager reports as untrusted self-signed, the same case
		/// in which DetermineLibraryIcon falls back to the plain icon.
		/// </summary>
		internal static bool UsesUntrustedSelfSignedCertificate(IManagedLibrary library)
		{
			bool result = false;
			IManagedLibrary6 libv6 = library as IManagedLibrary6;
			if (libv6 != null && libv6.SupportsVerification && libv6.IsVerified() && libv6.Certificate != null)
			{
				result = APEnvironment.SecurityMgr.IsUntrustedSelfSignedCertificate(libv6.Certificate);
			}
			return result;
		}
		#endregion

		/// <summary>
		/// Only items with a file reference are looked up: by the managed library's display name,
		/// or failing that the placeholder's effective resolution, in the managed library manager.
		/// The result and repository stay null when the item has no file reference or no display
		/// name.
		/// </summary>
		internal static IManagedLibrary GetReferencedLibrary(ILibManItem libManItem, out IManagedLibraryRepository repository)
		{
			repository = null;
			IManagedLibrary result = null;
			if (libManItem.FileReference != null)
			{
				string displayName = (libManItem as IManagedLibManItem)?.ManagedLibrary?.DisplayName;
				if (string.IsNullOrEmpty(displayName))
				{
					displayName = (libManItem as IPlaceholderLibManItem)?.EffectiveResolution?.DisplayName;
				}

				if (!string.IsNullOrEmpty(displayName))
				{
					result = APEnvironment.ManagedLibraryMgr.FindLibrary(displayName, out repository);
				}
			}
			return result;
		}
	}
}
