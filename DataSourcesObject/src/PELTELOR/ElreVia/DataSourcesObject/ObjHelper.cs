using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.GVLObject;
using PELTELOR.ElreVia.TextList;

namespace PELTELOR.ElreVia.DataSourcesObject
{
	/// <summary>
	/// The objects that the data sources generate below their application, in the folder
	/// "DataSources_Objects": per data source a global variable list (its name), a constant list
	/// (name + "Constants"), text lists and image pools (name + "_..."), and the DUTs of the
	/// structured mapping types (the tree holds no DUT object: those are not made).
	/// </summary>
	internal static class ObjHelper
	{
		private const string DUT_OBJECT = "PELTELOR.ElreVia.DUTObject.IDUTObject";

		internal static Guid FindParentApplication(int nProjectHandle, Guid objectGuid) => Common.GetApplicationGuid(nProjectHandle, objectGuid);

		private static IEnumerable<IMetaObjectStub> Children(int nProjectHandle, Guid parentGuid)
		{
			if (parentGuid == Guid.Empty || !APEnvironment.ObjectMgr.ExistsObject(nProjectHandle, parentGuid))
				return Enumerable.Empty<IMetaObjectStub>();
			return APEnvironment.ObjectMgr.GetMetaObjectStub(nProjectHandle, parentGuid).SubObjectGuids.Select(g => APEnvironment.ObjectMgr.GetMetaObjectStub(nProjectHandle, g)).ToList();
		}

		private static IMetaObjectStub FindChild(int nProjectHandle, Guid parentGuid, string stName) =>
			Children(nProjectHandle, parentGuid).FirstOrDefault(c => string.Equals(c.Name, stName, StringComparison.OrdinalIgnoreCase));

		/// <summary>The folder of that name below the application, made where it is missing; with bRemove it is removed (Guid.Empty).</summary>
		internal static Guid FindOrCreateFolderByName(int nProjectHandle, Guid appGuid, string stName, bool bRemove)
		{
			IMetaObjectStub folder = FindChild(nProjectHandle, appGuid, stName);
			if (bRemove)
			{
				if (folder != null)
					APEnvironment.ObjectMgr.RemoveObject(nProjectHandle, folder.ObjectGuid);
				return Guid.Empty;
			}
			if (folder != null)
				return folder.ObjectGuid;
			if (appGuid == Guid.Empty)
				return Guid.Empty;
			return APEnvironment.ObjectMgr.AddObject(nProjectHandle, appGuid, Guid.NewGuid(), new FolderObject(), stName, -1);
		}

		/// <summary>The list of that name in the folder gets the declaration text (made where it is missing); with bRemove it is removed.</summary>
		internal static void FindOrCreateOrRemoveGVLByName(int nProjectHandle, Guid appGuid, Guid folderGuid, string stName, string stText, bool bRemove)
		{
			IMetaObjectStub gvl = FindChild(nProjectHandle, folderGuid, stName);
			if (bRemove)
			{
				if (gvl != null)
					APEnvironment.ObjectMgr.RemoveObject(nProjectHandle, gvl.ObjectGuid);
				return;
			}
			if (folderGuid == Guid.Empty)
				return;
			if (gvl == null)
			{
				APEnvironment.ObjectMgr.AddObject(nProjectHandle, folderGuid, Guid.NewGuid(), new GVLObject.GVLObject(stText), stName, -1);
				return;
			}
			IMetaObject mo = APEnvironment.ObjectMgr.GetObjectToModify(nProjectHandle, gvl.ObjectGuid);
			ILanguageModelProvider provider = mo.Object as ILanguageModelProvider;
			bool bChanged = provider != null && provider.GetSourceDocuments()[0].Text != stText;
			if (bChanged)
				provider.GetSourceDocuments()[0].Text = stText;
			APEnvironment.ObjectMgr.SetObject(mo, bChanged, null);
		}

		/// <summary>The text lists of the data source (OLDNAME_...) in the folder take the new name's prefix.</summary>
		internal static void RenameAllTextlistsOfDatasource(int nProjectHandle, Guid appGuid, Guid folderGuid, string stOldName, string stNewName)
		{
			foreach (IMetaObjectStub child in Children(nProjectHandle, folderGuid))
				if (typeof(ITextListObject).IsAssignableFrom(child.ObjectType) && child.Name.StartsWith(stOldName + "_", StringComparison.OrdinalIgnoreCase))
					APEnvironment.ObjectMgr.RenameObject(nProjectHandle, child.ObjectGuid, stNewName + child.Name.Substring(stOldName.Length));
		}

