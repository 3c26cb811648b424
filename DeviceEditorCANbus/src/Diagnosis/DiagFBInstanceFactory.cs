/*
 * Looks up the diagnosis function block name for a CAN module I/O provider, together with a
 * library-manager item for the CAN stack library. FBInstanceDiagnosis checks that the provider is
 * a CAN module connector under a parent connector, takes the parent's device object and its remote
 * device connector, and hands that connector to TryFindModuleDiagFB. TryFindModuleDiagFB finds the
 * CANopen manager device and asks GetStackLibrary for a required library with a matching
 * placeholder name; ResolveRequiredLib turns that into a managed library, and GetLibManItem wraps
 * it using the application's library managers. ReInit must run first, because GetLibManItem and
 * ResolveRequiredLib read the project handle and application GUID that it stores.
 */
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Device;
using PELTELOR.ElreVia.DeviceObject;
using PELTELOR.ElreVia.LibManObject;
using System;
using PELTELOR.ElreVia.Core;
using System.Collections.Generic;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.Core.TargetSettings;
using PELTELOR.ElreVia.Core.LanguageModel;
using ILibraryPlaceholderResolution = PELTELOR.ElreVia.LibManObject.ILibraryPlaceholderResolution;

namespace PELTELOR.ElreVia.DeviceEditorCANbus.Diagnosis
{
	[TypeGuid("{9FA2A558-E8FC-4936-A493-F7A346C74233}")]
	internal class DiagFBInstanceFactory : IFbInstanceFactory
	{
		#region IFbInstanceFactory Members

		/// <summary>
		/// Stores the state that GetLibManagers and ResolveRequiredLib read later.
		/// </summary>
		public void ReInit(int nProjectHandle, Guid appGuid)
		{
			_nProjectHandle = nProjectHandle;
			_appGuid = appGuid;
		}

		/// <summary>
		/// Only the application GUID is reset and the project handle keeps its value. With an empty
		/// GUID, ResolveRequiredLib uses the plain placeholder resolution call instead of the
		/// application-aware one.
		/// </summary>
		public void CleanUp()
		{
			_appGuid = Guid.Empty;
		}

		/// <summary>
		/// Returns an empty string and a null item when any check fails. When the stack library
		/// resolves but the module has no diag parameter, the result is an empty string with a
		/// non-null item.
		/// </summary>
		public string FBInstanceDiagnosis(PELTELOR.ElreVia.Core.Objects.IMetaObject mo, IIoProvider ioProvider, out ILibManItem outlibItem)
		{
			if (ioProvider.TypeId == CANConstants.CAN_MODULE && ioProvider is IConnector)
			{
				IIoProvider parentProvider = ioProvider.Parent;
				if (parentProvider != null && parentProvider is IConnector)
				{
					IDeviceObject managerdevice = (parentProvider as IConnector).GetDeviceObject();
					if (managerdevice != null)
					{
						IConnector remoteCon = CANHelper.GetRemoteDeviceConnector(managerdevice);
						string diagFB;
                        ILibManItem libitem;
						if (TryFindModuleDiagFB(remoteCon as IConnector2, out diagFB, out libitem))
						{
                            outlibItem = libitem;
							return diagFB;
					    }
					}
				}
			}
			outlibItem = null;
			return string.Empty;
		}

		/// <summary>
		/// Takes the first required library on each connector whose placeholder name matches either
		/// CAN constant, compared case-insensitively. The break leaves only the inner loop, so a
		/// match on a later connector replaces an earlier one. Returns null when the device is null
		/// or nothing matches.
		/// </summary>
		private IManagedLibrary GetStackLibrary(IDeviceObject managerdevice)
		{
			IRequiredLib3 requiredLib = null;
            IManagedLibrary managedLib = null;
			if (managerdevice != null)
			{
				foreach (IConnector2 connector in managerdevice.Connectors)
				{
					IDriverInfo driverInfo = connector.DriverInfo;
					if (driverInfo != null)
					{
						foreach (IRequiredLib3 lib in driverInfo.RequiredLibs)
						{
							if(lib.PlaceHolderLib. Equals(CANConstants.REQUIREDLIB_CANCONFIG, StringComparison.InvariantCultureIgnoreCase)||
								lib.PlaceHolderLib.Equals(CANConstants.REQUIREDLIB_CANOPENSTACK, StringComparison.InvariantCultureIgnoreCase))
							{
								requiredLib = lib;
								break;
							}
						}
					}
				}
                
                if (requiredLib != null)
				{
                    // Resolution starts at the manager device and can climb through its parents.
                    managedLib = ResolveRequiredLib(_appGuid, managerdevice as IIoProvider, requiredLib);
				}
			}
            return managedLib;
		}

        
		/// <summary>
		/// Returns true whenever the stack library resolves, even if the diag parameter is missing.
		/// outlibItem can still be null if no library manager creates an item.
		/// </summary>
		private bool TryFindModuleDiagFB(IConnector2 slavecon, out string diagFBName, out ILibManItem outlibItem)
		{
            IDeviceObject managerDevice = CANHelper.GetCanOpenManagerDevice(slavecon.GetDeviceObject());
            IManagedLibrary managedLib = GetStackLibrary(managerDevice);
			if (managedLib != null)
			{
				outlibItem = GetLibManItem(managedLib);
				// The diag FB name is read from the host parameter set of the given connector.
				IParameter diagParam = slavecon.HostParameterSet.GetParameter(CANConstants.MODULE_DIAG_TYPE_ID);
                if (diagParam != null)
				{
					diagFBName = diagParam.Value;
                }
                else
                {
                    diagFBName = string.Empty;
                }
                return true;
			}
            outlibItem = null;
            diagFBName = string.Empty;
			return false;
		}
        /// <summary>
        /// Returns the first non-null item, in the order GetLibManagers yields managers, or null.
        /// </summary>
        private ILibManItem GetLibManItem(IManagedLibrary managedLib)
		{
			foreach (ILibManObject libManObj in GetLibManagers(_nProjectHandle, _appGuid))
			{
				ILibManItem item = libManObj.CreateManagedLibManItem(managedLib);
				if (item != null)
				{
					return item;
				}
			}
			return null;
		}
        /// <summary>
        /// Lazily yields the direct child objects of the application whose type implements
        /// ILibManObject. Each object is loaded for reading only when enumeration reaches it, so
        /// GetLibManItem's early return skips loading the rest.
        /// </summary>
        private IEnumerable<ILibManObject> GetLibManagers(int projectHandle, Guid appGuid)
        {
            IMetaObjectStub metaObjectStub = APEnvironment.ObjectMgr.GetMetaObjectStub(projectHandle, appGuid);
            foreach (Guid parentGuid in metaObjectStub.SubObjectGuids)
            {
                IMetaObjectStub parentMetaObjectStub = APEnvironment.ObjectMgr.GetMetaObjectStub(projectHandle, parentGuid);
                if (typeof(ILibManObject).IsAssignableFrom(parentMetaObjectStub.ObjectType))
                {
                    ILibManObject libManObject = APEnvironment.ObjectMgr.GetObjectToRead(projectHandle, parentGuid).Object as ILibManObject;
                    yield return libManObject;
                }
            }
            yield break;
        }

