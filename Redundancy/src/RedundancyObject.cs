using System;
using System.Collections.Generic;
using System.Text;
using PELTELOR.ElreVia.Compression.Checksums;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.DeviceObject;
using PELTELOR.ElreVia.GVLObject;
using PELTELOR.ElreVia.POUObject;
using PELTELOR.ElreVia.Utilities;
using LanguageModel = PELTELOR.ElreVia.Core.LanguageModel;

namespace PELTELOR.ElreVia.Redundancy
{
	/// <summary>  
	/// Defines parameters for the redundancy library configuration.
	/// </summary>
	[TypeGuid("{756037C5-9627-47c1-8A26-39D1543FA569}")]
	[StorageVersion("3.4.0.0")]
	public partial class RedundancyObject : GenericObject2, IRedundancyObject5, LanguageModel.ILanguageModelProvider, IHasLocalizedDisplayName
	{
		// MEMBERS

		private RedundancyObjectHelper _helper;

		/// <summary>
		/// Create a new redundancy object.
		/// </summary>
		public RedundancyObject()
		{
			_helper = RedundancyObjectHelper.Helper;
		}

		/// <summary>
		/// Create a new redundancy object with the given settings.
		/// </summary>
		public RedundancyObject(RedundancySettings settings) : this()
		{
			_settings = settings;
		}

		#region IRedundancyObject

		/// <summary>
		/// Handle the renaming of the Redundancy Object.
		/// (Implementation does nothing, but is required by interface).
		/// </summary>
		public void HandleRenamed()
		{
		}

		#endregion IRedundancyObject

		#region IObject

		private IMetaObject _metaObject;

		/// <summary>
		/// Get or set the meta object of this object.
		/// </summary>
		public IMetaObject MetaObject
		{
			get
			{
				return _metaObject;
			}
			set
			{
				_metaObject = value;
			}
		}

		/// <summary>
		/// Return the namespace of this object.
		/// (Implementation returns Guid.Empty, but is required by interface).
		/// </summary>
		public Guid Namespace
		{
			get { return Guid.Empty; }
		}

		/// <summary>
		/// Check if name is valid.
		/// (Implementation returns true, but is required by interface).
		/// </summary>
		public bool CheckName(string stName)
		{
			return true;
		}

		/// <summary>
		/// Return if object is re-nameable.
		/// </summary>
		public bool CanRename { get { return false; } }

		/// <summary>
		/// Convert position to text.
		/// (Implementation returns "", but is required by interface).
		/// </summary>
		public string GetPositionText(long nPosition)
		{
			return "";
		}

		/// <summary>
		/// Get content string.
		/// (Implementation returns "", but is required by interface).
		/// </summary>
		public string GetContentString(ref long nPosition, ref int nLength, bool bWord)
		{
			return "";
		}

		/// <summary>
		/// The embedded objects of this object.
		/// </summary>
		public IEmbeddedObject[] EmbeddedObjects { get { return null; } }

		/// <summary>
		/// The UID generator of this object.
		/// </summary>
		public IUniqueIdGenerator UniqueIdGenerator { get { return null; } }

		/// <summary>
		/// Check if this type of object may be added to the parent object.
		/// </summary>
		public bool AcceptsParentObject(IObject parentObject)
		{
			return RedundancyObjectCommon.AcceptsParentObject(parentObject);
		}

		/// <summary>
		/// Check if an object of the given type may be added as a child object.
		/// </summary>
		public bool AcceptsChildObject(Type childObjectType)
		{
			return RedundancyObjectCommon.AcceptsChildObject(childObjectType);
		}

		/// <summary>
		/// Checks if the specified child objects may be added.
		/// </summary>
		public int CheckRelationships(IObject parentObject, IObject[] childObjects)
		{
			return RedundancyObjectCommon.CheckRelationships(parentObject, childObjects);
		}

		#endregion // IObject

		#region IHasLocalizedDisplayName

		/// <summary>
		/// Get the localized display names (only used for objects created by plugins).
		/// </summary>
		public string LocalizedDisplayName
		{
			get { return Properties.Resources.RedundancyObjectName; }
		}

		#endregion // IHasLocalizedDisplayName

		#region ILanguageModelProvider

