/*
 * Holds the persistent settings of a visual manager object. Each backing field carries attributes
 * that name its storage key and the storage version that introduced it, and it is copied on
 * duplication. Several getters combine a stored flag with capabilities read from the device's
 * target settings, which are reached through the parent set via ParentVisualManagerObject; without
 * a parent they fall back to fixed defaults. AfterDeserialize moves the start visualization from
 * its older storage key to the newer one.
 */
using System;
using System.Drawing;
using PELTELOR.ElreVia.Utilities;

namespace PELTELOR.ElreVia.VisualObject
{
	/// <summary>
	/// Class to deal with the properties of the visu manager.
	/// </summary>
	[PELTELOR.ElreVia.Core.Components.TypeGuid("{EC9B2EC6-92A2-4856-BE72-7866FB274C64}"), PELTELOR.ElreVia.Core.StorageVersion("3.3.0.0")]
	public class VisualManagerViewSettings : PELTELOR.ElreVia.Core.Objects.GenericObject2, IVisualManagerViewSettings9
	{
		/// <summary>
		/// Raw stored flag; OpenTargetvisu masks it with the device capability, while
		/// OpenTargetVisuWithoutTargetCheck returns it as is.
		/// </summary>
		[PELTELOR.ElreVia.Core.StorageVersion("3.3.0.0"), PELTELOR.ElreVia.Core.Objects.DefaultSerialization("OpenTargetvisu"), PELTELOR.ElreVia.Core.Objects.DefaultDuplication(PELTELOR.ElreVia.Core.Objects.DuplicationMethod.Copy)]
		private bool _bOpenTargetvisu = false;

		/// <summary>
		/// Gets the unique GUID identifying this object type.
		/// </summary>
		public static Guid Guid
		{
			get
			{
				// Reads the TypeGuid attribute declared on this class by reflection on every call;
				// index 0 exists because the class declares that attribute.
				object[] atr = typeof(VisualManagerViewSettings).GetCustomAttributes(typeof(PELTELOR.ElreVia.Core.Components.TypeGuidAttribute), false);
				return ((PELTELOR.ElreVia.Core.Components.TypeGuidAttribute)atr[0]).Guid;
			}
		}

		/// <summary>
		/// Value stored under the older key, kept only as the source for the migration in
		/// AfterDeserialize.
		/// </summary>
		[PELTELOR.ElreVia.Core.StorageVersion("3.3.0.0"), PELTELOR.ElreVia.Core.Objects.DefaultSerialization("StartVisu"), PELTELOR.ElreVia.Core.Objects.DefaultDuplication(PELTELOR.ElreVia.Core.Objects.DuplicationMethod.Copy)]
		private string _stOldStartVisu = string.Empty;

		/// <summary>
		/// Value stored under the newer key and returned by StartVisu.
		/// </summary>
		[PELTELOR.ElreVia.Core.StorageVersion("3.3.0.0"), PELTELOR.ElreVia.Core.Objects.DefaultSerialization("StartVisu33"), PELTELOR.ElreVia.Core.Objects.DefaultDuplication(PELTELOR.ElreVia.Core.Objects.DuplicationMethod.Copy)]
		private string _stRecentStartVisu = string.Empty;
		/// <summary>
		/// placeholder for attribute StartVisu
		/// </summary>
		public string StartVisu
		{
			get
			{
				return _stRecentStartVisu;
			}
			set
			{
				// Nulling the old value means that, after the object is stored and loaded again,
				// AfterDeserialize skips migration, so an empty value set here is not refilled
				// from the old key.
				_stOldStartVisu = null;
				_stRecentStartVisu = value;
			}
		}

		/// <summary>
		/// Holds the loaded old-key value until StartVisu is set, after which it is null.
		/// </summary>
		internal string OldStartVisu
		{
			get
			{
				return _stOldStartVisu;
			}
		}

		/// <summary>
		/// Used by VisualManagerMerger to copy the stored flag without the capability check.
		/// </summary>
		internal bool OpenTargetVisuWithoutTargetCheck
		{
			get
			{
				return _bOpenTargetvisu;
			}
		}