        #region ResolvePlaceholder
        /// <summary>
        /// When the library has a placeholder name, walks from the provider up through its parents
        /// and returns the first library found by that name. Otherwise, or if no device yields a
        /// name, looks up "name, version (vendor)"; for example, LibName "X", Version "1.0" and
        /// Vendor "V" give "X, 1.0 (V)".
        /// </summary>
        private static IManagedLibrary ResolveRequiredLib(Guid ApplicationGuid, IIoProvider ioProvider, IRequiredLib lib)
        {
            IIoProvider provider = ioProvider;
            string libName = lib.LibName;
            string version = lib.Version;
            string vendor = lib.Vendor;
            string placeHolderVendor = string.Empty;
            // placeHolderVendor holds the PlaceHolderLib value; it stays empty for libraries
            // without one, which skips the parent walk.
            IRequiredLib3 lib3 = lib as IRequiredLib3;
            if (lib3 != null && !string.IsNullOrEmpty(lib3.PlaceHolderLib))
            {
                placeHolderVendor = lib3.PlaceHolderLib;
            }
            if (placeHolderVendor != string.Empty)
            {
                ILibraryPlaceholderResolution lrs = APEnvironment.CreatePlaceholderResolution();
                while (provider != null)
                {
                    IDeviceObject deviceObject = CANHelper.GetDeviceObject(provider.GetMetaObject());
                    if (deviceObject != null)
                    {
                        IDeviceIdentification id = null;
                        // Uses the identification without simulation when the device offers it.
                        if (deviceObject is IDeviceObject5)
                        {
                            id = (deviceObject as IDeviceObject5).DeviceIdentificationNoSimulation;
                        }
                        else
                        {
                            id = deviceObject.DeviceIdentification;
                        }

                        // Module identifications are skipped and the walk continues with the
                        // parent.
                        if (!(id is IModuleIdentification))
                        {
                            ITargetSettings settings = APEnvironment.TargetSettingsMgr.Settings.GetTargetSettingsById(id);
                            if (settings != null)
                            {
                                string findPlaceholder = null;
                                string desc = string.Format("{0}, {1} ({2})", libName, version, vendor);
                                // The application-aware overload is used only when it is available
                                // and ReInit supplied a non-empty GUID.
                                if (lrs is ILibraryPlaceholderResolution3 && ApplicationGuid != Guid.Empty)
                                {
                                    findPlaceholder = (lrs as ILibraryPlaceholderResolution3).ResolvePlaceholder(settings, ApplicationGuid, placeHolderVendor, desc, true, out _, out _, out _);
                                }
                                else
                                {
                                    findPlaceholder = lrs.ResolvePlaceholder(settings, placeHolderVendor, desc, out _);
                                }
                                if (string.IsNullOrEmpty(findPlaceholder))
                                {
                                    // Falls back to the placeholder entry under the target
                                    // settings' library-management section.
                                    string plaveHolderSectionName = string.Format(@"library-management\placeholder-libraries\{0}", placeHolderVendor);
                                    findPlaceholder = settings.GetStringValue(plaveHolderSectionName, null);
                                }
                                if (!string.IsNullOrEmpty(findPlaceholder))
                                {
                                    // Returns here even if FindLibrary finds nothing, so no
                                    // further parents are tried once a name is found.
                                    return APEnvironment.ManagedLibraryMgr.FindLibrary(findPlaceholder, out _);
                                }
                            }
                        }
                    }
                    provider = provider.Parent;
                }
            }

            string fullName = string.Format("{0}, {1} ({2})", libName, version, vendor);
            IManagedLibraryRepository ito = null;
            return APEnvironment.ManagedLibraryMgr.FindLibrary(fullName, out ito);

        }
        #endregion

		#endregion

		private int _nProjectHandle;
		private Guid _appGuid = Guid.Empty;


    }
}
