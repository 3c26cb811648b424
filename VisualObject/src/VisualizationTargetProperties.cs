using System;
using PELTELOR.ElreVia.Core.Components;
using System.Diagnostics;
using PELTELOR.ElreVia.DeviceObject;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.VisualObject;
using PELTELOR.ElreVia.VisualObject.Hotkeys;
using PELTELOR.ElreVia.VisualObject.HotkeysPrivate;
using PELTELOR.ElreVia.Targetsettings;
using PELTELOR.ElreVia.DeviceObject.Instructions;
using PELTELOR.ElreVia.Core.Device;
using PELTELOR.ElreVia.Utilities;

namespace PELTELOR.ElreVia.VisualObject
{
	/// <summary>
	/// Represents the visualization target properties
	/// </summary>
	[TypeGuid("{997FEDBB-1888-4256-B61C-2933D8056BFD}")]
	[PELTELOR.ElreVia.Core.StorageVersion("3.3.1.0")]
    public class VisualizationTargetProperties : GenericObject2, IVisualizationTargetProperties2
	{
		/// <summary>
		/// The parent object
		/// </summary>
		private VisualManagerObject _parentObject;

		/// <summary>
		/// Duplicated by reference, so copies share one provider. Null means the provider has not
		/// been determined yet or was reset.
		/// </summary>
		[PELTELOR.ElreVia.Core.StorageVersion("3.3.1.0"), DefaultSerialization("AvailableKeys"), DefaultDuplication(DuplicationMethod.Reference)]
        private DeviceBasedHotkeysProvider _deviceHotkeysProvider;

		/// <summary>
		/// Constructs an instance of the class
		/// </summary>
		public VisualizationTargetProperties()
		{
			// Leaves the parent null. Set ParentObject before reading AvailableTargetConstraints
			// or calling Refresh.
			;
		}

		/// <summary>
		/// Constructs an instance with with the given <paramref name="vmoParent"/> as the parent object.
		/// </summary>
		/// <param name="vmoParent">The parent object</param>
		/// <exception cref="ArgumentNullException"/>
		public VisualizationTargetProperties(VisualManagerObject vmoParent)
		{
			if (vmoParent == null)
				throw new ArgumentNullException("vmoParent");

			_parentObject = vmoParent;
		}

		/// <summary>
		/// Gets or sets the parent
		/// </summary>
		public VisualManagerObject ParentObject
		{
			get
			{
				return _parentObject;
			}
			set
			{
				if (value == null)
					throw new ArgumentNullException("ParentObject");

				_parentObject = value;
			}
		}


		/// <summary>
		/// This method resets <see cref="_deviceHotkeysProvider"/> possibly
		/// depending on the given <paramref name="devIdentNew"/> argument.
		/// </summary>
		/// <param name="devIdentNew">The new device identification</param>
		internal void ResetIfNecessary(PELTELOR.ElreVia.Core.Device.IDeviceIdentification devIdentNew)
		{
			// Nothing to do while no provider is cached.
			if (_deviceHotkeysProvider != null)
			{
				// A null identification always drops the cache. The provider is rebuilt lazily on
				// the next AvailableHotkeys read.
				if (devIdentNew == null || !_deviceHotkeysProvider.IsValidForDeviceIdentification(devIdentNew))
				{
					Reset();
				}
			}

		}

		#region Hotkeys related functionality

		private void Reset()
		{
			_deviceHotkeysProvider = null;
		}

		private void Rebuild()
		{
			DetermineHotkeys();
		}

		/// <summary>
		/// Sets internal data structures corresponding to the current target-settings.
		/// </summary>
		public void Refresh()
		{
			// Unlike AvailableHotkeys, this rebuilds eagerly and lets exceptions from
			// DetermineHotkeys reach the caller.
			Reset();
			Rebuild();
		}

		private void DetermineHotkeys()
		{
			// Needs a parent with a meta object and an owning device, otherwise it throws
			// InvalidOperationException.
			if (_parentObject.MetaObject == null)
				throw new InvalidOperationException("Cannot determine AvailableHotkeys without a MetaObject");

			IMetaObjectStub mtsDevice = _parentObject.GetOwningDevice();
			if (mtsDevice == null)
				throw new InvalidOperationException("Cannot determine AvailableHotkeys without a parent device");

			IMetaObject mtoDevice = PELTELOR.ElreVia.Core.SystemInstances.ObjectMgr.GetObjectToRead(mtsDevice.ProjectHandle, mtsDevice.ObjectGuid);

			IDeviceObject devicePlc = (IDeviceObject)mtoDevice.Object;

			//Get the device identification
			PELTELOR.ElreVia.Core.Device.IDeviceIdentification _deviceIdent = devicePlc.DeviceIdentification;

			ITargetSettings2 ts = PELTELOR.ElreVia.Core.SystemInstances.TargetSettingsMgr.Settings.GetTargetSettingsById(_deviceIdent);

			//Get the relevant hotkey properties
			TargetsettingsHotkeysParser hotkeysParser = new TargetsettingsHotkeysParser(ts, _deviceIdent);
			// Caches the parsed provider for AvailableHotkeys.
			_deviceHotkeysProvider = hotkeysParser.ParseTargetSettings();
		}

		/// <summary>
		/// Gets the available hotkeys.
		/// </summary>
		public IAvailableHotkeysProvider AvailableHotkeys
		{
			get
			{
				//If DeviceHotkeysProvider is null, determine it from the target settings.
				if (_deviceHotkeysProvider == null)
				{
					// On failure a fresh standard-keys provider is returned but not cached, so the
					// next read tries the target settings again.
					try
					{
						DetermineHotkeys();
					}
					catch(Exception ex)
					{
						Debug.WriteLine("Problems during determination of the AvailableHotkeys: " + ex.Message);
						return new AllStandardKeysHotkeyProvider();
					}
				}

				return _deviceHotkeysProvider;
			}
		}

		#endregion


		/// <summary>
		/// Gets the available target constraints.
		/// </summary>
		public IAvailableTargetConstraintsProvider AvailableTargetConstraints
		{
			get
			{
				// Builds new target settings on every read, and nothing is cached.
				if (_parentObject.MetaObject == null)
					throw new InvalidOperationException("Cannot determine AvailableTargetConstraints without a MetaObject");

				VisualizationTargetsettings visTargetsettings = new VisualizationTargetsettings(_parentObject.MetaObject);
				
				return visTargetsettings; 
			}
		}
	}

}