		/// <summary>
		/// placeholder for _bOpenTargetvisu
		/// </summary>
		/// <see cref="IVisualManagerViewSettings.OpenTargetvisu"/>
		public bool OpenTargetvisu
		{
			get
			{
				// True only when the flag is set and the device supports target visualization;
				// with no parent or meta object, SupportsTargetvisualization is true, so the
				// stored flag alone decides.
				return _bOpenTargetvisu && (SupportsTargetvisualization);
			}
			set
			{
				// Stored unmasked, so the getter shows the flag again whenever the device's target
				// settings report support.
				_bOpenTargetvisu = value;
			}
		}

		[PELTELOR.ElreVia.Core.StorageVersion("3.3.0.0"), PELTELOR.ElreVia.Core.Objects.DefaultSerialization("BestFit"), PELTELOR.ElreVia.Core.Objects.DefaultDuplication(PELTELOR.ElreVia.Core.Objects.DuplicationMethod.Copy)]
		private bool _bBestFit = false;

		/// <summary>
		/// placeholder for _bBestFit
		/// </summary>
		/// <see cref="IVisualManagerViewSettings.BestFit"/>
		public bool BestFit
		{
			get
			{
				return _bBestFit;
			}
			set
			{
				_bBestFit = value;
			}
		}

		[PELTELOR.ElreVia.Core.StorageVersion("3.3.0.0"), PELTELOR.ElreVia.Core.Objects.DefaultSerialization("ClientSizeMode"), PELTELOR.ElreVia.Core.Objects.DefaultDuplication(PELTELOR.ElreVia.Core.Objects.DuplicationMethod.Copy)]
		private VisualClientSizeMode _dwClientSizeMode;

		/// <summary>
		/// placeholder for _dwClientSizeMode
		/// </summary>
		public VisualClientSizeMode ClientSizeMode
		{
			get
			{
				return _dwClientSizeMode;
			}
			set
			{
				_dwClientSizeMode = value;
			}
		}

		/// <summary>
		/// Width and height use two separate storage keys; ClientSize rebuilds a Size from them,
		/// 2000 by 2000 by default.
		/// </summary>
		[PELTELOR.ElreVia.Core.StorageVersion("3.3.0.0"), PELTELOR.ElreVia.Core.Objects.DefaultSerialization("ClientSizeX"), PELTELOR.ElreVia.Core.Objects.DefaultDuplication(PELTELOR.ElreVia.Core.Objects.DuplicationMethod.Copy)]
		private int _iClientSizeX = 2000;
		[PELTELOR.ElreVia.Core.StorageVersion("3.3.0.0"), PELTELOR.ElreVia.Core.Objects.DefaultSerialization("ClientSizeY"), PELTELOR.ElreVia.Core.Objects.DefaultDuplication(PELTELOR.ElreVia.Core.Objects.DuplicationMethod.Copy)]
		private int _iClientSizeY = 2000;
		/// <summary>
		/// placeholder for _szClientSize
		/// </summary>
		/// <see cref="IVisualManagerViewSettings.ClientSize"/>
		public Size ClientSize
		{
			get
			{
				return new Size(_iClientSizeX, _iClientSizeY);
			}
			set
			{
				_iClientSizeX = value.Width;
				_iClientSizeY = value.Height;
			}
		}

		[PELTELOR.ElreVia.Core.Objects.DefaultSerialization("ExtendedSettings"), PELTELOR.ElreVia.Core.Objects.DefaultDuplication(PELTELOR.ElreVia.Core.Objects.DuplicationMethod.Copy), PELTELOR.ElreVia.Core.StorageVersion("3.3.0.0")]
		private bool _bExtendedSettings = false;

		/// <summary>
		/// placeholder for _bExtendedSettings
		/// </summary>
		/// <remarks>Property introduced because of downward compatibility</remarks>
		public bool ExtendedSettings
		{
			get
			{
				return _bExtendedSettings;
			}
			set
			{
				_bExtendedSettings = value;
			}
		}