		/// <summary>
		/// Get the library object code for this object.
		/// </summary>
		public string GetLanguageModel()
		{
			// A meta object is required: project handle, parent application and object GUID all
			// come from it.
			if (_metaObject == null) {
				throw new InvalidOperationException("This object does not belong to a meta object.");
			}

			string stLibNamespace = RedundancyObjectHelper.REDUNDANCY_LIBRARY_NAMESPACE;
			// The namespace depends on which library name is configured; the placeholder for the
			// second library selects the variant that uses AreaRegister2 with a hash argument.
			if (_stLibraryName == RedundancyObjectHelper.REDUNDANCYLIB_LIBRARY_PLACEHOLDER)
				stLibNamespace = RedundancyObjectHelper.REDUNDANCYLIB_LIBRARY_NAMESPACE;

			// Get device of redundancy object node
			Guid guidTopLevelDevice = RedundancyObjectHelper.GetTopLevelDevice(_metaObject.ProjectHandle, _metaObject.ObjectGuid);
			Guid guidMemoryAllocationCallback = RedundancyObjectHelper.GetMemoryAllocationCallback(APEnvironment.ObjectMgr.GetObjectToRead(_metaObject.ProjectHandle, guidTopLevelDevice).Object as IDeviceObject);

			IMetaObject moApp = APEnvironment.ObjectMgr.GetObjectToRead(_metaObject.ProjectHandle, _metaObject.ParentObjectGuid);
			IMetaObjectStub moPlcLogic = APEnvironment.ObjectMgr.GetMetaObjectStub(_metaObject.ProjectHandle, moApp.ParentObjectGuid);

			// Walks up from the application's parent until a PLC logic object is found. The PLC
			// logic GUID is written into the language model.
			while (!typeof(PlcLogicObject.IPlcLogicObject).IsAssignableFrom(moPlcLogic.ObjectType))
			{
				moPlcLogic = APEnvironment.ObjectMgr.GetMetaObjectStub(_metaObject.ProjectHandle, moPlcLogic.ParentObjectGuid);
			}

			System.IO.StringWriter sw = new System.IO.StringWriter();
			var xmlTextWriter = new System.Xml.XmlTextWriter(sw);

			xmlTextWriter.WriteStartElement("language-model");
			xmlTextWriter.WriteAttributeString("application-id", moApp.ObjectGuid.ToString());
			xmlTextWriter.WriteAttributeString("plclogic-id", moPlcLogic.ObjectGuid.ToString());

			if (APEnvironment.CompilerVersionMgr.CompilerVersionGreaterEq(3, 5, 10, 0))
			{
				RedundancyObjectHelper.AddLibraries(this);
			}

			#region HelperFunction: RegisterRedundancyAreas
			// localplc.Redundancy (Function RegisterRedundancyAreas)
			xmlTextWriter.WriteStartElement("pou");
			LList<string> lstFunctionBlockInstances = new LList<string>();
			string stImplementationChecksumInhibitOnlineChange = String.Empty;
			// The body is built first: its CRC goes into the interface text, and it fills
			// lstFunctionBlockInstances, which the Callback_vfInit body further down reads.
			string stImplementationRegisterRedundancyAreas = GetRegisterRedundancyAreasBody(stLibNamespace, guidMemoryAllocationCallback, moApp, guidTopLevelDevice, lstFunctionBlockInstances);

			if (APEnvironment.CompilerVersionMgr.CompilerVersionGreaterEq(3, 5, 15, 0))
			{
				xmlTextWriter.WriteAttributeString("inhibit-online-change", System.Xml.XmlConvert.ToString(true));

				// The CRC of the generated body becomes the initial value of a variable in the
				// interface. Any change of the body therefore also changes the declaration text of
				// RegisterRedundancyAreas.
				Crc32 crc32 = new Crc32();
				byte[] stImplementationRegisterRedundancyAreasBytes = System.Text.Encoding.UTF8.GetBytes(stImplementationRegisterRedundancyAreas);
				crc32.Update(stImplementationRegisterRedundancyAreasBytes);
				stImplementationChecksumInhibitOnlineChange = String.Format("_ImplementationChecksumInhibitOnlineChange : LINT := {0};", crc32.Value);
			}

			xmlTextWriter.WriteAttributeString("object-id", System.Xml.XmlConvert.ToString(_metaObject.ObjectGuid));
			xmlTextWriter.WriteAttributeString("id", System.Xml.XmlConvert.ToString(_metaObject.ObjectGuid));
			xmlTextWriter.WriteAttributeString("name", "RegisterRedundancyAreas");
			string stContent_RegisterRedundancyAreas = String.Empty;
			if (APEnvironment.CompilerVersionMgr.CompilerVersionGreaterEq(3, 5, 10, 0))
			{
				stContent_RegisterRedundancyAreas = String.Format(@"
{{attribute 'hide'}}
{{attribute 'linkalways'}}
{{attribute 'call_after_global_init_slot':='789'}}
{{attribute 'call_after_online_change_slot':='789'}}
{{implicit on}}
FUNCTION {0}
VAR
    Result : {1}.RTS_IEC_RESULT;
    EventId : UDINT := 16#00010000 + 1;
    CmpIdProvider : UDINT := 16#0000 + 16#00000129;
{2}
END_VAR
{{implicit off}}
            ", "RegisterRedundancyAreas", RedundancyObjectHelper.SYSTYPES_LIBRARY_NAMESPACE, stImplementationChecksumInhibitOnlineChange);
			}
			else if (APEnvironment.CompilerVersionMgr.CompilerVersionGreaterEq(3, 5, 4, 0)) {
				stContent_RegisterRedundancyAreas = String.Format(@"
{{attribute 'hide'}}
{{attribute 'linkalways'}}
{{attribute 'call_after_global_init_slot':='789'}}
{{attribute 'call_after_online_change_slot':='789'}}
{{implicit on}}
FUNCTION {0}
VAR
    Result : UDINT;
    EventId : UDINT := 16#00010000 + 1;
    CmpIdProvider : UDINT := 16#0000 + 16#00000129;
END_VAR
{{implicit off}}
            ", "RegisterRedundancyAreas");
			}
			else {
				stContent_RegisterRedundancyAreas = String.Format(@"
{{attribute 'hide'}}
{{attribute 'linkalways'}}
{{attribute 'call_after_global_init_slot':='789'}}
{{attribute 'call_after_online_change_slot':='789'}}
{{implicit on}}
FUNCTION {0}
VAR
    hEvent : UDINT;
    Result : UDINT;
    EventId : UDINT := 16#00010000 + 1;
    CmpIdProvider : UDINT := 16#0000 + 16#00000129;
END_VAR
{{implicit off}}
            ", "RegisterRedundancyAreas");
			}

			xmlTextWriter.WriteElementString("interface", stContent_RegisterRedundancyAreas);
			xmlTextWriter.WriteElementString("body", stImplementationRegisterRedundancyAreas);

			xmlTextWriter.WriteEndElement();
			#endregion HelperFunction: RegisterRedundancyAreas

			#region LanguageModel
			// RedundancyConfiguration (Global Variables)
			xmlTextWriter.WriteStartElement("global-interface");
			// Create a lower guid for this part by mirroring the MSB4 - LSB1 of the provided guid.
			// Just mirroring the guid might lead to conflicts. E.g. x0f000000-0000-0000-0000-000000000000 becomes x000000000-0000-0000-0000-00000000000f
			// which might lead to conflicts with existing guids, whereas mirroring just part of the guid should make such conflicts more unlikely.
			byte[] guidBytes = _metaObject.ObjectGuid.ToByteArray();
			byte[] mirroredGuidBytes = new byte[guidBytes.Length];
			for (int i = guidBytes.Length - 1, j = 0; j < mirroredGuidBytes.Length; i--, j++)
				mirroredGuidBytes[j] = guidBytes[i];
			// The first four bytes are restored after the reversal, so only the remaining twelve
			// bytes come out mirrored.
			mirroredGuidBytes[0] = guidBytes[0];
			mirroredGuidBytes[1] = guidBytes[1];
			mirroredGuidBytes[2] = guidBytes[2];
			mirroredGuidBytes[3] = guidBytes[3];
			Guid mirroredGuid = new Guid(mirroredGuidBytes);
			xmlTextWriter.WriteAttributeString("object-id", System.Xml.XmlConvert.ToString(_metaObject.ObjectGuid));
			xmlTextWriter.WriteAttributeString("id", System.Xml.XmlConvert.ToString(mirroredGuid));
			xmlTextWriter.WriteAttributeString("name", "RedundancyConfigurationGlobals");
			StringBuilder globalInterfaceBuilder = new StringBuilder();
			globalInterfaceBuilder.AppendLine("{attribute 'linkalways'}");
			globalInterfaceBuilder.AppendLine("{attribute 'hide'}");
			globalInterfaceBuilder.AppendLine("VAR_GLOBAL");
			if (APEnvironment.CompilerVersionMgr.CompilerVersionGreaterEq(3, 5, 4, 0)) {
				if (APEnvironment.CompilerVersionMgr.CompilerVersionGreaterEq(3, 5, 10, 0)) {
					globalInterfaceBuilder.AppendLine(String.Format("\thEvent_Callback_vfInit : {0}.RTS_IEC_HANDLE;", RedundancyObjectHelper.SYSTYPES_LIBRARY_NAMESPACE));
				}
				else {
					globalInterfaceBuilder.AppendLine("\thEvent_Callback_vfInit : UDINT;");
				}
				globalInterfaceBuilder.AppendLine("\tpCallbackFunction_Callback_vfInit : POINTER TO BYTE;");
			}
			globalInterfaceBuilder.AppendLine("\tCallback_vfInit_Counter : UDINT := 0;");
			if (APEnvironment.CompilerVersionMgr.CompilerVersionGreaterEq(3, 5, 15, 0))
			{
				globalInterfaceBuilder.AppendLine("\tpCallbackFunction_Callback_vfInit_2 : POINTER TO BYTE;");
				globalInterfaceBuilder.AppendLine("\tCallback_vfInit_2_Counter : UDINT := 0;");
				globalInterfaceBuilder.AppendLine("\tRegisterCallbackVfInit2_Counter : UDINT := 0;");
				globalInterfaceBuilder.AppendLine(String.Format("\tResultRegisterCallbackFunctionVfInit2 : {0}.RTS_IEC_RESULT;", RedundancyObjectHelper.SYSTYPES_LIBRARY_NAMESPACE));
			}
			globalInterfaceBuilder.AppendLine("END_VAR");
			xmlTextWriter.WriteElementString("interface", globalInterfaceBuilder.ToString());
			xmlTextWriter.WriteEndElement();
			#endregion LanguageModel

			#region HelperFunction: Callback_vfInit (int_VfInit)
			// localplc.Redundancy (Function Callback_vfInit_Counter)
			xmlTextWriter.WriteStartElement("pou");
			// Create the id for this part by mirroring the complete guid.
			guidBytes = _metaObject.ObjectGuid.ToByteArray();
			mirroredGuidBytes = new byte[guidBytes.Length];
			for (int i = guidBytes.Length - 1, j = 0; j < mirroredGuidBytes.Length; i--, j++)
				mirroredGuidBytes[j] = guidBytes[i];
			mirroredGuid = new Guid(mirroredGuidBytes);
			xmlTextWriter.WriteAttributeString("object-id", System.Xml.XmlConvert.ToString(_metaObject.ObjectGuid));
			xmlTextWriter.WriteAttributeString("id", System.Xml.XmlConvert.ToString(mirroredGuid));
			xmlTextWriter.WriteAttributeString("name", "Callback_vfInit");
			string stContent_CallbackVfInit = String.Empty;
			if (APEnvironment.CompilerVersionMgr.CompilerVersionGreaterEq(3, 5, 10, 0))
			{
				stContent_CallbackVfInit = String.Format(@"
{{attribute 'hide'}}
{{attribute 'linkalways'}}
FUNCTION {0} : UDINT
VAR_INPUT
    pEventParam : POINTER TO {1}.EventParam;
END_VAR
            ", "Callback_vfInit", RedundancyObjectHelper.CMPEVENTMGR_LIBRARY_NAMESPACE);
			}
			else
			{
				stContent_CallbackVfInit = String.Format(@"
{{attribute 'hide'}}
{{attribute 'linkalways'}}
FUNCTION {0} : UDINT
VAR_INPUT
    pEventParam : POINTER TO EventParam;
END_VAR
            ", "Callback_vfInit");
			}
			xmlTextWriter.WriteElementString("interface", stContent_CallbackVfInit);
			StringBuilder sb = new StringBuilder();

			// Check if we're in device configuration
			if (guidMemoryAllocationCallback == RedundancyMemoryAllocationCallback.TypeGuid)
			{
				sb.AppendLine("(* __vfinit() calls *)");
			}
			else
			{
				foreach (string currentFunctionBlockInstance in lstFunctionBlockInstances)
				{
					sb.AppendLine(String.Format("{0}.__vfinit();", currentFunctionBlockInstance));
				}
			}

			// The callback unregisters itself after one run, so each event delivery triggers the
			// __vfinit() calls at most once per registration.
			sb.AppendLine("Callback_vfInit_Counter := Callback_vfInit_Counter + 1;");
			if (APEnvironment.CompilerVersionMgr.CompilerVersionGreaterEq(3, 5, 10, 0))
			{
				// Unregisters the same pointer that RegisterRedundancyAreas registered.
				sb.AppendLine(String.Format("{0}.EventUnregisterCallbackFunction(hEvent_Callback_vfInit, pCallbackFunction_Callback_vfInit);", RedundancyObjectHelper.CMPEVENTMGR_LIBRARY_NAMESPACE));
			}
			else if (APEnvironment.CompilerVersionMgr.CompilerVersionGreaterEq(3, 5, 4, 0))
			{
				sb.AppendLine("EventUnregisterCallbackFunction(hEvent_Callback_vfInit, pCallbackFunction_Callback_vfInit);");
			}
			sb.AppendLine("Callback_vfInit := 0;");

			xmlTextWriter.WriteElementString("body", sb.ToString());

			xmlTextWriter.WriteEndElement();
			#endregion HelperFunction: Callback_vfInit (int_VfInit)

			#region LanguageModel
			xmlTextWriter.WriteEndElement();
			xmlTextWriter.Close();

			return sw.ToString();
			#endregion LanguageModel
		}

		#endregion // ILanguageModelProvider

		#region Access to Redundancy Settings

		#region AllowedPages

		/// <summary>
		/// The AllowedPages property specifies the memory areas to which "Register_Redundancy_Areas" runs.
		/// </summary>
		[DefaultSerialization("AllowedPages")]
		[StorageVersion("3.4.0.0")]
		[DefaultDuplication(DuplicationMethod.Reference)]
		private string[] _allowedPages;

		/// <summary>
		/// Get or set the _allowedPages property.
		/// </summary>
		public string[] AllowedPages
		{
			get { return _allowedPages; }
			set { _allowedPages = value; }
		}

		#endregion // AllowedPages

		#region AllowedSettingsTabs

		/// <summary>
		/// The AllowedSettingsTabs property specifies the tabs that should be accessible in the settings dialog.
		/// </summary>
		[DefaultSerialization("AllowedSettingsTabs")]
		[StorageVersion("3.5.3.40")]
		[DefaultDuplication(DuplicationMethod.Reference)]
        [StorageIgnorable]
		private string[] _allowedSettingsTabs;

		/// <summary>
		/// Get or set the AllowedSettingsTabs property.
		/// </summary>
		public string[] AllowedSettingsTabs
		{
			get { return _allowedSettingsTabs; }
			set { _allowedSettingsTabs = value; }
		}

		#endregion // AllowedSettingsTabs

		#region LocatedReadonly

		/// <summary>
		/// The readonly property specifies if the addresses in REDAREA. should be readonly
		/// </summary>
		[DefaultSerialization("LocatedReadonly")]
		[StorageVersion("3.4.0.0")]
		[DefaultDuplication(DuplicationMethod.Reference)]
		private bool _bLocatedReadonly;

		/// <summary>
		/// Get or set the LocatedReadonly property.
		/// </summary>
		public bool LocatedReadonly
		{
			get { return _bLocatedReadonly; }
			set { _bLocatedReadonly = value; }
		}

		#endregion // LocatedReadonly

		#region LocatedHidden

		/// <summary>
		/// The private property specifies if the addresses in located components should be hidden
		/// </summary>
		[DefaultSerialization("LocatedHidden")]
		[StorageVersion("3.4.0.0")]
		[DefaultDuplication(DuplicationMethod.Reference)]
		private bool _bLocatedHidden;

		/// <summary>
		/// Get or set the LocatedHidden property.
		/// </summary>
		public bool LocatedHidden
		{
			get { return _bLocatedHidden; }
			set { _bLocatedHidden = value; }
		}

		#endregion // LocatedHidden

		#region LibraryName

		[DefaultSerialization("LibraryName")]
		[StorageVersion("3.4.0.0")]
		[DefaultDuplication(DuplicationMethod.Reference)]
		private string _stLibraryName = RedundancyObjectHelper.REDUNDANCY_LIBRARY_PLACEHOLDER;

		/// <summary>
		/// Get or set the LibraryName property.
		/// </summary>
		/// <value>
		/// Redundancy library placeholder or static name
		/// </value>
		public string LibraryName
		{
			get { return _stLibraryName; }
			set { _stLibraryName = value; }
		}

		#endregion // LibraryName
    
		#region Settings

		/// <summary>
		/// The settings property.
		/// </summary>
		[DefaultSerialization("RedundancySettings")]
		[StorageVersion("3.4.0.0")]
		[DefaultDuplication(DuplicationMethod.Clone)]
		private IRedundancySettings _settings = new RedundancySettings();

		/// <summary>
		/// Get or set the settings property.
		/// </summary>
		public IRedundancySettings Settings
		{
			get { return _settings; }
			set { _settings = value; }
		}

		#endregion // Settings

		#region DeviceObjectGuid

		/// <summary>
		/// The DeviceObjectGuid property.
		/// </summary>
		[DefaultSerialization("DeviceObjectGuid")]
		[StorageVersion("3.4.0.0")]
		[DefaultDuplication(DuplicationMethod.Clone)]
		private Guid _guidDevice = Guid.Empty;

		/// <summary>
		/// Get or set the DeviceObjectGuid property.
		/// </summary>
		public Guid DeviceObjectGuid
		{
			get { return _guidDevice; }
			set { _guidDevice = value; }
		}

		#endregion // DeviceObjectGuid

		#region RegisteredAreas

		/// <summary>
		/// The areas property.
		/// </summary>
		[DefaultSerialization("RegisteredAreas")]
		[StorageVersion("3.4.0.0")]
		[DefaultDuplication(DuplicationMethod.Clone)]
		private List<IRegisteredArea> _areas = new List<IRegisteredArea>();

		#endregion // RegisteredAreas

		#region Areas

		#region RedundancyMaximumId 

		/// <summary>
		/// This is the maximum id in use. It is incremented by adding a new redundant area.
		/// </summary>
		[DefaultSerialization("MaximumIdRedundantAreas")]
		[StorageVersion("3.4.0.0")]
		[DefaultDuplication(DuplicationMethod.Reference)]
		private long _nMaximumIdRedundantAreas = 0;

		/// <summary>
		/// This is the maximum id in use for non redundant areas. It is incremented by adding a new non redundant area.
		/// </summary>
		[DefaultSerialization("MaximumIdNonRedundantAreas")]
		[StorageVersion("3.4.0.0")]
		[DefaultDuplication(DuplicationMethod.Reference)]
		private long _nMaximumIdNonRedundantAreas;

		/// <summary>
		/// Get the RedundancyMaximumId property.
		/// </summary>
		protected long MaxIdRedundantAreas { get { return _nMaximumIdRedundantAreas; } }

		#endregion // RedundancyMaximumId

		#region DefaultRedundantAreas 

		/// <summary>
		/// This is a list of default redundant Areas that have to be registered.
		/// </summary>
		[DefaultSerialization("DefaultRedundantAreas")]
		[StorageVersion("3.4.0.0")]
		[DefaultDuplication(DuplicationMethod.Clone)]
		private List<IRedundantArea> _defaultRedundantAreas = new List<IRedundantArea>();

		public event DefaultRedundantAreasChangedEventHandler DefaultRedundantAreasChanged;

		/// <summary>
		/// Get or set the RedundantAreas property.
		/// </summary>
		public List<IRedundantArea> DefaultRedundantAreas
		{
			get
			{
				if (_defaultRedundantAreas == null)
				{
					// A null backing field yields a new empty list each time, so items added to it
					// are lost. Use the Register methods to add areas.
					return new List<IRedundantArea>();
				}
				else
				{
					return _defaultRedundantAreas;
				}
			}
			set
			{
				_defaultRedundantAreas = value;

				// Listeners are notified after every assignment, even if the same list is assigned
				// again.
				if (DefaultRedundantAreasChanged != null)
					DefaultRedundantAreasChanged(this, new EventArgs());
			}
		}

		#endregion // DefaultRedundantAreas

		#region DefaultNonRedundantAreas 

		/// <summary>
		/// This is a list of default Buffer Areas in Non Redundant Memory.
		/// </summary>
		[DefaultSerialization("DefaultNonRedundantAreas")]
		[StorageVersion("3.4.0.0")]
		[DefaultDuplication(DuplicationMethod.Clone)]
		private List<INonRedundantArea> _defaultNonRedundantAreas = new List<INonRedundantArea>();

		public event DefaultNonRedundantAreasChangedEventHandler DefaultNonRedundantAreasChanged;

		/// <summary>
		/// Get or set the NonRedundantAreas property.
		/// </summary>
		public List<INonRedundantArea> DefaultNonRedundantAreas
		{
			get
			{
				if (_defaultNonRedundantAreas == null)
				{
					return new List<INonRedundantArea>();
				}
				else
				{
					return _defaultNonRedundantAreas;
				}
			}
			set
			{
				// Flags of the old list are reset before those of the new list are set. An object
				// present in both lists therefore ends up with the flag set.
				if (_defaultNonRedundantAreas != null && !_bWriteSubsequentFlagOnlyBeforeCompile)
				{
					// clear old subsequent flags
					foreach (INonRedundantArea currentArea in _defaultNonRedundantAreas)
					{
						// Areas stored by name have no GUID, so the object is looked up by name
						// and type. Entries with an empty name are skipped.
						if (currentArea.ObjectGuid == Guid.Empty)
						{
							if (!String.IsNullOrEmpty(currentArea.Name))
							{
								Guid objGuid = GetObject(currentArea.Name, currentArea.ObjectType);
								RedundancyObjectHelper.WriteSubsequentFlag(_metaObject.ProjectHandle, _metaObject.ObjectGuid, objGuid, true);
							}
						}
						else
						{
							RedundancyObjectHelper.WriteSubsequentFlag(_metaObject.ProjectHandle, _metaObject.ObjectGuid, currentArea.ObjectGuid, true);
						}
					}
				}

				_defaultNonRedundantAreas = value;

				if (_defaultNonRedundantAreas != null && !_bWriteSubsequentFlagOnlyBeforeCompile)
				{
					// insert new subsequent flags
					foreach (INonRedundantArea currentArea in _defaultNonRedundantAreas)
					{
						if (currentArea.ObjectGuid == Guid.Empty)
						{
							if (!String.IsNullOrEmpty(currentArea.Name))
							{
								Guid objGuid = GetObject(currentArea.Name, currentArea.ObjectType);
								RedundancyObjectHelper.WriteSubsequentFlag(_metaObject.ProjectHandle, _metaObject.ObjectGuid, objGuid, false);
							}
						}
						else
						{
							RedundancyObjectHelper.WriteSubsequentFlag(_metaObject.ProjectHandle, _metaObject.ObjectGuid, currentArea.ObjectGuid, false);
						}
					}
				}

				if (DefaultNonRedundantAreasChanged != null)
					DefaultNonRedundantAreasChanged(this, new EventArgs());
			}
		}

		#endregion // DefaultNonRedundantAreas

		#region RedundantAreas 

		/// <summary>
		/// This is a list of Redundant Areas.
		/// </summary>
		[DefaultSerialization("RedundantAreas")]
		[StorageVersion("3.4.0.0")]
		[DefaultDuplication(DuplicationMethod.Clone)]
		private List<IRedundantArea> _redundantAreas = new List<IRedundantArea>();

		/// <summary>
		/// Get or set the RedundantAreas property.
		/// </summary>
		public List<IRedundantArea> RedundantAreas
		{
			get
			{
				if (_redundantAreas == null)
				{
					return new List<IRedundantArea>();
				}
				else
				{
					return _redundantAreas;
				}
			}
			set
			{
				_redundantAreas = value;
			}
		}

		#endregion // RedundantAreas

		#region NonRedundantAreas 

		/// <summary>
		/// This is a list of Non Redundant Areas that have to be checked for retain buffers.
		/// </summary>
		[DefaultSerialization("NonRedundantAreas")]
		[StorageVersion("3.4.0.0")]
		[DefaultDuplication(DuplicationMethod.Clone)]
		private List<INonRedundantArea> _nonRedundantAreas = new List<INonRedundantArea>();

		/// <summary>
		/// Get or set the NonRedundantAreas property.
		/// </summary>
		public List<INonRedundantArea> NonRedundantAreas
		{
			get
			{
				if (_nonRedundantAreas == null)
				{
					return new List<INonRedundantArea>();
				}
				else
				{
					return _nonRedundantAreas;
				}
			}
			set
			{
				if (_nonRedundantAreas != null && !_bWriteSubsequentFlagOnlyBeforeCompile)
				{
					// clear old subsequent flags
					foreach (INonRedundantArea currentArea in _nonRedundantAreas)
					{
						if (currentArea.ObjectGuid == Guid.Empty)
						{
							if (!String.IsNullOrEmpty(currentArea.Name))
							{
								Guid objGuid = GetObject(currentArea.Name, currentArea.ObjectType);
								RedundancyObjectHelper.WriteSubsequentFlag(_metaObject.ProjectHandle, _metaObject.ObjectGuid, objGuid, true);
							}
						}
						else
						{
							RedundancyObjectHelper.WriteSubsequentFlag(_metaObject.ProjectHandle, _metaObject.ObjectGuid, currentArea.ObjectGuid, true);
						}
					}
				}

				// Replacing the list does not fire an event, unlike the default list setters.
				_nonRedundantAreas = value;
			
				if (_nonRedundantAreas != null && !_bWriteSubsequentFlagOnlyBeforeCompile)
				{
					// set new subsequent flags
					foreach (INonRedundantArea currentArea in _nonRedundantAreas)
					{
						if (currentArea.ObjectGuid == Guid.Empty)
						{
							if (!String.IsNullOrEmpty(currentArea.Name))
							{
								Guid objGuid = GetObject(currentArea.Name, currentArea.ObjectType);
								RedundancyObjectHelper.WriteSubsequentFlag(_metaObject.ProjectHandle, _metaObject.ObjectGuid, objGuid, false);
							}
						}
						else
						{
							RedundancyObjectHelper.WriteSubsequentFlag(_metaObject.ProjectHandle, _metaObject.ObjectGuid, currentArea.ObjectGuid, false);
						}
					}
				}
			}
		}

		#endregion // BufferAreas

		#region OrderedRegisteredAreas 

		/// <summary>
		/// This is a list of Non Redundant Areas that should be registered in the same order as in the list.
		/// </summary>
		[DefaultSerialization("OrderedRegisteredAreas")]
		[StorageVersion("3.4.4.20")]
		[DefaultDuplication(DuplicationMethod.Clone)]
        [StorageIgnorable]
		private List<Guid> _orderedRegisteredAreas = new List<Guid>();

		/// <summary>
		/// Get or set the OrderedRegisteredAreas property.
		/// </summary>
		public List<Guid> OrderedRegisteredAreas
		{
			get
			{
				if (_orderedRegisteredAreas == null)
				{
					return new List<Guid>();
				}
				else
				{
					return _orderedRegisteredAreas;
				}
			}
			set
			{
				_orderedRegisteredAreas = value;
			}
		}

		#endregion // OrderedRegisteredAreas

		#region ConfigGuid 

		/// <summary>
		/// The configuration guid.
		/// </summary>
		[DefaultSerialization("ConfigGuid")]
		[StorageVersion("3.4.4.20")]
		[DefaultDuplication(DuplicationMethod.Clone)]
        [StorageIgnorable]
		private Guid _configGuid = Guid.Empty;

		/// <summary>
		/// Get or set the ConfigGuid property.
		/// </summary>
		public Guid ConfigGuid
		{
			get { return _configGuid; }
			set { _configGuid = value; }
		}

		#endregion // ConfigID

        #region Access to Redundant and Non Redundant Areas 
		/// <summary>
		/// Register a redundant area
		/// </summary>
		/// <param name="stStart"> Start address of the redundant memory area (Format: "MyPrg1.Variable")</param>
		/// <param name="nSize">Size of the redundant memory area / in Bytes</param>
		/// <returns>Returns the internal id of the registered area.</returns>
		public long RegisterRedundantArea(string stStart, long nSize)
		{
			long nRedundantAreaId = -1;
		
			if (_redundantAreas == null)
			{
				_redundantAreas = new List<IRedundantArea>();
			}

			// A duplicate start and size returns the existing id instead of adding a second entry.
			// If several entries match, the last one's id wins.
			for (int i = 0; i < _redundantAreas.Count; i++)
			{
				if (_redundantAreas[i].Start == stStart && _redundantAreas[i].Size == nSize)
				{
					nRedundantAreaId = _redundantAreas[i].Id;
				}
			}

			if (nRedundantAreaId == -1)
			{
				// Default and explicit redundant areas draw from one shared counter, so ids are
				// unique across both lists. Ids are never reused after removal.
				IRedundantArea area = new RedundantArea(++_nMaximumIdRedundantAreas, stStart, nSize, false);
				_redundantAreas.Add(area);
				nRedundantAreaId = area.Id;
			}
		
			return nRedundantAreaId;
		}

		/// <summary>
		/// Get a in redundant memory registered area by their id.
		/// </summary>
		/// <param name="id">Internal id of the area.</param>
		/// <returns>The registered area or null if id not found.</returns>
		public IRedundantArea GetRedundantArea(long id)
		{
			if (_redundantAreas == null)
			{
				return null;
			}

			for (int i = 0; i < _redundantAreas.Count; i++)
			{
				if (_redundantAreas[i].Id == id)
				{
					return _redundantAreas[i];
				}
			}

			return null;
		}

		/// <summary>
		/// Remove a certain redundant area.
		/// </summary>
		/// <param name="id">Internal id of the area to be removed.</param>
		/// <returns>TRUE if the area has been removed from the internal list.</returns>
		public bool UnregisterRedundantArea(long id)
		{
			if (_redundantAreas == null)
			{
				return false;
			}

			for (int i = 0; i < _redundantAreas.Count; i++)
			{
				if (_redundantAreas[i].Id == id)
				{
					_redundantAreas.RemoveAt(i);
					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// Remove all registered redundant areas.
		/// </summary>
		/// <returns></returns>
		public bool UnregisterAllRedundantAreas()
		{
			if (_redundantAreas != null)
			{
				_redundantAreas.Clear();
			}
		
			return true;
		}

		/// <summary>
		/// Register a non redundant Buffer area.
		/// </summary>
		/// <param name="objGuid"> The non redundant object (Format: "MyPrg1.")</param>
		/// <returns>Returns the internal id of the registered area.</returns>
		public long RegisterNonRedundantArea(Guid objGuid)
		{
			long nNonRedundantAreaId = -1;
		
			if (_nonRedundantAreas == null)
			{
				_nonRedundantAreas = new List<INonRedundantArea>();
			}

			for (int i = 0; i < _nonRedundantAreas.Count; i++)
			{
				if (_nonRedundantAreas[i].ObjectGuid == objGuid)
				{
					nNonRedundantAreaId = _nonRedundantAreas[i].Id;
				}
			}

			if (nNonRedundantAreaId == -1)
			{
				// Non-redundant ids use their own counter, separate from redundant area ids.
				INonRedundantArea area = new NonRedundantArea(++_nMaximumIdNonRedundantAreas, objGuid);
				_nonRedundantAreas.Add(area);
				nNonRedundantAreaId = area.Id;
			}

            // The subsequent flag is written at once unless flag writing is deferred to compile
            // time. It is written even when the area was already registered.
            if (!_bWriteSubsequentFlagOnlyBeforeCompile)
            {
                RedundancyObjectHelper.WriteSubsequentFlag(_metaObject.ProjectHandle, _metaObject.ObjectGuid, objGuid, false);
            }

			return nNonRedundantAreaId;
		}

		/// <summary>
		/// Get a non redundant area registered in redundancy object.
		/// </summary>
		/// <param name="objGuid">GUID of non redundant area in application.</param>
		/// <returns>The registered area or null if object name and type not found.</returns>
		public INonRedundantArea GetNonRedundantArea(Guid objGuid)
		{
			if (_nonRedundantAreas == null)
			{
				return null;
			}

			for (int i = 0; i < _nonRedundantAreas.Count; i++)
			{
				if (_nonRedundantAreas[i].ObjectGuid == objGuid)
				{
					return _nonRedundantAreas[i];
				}
			}

			return null;
		}

		/// <summary>
		/// Remove a non redundant area from buffer area list.
		/// </summary>
		/// <param name="objGuid">GUID of non redundant area in application.</param>
		/// <returns>TRUE if the area has been removed from the internal list.</returns>
		public bool UnregisterNonRedundantArea(Guid objGuid)
		{
			if (_nonRedundantAreas == null)
			{
				return false;
			}

			for (int i = 0; i < _nonRedundantAreas.Count; i++)
			{
				if (_nonRedundantAreas[i].ObjectGuid == objGuid)
				{
					_nonRedundantAreas.RemoveAt(i);

					// The flag is reset only when an entry was actually removed.
					if (!_bWriteSubsequentFlagOnlyBeforeCompile)
					{
						RedundancyObjectHelper.WriteSubsequentFlag(_metaObject.ProjectHandle, _metaObject.ObjectGuid, objGuid, true);
					}

					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// Remove all registered non redundant areas
		/// </summary>
		/// <returns></returns>
		public bool UnregisterAllNonRedundantAreas()
		{
			if (_nonRedundantAreas == null)
			{
				return true;
			}

			if (!_bWriteSubsequentFlagOnlyBeforeCompile)
			{
				foreach (INonRedundantArea nra in _nonRedundantAreas)
				{
					if (nra.ObjectGuid == Guid.Empty)
					{
						if (!String.IsNullOrEmpty(nra.Name))
						{
							Guid objGuid = GetObject(nra.Name, nra.ObjectType);
							RedundancyObjectHelper.WriteSubsequentFlag(_metaObject.ProjectHandle, _metaObject.ObjectGuid, objGuid, true);
						}
					}
					else
					{
						RedundancyObjectHelper.WriteSubsequentFlag(_metaObject.ProjectHandle, _metaObject.ObjectGuid, nra.ObjectGuid, true);
					}
				}
			}

			// The flags are reset before the list is cleared, while the entries are still
			// available.
			_nonRedundantAreas.Clear();
		
			return true;
		}

		/// <summary>
		/// Matches by name and type only; default areas stored by GUID alone are not found.
		/// </summary>
		public bool IsDefaultNonRedundantArea(string stName, ObjectType eType)
		{
			if (_defaultNonRedundantAreas == null)
			{
				return false;
			}

			foreach (INonRedundantArea currentDefaultNRA in _defaultNonRedundantAreas)
			{
				if (currentDefaultNRA.Name == stName && currentDefaultNRA.ObjectType == eType)
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Register a default redundant area.
		/// </summary>
		/// <param name="stStart"> Start address of the default redundant memory area (Format: "MyPrg1.Variable")</param>
		/// <param name="nSize">Size of the default redundant memory area / in Bytes</param>
		/// <returns>Returns the internal id of the registered area.</returns>
		public long RegisterDefaultRedundantArea(string stStart, long nSize)
		{
			long nRedundantAreaId = -1;
		
			if (_defaultRedundantAreas == null)
			{
				_defaultRedundantAreas = new List<IRedundantArea>();
			}

			for (int i = 0; i < _defaultRedundantAreas.Count; i++)
			{
				if (_defaultRedundantAreas[i].Start == stStart && _defaultRedundantAreas[i].Size == nSize)
				{
					nRedundantAreaId = _defaultRedundantAreas[i].Id;
				}
			}

			if (nRedundantAreaId == -1)
			{
				IRedundantArea area = new RedundantArea(++_nMaximumIdRedundantAreas, stStart, nSize, false);
				_defaultRedundantAreas.Add(area);
				nRedundantAreaId = area.Id;
			}
		
			return nRedundantAreaId;
		}

		/// <summary>
		/// Get a default redundant memory registered area by their id.
		/// </summary>
		/// <param name="id">Internal id of the area.</param>
		/// <returns>The registered area or null if id not found.</returns>
		public IRedundantArea GetDefaultRedundantArea(long id)
		{
			if (_defaultRedundantAreas == null)
			{
				return null;
			}

			for (int i = 0; i < _defaultRedundantAreas.Count; i++)
			{
				if (_defaultRedundantAreas[i].Id == id)
				{
					return _defaultRedundantAreas[i];
				}
			}

			return null;
		}

		/// <summary>
		/// Remove a certain default redundant area.
		/// </summary>
		/// <param name="id">Internal id of the area to be removed.</param>
		/// <returns>TRUE if the area has been removed from the internal list.</returns>
		public bool UnregisterDefaultRedundantArea(long id)
		{
			if (_defaultRedundantAreas == null)
			{
				return false;
			}

			for (int i = 0; i < _defaultRedundantAreas.Count; i++)
			{
				if (_defaultRedundantAreas[i].Id == id)
				{
					_defaultRedundantAreas.RemoveAt(i);
					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// Remove a certain default redundant area.
		/// </summary>
		/// <param name="stStart">Start address of the area to be removed.</param>
		/// <param name="nSize">Size of the area to be removed.</param>
		/// <returns>TRUE if the area has been removed from the internal list.</returns>
		public bool UnregisterDefaultRedundantArea(string stStart, long nSize)
		{
			if (_defaultRedundantAreas == null)
			{
				return false;
			}

			for (int i = 0; i < _defaultRedundantAreas.Count; i++)
			{
				if (_defaultRedundantAreas[i].Start == stStart && _defaultRedundantAreas[i].Size == nSize)
				{
					_defaultRedundantAreas.RemoveAt(i);
					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// Remove all registered default redundant areas.
		/// </summary>
		/// <returns></returns>
		public bool UnregisterAllDefaultRedundantAreas()
		{
			if (_defaultRedundantAreas == null)
			{
				return true;
			}

			// Only entries not taken from the device description are removed; entries with
			// FromDevDesc survive.
			List<IRedundantArea> newDefaultRAList = new List<IRedundantArea>();
			foreach(IRedundantArea currentDefaultRA in _defaultRedundantAreas)
			{
				if (currentDefaultRA.FromDevDesc)
				{
					newDefaultRAList.Add(currentDefaultRA);
				}
			}

			_defaultRedundantAreas = newDefaultRAList;
		
			return true;
		}

		/// <summary>
		/// Register a non redundant Buffer area.
		/// </summary>
		/// <param name="stName"> The name of the non redundant object (Format: "MyPrg1.")</param>
		/// <param name="eType"> The object type of the non redundant buffer area.</param>
		/// <returns>Returns the internal id of the registered area.</returns>
		public long RegisterDefaultNonRedundantArea(string stName, ObjectType eType)
		{
			long nNonRedundantAreaId = -1;
		
			if (_defaultNonRedundantAreas == null)
			{
				_defaultNonRedundantAreas = new List<INonRedundantArea>();
			}

			for (int i = 0; i < _defaultNonRedundantAreas.Count; i++)
			{
				if (_defaultNonRedundantAreas[i].Name == stName && _defaultNonRedundantAreas[i].ObjectType == eType)
				{
					nNonRedundantAreaId = _defaultNonRedundantAreas[i].Id;
				}
			}

			if (nNonRedundantAreaId == -1)
			{
				// Default non-redundant areas are stored by name and type, not by GUID, and are
				// resolved through GetObject when flags are written.
				INonRedundantArea area = new NonRedundantArea(++_nMaximumIdNonRedundantAreas, stName, eType, false);
				_defaultNonRedundantAreas.Add(area);
				nNonRedundantAreaId = area.Id;
			}

            if (!_bWriteSubsequentFlagOnlyBeforeCompile)
            {
                Guid objGuid = GetObject(stName, eType);
                RedundancyObjectHelper.WriteSubsequentFlag(_metaObject.ProjectHandle, _metaObject.ObjectGuid, objGuid, false);
            }

			return nNonRedundantAreaId;
		}

		/// <summary>
		/// Get a default non redundant area by its name and type.
		/// </summary>
		/// <param name="stName">Name of the object.</param>
		/// <param name="eType">Type of the object.</param>
		/// <returns>The registered area or null if not found.</returns>
		public INonRedundantArea GetDefaultNonRedundantArea(string stName, ObjectType eType)
		{
			if (_defaultNonRedundantAreas == null)
			{
				return null;
			}

			for (int i = 0; i < _defaultNonRedundantAreas.Count; i++)
			{
				if (_defaultNonRedundantAreas[i].Name == stName && _defaultNonRedundantAreas[i].ObjectType == eType)
				{
					return _defaultNonRedundantAreas[i];
				}
			}

			return null;
		}

		/// <summary>
		/// Remove a default redundant buffer area from buffer area list.
		/// </summary>
		/// <param name="id">Internal id of the area to be removed.</param>
		/// <returns>TRUE if the area has been removed from the internal list.</returns>
		public bool UnregisterDefaultNonRedundantArea(long id)
		{
			if (_defaultNonRedundantAreas == null)
			{
				return false;
			}

			for (int i = 0; i < _defaultNonRedundantAreas.Count; i++)
			{
				if (_defaultNonRedundantAreas[i].Id == id)
				{
					INonRedundantArea removedArea = _defaultNonRedundantAreas[i];
					_defaultNonRedundantAreas.RemoveAt(i);

					if (!_bWriteSubsequentFlagOnlyBeforeCompile)
					{
						if (removedArea.ObjectGuid == Guid.Empty)
						{
							if (!String.IsNullOrEmpty(removedArea.Name))
							{
								Guid objGuid = GetObject(removedArea.Name, removedArea.ObjectType);
								RedundancyObjectHelper.WriteSubsequentFlag(_metaObject.ProjectHandle, _metaObject.ObjectGuid, objGuid, true);
							}
						}
						else
						{
							RedundancyObjectHelper.WriteSubsequentFlag(_metaObject.ProjectHandle, _metaObject.ObjectGuid, removedArea.ObjectGuid, true);
						}
					}

					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// Remove a default redundant buffer area from buffer area list.
		/// </summary>
		/// <param name="stName">Name of the object to be removed.</param>
		/// <param name="eType">Type of the object to be removed.</param>
		/// <returns>TRUE if the area has been removed from the internal list.</returns>
		public bool UnregisterDefaultNonRedundantArea(string stName, ObjectType eType)
		{
			if (_defaultNonRedundantAreas == null)
			{
				return false;
			}

			for (int i = 0; i < _defaultNonRedundantAreas.Count; i++)
			{
				if (_defaultNonRedundantAreas[i].Name == stName && _defaultNonRedundantAreas[i].ObjectType == eType)
				{
					INonRedundantArea removedArea = _defaultNonRedundantAreas[i];
					_defaultNonRedundantAreas.RemoveAt(i);

					if (!_bWriteSubsequentFlagOnlyBeforeCompile)
					{
						// The flag is written for the name lookup even if it finds nothing, in
						// which case GetObject returns Guid.Empty.
						Guid objGuid = GetObject(removedArea.Name, removedArea.ObjectType);
						RedundancyObjectHelper.WriteSubsequentFlag(_metaObject.ProjectHandle, _metaObject.ObjectGuid, objGuid, true);
					}

					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// Remove all registered default non redundant areas
		/// </summary>
		/// <returns></returns>
		public bool UnregisterAllDefaultNonRedundantAreas()
		{
			if (_defaultNonRedundantAreas == null)
			{
				return true;
			}

			List<INonRedundantArea> newDefaultNRAList = new List<INonRedundantArea>();
			foreach(INonRedundantArea currentDefaultNRA in _defaultNonRedundantAreas)
			{
				// Device description entries are kept; the flag is reset only for the removed user
				// entries.
				if (currentDefaultNRA.FromDevDesc)
				{
					newDefaultNRAList.Add(currentDefaultNRA);
				}
                else if (!_bWriteSubsequentFlagOnlyBeforeCompile)
                {
                    if (currentDefaultNRA.ObjectGuid == Guid.Empty)
                    {
                        if (!String.IsNullOrEmpty(currentDefaultNRA.Name))
                        {
                            Guid objGuid = GetObject(currentDefaultNRA.Name, currentDefaultNRA.ObjectType);
                            RedundancyObjectHelper.WriteSubsequentFlag(_metaObject.ProjectHandle, _metaObject.ObjectGuid, objGuid, true);
                        }
                    }
                    else
                    {
                        RedundancyObjectHelper.WriteSubsequentFlag(_metaObject.ProjectHandle, _metaObject.ObjectGuid, currentDefaultNRA.ObjectGuid, true);
                    }
                }
			}

			_defaultNonRedundantAreas = newDefaultNRAList;
		
			return true;
		}

		/// <summary>
		/// Get all locally available GVLs.
		/// </summary>
		/// <returns></returns>
		public List<Guid> GetLocalGVLs()
		{
			List<Guid> localGVLGuids = new List<Guid>();
			// Local means a direct child of this object's parent, the application; nested folders
			// are not searched.
			IMetaObjectStub parentStub = APEnvironment.ObjectMgr.GetMetaObjectStub(_metaObject.ProjectHandle, _metaObject.ParentObjectGuid);
			IMetaObjectStub currentStub = null;
			foreach (Guid currentGuid in parentStub.SubObjectGuids)
			{
				currentStub = APEnvironment.ObjectMgr.GetMetaObjectStub(_metaObject.ProjectHandle, currentGuid);
				if (typeof(IGVLObject).IsAssignableFrom(currentStub.ObjectType))
				{
					localGVLGuids.Add(currentGuid);
				}
			}

			return localGVLGuids;
		}

		/// <summary>
		/// Get all globally available GVLs.
		/// </summary>
		/// <returns></returns>
		public List<Guid> GetGlobalGVLs()
		{
			List<Guid> globalGVLGuids = new List<Guid>();
			Guid[] allGuids = APEnvironment.ObjectMgr.GetAllObjects(_metaObject.ProjectHandle);
			IMetaObjectStub currentStub = null;
			foreach (Guid currentGuid in allGuids)
			{
				currentStub = APEnvironment.ObjectMgr.GetMetaObjectStub(_metaObject.ProjectHandle, currentGuid);
				// Global means a top-level object without a parent.
				if ((currentStub.ParentObjectGuid == Guid.Empty) && (typeof(IGVLObject).IsAssignableFrom(currentStub.ObjectType)))
				{
					globalGVLGuids.Add(currentGuid);
				}
			}

			return globalGVLGuids;
		}

		/// <summary>
		/// Get all locally available Programs (PROGRAMs).
		/// </summary>
		/// <returns></returns>
		public List<Guid> GetLocalPrograms()
		{
			List<Guid> localProgramGuids = new List<Guid>();
			IMetaObjectStub parentStub = APEnvironment.ObjectMgr.GetMetaObjectStub(_metaObject.ProjectHandle, _metaObject.ParentObjectGuid);
			IMetaObjectStub currentStub = null;
			foreach (Guid currentGuid in parentStub.SubObjectGuids)
			{
				currentStub = APEnvironment.ObjectMgr.GetMetaObjectStub(parentStub.ProjectHandle, currentGuid);

				// Each candidate POU is loaded and its declaration is scanned to keep only
				// PROGRAMs.
				if (typeof(IPOUObject).IsAssignableFrom(currentStub.ObjectType) && IsPLCPRG((APEnvironment.ObjectMgr.GetObjectToRead(currentStub.ProjectHandle, currentStub.ObjectGuid)).Object))
				{
					localProgramGuids.Add(currentGuid);
				}
			}

			return localProgramGuids;
		}

		/// <summary>
		/// Get all globally available Programs (PROGRAMs).
		/// </summary>
		/// <returns></returns>
		public List<Guid> GetGlobalPrograms()
		{
			List<Guid> globalProgramGuids = new List<Guid>();
			Guid[] allGuids = APEnvironment.ObjectMgr.GetAllObjects(_metaObject.ProjectHandle);
			IMetaObjectStub currentStub = null;
			foreach (Guid currentGuid in allGuids)
			{
				currentStub = APEnvironment.ObjectMgr.GetMetaObjectStub(_metaObject.ProjectHandle, currentGuid);

				if ((currentStub.ParentObjectGuid == Guid.Empty) && 
					(typeof(IPOUObject).IsAssignableFrom(currentStub.ObjectType))
					&& IsPLCPRG(APEnvironment.ObjectMgr.GetObjectToRead(currentStub.ProjectHandle, currentStub.ObjectGuid).Object))
				{
					globalProgramGuids.Add(currentGuid);
				}
			}

			return globalProgramGuids;
		}

		/// <summary>
		/// Determines whether the subsequent flag should be written only before compile.
		/// </summary>
		[DefaultSerialization("WriteSubsequentFlagOnlyBeforeCompile")]
		[StorageVersion("3.4.4.31")]
		[DefaultDuplication(DuplicationMethod.Reference)]
		[StorageIgnorable]
		private bool _bWriteSubsequentFlagOnlyBeforeCompile;

        /// <summary>
        /// Determine whether subsequent flag should be written only before compile
        /// </summary>
        public bool WriteSubsequentFlagOnlyBeforeCompile
        {
            get { return _bWriteSubsequentFlagOnlyBeforeCompile; }
            set { _bWriteSubsequentFlagOnlyBeforeCompile = value; }
        }
		#endregion // Access to Redundant and Non Redundant Areas 

		#region Custom Objects

		/// <summary>
		/// The custom objects with their respective keys.
		/// </summary>
		[DefaultSerialization("CustomObjects")]
		[StorageVersion("3.5.4.0")]
		[DefaultDuplication(DuplicationMethod.Clone)]
		[StorageDefaultValueEmptyCollection]
		private LDictionary<string, object> _customObjects = new LDictionary<string, object>();

		/// <summary>
		/// Set a custom object with a given key, which can be retrieved later
		/// </summary>
		/// <param name="stKey">Key with which the custom object can be retrieved</param>
		/// <param name="customObject">Custom object</param>
		public void SetCustomObject(string stKey, object customObject)
		{
			if (_customObjects == null)
			{
				_customObjects = new LDictionary<string, object>();
			}
			// An existing key has its value overwritten; a new key is added.
			if (_customObjects.ContainsKey(stKey))
			{
				_customObjects[stKey] = customObject;
			}
			else
			{
				_customObjects.Add(stKey, customObject);
			}
		}


		/// <summary>
		/// Get a custom object with a given key
		/// </summary>
		/// <param name="stKey">Key with which the custom object was set</param>
		/// <returns>Custom object or null, if it wasn't found</returns>
		public object GetCustomObject(string stKey)
		{
			// Returns null both for a missing key and for a key whose stored value is null.
			if ((_customObjects != null) && _customObjects.ContainsKey(stKey))
			{
				return _customObjects[stKey];
			}
			return null;
		}

		#endregion // Custom Objects


		#region DisablePointerChecks

        /// <summary>
        /// DisablePointerChecks
        /// </summary>
        [DefaultSerialization("DisablePointerChecks")]
        [StorageVersion("3.5.5.0")]
        [DefaultDuplication(DuplicationMethod.Reference)]
        [StorageIgnorable]
        private bool _bDisablePointerChecks = false;

        /// <summary>
        /// Get or set the _bDisablePointerChecks property
        /// </summary>
        public bool DisablePointerChecks
        {
            get
            {
                return _bDisablePointerChecks;
            }
            set
            {
                _bDisablePointerChecks = value;
            }
        }
		#endregion // DisablePointerChecks


		/// <summary>
		/// Remove a custom object with a given key
		/// </summary>
		/// <param name="stKey">Key with which the custom object was set</param>
		public void RemoveCustomObject(string stKey)
		{
			if ((_customObjects != null) && _customObjects.ContainsKey(stKey))
			{
				_customObjects.Remove(stKey);
			}
		}

		/// <summary>
		/// Get a dictionary containing all the custom objects with their respective keys
		/// </summary>
		public IDictionary<string, object> CustomObjects
		{
			// Returns the live dictionary, not a copy, and may be null if the field is null.
			get { return _customObjects; }
		}

		/// <summary>
		/// Remove all default redundant areas, which were added by DevDesc
		/// </summary>
		/// <returns></returns>
		internal bool UnregisterAllDefaultRedundantAreasAddedByDevDesc()
		{
			if (_defaultRedundantAreas == null)
			{
				return true;
			}

			List<IRedundantArea> newDefaultRAList = new List<IRedundantArea>();
			foreach (IRedundantArea currentDefaultRA in _defaultRedundantAreas)
			{
				// The inverse of UnregisterAllDefaultRedundantAreas: only entries from the device
				// description are removed.
				if (!(currentDefaultRA.FromDevDesc))
				{
					newDefaultRAList.Add(currentDefaultRA);
				}
			}

			_defaultRedundantAreas = newDefaultRAList;

			return true;
		}

		/// <summary>
		/// Remove all default non redundant areas, which were added by DevDesc
		/// </summary>
		/// <returns></returns>
		internal bool UnregisterAllDefaultNonRedundantAreasAddedByDevDesc()
		{
			if (_defaultNonRedundantAreas == null)
			{
				return true;
			}

			List<INonRedundantArea> newDefaultNRAList = new List<INonRedundantArea>();
			foreach(INonRedundantArea currentDefaultNRA in _defaultNonRedundantAreas)
			{
				// Only the removed device description entries have their flag reset.
				if (!(currentDefaultNRA.FromDevDesc))
				{
					newDefaultNRAList.Add(currentDefaultNRA);
				}
                else if (!_bWriteSubsequentFlagOnlyBeforeCompile)
                {
                    if (currentDefaultNRA.ObjectGuid == Guid.Empty)
                    {
                        if (!String.IsNullOrEmpty(currentDefaultNRA.Name))
                        {
                            Guid objGuid = GetObject(currentDefaultNRA.Name, currentDefaultNRA.ObjectType);
                            RedundancyObjectHelper.WriteSubsequentFlag(_metaObject.ProjectHandle, _metaObject.ObjectGuid, objGuid, true);
                        }
                    }
                    else
                    {
                        RedundancyObjectHelper.WriteSubsequentFlag(_metaObject.ProjectHandle, _metaObject.ObjectGuid, currentDefaultNRA.ObjectGuid, true);
                    }
                }
			}

			_defaultNonRedundantAreas = newDefaultNRAList;

			return true;
		}

		/// <summary>
		/// Resolves a name to a GUID, searching local objects before global ones, so a local match
		/// wins. Types other than POU and GVL, or an unknown name, give Guid.Empty.
		/// </summary>
		private Guid GetObject(string stName, ObjectType eType)
		{
			LList<Guid> lstGuids = new LList<Guid>();
			if (eType == ObjectType.POU)
			{
				lstGuids.AddRange(GetLocalPrograms());
				lstGuids.AddRange(GetGlobalPrograms());
			}
			else if (eType == ObjectType.GVL)
			{
				lstGuids.AddRange(GetLocalGVLs());
				lstGuids.AddRange(GetGlobalGVLs());
			}
			int nProjectHandle = _metaObject.ProjectHandle;
			foreach (Guid guid in lstGuids)
			{
				if (APEnvironment.ObjectMgr.GetMetaObjectStub(nProjectHandle, guid).Name == stName)
				{
					return guid;
				}
			}

			return Guid.Empty;
		}

		#endregion // Areas

		#endregion // Access to Redundancy Settings

		/// <summary>
		/// Decides whether a POU is a PROGRAM from the first operator token of its declaration
		/// text.
		/// </summary>
		private static bool IsPLCPRG(PELTELOR.ElreVia.Core.Objects.IObject obj)
		{
			var pou = obj as IPOUObject;
			if (obj == null)
				return false;

			// bypass compiler provided access to internal sections to avoid dependency of POU.Interface versions 3.3, 3.4
			string stDeclaration = pou.Interface.GetDeclarationSnippet();
			if (stDeclaration == null)
				return false;

			var scanner1 = APEnvironment.LanguageModelMgr.CreateScanner(stDeclaration, false, false, false, false);
			LanguageModel.IToken tkn1 = default(LanguageModel.IToken);
			while (scanner1.GetNext(ref tkn1) != LanguageModel.TokenType.EndOfFile)
			{
				if (tkn1.Type == LanguageModel.TokenType.Operator)
				{
					// Only the first operator token counts; its result is returned even when it is
					// not PROGRAM.
					return scanner1.GetOperator(tkn1) == LanguageModel.Operator.KwPROGRAM;
				}
			}

			return false;
		}

		private string GetRegisterRedundancyAreasBody(string stLibNamespace, Guid guidMemoryAllocationCallback, IMetaObject moApp, Guid guidTopLevelDevice, LList<string> lstFunctionBlockInstances)
		{
			StringBuilder sb = new StringBuilder();

			// register the callback function which performs the __vfinit() calls
			if (APEnvironment.CompilerVersionMgr.CompilerVersionGreaterEq(3, 5, 10, 0))
			{
				sb.AppendLine(String.Format("hEvent_Callback_vfInit := {0}.EventOpen(EventId, CmpIdProvider, Result);", RedundancyObjectHelper.CMPEVENTMGR_LIBRARY_NAMESPACE));
				sb.AppendLine("pCallbackFunction_Callback_vfInit := ADR(Callback_vfInit);");
				sb.AppendLine(String.Format("{0}.EventRegisterCallbackFunction(hEvent_Callback_vfInit, pCallbackFunction_Callback_vfInit);", RedundancyObjectHelper.CMPEVENTMGR_LIBRARY_NAMESPACE));
			}
			else if (APEnvironment.CompilerVersionMgr.CompilerVersionGreaterEq(3, 5, 4, 0))
			{
				sb.AppendLine("hEvent_Callback_vfInit := EventOpen(EventId, CmpIdProvider, Result);");
				sb.AppendLine("pCallbackFunction_Callback_vfInit := ADR(Callback_vfInit);");
				sb.AppendLine("EventRegisterCallbackFunction(hEvent_Callback_vfInit, pCallbackFunction_Callback_vfInit);");
			}
			else
			{
				sb.AppendLine("hEvent := EventOpen(EventId, CmpIdProvider, Result);");
				sb.AppendLine("EventRegisterCallbackFunction(hEvent, ADR(Callback_vfInit));");
			}
			sb.AppendLine("");

			// using IEC61131-3 way of reinitializing both networks to avoid wrong configurations after codegen.
			sb.AppendLine(String.Format("{0}.UnregisterAreas();", stLibNamespace));

			// Default areas, explicit areas and ordered areas are all registered as input areas.
			// Only the Profibus input block uses the synchro area type.
			string stInputSegment = String.Format("{0}.AREA_TYPE.AREA_INPUT", stLibNamespace);

			// register all default redundant areas
			if (_defaultRedundantAreas != null)
			{
				if (stLibNamespace == RedundancyObjectHelper.REDUNDANCYLIB_LIBRARY_NAMESPACE)
				{
					foreach (IRedundantArea area in _defaultRedundantAreas)
					{
						// The library-specific variant takes a fourth hash argument, which is
						// always "0" for default and explicit redundant areas.
						sb.AppendLine(String.Format("{0}.AreaRegister2(ADR({1}), {2}, {3}, {4});\r\n", stLibNamespace, area.Start, area.Size, stInputSegment, "0"));
					}
				}
				else
				{
					foreach (IRedundantArea area in _defaultRedundantAreas)
					{
						sb.AppendLine(String.Format("{0}.AreaRegister(ADR({1}), {2}, {3});\r\n", stLibNamespace, area.Start, area.Size, stInputSegment));
					}
				}
			}

			// register all redundant areas
			if (_redundantAreas != null)
			{
				if (stLibNamespace == RedundancyObjectHelper.REDUNDANCYLIB_LIBRARY_NAMESPACE)
				{
					foreach (IRedundantArea area in _redundantAreas)
					{
						sb.AppendLine(String.Format("{0}.AreaRegister2(ADR({1}), {2}, {3}, {4});\r\n", stLibNamespace, area.Start, area.Size, stInputSegment, "0"));
					}
				}
				else
				{
					foreach (IRedundantArea area in _redundantAreas)
					{
						sb.AppendLine(String.Format("{0}.AreaRegister(ADR({1}), {2}, {3});\r\n", stLibNamespace, area.Start, area.Size, stInputSegment));
					}
				}
			}

			if (_orderedRegisteredAreas != null && _orderedRegisteredAreas.Count > 0)
			{
				// With the device memory allocation callback and the plain redundancy library, one
				// call registers a fixed-size input segment instead of the single areas. No
				// per-variable CRC is computed here, and no function block instances are collected
				// for Callback_vfInit.
				if (guidMemoryAllocationCallback == RedundancyMemoryAllocationCallback.TypeGuid &&
					stLibNamespace == RedundancyObjectHelper.REDUNDANCY_LIBRARY_NAMESPACE)
				{
					// With the device memory allocation callback the whole input segment is registered
					// instead of the single areas.
					sb.AppendLine(String.Format("{0}.AreaRegisterSegment({1}, {2});\r\n", stLibNamespace, 32768, stInputSegment));

				}
				else
				{
					LanguageModel.IPrecompileScope2 ips = null;
					LanguageModel.IPreCompileContext5 compileContext = (APEnvironment.LanguageModelMgr.GetPrecompileContext(moApp.ObjectGuid)) as LanguageModel.IPreCompileContext5;
					if (compileContext != null)
					{
						ips = compileContext.CreatePrecompileScope(Guid.Empty) as LanguageModel.IPrecompileScope2;
					}

					if (ips != null)
					{
						// Areas are registered in list order, and GUIDs of objects that no longer
						// exist are skipped silently. Without a precompile scope, nothing in this
						// list is registered.
						foreach (Guid currentGuid in _orderedRegisteredAreas)
						{
							if (APEnvironment.ObjectMgr.ExistsObject(_metaObject.ProjectHandle, currentGuid))
							{
								IMetaObjectStub currentStub = APEnvironment.ObjectMgr.GetMetaObjectStub(_metaObject.ProjectHandle, currentGuid);

								// The object is looked up by its name in global scope; objects
								// without a signature or without variables contribute nothing.
								LanguageModel.ISignature sig = ips.FindSignatureGlobal(currentStub.Name);
								if (sig != null && sig.All.Length > 0)
								{
									// Iterate all variables from var_input retain to var_output retain section and retrieve start and end
									string start = null;
									string end = null;
									CRCSum crc = new CRCSum();

									// The GUID seeds the CRC so that two objects declaring
									// identical variables still get different hashes.
									byte[] guidBytes = currentGuid.ToByteArray();
									crc.CRC32Update(guidBytes, guidBytes.Length);

									foreach (LanguageModel.IVariable3 currentVariable in sig.All)
									{
										// Only variables without a located address that are
										// neither pseudo nor temporary take part. They set the
										// span bounds, feed the hash and contribute function block
										// instances.
										if (currentVariable.Address == null && !currentVariable.GetFlag(LanguageModel.VarFlag.Pseudo) && !currentVariable.GetFlag(LanguageModel.VarFlag.Temp))
										{
											// start keeps the first qualifying variable and end
											// moves to each later one. With a single variable both
											// hold the same name, and the single-variable SIZEOF
											// form is used.
											if (start == null)
											{
												start = currentVariable.OrgName;
											}
											end = currentVariable.OrgName;

											guidBytes = System.Text.Encoding.UTF8.GetBytes(currentVariable.OrgName);
											crc.CRC32Update(guidBytes, guidBytes.Length);
											guidBytes = System.Text.Encoding.UTF8.GetBytes(currentVariable.OriginalType.ToString());
											crc.CRC32Update(guidBytes, guidBytes.Length);

											// Collects the function block instances that
											// Callback_vfInit later calls __vfinit() on. The
											// caller's list is filled here, so this body must be
											// built before the Callback_vfInit POU is written.
											lstFunctionBlockInstances.AddRange(RedundancyObjectHelper.GetFunctionBlockInstances(ips, null, currentStub, currentVariable));
										}
									}

									// The registration is emitted only when at least one variable
									// qualified. It is skipped under the device memory allocation
									// callback, although the function block instances above were
									// already collected in that case.
									if (start != null && end != null && guidMemoryAllocationCallback != RedundancyMemoryAllocationCallback.TypeGuid)
									{
										// The hash covers the object GUID, then each qualifying
										// variable's name and type in declaration order. Renaming,
										// retyping, adding or reordering a variable changes it;
										// the values of those variables do not.
										uint hashCode = crc.CRC32Finish(new byte[] { }, 0);

										if (stLibNamespace == RedundancyObjectHelper.REDUNDANCYLIB_LIBRARY_NAMESPACE)
										{
											if (typeof(IPOUObject).IsAssignableFrom(currentStub.ObjectType))
											{
												if (start == end || end == null)
												{
													sb.AppendLine(String.Format("{0}.AreaRegister2(ADR({1}.{2}), SIZEOF({1}.{2}), {3}, {4});\r\n", stLibNamespace, currentStub.Name, start, stInputSegment, hashCode));
												}
												else
												{
													if (APEnvironment.CompilerVersionMgr.CompilerVersionGreaterEq(3, 5, 5, 0))
													{
														// The span runs from the first to the last
														// qualifying variable and includes anything declared
														// between them, even variables the loop skipped.
														// Example: start at ADR 1000, end at ADR 1020 with
														// SIZEOF 4 gives 1020 + 4 - 1000 = 24 bytes.
														sb.AppendLine(String.Format("{0}.AreaRegister2(ADR({1}.{2}), ADR({1}.{3}) + ANY_TO_UDINT(SIZEOF({1}.{3})) - ADR({1}.{2}), {4}, {5});\r\n", stLibNamespace, currentStub.Name, start, end, stInputSegment, hashCode));
													}
													else
													{
														sb.AppendLine(String.Format("{0}.AreaRegister2(ADR({1}.{2}), ADR({1}.{3}) + SIZEOF({1}.{3}) - ADR({1}.{2}), {4}, {5});\r\n", stLibNamespace, currentStub.Name, start, end, stInputSegment, hashCode));
													}
												}
											}
											else
											{
												if (start == end || end == null)
												{
													if (APEnvironment.CompilerVersionMgr.CompilerVersionGreaterEq(3, 5, 8, 0))
													{
														sb.AppendLine(String.Format("{0}.AreaRegister2(ADR({1}.{2}), SIZEOF({1}.{2}), {3}, {4});\r\n", stLibNamespace, currentStub.Name, start, stInputSegment, hashCode));
													}
													else
													{
														sb.AppendLine(String.Format("{0}.AreaRegister2(ADR({1}), SIZEOF({1}), {2}, {3});\r\n", stLibNamespace, start, stInputSegment, hashCode));
													}
												}
												else
												{
													if (APEnvironment.CompilerVersionMgr.CompilerVersionGreaterEq(3, 5, 8, 0))
													{
														sb.AppendLine(String.Format("{0}.AreaRegister2(ADR({1}.{2}), ADR({1}.{3}) + ANY_TO_UDINT(SIZEOF({1}.{3})) - ADR({1}.{2}), {4}, {5});\r\n", stLibNamespace, currentStub.Name, start, end, stInputSegment, hashCode));
													}
													else if (APEnvironment.CompilerVersionMgr.CompilerVersionGreaterEq(3, 5, 5, 0))
													{
														sb.AppendLine(String.Format("{0}.AreaRegister2(ADR({1}), ADR({2}) + ANY_TO_UDINT(SIZEOF({2})) - ADR({1}), {3}, {4});\r\n", stLibNamespace, start, end, stInputSegment, hashCode));
													}
													else
													{
														sb.AppendLine(String.Format("{0}.AreaRegister2(ADR({1}), ADR({2}) + SIZEOF({2}) - ADR({1}), {3}, {4});\r\n", stLibNamespace, start, end, stInputSegment, hashCode));
													}
												}
											}
										}
										else
										{
											if (typeof(IPOUObject).IsAssignableFrom(currentStub.ObjectType))
											{
												if (start == end || end == null)
												{
													sb.AppendLine(String.Format("{0}.AreaRegister(ADR({1}.{2}), SIZEOF({1}.{2}), {3});\r\n", stLibNamespace, currentStub.Name, start, stInputSegment));
												}
												else
												{
													if (APEnvironment.CompilerVersionMgr.CompilerVersionGreaterEq(3, 5, 5, 0))
													{
														sb.AppendLine(String.Format("{0}.AreaRegister(ADR({1}.{2}), ADR({1}.{3}) + ANY_TO_UDINT(SIZEOF({1}.{3})) - ADR({1}.{2}), {4});\r\n", stLibNamespace, currentStub.Name, start, end, stInputSegment));
													}
													else
													{
														sb.AppendLine(String.Format("{0}.AreaRegister(ADR({1}.{2}), ADR({1}.{3}) + SIZEOF({1}.{3}) - ADR({1}.{2}), {4});\r\n", stLibNamespace, currentStub.Name, start, end, stInputSegment));
													}
												}
											}
											else
											{
												if (start == end || end == null)
												{
													if (APEnvironment.CompilerVersionMgr.CompilerVersionGreaterEq(3, 5, 8, 0))
													{
														sb.AppendLine(String.Format("{0}.AreaRegister(ADR({1}.{2}), SIZEOF({1}.{2}), {3});\r\n", stLibNamespace, currentStub.Name, start, stInputSegment));
													}
													else
													{
														sb.AppendLine(String.Format("{0}.AreaRegister(ADR({1}), SIZEOF({1}), {2});\r\n", stLibNamespace, start, stInputSegment));
													}
												}
												else
												{
													if (APEnvironment.CompilerVersionMgr.CompilerVersionGreaterEq(3, 5, 8, 0))
													{
														sb.AppendLine(String.Format("{0}.AreaRegister(ADR({1}.{2}), ADR({1}.{3}) + ANY_TO_UDINT(SIZEOF({1}.{3})) - ADR({1}.{2}), {4});\r\n", stLibNamespace, currentStub.Name, start, end, stInputSegment));
													}
													else if (APEnvironment.CompilerVersionMgr.CompilerVersionGreaterEq(3, 5, 5, 0))
													{
														sb.AppendLine(String.Format("{0}.AreaRegister(ADR({1}), ADR({2}) + ANY_TO_UDINT(SIZEOF({2})) - ADR({1}), {3});\r\n", stLibNamespace, start, end, stInputSegment));
													}
													else
													{
														sb.AppendLine(String.Format("{0}.AreaRegister(ADR({1}), ADR({2}) + SIZEOF({2}) - ADR({1}), {3});\r\n", stLibNamespace, start, end, stInputSegment));
													}
												}
											}
										}
									}
								}
							}
						}
					}
				}
			}

			// register all buffer areas
			if (_settings.Profibus)
			{
				// The Profibus input image is registered from %IB0 with the size reported for the
				// master device. If there is no master, or the size is 0, nothing is added.
				string stProfibusInputVarName = "%IB0";
				Guid profibusMasterDevice = RedundancyObjectHelper.GetProfibusMasterDevice(_metaObject.ProjectHandle, guidTopLevelDevice);
				if (profibusMasterDevice != Guid.Empty)
				{
					ulong nInputSize = RedundancyObjectHelper.GetProfibusInputSizeByte(_metaObject.ProjectHandle, profibusMasterDevice);
					if (nInputSize > 0)
					{
						string stProfibusInputSegment = String.Format("{0}.AREA_TYPE.AREA_SYNCHRO", stLibNamespace);
						if (stLibNamespace == RedundancyObjectHelper.REDUNDANCYLIB_LIBRARY_NAMESPACE)
						{
							sb.AppendLine(String.Format("{0}.AreaRegister2(ADR({1}), {2}, {3}, {4});\r\n", stLibNamespace, stProfibusInputVarName, nInputSize, stProfibusInputSegment, "0"));
						}
						else
						{
							sb.AppendLine(String.Format("{0}.AreaRegister(ADR({1}), {2}, {3});\r\n", stLibNamespace, stProfibusInputVarName, nInputSize, stProfibusInputSegment));
						}
					}
				}
			}
            
			return sb.ToString();
		}

		[DefaultSerialization("GuidVfInit2")]
		[StorageVersion("3.5.15.0")]
		[StorageDefaultValue((object)null)]
		[DefaultDuplication(DuplicationMethod.Clone)]
		private Guid? _guidVfInit2;

		[DefaultSerialization("GuidRegisterVfInit2")]
		[StorageVersion("3.5.15.0")]
		[StorageDefaultValue((object)null)]
		[DefaultDuplication(DuplicationMethod.Clone)]
		private Guid? _guidRegisterVfInit2;

		/// <summary>
		/// When using late compilation set the effects
		/// in the context of the defining application.
		/// </summary>
		/// <param name="e">The event arguments.</param>
		internal void AddLateLanguageModel(PELTELOR.ElreVia.Core.LanguageModel.AddLanguageModelEventArgs e)
		{
            // Without a meta object there is no application context, so no late language model is
            // added.
            if (_metaObject == null)
            {
                return;
            }

			PELTELOR.ElreVia.Core.LanguageModel.ICompileContext compileContext = APEnvironment.LanguageModelMgr.GetCompileContext(_metaObject.ParentObjectGuid);
			LList<string> instancePaths = new LList<string>();
			foreach (LanguageModel.ISignature current in compileContext.AllSignatures)
			{
				if (current.POUType == LanguageModel.Operator.FunctionBlock)
				{
					if (current.GetFlag(LanguageModel.SignatureFlag.NeedSpecialInit))
					{
						if (current.GetSubSignature("__vfinit") != null)
						{
							LanguageModel.IVariable[] vars = null;
							LanguageModel.ISignature[] subSigs = null;
							string[] paths = compileContext.InstancePaths(current, ref vars, ref subSigs);
							for (int i = 0; i < paths.Length; i++)
							{
								// remove all instances that are below to the current instance
								string instancePath = paths[i];
								// Keeps only outermost instances. A new path removes already
								// listed paths below it, and it is itself dropped when an ancestor
								// is already listed. Example: with "A.B" listed, adding "A"
								// removes "A.B"; adding "A.B.C" afterwards is skipped.
								instancePaths.RemoveAll(x => x.StartsWith(instancePath + "."));

								// The "." suffix makes the prefix test match whole path segments
								// only. "AB" does not count as below "A".
								if(instancePaths.Find(x => instancePath.StartsWith(x + ".")) == null)
									instancePaths.Add(instancePath);
							}
						}
					}
				}
			}

			// Without function block instances that need special init and have a __vfinit, no late
			// language model is added.
			if (instancePaths.Count == 0)
			{
				// nothing to do as there are no relevant instances
				return;
			}

			IMetaObject moApp = APEnvironment.ObjectMgr.GetObjectToRead(_metaObject.ProjectHandle, _metaObject.ParentObjectGuid);
			IMetaObjectStub moPlcLogic = APEnvironment.ObjectMgr.GetMetaObjectStub(_metaObject.ProjectHandle, moApp.ParentObjectGuid);

			while (!typeof(PlcLogicObject.IPlcLogicObject).IsAssignableFrom(moPlcLogic.ObjectType))
			{
				moPlcLogic = APEnvironment.ObjectMgr.GetMetaObjectStub(_metaObject.ProjectHandle, moPlcLogic.ParentObjectGuid);
			}

			System.IO.StringWriter sw = new System.IO.StringWriter();
			var xmlTextWriter = new System.Xml.XmlTextWriter(sw);

			xmlTextWriter.WriteStartElement("language-model");
			xmlTextWriter.WriteAttributeString("application-id", moApp.ObjectGuid.ToString());
			xmlTextWriter.WriteAttributeString("plclogic-id", moPlcLogic.ObjectGuid.ToString());


			// The GUID is created once and stored in a serialized field. Later compiles reuse it,
			// so the POU keeps its id across builds.
			if (_guidVfInit2 == null) // First call of this method for this instance (= application), therefore create new guid
			{
				_guidVfInit2 = Guid.NewGuid();
			}

			#region HelperFunction: Callback_vfInit_2 (int_VfInit_2)
			// localplc.Redundancy (Function Callback_vfInit_2_Counter)
			xmlTextWriter.WriteStartElement("pou");
			xmlTextWriter.WriteAttributeString("object-id", System.Xml.XmlConvert.ToString(_metaObject.ObjectGuid));
			xmlTextWriter.WriteAttributeString("id", System.Xml.XmlConvert.ToString(_guidVfInit2.Value));
			xmlTextWriter.WriteAttributeString("name", "Callback_vfInit_2");
			string stContent_CallbackVfInit2 = String.Format(@"
{{attribute 'hide'}}
FUNCTION Callback_vfInit_2 : UDINT
VAR_INPUT
    pEventParam : POINTER TO {0}.EventParam;
END_VAR
            ", RedundancyObjectHelper.CMPEVENTMGR_LIBRARY_NAMESPACE);
			xmlTextWriter.WriteElementString("interface", stContent_CallbackVfInit2);
			StringBuilder sb = new StringBuilder();
			sb.AppendLine("Callback_vfInit_2_Counter := Callback_vfInit_2_Counter + 1;");
			// The first callback still runs, and the late-found instances are then initialized on
			// top of it.
			sb.AppendLine("Callback_vfInit(pEventParam);");

			// Set pragma to {implicit on} to suppress warnings regarding recursion.
			sb.AppendLine("{implicit on}");
			foreach (string currentInstancePath in instancePaths)
			{
				sb.AppendLine(String.Format("{0}.__vfinit();", currentInstancePath));
			}
			sb.AppendLine("{implicit off}");
			// Callback_vfInit_2 unregisters itself through the event handle opened by
			// RegisterRedundancyAreas, so it also runs at most once per registration.
			sb.AppendLine(String.Format("{0}.EventUnregisterCallbackFunction(hEvent_Callback_vfInit, pCallbackFunction_Callback_vfInit_2);", RedundancyObjectHelper.CMPEVENTMGR_LIBRARY_NAMESPACE));
			sb.AppendLine("Callback_vfInit_2 := 0;");

			xmlTextWriter.WriteElementString("body", sb.ToString());

			xmlTextWriter.WriteEndElement();
			#endregion HelperFunction: Callback_vfInit_2 (int_VfInit_2)

			if (_guidRegisterVfInit2 == null) // First call of this method for this instance (= application), therefore create new guid
			{
				_guidRegisterVfInit2 = Guid.NewGuid();
			}

			#region HelperFunction: RegisterCallbackVfInit2
			// localplc.Redundancy (Function RegisterCallbackVfInit2)
			xmlTextWriter.WriteStartElement("pou");
			xmlTextWriter.WriteAttributeString("object-id", System.Xml.XmlConvert.ToString(_metaObject.ObjectGuid));
			xmlTextWriter.WriteAttributeString("id", System.Xml.XmlConvert.ToString(_guidRegisterVfInit2.Value));
			xmlTextWriter.WriteAttributeString("name", "RegisterCallbackVfInit2");
			// This function uses slot value 790, distinct from the 789 used by
			// RegisterRedundancyAreas. It depends on hEvent_Callback_vfInit already being opened
			// by that function.
			string stContent_RegisterCallbackVfInit2 = String.Format(@"
{{attribute 'hide'}}
{{attribute 'call_after_global_init_slot':='790'}}
{{attribute 'call_after_online_change_slot':='790'}}
{{implicit on}}
FUNCTION RegisterCallbackVfInit2
{{implicit off}}
            ");
			xmlTextWriter.WriteElementString("interface", stContent_RegisterCallbackVfInit2);
			sb = new StringBuilder();
			// The first callback is replaced with Callback_vfInit_2, which calls it itself. Both
			// are therefore never registered on the event at once.
			sb.AppendLine(String.Format("{0}.EventUnregisterCallbackFunction(hEvent_Callback_vfInit, pCallbackFunction_Callback_vfInit);", RedundancyObjectHelper.CMPEVENTMGR_LIBRARY_NAMESPACE));
			sb.AppendLine("pCallbackFunction_Callback_vfInit_2 := ADR(Callback_vfInit_2);");
			sb.AppendLine(String.Format("ResultRegisterCallbackFunctionVfInit2 := {0}.EventRegisterCallbackFunction(hEvent_Callback_vfInit, pCallbackFunction_Callback_vfInit_2);", RedundancyObjectHelper.CMPEVENTMGR_LIBRARY_NAMESPACE));
			sb.AppendLine("RegisterCallbackVfInit2_Counter := RegisterCallbackVfInit2_Counter + 1;");
			xmlTextWriter.WriteElementString("body", sb.ToString());

			xmlTextWriter.WriteEndElement();
			#endregion HelperFunction: RegisterCallbackVfInit2

			xmlTextWriter.WriteEndElement();
			xmlTextWriter.Close();

			e.LanguageModelList.AddLanguageModel(sw.ToString());
		}
	}
}
