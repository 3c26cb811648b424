/*
 * Represents one variable in the data source tree. The constructors take a compiled variable and
 * store its type string, type class, base type name, offset, icon and address info. Array types
 * are rewritten with numeric bounds that are evaluated in the walk scope. AddInitcode then writes
 * target-language initialization statements for the item: its instance path is built from the
 * parent chain, and its address info is written in the field layout that the current compiler
 * version selects. Duplicate copies the stored fields field by field, and LocalAttributes only
 * holds an attribute key constant.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Text;

using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.DebugCore;
using PELTELOR.ElreVia.Utilities;
using PELTELOR.ElreVia.Utilities.Controls;
using PELTELOR.ElreVia.Core.LanguageModel;

namespace PELTELOR.ElreVia.DataSourceObject
{
	/// <summary>
	/// Descendant of <see cref="SymbolPathItem"/> representing a variable with a defined access and type information.
	/// </summary>
	[TypeGuid("{81115036-A275-4521-B514-9EDD822447D0}"), StorageVersion("3.3.0.0")]
	internal class VariablePathItem : SymbolPathItem, IVariableDataSourceItem
	{
		
		#region constructors

		/// <summary>
		/// Default constructor needed by the framework
		/// </summary>
		public VariablePathItem() : base()
		{
		}

		/// <summary>
		/// Constructs a VariablePathItem. 
		/// </summary>
		/// <param name="optSignature">Optional signature for generic functions</param>
		/// <exception cref="ArgumentNullException">Thrown if a required argument is empty or null</exception>
		public VariablePathItem(WalkCompileContextInfo walkInfo, 
			ISignature optSignature, 
			IVariable variable, string stName, string stQualifiedName, IAddressInfo addressInfo) : this(stName, stQualifiedName)
		{
			// The three null checks run before any type data is read, and the factory check below
			// rejects address info that cannot be turned into a SerializableAddressInfo, throwing
			// ArgumentException before any field is set.
			if (walkInfo == null)
				throw new ArgumentNullException("walkInfo");
			if (variable == null)
				throw new ArgumentNullException("variable");
			if (addressInfo == null)
				throw new ArgumentNullException("addressinfo");
			if (!SerializableAddressInfoFactory.Singleton.CanCreate(addressInfo))
				throw new ArgumentException("addressinfo");

            // Fills _stType, _tc, _stBaseType and _propertyInfo from the variable; it asserts that
            // variable.Type is not null.
            DeriveTypeInformation(walkInfo, optSignature, variable);
			// An offset of -1 means the variable has no data location; otherwise the location's
			// own offset is kept.
			if (variable.DataLocation != null)
				_nOffset = variable.DataLocation.Offset;
			else
				_nOffset = -1;
			// The stored object is the one the factory creates, not the argument, so later Clone
			// and serialization work on a SerializableAddressInfo.
			_addrInfo = SerializableAddressInfoFactory.Singleton.Create(addressInfo);
			_stIcon = Utilities.GetIconFromVariable(variable);
			// The icon is resolved through the resource manager, keyed by this item's runtime type
			// and the icon name chosen for the variable.
			_icon = SystemInstances.Engine.ResourceManager.GetIcon(this.GetType(), _stIcon);

			// This must run after DeriveTypeInformation, because for array variables it overwrites
			// _stType with bounds evaluated as integers.
			SetArrayTypeWithoutConstants(walkInfo, variable);
		}

		/// <summary>
		/// Constructs a VariablePathItem. 
		/// </summary>
		/// <param name="optSignature">Optional signature for generic functions</param>
		/// <exception cref="ArgumentNullException">Thrown if a required argument is empty or null</exception>
		public VariablePathItem(WalkCompileContextInfo walkInfo,
			ISignature optSignature,
			IVariable variable, string stName, string stQualifiedName, bool bEmptyAddrInfo) : this(stName, stQualifiedName)
		{
			// Same steps as the previous constructor, but the address info is always the factory's
			// empty instance, and a variable with a null Type is rejected here with
			// ArgumentNullException.
			if (walkInfo == null)
				throw new ArgumentNullException("walkInfo");
			if (variable == null)
				throw new ArgumentNullException("variable");
			if (variable.Type == null)
				throw new ArgumentNullException("variable.Type");

            DeriveTypeInformation(walkInfo, optSignature, variable);
			if (variable.DataLocation != null)
				_nOffset = variable.DataLocation.Offset;
			else
				_nOffset = -1;
			_stIcon = Utilities.GetIconFromVariable(variable);
			_icon = SystemInstances.Engine.ResourceManager.GetIcon(this.GetType(), _stIcon);
			_addrInfo = SerializableAddressInfoFactory.Singleton.CreateEmpty();

            SetArrayTypeWithoutConstants(walkInfo, variable);
		}

		/// <summary>
		/// Constructs a VariablePathItem. 
		/// </summary>
		/// <exception cref="ArgumentNullException">Thrown if a required argument is empty or null</exception>
		public VariablePathItem(WalkCompileContextInfo walkInfo,
			IVariable variable, string stName, int iSize) : this(stName, "")
		{
			// Describes the variable as a raw byte block of iSize bytes with an empty qualified
			// name, and skips type derivation and the array rewrite entirely.
			if (walkInfo == null)
				throw new ArgumentNullException("walkInfo");
			if (variable == null)
				throw new ArgumentNullException("variable");
			if (variable.Type == null)
				throw new ArgumentNullException("variable.Type");

			// For example, iSize 4 gives "ARRAY[0..3] OF BYTE"; the upper bound is iSize - 1, so
			// iSize 0 gives "ARRAY[0..-1] OF BYTE".
			_stType = String.Format("ARRAY[0..{0}] OF BYTE", iSize - 1);
			// Because the type class is set to Pointer, NodeType reports this item as a
			// PointerNode even though the type string is a byte array.
			_tc = TypeClass.Pointer;

			_stBaseType = String.Empty;
			if (variable.DataLocation != null)
				_nOffset = variable.DataLocation.Offset;
			else
				_nOffset = -1;
			_stIcon = Utilities.GetIconFromVariable(variable);
			_icon = SystemInstances.Engine.ResourceManager.GetIcon(this.GetType(), _stIcon);
			_addrInfo = SerializableAddressInfoFactory.Singleton.CreateEmpty();
		}
		
		/// <summary>
		/// Constructs a variable node that is used temporarily to represent a shortcut entry for the data source editor to represent some more information.
		/// Type informations are set later via a call to setTypes
		/// </summary>
		public VariablePathItem(string stName, string stQualifiedName, Icon icon)
			: this(stName, stQualifiedName) 
		{ 
			// Only the icon is set here; the type strings stay null until SetTypes is called, and
			// the address info is not set.
			_icon = icon; 
		}

		/// <summary>
		/// Construct a variable path item
		/// </summary>
		/// <param name="stName">Name of the constructed variable</param>
		/// <param name="stQualifiedName">Fully-qualified name of the variable</param>
		private VariablePathItem(string stName, string stQualifiedName)
			: base(stName, stQualifiedName, Guid.Empty)
		{
			// Every public constructor except the parameterless one chains here, so each of those
			// items starts with MonitorByDefault "false" and ReadWrite access.
			AddAttribute("MonitorByDefault", "false");
			_accessRight = DataSourceAccessRights.ReadWrite;
		}

		#endregion

		#region private helper methods

		/// <summary>
		/// Builds an array type string whose bounds are integers evaluated against walkInfo.Scope.
		/// For example, dimensions 0..9 and 1..3 of INT become "ARRAY [0..9, 1..3] OF INT". Types
		/// that are not arrays go through DeriveType.
		/// </summary>
		private string CheckArrayConstants(WalkCompileContextInfo walkInfo, ICompiledType type)
		{
			if (type.Class == TypeClass.Array)
			{
				ICompiledType compilebase = ((IArrayType)type).Base as ICompiledType;
				IArrayType arrType = type as IArrayType;
				IArrayDimension[] dims = arrType.Dimensions;
				StringBuilder sb = new StringBuilder();
				bool bFailed = false;
				sb.Append("ARRAY [");
				for (int i = 0; i < dims.Length; i++)
				{
					// The same bFailed flag is passed by ref to every bound evaluation of every
					// dimension.
					int iLower = dims[i].LowerBorderInt(ref bFailed, walkInfo.Scope);
					int iUpper = dims[i].UpperBorderInt(ref bFailed, walkInfo.Scope);
					sb.AppendFormat("{0}..{1}", iLower, iUpper);
					if (i < dims.Length - 1)
						sb.Append(", ");
				}
				// Recursing on the base type handles nested arrays: an ARRAY [0..1] whose base is
				// ARRAY [0..2] OF BYTE becomes "ARRAY [0..1] OF ARRAY [0..2] OF BYTE".
				sb.AppendFormat("] OF {0}", CheckArrayConstants(walkInfo, compilebase));
				return sb.ToString();
			}
			else
				return DeriveType(walkInfo, type);
		}

		#endregion

		#region implicit overrides

		/// <summary>
		/// Get type information for variable
		/// </summary>
		/// <param name="walkInfo">Structure containing information about the
		/// compile context during tree walk</param>
		/// <param name="optSignature">Optional signature for generic functions</param>
		/// <param name="variable">The variable</param>
		private void DeriveTypeInformation(WalkCompileContextInfo walkInfo, 
			ISignature optSignature, 
			IVariable variable)
		{
			Debug.Assert(variable != null, "variable != null");
			Debug.Assert(variable.Type != null, "variable.Type != null");

			// The type string and the type class come from variable.Type, while the base type name
			// is derived from variable.CompiledType and the optional generic signature.
			_stType = DeriveType(walkInfo, variable.Type);
			_tc = variable.Type.Class;
			_stBaseType = SymbolTypeItem.GetTypeVariableName(variable.CompiledType, optSignature, variable, walkInfo);

			// Only the MonitoringType of the optional property info is kept; it is copied in
			// Duplicate and exposed through PropertyInfo.
			_propertyInfo = SymbolTypeItem.GetOptionalPropertyInfo(variable, optSignature).MonitoringType;
		}
		
		private string DeriveType(WalkCompileContextInfo walkInfo, IType type)
		{
			Debug.Assert(walkInfo != null);
			Debug.Assert(type != null);
			// When CompilerVersions.GE_V34_1 is true, a TypeDeriver bound to the walk context
			// formats the type; otherwise the type's own ToString is used.
			if (CompilerVersions.GE_V34_1)
			{
				TypeDeriver td = new TypeDeriver(walkInfo);
				return td.DeriveType(type);
			}
			else 
				return type.ToString();
		}

		private void SetArrayTypeWithoutConstants(WalkCompileContextInfo walkInfo, IVariable variable)
		{
			// The check uses CompiledType, not Type, so the rewrite depends on the compiled class
			// being Array.
			if (variable != null && variable.CompiledType.Class == TypeClass.Array)
				_stType = CheckArrayConstants(walkInfo, variable.CompiledType);
		}

		/// <summary>
		/// Always returns the base Name; the setter ignores the assigned value.
		/// </summary>
		public override string ChildVariableName
		{
			get
			{
				return base.Name;
			}
			set{}
		}

		/// <summary>
		/// Gets the type of the node (see InstancePathBuildingNodeType).
		/// </summary>
		public override string NodeType
		{
			get
			{
				// Uses the same mapping as the static GetNodeType, but reads the stored _tc, which
				// the byte-block constructor forces to Pointer.
				switch (_tc)
				{
					case TypeClass.Array: return "Data_Server.SymbolicVarsBase.Collections.InstancePathBuildingNodeType.ArrayNode";
					case TypeClass.Userdef: return "Data_Server.SymbolicVarsBase.Collections.InstancePathBuildingNodeType.StructuredNode";
					case TypeClass.Pointer: return "Data_Server.SymbolicVarsBase.Collections.InstancePathBuildingNodeType.PointerNode";
					default: return "Data_Server.SymbolicVarsBase.Collections.InstancePathBuildingNodeType.ValueNode";
				}
			}
		}

		/// <summary>
		/// ReadWrite and Read map to their SymbolAccess values; any other access right maps to
		/// SymbolAccess.None.
		/// </summary>
		public SymbolAccess MapToSymbolAccess(DataSourceAccessRights accessRight)
		{
			switch (accessRight)
			{
				case DataSourceAccessRights.ReadWrite:
					return SymbolAccess.ReadWrite;
				case DataSourceAccessRights.Read:
					return SymbolAccess.Read;
				default:
					return SymbolAccess.None;
			}
		}

		/// <summary>
		/// Adds forward declarations of variables to the given string builder
		/// </summary>
		/// <param name="sbBranches">StringBuilder for container instances</param>
		/// <param name="sbLeafs">StringBuilder for leaf instances</param>
		/// <param name="stPrefix">Prefix of variables within php declarations</param>
		public override void AddDeclarations(StringBuilder sbBranches, StringBuilder sbLeafs, string stPrefix) { }

		/// <summary>
		/// Parent must be a SymbolPathItem: another parent type throws InvalidCastException, and a
		/// null Parent throws when its VariableName is read.
		/// </summary>
		public override void AddInitcode(StringBuilder sbInit)
		{
			sbInit.AppendFormat("{0} := {1};\n", VariableNameInterface, VariableName);
			sbInit.AppendFormat("{0}._Father := {1};\n", VariableName, ((SymbolPathItem)Parent).VariableName);
			sbInit.AppendFormat("{0}._pstName := ADR('{1}');\n", VariableName, Name);
			sbInit.AppendFormat("{0}._ITypeDesc := {1};\n", VariableName, _stBaseType);
			// Build instance path
			StringBuilder sb = new StringBuilder(_stName);
			SymbolPathItem parent = (SymbolPathItem)Parent;
			if (Common.CompilerVersionManager.CompilerVersionToUse() >= new Version(3, 3, 0, 0))
			{
				for (; parent != null; parent = (SymbolPathItem)parent.Parent)
					sb.Insert(0, parent.Name + ".");
			}
			else
			{
				while (parent != null && parent.Parent != null)
				{
					sb.Insert(0, parent.Name + ".");
					parent = (SymbolPathItem)parent.Parent;
				}
			}
			// The same instance path is used for both _pAddress and _info.pLocVarBaseAddr.
			sbInit.AppendFormat("{0}._pAddress := ADR({1});\n", VariableName, sb.ToString());
			//now accessrights are written as values an not as masks
			sbInit.AppendFormat("{0}._accessRights := {1:d};\n", VariableName, MapToSymbolAccess(_accessRight));
			sbInit.AppendFormat("{0}._info.pLocVarBaseAddr := ADR({1});\n", VariableName, sb.ToString());
			// Address fields are written last and depend on the stored address info type and the
			// compiler version.
			InitAddressInfo(sbInit);
		}

        private void InitAddressInfo(StringBuilder sbInit)
        {
            if (_addrInfo is IAbsoluteAddressInfo)
            {
                IAbsoluteAddressInfo addrInfo = (IAbsoluteAddressInfo)_addrInfo;

                // The newer layout writes an addrInfoType discriminator plus the addrInfo.absolute
                // fields; the older layout writes the flat bAbsoluteAddr, area and offset fields
                // instead.
                if (CompilerVersions.GE_V34_1)
                {
                    sbInit.AppendFormat("{0}._info.addrInfoType := DataItemAddrInfoType.Absolute;\n", VariableName);
                    sbInit.AppendFormat("{0}._info.addrInfo.absolute.wRemoteVarArea := {1};\n", VariableName, addrInfo.Area);
					sbInit.AppendFormat("{0}._info.addrInfo.absolute.dwRemoteVarBaseOffset := {1};\n", VariableName, addrInfo.Offset);
					sbInit.AppendFormat("{0}._info.addrInfo.absolute.btRemoteVarBitOffset := {1};\n", VariableName, addrInfo.BitOffset);                    
                }
                else
                {
                    sbInit.AppendFormat("{0}._info.bAbsoluteAddr := TRUE;\n", VariableName);
                    sbInit.AppendFormat("{0}._info.wRemoteVarArea := {1};\n", VariableName, addrInfo.Area);
                    sbInit.AppendFormat("{0}._info.dwRemoteVarBaseOffset := {1};\n", VariableName, addrInfo.Offset);

                    if (Common.CompilerVersionManager.CompilerVersionToUse() >= new Version(3, 2, 1, 20))
                    {
                        sbInit.AppendLine(string.Format(
                            "{{IF defined(variable:__DATASERVER_VERSION_3_2_0_3)}}\r\n" +
                            "\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t{0}._info.btRemoteVarBitOffset := {1};\r\n" +
                            "\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t{{END_IF}}",
                            VariableName,
                            addrInfo.BitOffset));
                    }
                }
            }
            else if (_addrInfo is IPropertyAddressInfo)
            {
                // With the newer layout, a property address writes the instance area and offset
                // plus the code area and the getter and setter offsets; the older layout only
                // marks the address as not absolute.
                IPropertyAddressInfo addrInfo = (IPropertyAddressInfo)_addrInfo;

                if (CompilerVersions.GE_V34_1)
                {
                    sbInit.AppendFormat("{0}._info.addrInfoType := DataItemAddrInfoType.PropertyByCall;\n", VariableName);
                    sbInit.AppendFormat("{0}._info.addrInfo.propByCall.iRemoteAreaInst := {1};\n", VariableName, addrInfo.AreaInstance);
                    sbInit.AppendFormat("{0}._info.addrInfo.propByCall.diRemoteOffsetInst := {1};\n", VariableName, addrInfo.OffsetInstance);
                    sbInit.AppendFormat("{0}._info.addrInfo.propByCall.iRemoteAreaCode := {1};\n", VariableName, addrInfo.AreaProperty);
                    sbInit.AppendFormat("{0}._info.addrInfo.propByCall.diRemoteOffsetGet := {1};\n", VariableName, addrInfo.OffsetGet);
                    sbInit.AppendFormat("{0}._info.addrInfo.propByCall.diRemoteOffsetSet := {1};\n", VariableName, addrInfo.OffsetSet);
                }
                else
                    sbInit.AppendFormat("{0}._info.bAbsoluteAddr := FALSE;\n", VariableName);
            }
            else if (!CompilerVersions.GE_V34_1)
                sbInit.AppendFormat("{0}._info.bAbsoluteAddr := FALSE;\n", VariableName);
        }
		#endregion

		#region static helper methods

		/// <summary>
		/// Helper method to translate type class to node type
		/// </summary>
		public static string GetNodeType(ICompiledType type)
		{
			// Same mapping as NodeType, but it reads the class of the given compiled type; a null
			// type throws NullReferenceException.
			switch (type.Class)
			{
				case TypeClass.Array: return "Data_Server.SymbolicVarsBase.Collections.InstancePathBuildingNodeType.ArrayNode";
				case TypeClass.Userdef: return "Data_Server.SymbolicVarsBase.Collections.InstancePathBuildingNodeType.StructuredNode";
				case TypeClass.Pointer: return "Data_Server.SymbolicVarsBase.Collections.InstancePathBuildingNodeType.PointerNode";
				default: return "Data_Server.SymbolicVarsBase.Collections.InstancePathBuildingNodeType.ValueNode";
			}
		}

		#endregion

		#region IDeplicablePlugObject implementation

		/// <summary>
		/// Create a copy of the receiver
		/// </summary>
		/// <returns>The copy</returns>
		public override IDataSourceItem Duplicate()
		{
			// Uses the parameterless constructor, so the private constructor's attribute and
			// default access are not applied here. Each field is copied explicitly, and
			// DuplicateBase then copies the base class state.
			VariablePathItem var = new VariablePathItem();
            var._accessRight = _accessRight;
			var._stType = _stType;
			var._tc = _tc;
			var._stBaseType = this._stBaseType;
            // The address info is cloned and cast back to SerializableAddressInfo; the other
            // fields are assigned directly.
            var._addrInfo = (SerializableAddressInfo)_addrInfo.Clone();
			var._nOffset = _nOffset;
			var._stInputAssigns = _stInputAssigns;
			var._propertyInfo = _propertyInfo;
			DuplicateBase(var);
			return var;
		}

		#endregion

		#region overrides

		/// <summary>
		/// Documentaion as HTML
		/// </summary>
		/// <returns>The Html documentation</returns>
		public override string HtmlDocumentation
		{
			get
			{
				// The document body contains only the qualified name, inserted as it is.
				StringBuilder sb = new StringBuilder();
				sb.Append("<!DOCTYPE HTML PUBLIC \"-//W3C//DTD HTML 4.0 Transitional//EN\">");
				sb.Append("<HTML>");
				sb.Append("<BODY FONT=\"Tahoma\">");
				sb.Append(QualifiedName);
				sb.Append("</BODY>");
				sb.Append("</HTML>");
				return sb.ToString();
			}
		}
		#endregion

		#region IVariableDataSourceItem Members

		/// <summary>
		/// Give the current type of the item
		/// </summary>
		public override string Type
		{
			get{ return _stType; }
		}

		/// <summary>
		/// Setzt alle Typinformationen auf einmal
		/// </summary>
		/// <param name="stType"></param>
		/// <param name="stBaseType"></param>
		internal void SetTypes(string stType, string stBaseType)
		{
			// Replaces both type strings at once and leaves the type class, offset and address
			// info unchanged.
			_stType = stType;
			_stBaseType = stBaseType;
		}
		/// <summary>
		/// Bezeichnung im TypDeskriptor der Zielanwendung. Relevant fuer die Kommunikation
		/// </summary>
		public string BaseType
		{
			get{ return _stBaseType; }
			set{ _stBaseType = value; }
		}

		/// <summary>
		/// Offset of variable within its parent
		/// </summary>
		public int Offset
		{
			get{ return _nOffset; }
			set{ _nOffset = value; }
		}

		/// <summary>
		/// Return typeclass of variable
		/// </summary>
		public TypeClass TypeClass
		{
			get{ return _tc;}
		    }

		/// <summary>
		/// The setter stores the object the factory creates from the value; a value the factory
		/// cannot handle throws ArgumentException and keeps the old address info.
		/// </summary>
		public IAddressInfo AddressInfo
		{
			get
			{
				return _addrInfo;
			}
			set
			{
				if (SerializableAddressInfoFactory.Singleton.CanCreate(value))
					_addrInfo = SerializableAddressInfoFactory.Singleton.Create(value);
				else
					throw new ArgumentException("AddressInfo");
			}
		}

        public DataSourceAccessRights AccessRight
		{
			get
			{
				return _accessRight;
			}
			set
			{
				_accessRight = value;
			}
		}

		public PropertyMonitoringState PropertyInfo
		{
			get
			{
				return _propertyInfo;
			}
			set
			{
				_propertyInfo = value;
			}
		}
		#endregion

		#region member fields


        [DefaultDuplication(DuplicationMethod.Reference),
		DefaultSerialization("AccessRight"),
		StorageVersion("3.3.0.0")]
        private DataSourceAccessRights _accessRight;

		[DefaultDuplication(DuplicationMethod.Reference),
		DefaultSerialization("Type"),
		StorageVersion("3.3.0.0")]
		private string _stType;

		[DefaultDuplication(DuplicationMethod.Reference),
		DefaultSerialization("BaseType"),
		StorageVersion("3.3.0.0")]
		private string _stBaseType;

		[DefaultDuplication(DuplicationMethod.Reference),
		DefaultSerialization("Offset"),
		StorageVersion("3.3.0.0")]
		private int _nOffset;

		[DefaultDuplication(DuplicationMethod.Reference),
		DefaultSerialization("TypeClass"),
		StorageVersion("3.3.0.0")]
		private TypeClass _tc;

		[DefaultDuplication(DuplicationMethod.Reference),
		DefaultSerialization("AddrInfo"),
		StorageVersion("3.3.0.0")]
		private SerializableAddressInfo _addrInfo;

		[DefaultDuplication(DuplicationMethod.Reference),
		DefaultSerialization("InputAssigns"),
		StorageVersion("3.3.0.0")]
		private string _stInputAssigns;

		[DefaultDuplication(DuplicationMethod.Reference),
		DefaultSerialization("PropertyInfo"),
		StorageVersion("3.4.1.0")]
		private PropertyMonitoringState _propertyInfo;

		#endregion
	}

	/// <summary>
	/// Container class for local data source item attributes
	/// </summary>
	public static class LocalAttributes
	{
		/// <summary>
		/// Variable will only considered as monitorable, if it's qualified (e.g. not
		/// available as direct variable at program interface).
		/// </summary>
		public const string QualifiedOnly = "qualified_only";
	}
}