		/// <summary>
		/// Field initializers read the static defaults below: 50000 here and 400000 for the memory
		/// buffer.
		/// </summary>
		[PELTELOR.ElreVia.Core.StorageVersion("3.3.0.0"), PELTELOR.ElreVia.Core.Objects.DefaultSerialization("PaintBufferSize"), PELTELOR.ElreVia.Core.Objects.DefaultDuplication(PELTELOR.ElreVia.Core.Objects.DuplicationMethod.Copy)]
		private int _iPaintBufferSize = DefaultBufferSize;
		/// <summary>
		/// placeholder for _iPaintBufferSize
		/// </summary>
		/// <remarks>Property introduced because of downward compatibility</remarks>
		public int PaintBufferSize
		{
			get
			{
				return _iPaintBufferSize;
			}
			set
			{
				_iPaintBufferSize = value;
			}
		}

		[PELTELOR.ElreVia.Core.StorageVersion("3.3.0.0"), PELTELOR.ElreVia.Core.Objects.DefaultSerialization("MemorybufferSize"), PELTELOR.ElreVia.Core.Objects.DefaultDuplication(PELTELOR.ElreVia.Core.Objects.DuplicationMethod.Copy)]
		private int _iMemBufSize = DefaultVisuMemorySize;
		/// <summary>
		/// placeholder for _iMemBufSize
		/// </summary>
		/// <remarks>Property introduced because of downward compatibility</remarks>
		public int MemoryBufferSize
		{
			get
			{
				return _iMemBufSize;
			}
			set
			{
				_iMemBufSize = value;
			}
		}

		/// <summary>
		/// Introduced in a later storage version than most fields; its StorageDefaultValue of true
		/// matches the initializer.
		/// </summary>
		[PELTELOR.ElreVia.Core.StorageVersion("3.3.0.20"), PELTELOR.ElreVia.Core.Objects.DefaultSerialization("FileTransferMode"), PELTELOR.ElreVia.Core.Objects.DefaultDuplication(PELTELOR.ElreVia.Core.Objects.DuplicationMethod.Copy), PELTELOR.ElreVia.Core.Objects.StorageDefaultValue(true)]
		private bool _bTransferFilesToPlc = true;

		/// <summary>
		/// Defines whether all visualization files have to be downloaded to the PLC.
		/// </summary>
		public bool TransferFilesToPlc
		{
			get
			{
				return _bTransferFilesToPlc;
			}

			set
			{
				_bTransferFilesToPlc = value;
			}
		}

		#region EXTENSIONS (non BaseFramework)

		/// <summary>
		/// Default size of the buffer to use when painting offline
		/// </summary>
		public static int DefaultBufferSize
		{
			get
			{
				return 50000;
			}
		}

		/// <summary>
		/// Default size of memory to use when painting e.g. in the beck end
		/// </summary>
		public static int DefaultVisuMemorySize
		{
			get
			{
				return 400000;
			}
		}

		/// <summary>
		/// Default value for IVisuProperties.OpenTargetvisu
		/// </summary>
		public static bool DefaultOpenTargetvisu
		{
			get
			{
				return true;
			}
		}

		#endregion

		[PELTELOR.ElreVia.Core.StorageVersion("3.3.0.0"), PELTELOR.ElreVia.Core.Objects.DefaultSerialization("VisuInternal"), PELTELOR.ElreVia.Core.Objects.DefaultDuplication(PELTELOR.ElreVia.Core.Objects.DuplicationMethod.Copy)]
		private bool _bUseInternalVisualization = false;

		/// <summary>
		/// Raw stored flag, read by VisualManagerMerger so the device check in
		/// InternalVisualization cannot turn it into true.
		/// </summary>
		internal bool InternalVisualizationWithoutTargetCheck
		{
			get
			{
				return _bUseInternalVisualization;
			}
		}