		private static bool IsDUT(IMetaObjectStub stub) => PELTELOR.ElreVia.Utilities.ReflectionHelper.CheckImplementsInterface(stub.ObjectType, DUT_OBJECT);

		/// <summary>The DUT of that name in the folder gets the text; no DUT object is in the tree, so none is made.</summary>
		internal static void FindOrCreateDUTByName(int nProjectHandle, Guid appGuid, Guid folderGuid, string stName, string stText)
		{
			IMetaObjectStub dut = FindChild(nProjectHandle, folderGuid, stName);
			if (dut == null || !IsDUT(dut))
				return;
			IMetaObject mo = APEnvironment.ObjectMgr.GetObjectToModify(nProjectHandle, dut.ObjectGuid);
			ILanguageModelProvider provider = mo.Object as ILanguageModelProvider;
			if (provider != null)
				provider.GetSourceDocuments()[0].Text = stText;
			APEnvironment.ObjectMgr.SetObject(mo, provider != null, null);
		}

		/// <summary>The names of the generated objects that the data sources use: their lists, text lists, image pools and DUTs.</summary>
		internal static Dictionary<string, object> GetAllObjectsRelatedToDatasources(int nProjectHandle, Guid appGuid, Guid folderGuid, List<IMetaObjectStub> datasourcesObjects)
		{
			Dictionary<string, object> used = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
			foreach (IMetaObjectStub stub in datasourcesObjects)
			{
				IDataSourceObject dso = APEnvironment.ObjectMgr.GetObjectToRead(stub.ProjectHandle, stub.ObjectGuid).Object as IDataSourceObject;
				if (dso == null)
					continue;
				used[stub.Name] = null;
				used[stub.Name + "Constants"] = null;
				foreach (IMetaObjectStub child in Children(nProjectHandle, folderGuid))
					if (child.Name.StartsWith(stub.Name + "_", StringComparison.OrdinalIgnoreCase))
						used[child.Name] = null;
				foreach (IMappingTypeStructured type in dso.Mapping.MappingTypes.OfType<IMappingTypeStructured>())
					used[type.LocalType.Replace("#", "_")] = null;
			}
			return used;
		}

		/// <summary>Removes the data source's generated objects from the folder (its lists, text lists and image pools, and the DUTs) that no other data source uses.</summary>
		internal static void RemoveAllObjectsRelatedToDatasource(int nProjectHandle, Guid appGuid, Guid folderGuid, string stDataSourceName, Dictionary<string, object> usedNames)
		{
			foreach (IMetaObjectStub child in Children(nProjectHandle, folderGuid))
			{
				bool bRelated = string.Equals(child.Name, stDataSourceName, StringComparison.OrdinalIgnoreCase)
					|| string.Equals(child.Name, stDataSourceName + "Constants", StringComparison.OrdinalIgnoreCase)
					|| child.Name.StartsWith(stDataSourceName + "_", StringComparison.OrdinalIgnoreCase)
					|| IsDUT(child);
				if (bRelated && !usedNames.ContainsKey(child.Name))
					APEnvironment.ObjectMgr.RemoveObject(nProjectHandle, child.ObjectGuid);
			}
		}

		/// <summary>Adds the object to the folder under that name, in place of an object of that name; bNoApplication: no application holds the folder, nothing is added.</summary>
		internal static Guid AddObjToFolder(int nProjectHandle, string stName, Guid folderGuid, IObject obj, bool bNoApplication, bool bSilent)
		{
			if (bNoApplication || folderGuid == Guid.Empty)
				return Guid.Empty;
			IMetaObjectStub existing = FindChild(nProjectHandle, folderGuid, stName);
			if (existing != null)
				APEnvironment.ObjectMgr.RemoveObject(nProjectHandle, existing.ObjectGuid);
			return APEnvironment.ObjectMgr.AddObject(nProjectHandle, folderGuid, Guid.NewGuid(), obj, stName, -1);
		}

		/// <summary>Removes the DUTs of the folder whose names are not used.</summary>
		internal static void RemoveUnusedDUTs(Hashtable usedTypeNames, int nProjectHandle, Guid folderGuid)
		{
			foreach (IMetaObjectStub child in Children(nProjectHandle, folderGuid))
				if (IsDUT(child) && !usedTypeNames.ContainsKey(child.Name))
					APEnvironment.ObjectMgr.RemoveObject(nProjectHandle, child.ObjectGuid);
		}
	}
}