		/// <summary>
		/// placeholder for _bUseInternalVisualization
		/// </summary>
		[Obsolete("This property is obsolete. Call only for compilerversions before 3.3.2 or for compatibility reasons")]
		public bool InternalVisualization
		{
			get
			{
				//Return always true, if the target does not support visualization in the plc
				if (!SupportsVisualizationInPlc)
					return true;

				return _bUseInternalVisualization;
			}
			set
			{
				// Ignored when the device cannot run visualization in the PLC or the value is
				// unchanged, so the visu task is touched only on a real change.
				if (SupportsVisualizationInPlc && value != _bUseInternalVisualization)
				{
					_bUseInternalVisualization = value;

					// Only for compiler versions below 3.3.2 is the visu task kept in step; this
					// path requires ParentVisualManagerObject to be set and to have a MetaObject.
					if (PELTELOR.ElreVia.VisualObject.CodeGeneration.CompilerVersions.LT_V33_2_0)
					{
						VisuTaskUpdater vtu = new VisuTaskUpdater(_parent.MetaObject.ProjectHandle, _parent.MetaObject.ObjectGuid);
						// Turning internal visualization on removes the visu task; turning it off
						// calls AddVisuTaskIfNeeded.
						if (_bUseInternalVisualization)
						{
							//Remove the visutask
							vtu.RemoveVisuTask(true);
						}
						else
						{
							vtu.AddVisuTaskIfNeeded();
						}
					}
				}
			}
		}

		/// <summary>
		/// Gets the byte order of the PLC
		/// </summary>
		public PELTELOR.ElreVia.Core.LanguageModel.ByteOrder ByteOrderDevice
		{
			get
			{
				// Falls back to little-endian when no target settings can be built.
				VisualizationTargetsettings vts = GetTargetsettingsHelper();
				if (vts == null)
					return Core.LanguageModel.ByteOrder.LittleEndian;

				return vts.ByteOrderDevice;
			}
		}

		/// <summary>
		/// Check whether the plc supports visualization in it self.
		/// </summary>
		public bool SupportsVisualizationInPlc
		{
			get
			{
				// Without target settings, SupportsVisualizationInPlc, SupportsTargetvisualization
				// and TranferFilesToPlcTargetSetting report true, while local visualization files
				// and antialiasing report false.
				VisualizationTargetsettings vts = GetTargetsettingsHelper();
				if (vts == null)
					return true;

				return vts.SupportsVisualizationInPlc;
			}
		}

		/// <summary>
		/// Returns whether the device supports target visualization
		/// </summary>
		public bool SupportsTargetvisualization
		{
			get
			{
				VisualizationTargetsettings vts = GetTargetsettingsHelper();
				if (vts == null)
					return true;

				return vts.SupportsTargetVisualization;
			}
		}

		/// <summary>
		/// Returns whether the PLC supports local visualization files
		/// </summary>
		public bool SupportsLocalVisualizationFilesTargetSetting
		{
			get
			{
				VisualizationTargetsettings vts = GetTargetsettingsHelper();
				if (vts == null)
					return false;
				return vts.SupportsLocalVisualizationFiles;
			}
		}

		/// <summary>
		/// Returns whether all visualization files are allowed to be transferred to the PLC.
		/// External files or graphics from other devices are always disallowed.
		/// </summary>
		public bool TranferFilesToPlcTargetSetting
		{
			get 
			{
				VisualizationTargetsettings vts = GetTargetsettingsHelper();
				if (vts == null)
					return true;
				return vts.TranferFilesToPlc;
			}
		}

		/// <summary>
		/// Returns whether the target visualization supports antialiasing
		/// </summary>
		public bool SupportsTargetVisualizationAntialiasing
		{
			get 
			{
				VisualizationTargetsettings vts = GetTargetsettingsHelper();
				if (vts == null)
					return false;

				return vts.SupportsTargetVisualizationAntialiasing;
			}
		}

		/// <summary>
		/// Carries no storage attributes, unlike the settings fields; the owner assigns it through
		/// ParentVisualManagerObject, and until then device-dependent getters use their fallbacks.
		/// </summary>
		IVisualManagerObject _parent;

		internal IVisualManagerObject ParentVisualManagerObject
		{
			get
			{
				return _parent;
			}
			set
			{
				_parent = value;
			}
		}

		public override void AfterDeserialize()
		{
			base.AfterDeserialize();

			// Migration runs only when the new key loaded empty and the old value is not null; for
			// example, an old value "A.B.C" splits into three parts and becomes "C".
			if (string.IsNullOrEmpty(_stRecentStartVisu) && _stOldStartVisu != null)
			{
				string[] list = _stOldStartVisu.Split('.');
				// Any other part count copies the old value unchanged: "Main" stays "Main", and an
				// empty old value gives one empty part and leaves the new value empty.
				if (list.Length == 3)
				{
					_stRecentStartVisu = list[2];
				}
				else
				{
					//Don't know what to do, assume a wrong format. Take all.
					_stRecentStartVisu = _stOldStartVisu;
				}
			}
		}

		private VisualizationTargetsettings GetTargetsettingsHelper()
		{
			// Null here makes each calling getter return its fixed fallback.
			if (_parent == null || _parent.MetaObject == null)
				return null;

			PELTELOR.ElreVia.Core.Objects.IMetaObjectStub msPou = _parent.MetaObject;

			// A new VisualizationTargetsettings is built on each call; nothing is cached in this
			// class.
			return new VisualizationTargetsettings(msPou);
		}

		[PELTELOR.ElreVia.Core.StorageVersion("3.3.0.0"), PELTELOR.ElreVia.Core.Objects.DefaultSerialization("CurrentVisuGlobal"), PELTELOR.ElreVia.Core.Objects.DefaultDuplication(PELTELOR.ElreVia.Core.Objects.DuplicationMethod.Copy)]
		private bool _bUseCurrentVisuGlobally = false;

		public bool UseCurrentVisuGlobally
		{
			get
			{
				return _bUseCurrentVisuGlobally;
			}
			set
			{
				_bUseCurrentVisuGlobally = value;
			}
		}

		/// <summary>
		/// Starts null; VisualManagerObjectFactory.ObjectCreated fills it with the default style
		/// when a new manager is created.
		/// </summary>
		[PELTELOR.ElreVia.Core.StorageVersion("3.4.4.0"), PELTELOR.ElreVia.Core.Objects.DefaultSerialization("VisuStyle"), PELTELOR.ElreVia.Core.Objects.DefaultDuplication(PELTELOR.ElreVia.Core.Objects.DuplicationMethod.Copy), PELTELOR.ElreVia.Core.Objects.StorageDefaultValue(null)]
		private string _stVisualizationStyle = null;

		/// <summary>
		/// Gets or sets the visualization style
		/// </summary>
		public string VisualizationStyle
		{
			get
			{
				return _stVisualizationStyle;
			}
			set
			{
				_stVisualizationStyle = value;
			}
		}

		/// <summary>
		/// No range check is applied: any int is stored, with 100 as the default.
		/// </summary>
		[PELTELOR.ElreVia.Core.Objects.DefaultSerialization("MaxNumOfClients"), PELTELOR.ElreVia.Core.Objects.DefaultDuplication(PELTELOR.ElreVia.Core.Objects.DuplicationMethod.Copy), PELTELOR.ElreVia.Core.StorageVersion("3.5.0.0"), PELTELOR.ElreVia.Core.Objects.StorageDefaultValue(100)]
		private int _iMaxNumOfClients = 100;

		/// <summary>
		/// Gets or sets the maximum number of clients
		/// </summary>
		public int MaxNumOfClients
		{
			get
			{
				return _iMaxNumOfClients;
			}
			set
			{
				_iMaxNumOfClients = value;
			}
		}

		[PELTELOR.ElreVia.Core.Objects.DefaultSerialization("Language"), PELTELOR.ElreVia.Core.Objects.DefaultDuplication(PELTELOR.ElreVia.Core.Objects.DuplicationMethod.Copy), PELTELOR.ElreVia.Core.StorageVersion("3.5.2.0"), PELTELOR.ElreVia.Core.Objects.StorageDefaultValue(null)]
		private string _stLanguage = null;

		/// <summary>
		/// Gets or sets the language for visualization
		/// </summary>
		public string Language
		{
			get
			{
				return _stLanguage;
			}
			set
			{
				_stLanguage = value;
			}
		}
		
		#region InputWithLimits-Dialogs

		/// <summary>
		/// This and the next two dialog names are stored and returned as given, with no check on
		/// their content.
		/// </summary>
		[PELTELOR.ElreVia.Core.StorageVersion("3.5.4.0"), PELTELOR.ElreVia.Core.Objects.DefaultSerialization("NumpadDialog"), PELTELOR.ElreVia.Core.Objects.DefaultDuplication(PELTELOR.ElreVia.Core.Objects.DuplicationMethod.Copy), PELTELOR.ElreVia.Core.Objects.StorageDefaultValue("VisuDialogs.Numpad")]
		private string _stNumpadDialog = "VisuDialogs.Numpad";

		public string NumpadDialog
		{
			get
			{
				return _stNumpadDialog;
			}
			set
			{
				_stNumpadDialog = value;
			}
		}

		[PELTELOR.ElreVia.Core.StorageVersion("3.5.4.0"), PELTELOR.ElreVia.Core.Objects.DefaultSerialization("KeypadDialog"), PELTELOR.ElreVia.Core.Objects.DefaultDuplication(PELTELOR.ElreVia.Core.Objects.DuplicationMethod.Copy), PELTELOR.ElreVia.Core.Objects.StorageDefaultValue("VisuDialogs.Keypad")]
		private string _stKeypadDialog = "VisuDialogs.Keypad";

		public string KeypadDialog
		{
			get
			{
				return _stKeypadDialog;
			}
			set
			{
				_stKeypadDialog = value;
			}
		}

		[PELTELOR.ElreVia.Core.StorageVersion("3.5.4.0"), PELTELOR.ElreVia.Core.Objects.DefaultSerialization("InputWithLimitsDialog"), PELTELOR.ElreVia.Core.Objects.DefaultDuplication(PELTELOR.ElreVia.Core.Objects.DuplicationMethod.Copy), PELTELOR.ElreVia.Core.Objects.StorageDefaultValue("VisuDialogs.TextinputWithLimits")]
		private string _stInputWithLimitsDialog = "VisuDialogs.TextinputWithLimits";
		
		public string InputWithLimitsDialog
		{
			get
			{
				return _stInputWithLimitsDialog;
			}
			set
			{
				_stInputWithLimitsDialog = value;
			}
		}

		/// <summary>
		/// Off by default; it sits in the same region as the three dialog name settings above.
		/// </summary>
		[PELTELOR.ElreVia.Core.StorageVersion("3.5.4.0"), PELTELOR.ElreVia.Core.Objects.DefaultSerialization("UseInputWithLimits"), PELTELOR.ElreVia.Core.Objects.DefaultDuplication(PELTELOR.ElreVia.Core.Objects.DuplicationMethod.Copy), PELTELOR.ElreVia.Core.Objects.StorageDefaultValue(false)]
		private bool _bUseInputWithLimits;

		public bool UseInputWithLimits
		{
			get
			{
				return _bUseInputWithLimits;
			}
			set
			{
				_bUseInputWithLimits = value;
			}
		}

		#endregion

		[PELTELOR.ElreVia.Core.StorageVersion("3.5.5.0"), PELTELOR.ElreVia.Core.Objects.DefaultSerialization("TouchHandlingActive"), PELTELOR.ElreVia.Core.Objects.DefaultDuplication(PELTELOR.ElreVia.Core.Objects.DuplicationMethod.Copy), PELTELOR.ElreVia.Core.Objects.StorageDefaultValue(false)]
		private bool _touchHandlingActive;

		/// <summary>
		/// Gets or sets the touch handling active property
		/// </summary>
		public bool TouchHandlingActive
		{
			get
			{
				return _touchHandlingActive;
			}

			set
			{
				_touchHandlingActive = value;
			}
		}

	}
}
