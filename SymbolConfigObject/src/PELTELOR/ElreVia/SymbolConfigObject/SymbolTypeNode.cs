using System;
using System.Collections.Generic;
using System.Text;
using System.Globalization;

using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.Core.Messages;
using PELTELOR.ElreVia.Utilities;

namespace PELTELOR.ElreVia.SymbolConfigObject
{
    public class SymbolTypeNode
    {
		/// <summary>
		/// Joins generated names such as Name_Components and, in GetVariableName, replaces every
		/// character that is not a letter or digit; since it is "_", both separator tests there
		/// hold and each such character becomes one underscore.
		/// </summary>
		static readonly string NAME_SEPARATOR = "_";
		/// <summary>
		/// Static, so one value serves every node: each constructor and SetLibVersion overwrite it,
		/// and the static GetVariableName reads it, so a node follows the version of the most
		/// recently constructed node rather than the one passed to its own constructor.
		/// </summary>
		static System.Version _libVersion;
		static System.Version s_version3220 = new System.Version("3.2.2.0");
        static System.Version s_version32230 = new System.Version("3.2.2.30");
        static System.Version s_version3300 = new System.Version("3.3.0.0");
        static System.Version s_version33010 = new System.Version("3.3.0.10");
		static System.Version s_version33020 = new System.Version("3.3.0.20");
        static System.Version s_version33120 = new System.Version("3.3.1.20");
		static System.Version s_version33140 = new System.Version("3.3.1.40");
		static System.Version s_version3420 = new System.Version("3.4.2.0");
        static System.Version s_version35350 = new System.Version("3.5.3.50");
		static System.Version s_version3550 = new System.Version("3.5.5.0");

        public SymbolTypeNode(System.Version libVersion, IScope scope, bool bSupportOPCUA)
        {
			_libVersion = libVersion;
			if (_libVersion == null)
				_libVersion = new System.Version("3.2.2.0");

			_scope = scope;
			_bSupportOPCUA = bSupportOPCUA;
        }

		/// <summary>
		/// Null marks a node for a bit address or a linked-structure placeholder; the methods below
		/// test it before touching type data.
		/// </summary>
		ICompiledType _type;
		/// <summary>
		/// Set by AddTypeNodes, possibly grown for reference gaps and padding, and overwritten in
		/// several AddInitcode branches; Size and DetermineSize return it, so they read 0 until one
		/// of those has run.
		/// </summary>
		int _size;
		/// <summary>
		/// _nativesize and _swapsize are written only by AddInitcode, so NativeSize and SwapSize
		/// read 0 before it runs.
		/// </summary>
		int _nativesize;
		int _swapsize;
		/// <summary>
		/// The BitOffset getter recomputes this from the address or data location where one applies
		/// and otherwise returns what the setter stored.
		/// </summary>
		int _bitoffset;
        /// <summary>
        /// The packed size from CalculateBitFieldNodeSize; it counts only while _bitFieldSizeNeeded
        /// is set, and _bitFieldSizeCalculated marks that the calculation has started so nested
        /// calls do not repeat it.
        /// </summary>
        int _bitFieldSize;
        bool _bitFieldSizeNeeded;
        bool _bitFieldSizeCalculated;
		/// <summary>
		/// Assigned overrides for TypeClassString, GetTypeIecString, VariableName and TypeId; while
		/// null, those members derive their value from _type and _variable.
		/// </summary>
		string _stTypeClass;
		string _stIecTypeClass;
		string _stVariableName;
		string _stTypeId;
		IVariable2 _variable;
		/// <summary>
		/// Assigned from outside through FatherName and joined into the PROPERTYINFO name in
		/// AddDeclarations and into the ModifiedNamespace of static path entries.
		/// </summary>
		string _fatherName;
		IScope _scope;
		bool _bSupportOPCUA;

		/// <summary>
		/// Set on nodes created by AddTypeNodes to the POU type of the signature that declares
		/// their member.
		/// </summary>
		Operator _pouClass;

		public Operator POUClass
		{
			get { return _pouClass; }
			set { _pouClass = value; }
		}

		public ICompiledType Type
		{
			get { return _type; }
			set { _type = value; }
		}

		public IVariable2 Variable
		{
			set { _variable = value; }
		}

		/// <summary>
		/// A null variable yields null; BitOffset, GetVariableType and AddInitcode treat a non-null
		/// result as an addressed variable.
		/// </summary>
		public IDirectVariable DirectVariable
		{
			get 
			{
				if (_variable == null)
					return null;
				return _variable.Address;
			}
		}

		/// <summary>
		/// An assigned name wins; otherwise the name is regenerated on every read, so it follows
		/// later changes to _type or to the shared library version.
		/// </summary>
		public string VariableName
		{
			get 
			{
				if (_stVariableName != null)
					return _stVariableName;
				return GetVariableName(_type, _variable, _scope);
			}
			set { _stVariableName = value; }
		}

		/// <summary>
		/// Uses the __Symbols qualifier that AddInitcode also writes when one descriptor points at
		/// another, e.g. _ITypeDesc := __Symbols.T_INT when the member's type text is INT.
		/// </summary>
		public string QualifiedVariableName
		{ get { return "__Symbols."+ VariableName; } }

		public int Size { get { return _size; } }

        /// <summary>
        /// Never below Size: the packed size is returned only when it is needed and larger, so with
        /// Size 6 and a packed size of 8 it yields 8, with Size 10 it yields 10.
        /// </summary>
        public int BitFieldSize
        {
            get
            {
                if (_bitFieldSizeNeeded == true)
                {
                    if (_bitFieldSize > Size)
                        return _bitFieldSize;
                }
                return Size;
            }
        }

        public bool BitFieldSizeNeeded
        {
            get { return _bitFieldSizeNeeded; }
        }

        public bool BitFieldSizeCalculated
        {
            get { return _bitFieldSizeCalculated; }
        }

		public int NativeSize { get { return _nativesize; } }

		public int SwapSize { get { return _swapsize; } }

		/// <summary>
		/// A direct address gives its last component modulo 8, so a last component of 13 yields 5;
		/// a Bit-typed node then takes BitNr from its variable's data location, which needs
		/// _variable to be set. In other cases the stored value is returned.
		/// </summary>
		public int BitOffset
		{
			get
			{
				IDirectVariable direct = this.DirectVariable;
				if (direct != null)
					_bitoffset = direct.Components[direct.Components.Length-1]%8;
				if (_type != null && _type.Class == TypeClass.Bit)
					_bitoffset = _variable.DataLocation.BitNr;
				return _bitoffset; 
			}
			set { _bitoffset = value; }
		}

		/// <summary>
		/// Order: assigned text, then "Bit" for a node without type, then the name of the type's
		/// class.
		/// </summary>
		public string TypeClassString
		{ 
			get 
			{ 
				if (_stTypeClass != null)
					return _stTypeClass;
				if (_type == null)
					return "Bit";
				return _type.Class.ToString();
			}
			set { _stTypeClass = value; } 
		}

		public string GetTypeIecString(IScope scope)
		{
			if (_stIecTypeClass != null)
				return _stIecTypeClass;
			if (_type == null)
				return "BIT";
			if (_type.Class == TypeClass.Array)
				return GetArrayType(_type, scope);
            if (this.SupportOPCUA == true && _libVersion >= s_version3550 && _type.Class == TypeClass.Enum)
            {
                try
                {
                    string stEnumTypeName = _type.ToString();
                    ISignature[] signs = scope.FindSignature(stEnumTypeName);
                    if (signs != null)
                    {
                        foreach (ISignature sign in signs)
                        {
							if (stEnumTypeName == sign.Name)
                                return sign.OrgName;
                        }
                    }
				}
                catch { }
            }
            else if (_libVersion >= s_version35350 && _type.Class == TypeClass.Reference)
                return "REFERENCE TO " + _type.ToString();
			return _type.ToString();
		}

		public string TypeIecString
		{ 
			set { _stIecTypeClass = value; } 
		}

		public string VariableType
		{ get { return GetVariableType(_type); } }

		/// <summary>
		/// Maps a type class to a constant name of IecVarAccessLibrary.IBaseLibrary.TypeClass; any
		/// class not listed throws InvalidOperationException, which surfaces through TypeId.
		/// </summary>
		private string GetIecTypeClass(TypeClass tc)
		{
			switch(tc)
			{
				case TypeClass.Bit:			return "TYPE_BIT";
				case TypeClass.Bool:		return "TYPE_BOOL";
				case TypeClass.Byte:		
				case TypeClass.Word:
				case TypeClass.DWord:
				case TypeClass.LWord:
				case TypeClass.SInt:
				case TypeClass.Int:
				case TypeClass.DInt:
				case TypeClass.LInt:
				case TypeClass.USInt:
				case TypeClass.UInt:
				case TypeClass.UDInt:
				case TypeClass.ULInt:
				case TypeClass.Real:
				case TypeClass.LReal:
				case TypeClass.String:
				case TypeClass.WString:
				case TypeClass.Time:
				case TypeClass.Date:
				case TypeClass.LTime:
					// Built from the enum member text, e.g. DWord gives TYPE_DWORD and LTime gives
					// TYPE_LTIME.
					return "TYPE_"+ tc.ToString().ToUpperInvariant();
				// Subranges and enums report the class of their base type; the recursion reads
				// _type.BaseType, so it resolves through the node's own type, not through tc.
				case TypeClass.Subrange:
				case TypeClass.Enum:
					return GetIecTypeClass(_type.BaseType.Class);
				case TypeClass.DateAndTime:		return "TYPE_DATEANDTIME";
				case TypeClass.TimeOfDay:		return "TYPE_TIMEOFDAY";
				case TypeClass.Userdef:		return "TYPE_USERDEF";
                case TypeClass.Reference:   if (_libVersion >= s_version35350)
                                                return "TYPE_REFERENCE";
                                            else return "TYPE_POINTER";
				case TypeClass.Pointer:		return "TYPE_POINTER";
				case TypeClass.Array:		return "TYPE_ARRAY";
			}
			throw new InvalidOperationException("Invalid type class");
		}

		/// <summary>
		/// An assigned id must be a bare constant name such as TYPE_REFERENCE, because the getter
		/// prefixes it exactly like the derived one; a node without type maps to TYPE_BIT.
		/// </summary>
		public string TypeId
		{
			get { 
				if (_stTypeId != null)
					return "IecVarAccessLibrary.IBaseLibrary.TypeClass."+_stTypeId;
				
				string TypeClass;
				if (_type == null)
				 TypeClass = "TYPE_BIT";
				else
					TypeClass = GetIecTypeClass(_type.Class);
				return "IecVarAccessLibrary.IBaseLibrary.TypeClass."+TypeClass; 
			}
			set { _stTypeId = value; }
		}

		/// <summary>
		/// Ignores scope and returns the cached Size, so it gives 0 before AddTypeNodes or
		/// AddInitcode has stored a size.
		/// </summary>
		public int DetermineSize(IScope scope)
		{
			return this.Size;
		}

		/// <summary>
		/// Returns 0 for bit, bool, string, array and user-defined types, 2 for WString, otherwise
		/// the node's own size, e.g. 4 for a node of Size 4; _type must not be null.
		/// </summary>
		public int DetermineSwapSize(IScope scope)
		{
			switch(_type.Class)
			{
				case TypeClass.Bit:
				case TypeClass.Bool:
				case TypeClass.String:
				case TypeClass.Array:
				case TypeClass.Userdef:
					return 0;
				case TypeClass.WString:
					return 2;
				default:
					return DetermineSize(scope);
			}
		}

		/// <summary>
		/// The base signature is collected before the own members, so inherited members come first
		/// in every member loop of this class; the recursion ends when the scope returns null for
		/// the base id.
		/// </summary>
		public void GetAllVariables(LList<IVariable> variables, ISignature sign, IScope scope)
		{
            ISignature signBase = scope[sign.BaseSignatureId];
            if (signBase != null)
                GetAllVariables(variables, signBase, scope);

			IVariable[] vars = sign.All;
			foreach (IVariable variable in vars)
				variables.Add(variable);
		}

		/// <summary>
		/// Forwards without a global-properties list.
		/// </summary>
		public void AddTypeNodes(ICompileContext comcon, IScope scope, SymbolConfigSignatureTable signsTable, LList<ISymbolConfigSignature> selectionTypeSignatures, LDictionary<string, SymbolTypeNode> dictTypes, LList<SymbolTypeNode> types, LDictionary<string, SymbolPathEntry> toplevelVars2Entry, bool bVarStaticAllowed, ref bool bObjectModified)
		{
			AddTypeNodes(comcon, scope, signsTable, selectionTypeSignatures, dictTypes, types, toplevelVars2Entry, null, bVarStaticAllowed, ref bObjectModified);
		}

		/// <summary>
		/// Supplies a local maximum-element counter whose final value is discarded.
		/// </summary>
		public void AddTypeNodes(ICompileContext comcon, IScope scope, SymbolConfigSignatureTable signsTable, LList<ISymbolConfigSignature> selectionTypeSignatures, LDictionary<string, SymbolTypeNode> dictTypes, LList<SymbolTypeNode> types, LDictionary<string, SymbolPathEntry> toplevelVars2Entry, LList<SymbolTypeNode> typesGlobalProperties, bool bVarStaticAllowed, ref bool bObjectModified)
		{
			int maxGlobalElementSize = 0;
			AddTypeNodes(comcon, scope, signsTable, selectionTypeSignatures, dictTypes, types, toplevelVars2Entry, typesGlobalProperties, bVarStaticAllowed, ref bObjectModified, ref maxGlobalElementSize);
		}

 		/// <summary>
 		/// Each registration checks the key before and after the recursive call, because the
 		/// recursion may already have added the same name; a node is appended to types after the
 		/// nodes its own recursion registered, so contained types precede the types that use them.
 		/// maxGlobalElementSize is raised to the largest element size seen.
 		/// </summary>
 		public void AddTypeNodes(ICompileContext comcon, IScope scope, SymbolConfigSignatureTable signsTable, LList<ISymbolConfigSignature> selectionTypeSignatures, LDictionary<string, SymbolTypeNode> dictTypes, LList<SymbolTypeNode> types, LDictionary<string, SymbolPathEntry> toplevelVars2Entry, LList<SymbolTypeNode> typesGlobalProperties, bool bVarStaticAllowed, ref bool bObjectModified, ref int maxGlobalElementSize)
		{
			// Nodes without type keep their size unchanged.
			if (_type == null)
				return;
			switch(_type.Class)
			{
                // The size recorded for a reference is that of the referenced type; no node is
                // registered for that type here.
                case TypeClass.Reference:
                    {
                        ICompiledType t = ((IReferenceType)_type).Base as ICompiledType;
                        _size = t.Size(scope);
                        break;
                    }
				// Registers the element type once, then stores the full array size from the
				// compiled type.
				case TypeClass.Array:
				{
					ICompiledType t = ((IArrayType)_type).Base as ICompiledType;
					string strType = GetVariableName(t, _variable, scope);
					if (dictTypes.ContainsKey(strType) == false)
					{
						SymbolTypeNode node = new SymbolTypeNode(_libVersion, scope, _bSupportOPCUA);
						node.Type = t;
						node.AddTypeNodes(comcon, scope, signsTable, selectionTypeSignatures, dictTypes, types, toplevelVars2Entry, typesGlobalProperties, bVarStaticAllowed, ref bObjectModified, ref maxGlobalElementSize);
						if (dictTypes.ContainsKey(strType) == false)
						{
							dictTypes.Add(strType, node);
							types.Add(node);
						}
					}
					_size = _type.Size(scope);
					break;
				}
				// _size starts as the compiled structure size; the member loop may grow it for
				// references and pad it.
				case TypeClass.Userdef:
				{
					int iSignId = ((IUserdefType)_type).SignatureId;
					ISignature2 sign = (ISignature2)scope[iSignId];
					LList<IVariable> variables = new LList<IVariable>();
					_size = _type.Size(scope);
					if ((sign.Flags & SignatureFlag.DataLink) == SignatureFlag.DataLink)
					{
						string strType = GetVariableName(this.Type, _variable, _scope);
						if (dictTypes.ContainsKey(strType) == false)
						{
							SymbolTypeNode node = new SymbolTypeNode(_libVersion, _scope, _bSupportOPCUA);
							node.Type = null;
							node.Variable = null;
							node.VariableName = strType;
							node.TypeClassString = "Reference";
							node.TypeIecString = this.Type.ToString();

							node.POUClass = sign.POUType;
                            if (_libVersion >= s_version33120)
								node.TypeId = "TYPE_REFERENCE";
							else
								node.TypeId = "TYPE_POINTER";

							if (dictTypes.ContainsKey(strType) == false)
							{
								dictTypes.Add(strType, node);
								types.Add(node);
							}
						}
					}
					else
					{
						// maxElementSize collects the largest member size up to 8 bytes for the
						// final padding; nested AddTypeNodes calls receive it as their
						// maxGlobalElementSize and can raise it as well.
						int maxElementSize = 0;
						int iNodeSize = 0;
						GetAllVariables(variables, sign, scope);
						foreach (IVariable2 variable in variables)
						{
							SymbolAccess access;
							// Only members with symbolic access are processed; the check can set
							// bObjectModified, and GetChangedSignature is then called with the
							// selection list before the member is handled.
							if (SymbolConfigObject.IsDataTypeVariableWithSymbolicAccess(comcon, sign, variable, signsTable, out access, ref bObjectModified))
							{
								if (bObjectModified == true)
								{
									SymbolConfigObject.GetChangedSignature(sign, variable, signsTable, selectionTypeSignatures);
								}

								string strType = string.Empty;
								// A member whose name cannot be generated is reported and skipped:
								// the text is signature.member: error, a warning when the error
								// equals the localized no-property-attributes text, otherwise an
								// error, filed under the compiler category or, if that is null,
								// the general one.
								try
								{
									strType = GetVariableName(variable.CompiledType, variable, scope);
								}
								catch (Exception ex)
								{
									string stErrorText = string.Format("{0}.{1}: {2}", sign.NameExpression.ToString(), variable.OrgName.ToString(), ex.Message.ToString());
									IMessageCategory category = SymbolConfigObject.CompilerMessageCategory;
									if (category == null) 
										category = SymbolConfigObject.MessageCategory;
									Severity severity = Severity.Error;
									string _stNoPopertyAttributesError = string.Format(Strings.GetString("SymbolConfig.Error.NoPopertyAttributes"));
									if (ex.Message == _stNoPopertyAttributesError)
										severity = Severity.Warning;
									IMessage message = new SymbolconfigurationMessage(
										stErrorText, Guid.Empty, 
										severity);
									SystemInstances.MessageStorage.AddMessage(category, message);
									continue;
								}

								SymbolTypeNode node = null;
								// No node is made when the name is empty or already registered;
								// the member's compiled size then feeds the alignment check.
								if (strType != string.Empty && dictTypes.ContainsKey(strType) == false)
								{
									node = new SymbolTypeNode(_libVersion, scope, _bSupportOPCUA);
									node.Type = variable.CompiledType;
									node.Variable = variable;

									node.POUClass = sign.POUType;

                                    // Members are expanded with bVarStaticAllowed set to true, so
                                    // only the outermost call can reject static members.
                                    node.AddTypeNodes(comcon, scope, signsTable, selectionTypeSignatures, dictTypes, types, toplevelVars2Entry, typesGlobalProperties, true, ref bObjectModified, ref maxElementSize);
									iNodeSize = node._size;
									if (dictTypes.ContainsKey(strType) == false)
									{
										dictTypes.Add(strType, node);
										types.Add(node);
									}
									else
										node = null;

									// if variable is a reference, add the base type
									if (_libVersion >= s_version35350 && variable.Type.Class == TypeClass.Reference)
									{
										strType = GetVariableName(variable.CompiledType.BaseType, variable, scope);
										if (dictTypes.ContainsKey(strType) == false || variable.HasAttribute(CompileAttributes.ATTRIBUTE_PROPERTY))
										{
											node = new SymbolTypeNode(_libVersion, scope, _bSupportOPCUA);
											node.Type = variable.CompiledType.BaseType;
											node.Variable = variable;

											node.POUClass = sign.POUType;

                                            node.AddTypeNodes(comcon, scope, signsTable, selectionTypeSignatures, dictTypes, types, toplevelVars2Entry, typesGlobalProperties, true, ref bObjectModified, ref maxElementSize);
											if (dictTypes.ContainsKey(strType) == false)
											{
												dictTypes.Add(strType, node);
												types.Add(node);
											}
											else if (typesGlobalProperties != null)
												typesGlobalProperties.Add(node);

											// add gap between reference and base type (if any)
											int iSizeBaseType = variable.CompiledType.BaseType.Size(scope);
											int iSizeType = variable.CompiledType.Size(scope);
											int basetypeoffset = variable.DataLocation.Offset % iSizeType;
											if (iSizeBaseType > iSizeType)
											{
												int diff = iSizeBaseType - iSizeType;
												if (basetypeoffset > 0)
												{
													_size = _size + diff + diff % basetypeoffset;
												}
												else
												{
													_size = _size + diff;
												}
											}
										}
									}
								}
                                else
                                    iNodeSize = variable.CompiledType.Size(scope);

								// Only members of at most 8 bytes count for alignment, so a 4-byte
								// member counts while a 20-byte array does not.
								if (iNodeSize <= 8 && iNodeSize > maxElementSize)
									maxElementSize = iNodeSize; 
								// Passes this structure's alignment maximum on to the caller.
								if (maxElementSize > maxGlobalElementSize)
									maxGlobalElementSize = maxElementSize; 

								// Where statics are not allowed, the node registered for this
								// member, if any, is removed again before a plain Exception aborts
								// the walk; otherwise the member is recorded under its signature
								// in toplevelVars2Entry.
								if (variable.HasFlag(VarFlag.Static))
								{
									if (bVarStaticAllowed == false)
									{
										if (node != null)
										{
											dictTypes.Remove(strType);
											types.Remove(node);
										}
										throw new System.Exception();
									}
									SymbolPathEntry sign2Entry;
									// An entry is created when the name is missing or is held by
									// something other than a signature entry. In the second case
									// the new entry replaces it in the dictionary and in
									// sign2Entry.
									if (!(toplevelVars2Entry.TryGetValue(sign.OrgName, out sign2Entry) && sign2Entry is SignaturePathEntry))
									{
										SignaturePathEntry sign2EntryNew = new SignaturePathEntry(_libVersion, _bSupportOPCUA);
										sign2EntryNew.Name = sign.OrgName;
										sign2EntryNew.Content = new LDictionary<string, SymbolPathEntry>(StringComparer.OrdinalIgnoreCase);
										toplevelVars2Entry[sign2EntryNew.Name] = sign2EntryNew;
										sign2Entry = sign2EntryNew;
									}

									// Each static member becomes a leaf entry keyed by its
									// OrgName; in a signature entry created above the dictionary
									// ignores case, so two names differing only in case share one
									// slot and the later one stays.
									VariablePathEntry var2Entry = new VariablePathEntry(_libVersion, _bSupportOPCUA);
									var2Entry.Name = variable.OrgName;
									var2Entry.Content = variable;
									// Joins FatherName and the text of this node's own variable
									// with a dot.
									var2Entry.ModifiedNamespace = FatherName + "." + _variable;
									var2Entry.Access = access;

									var2Entry.Father = sign2Entry;
									((LDictionary<string, SymbolPathEntry>)sign2Entry.Content)[var2Entry.Name] = var2Entry;
								}
							}
						}
						{
							// Pad the size to the alignment of the largest element
							int iDiff;
							if (maxElementSize > 0)
							{
								// Example: compiled size 12, _size 18 after a reference gap,
								// maxElementSize 4: iDiff 2, iDiffN 0, so _size becomes 20; equal
								// remainders, or no counted member, leave the size as it is.
								iDiff = _size % maxElementSize;
								int iDiffN = _type.Size(scope) % maxElementSize;
								if (iDiff != iDiffN)
								{
									_size = _size + Math.Abs(iDiff - iDiffN);
									return;
								}
							}
						}
					}
					break;
				}
				// Simple types take the compiled size and raise maxGlobalElementSize with no
				// 8-byte limit.
				default:
					_size = _type.Size(scope);
					if (_size > maxGlobalElementSize)
						maxGlobalElementSize = _size;
					break;
			}
		}

        /// <summary>
        /// Derives the size a type takes when packed or bit-addressed, using the nodes AddTypeNodes
        /// registered, and sets _bitFieldSizeNeeded where such a size applies; it compares against
        /// Size, so AddTypeNodes must run first.
        /// </summary>
        public void CalculateBitFieldNodeSize(ICompileContext comcon, SymbolConfigSignatureTable signsTable, LList<ISymbolConfigSignature> selectionTypeSignatures, LDictionary<string, SymbolTypeNode> dictTypes, ref bool bObjectModified)
        {
            // Marked before any work so that a type reached again during this calculation is not
            // recalculated and reports what it has so far.
            _bitFieldSizeCalculated = true;
            if (_type == null)
                return;
            switch (_type.Class)
            {
                case TypeClass.Array:
                    {   // calculate total array size by adding max(real size of array, array size of base type) dimensions together, multiply with base type size
                        IArrayType arrayType = _type as IArrayType;
                        ICompiledType t = arrayType.Base as ICompiledType;
                        string strType = GetVariableName(t, _variable, _scope);
                        int iNodeSize = t.Size(_scope);
                        bool bIncreaseArrayNodeSize = false;
                        SymbolTypeNode node;
                        // The element node is consulted only if registered, and its calculation
                        // runs first when still pending; an element without a needed packed size
                        // leaves the array unmarked.
                        if (dictTypes.TryGetValue(strType, out node) && node != null)
                        {
                            if (node.BitFieldSizeCalculated == false)
                                node.CalculateBitFieldNodeSize(comcon, signsTable, selectionTypeSignatures, dictTypes, ref bObjectModified);
                            if (node.BitFieldSizeNeeded == true)
                            {
                                bIncreaseArrayNodeSize = true;
                                iNodeSize = node.BitFieldSize;
                            }
                        }
                        if (bIncreaseArrayNodeSize == true)
                        {
                            bool diff = false;
                            IArrayDimension[] dims = arrayType.Dimensions;
                            int iTotalSize = 1;
                            for (int i = 0; i < dims.Length; i++)
                            {
                                // The element count is the product of upper - lower + 1 over all
                                // dimensions; the diff flag filled by the bound calls is not read
                                // afterwards.
                                int minIndex = dims[i].LowerBorderInt(ref diff, _scope);
                                int maxIndex = dims[i].UpperBorderInt(ref diff, _scope);
                                iTotalSize *= (maxIndex - minIndex + 1);
                            }
                            _bitFieldSizeNeeded = true;
                            // Example: ARRAY[1..3] of elements with a packed size of 6 and an
                            // array _size of 12 gives max(12, 18) = 18.
                            _bitFieldSize = Math.Max(_size, iNodeSize * iTotalSize);
                        }
                        break;
                    }
                case TypeClass.Userdef:
                    {
                        int iSignId = ((IUserdefType)_type).SignatureId;
                        ISignature2 sign = (ISignature2)_scope[iSignId];
                        LList<IVariable> variables = new LList<IVariable>();
                        // Linked structures have no packed size.
                        if ((sign.Flags & SignatureFlag.DataLink) == SignatureFlag.DataLink)
                        {
                            return;
                        }
                        else
                        {
                            // A pack_mode attribute on the structure, a relative_offset attribute
                            // on a member or a Bit member each require the packed size.
                            if (sign.HasAttribute("pack_mode") == true)
                                _bitFieldSizeNeeded = true;
                            // bitFieldSize sums member sizes, while the other three place members
                            // in turn, pushing an overlapping offset behind the end of the
                            // previous member; previousVarSize holds the start offset of the last
                            // placed member.
                            int variableOffset = 0;
                            int previousVarSize = 0;
                            int currentVarSize = 0;
                            int bitFieldSize = 0;
                            GetAllVariables(variables, sign, _scope);
                            foreach (IVariable2 variable in variables)
                            {
                                SymbolAccess access;
                                if (SymbolConfigObject.IsDataTypeVariableWithSymbolicAccess(comcon, sign, variable, signsTable, out access, ref bObjectModified))
                                {
                                    if (bObjectModified == true)
                                    {
                                        SymbolConfigObject.GetChangedSignature(sign, variable, signsTable, selectionTypeSignatures);
                                    }

                                    if (variable.HasAttribute("relative_offset") == true)
                                        _bitFieldSizeNeeded = true;
                                    if (variable.CompiledType.Class == TypeClass.Bit)
                                        _bitFieldSizeNeeded = true;

                                    string strType = string.Empty;
                                    try
                                    {
                                        strType = GetVariableName(variable.CompiledType, variable, _scope);
                                    }
                                    catch (Exception)
                                    {
                                        // Unlike in AddTypeNodes, such members are skipped without
                                        // a message.
                                        continue;
                                    }

                                    SymbolTypeNode node = null;
                                    // For the sum: the member node's packed size when it needs
                                    // one, which also marks this type, else its Size, and the
                                    // compiled size when no node is registered.
                                    if (dictTypes.TryGetValue(strType, out node))
                                    {
                                        if (node.BitFieldSizeCalculated == false)
                                            node.CalculateBitFieldNodeSize(comcon, signsTable, selectionTypeSignatures, dictTypes, ref bObjectModified);
                                        if (node.BitFieldSizeNeeded == true)
                                        {
                                            _bitFieldSizeNeeded = true;
                                            bitFieldSize += node.BitFieldSize;
                                        }
                                        else
                                        {
                                            bitFieldSize += node.Size;
                                        }
                                    }
                                    else
                                    {
                                        bitFieldSize += variable.CompiledType.Size(_scope);
                                    }
                                    if (variable.DataLocation != null)
                                    {
                                        // Example: A at offset 0 with size 4, then B at offset 2
                                        // with size 2: 2 is below 0 + 4, so B is placed at 4 and
                                        // the last end is 6; members without a data location add
                                        // to the sum only.
                                        if (variable.DataLocation.Offset < previousVarSize + currentVarSize)
                                            variableOffset = previousVarSize + currentVarSize;
                                        else
                                            variableOffset = variable.DataLocation.Offset;
                                        // References are placed with the size of the referenced
                                        // type.
                                        if (node != null && node.BitFieldSizeNeeded == true)
                                            currentVarSize = node.BitFieldSize;
                                        else if (variable.CompiledType.Class == TypeClass.Reference)
                                            currentVarSize = variable.CompiledType.BaseType.Size(_scope);
                                        else
                                            currentVarSize = variable.CompiledType.Size(_scope);

                                        previousVarSize = variableOffset;
                                    }
                                }
                            }
                            // Stored only when needed, as the larger of the sum and the end of the
                            // last member, and never below Size.
                            bitFieldSize = Math.Max(bitFieldSize, previousVarSize + currentVarSize);
                            if (_bitFieldSizeNeeded == true)
                                _bitFieldSize = Math.Max(bitFieldSize, Size);
                        }
                        break;
                    }
                default:
                    return;
            }
        }

        /// <summary>
        /// Each declaration line is preceded by a call to addLatencyOptimizationAttributes, which
        /// may write text before it.
        /// </summary>
        public void AddDeclarations(ICompileContext comcon, LStringBuilder sb, IScope scope, SymbolConfigSignatureTable datatypeSignsTable, bool bAppendType, Action<LStringBuilder> addLatencyOptimizationAttributes)
		{
			// The descriptor itself is declared only when requested and the name is not empty,
			// e.g. a tab, T_INT : and the descriptor type from VariableType.
			if (bAppendType == true && VariableName != "")
			{
				addLatencyOptimizationAttributes(sb);
				sb.AppendFormat("\t{0} : {1};\n", VariableName, VariableType);
			}
            // Corresponds to output of 'AddInitcode'
            if (_type != null && _type.Class == TypeClass.Userdef)
			{
				int iSignId = ((IUserdefType)_type).SignatureId;
				ISignature2 sign = (ISignature2)scope[iSignId];
				LList<IVariable> variables = new LList<IVariable>();

				GetAllVariables(variables, sign, scope);

				int count=0;
                int countProperty = 0;
				foreach (IVariable2 variable in variables)
				{
					SymbolAccess access;
					// Counts members with symbolic access and, among them, properties; a member
					// whose property check throws is not counted. AddInitcode skips further
					// members, so it fills at most count slots.
					if (SymbolConfigObject.IsDataTypeVariableWithSymbolicAccess(comcon, sign, variable, datatypeSignsTable, out access))
					{
						try
						{
							if (SymbolConfigObject.IsPropertyVariable(variable) == true)
								countProperty++;
							count++;
						}
						catch (Exception) { }
					}
				}
				if (count > 0)
				{
					addLatencyOptimizationAttributes(sb);
					string type;
					if (_libVersion < s_version3220)
						type = SymbolPathEntry.LEAFTYPE;
                    else if (this.SupportOPCUA == true && _libVersion >= s_version3550)
                        type = SymbolPathEntry.SORTEDLEAFTYPE2;
					else
					    type = SymbolPathEntry.SORTEDLEAFTYPE;
					// Three counted members give Name_Components : ARRAY[0..2] plus a matching
					// array of pointers; with count 0 nothing is declared.
					sb.AppendFormat("\t{0}{1}Components : ARRAY[0..{2}] OF {3};\n", VariableName, NAME_SEPARATOR, count-1, type);
					addLatencyOptimizationAttributes(sb);
					sb.AppendFormat("\t{0}{1}ComponentsPtr : ARRAY[0..{2}] OF POINTER TO {3};\n", VariableName, NAME_SEPARATOR, count-1, SymbolPathEntry.LEAFTYPEBASE);
					if (_libVersion >= s_version33010)
					{
						if (countProperty > 0)
						{
							addLatencyOptimizationAttributes(sb);
							sb.AppendFormat("\t{0}{1}PropertyInfo : ARRAY[0..{2}] OF {3};\n", VariableName, NAME_SEPARATOR, countProperty - 1, SymbolPathEntry.PROPERTYINFO);
						}
					}
				}
			}
            else if (_type != null && _type.Class == TypeClass.Enum && this.SupportOPCUA == true && _libVersion >= s_version3550)
            {
                int EnumId = ((IEnumType2)_type).SignatureId;
                ISignature2 EnumSign = (ISignature2)scope[EnumId];
                LList<IVariable> EnumVariables = new LList<IVariable>();

                GetAllVariables(EnumVariables, EnumSign, scope);
                if (EnumVariables.Count > 0)
                {
                    addLatencyOptimizationAttributes(sb);
                    sb.AppendFormat("\t{0}{1}Values : ARRAY[0..{2}] OF {3};\n", VariableName, NAME_SEPARATOR, EnumVariables.Count - 1, SymbolPathEntry.ENUMVALUEINFO);
                }
            }
            else
            {
                try
                {
                    if (_libVersion >= s_version33010 && SymbolConfigObject.IsPropertyVariable(_variable) == true)
                    {
                        addLatencyOptimizationAttributes(sb);
                        string stName = string.Format("{0}{1}{2}{3}{4}{5}PROPERTYINFO : {6};\n", VariableName, NAME_SEPARATOR, FatherName, NAME_SEPARATOR, _variable.Name, NAME_SEPARATOR, SymbolPathEntry.PROPERTYINFO);
                        sb.AppendFormat("\t{0}", stName.ToUpper(CultureInfo.InvariantCulture));
                    }
                }
                catch (Exception) { }
            }
        }

		/// <summary>
		/// Name of the owning element, assigned from outside.
		/// </summary>
		public string FatherName
		{
			get { return _fatherName; }
			set { _fatherName = value; }
		}

		/// <summary>
		/// Writes the assignments that fill __Symbols.&lt;name&gt; and its component arrays, and
		/// caches the sizes it writes in _size, _nativesize and _swapsize; component indices line
		/// up with the arrays from AddDeclarations.
		/// </summary>
		public void AddInitcode(ICompileContext comcon, LStringBuilder sb, IScope scope, SymbolConfigSignatureTable datatypeSignsTable, LDictionary<string, SymbolTypeNode> dictTypes)
		{
			string varName = this.QualifiedVariableName;
			// TypeId yields TYPE_BIT here unless an id was assigned.
			if (_type == null)
			{
				sb.AppendFormat("\t{0}._typeClass := {1};\n", varName, this.TypeId);
				if (DirectVariable != null)
				{
					sb.AppendFormat("\t{0}._dwSize := {1};\n", varName, 1);
					sb.AppendFormat("\t{0}._dwSwapSize := {1};\n", varName, 0);
                    if ((_libVersion >= s_version33010) || ((_libVersion >= s_version32230) && (_libVersion < s_version3300)))
                    {
						sb.AppendFormat("\t{0}._byBitOffset := {1};\n", varName, this.BitOffset);
                    }
					_size = 1;
					_nativesize = 1;
					_swapsize = 0;
				}
				else
				{
                    // The second _typeClass assignment comes later in the init code, so TYPE_NONE
                    // is the value that remains.
                    if (_libVersion >= s_version33120)
                    {
                        sb.AppendFormat("\t{0}._typeClass := IecVarAccessLibrary.IBaseLibrary.TypeClass.TYPE_NONE;\n", varName);
                    }
					sb.AppendFormat("\t{0}._dwSize := {1};\n", varName, 4);
					sb.AppendFormat("\t{0}._dwSwapSize := {1};\n", varName, 4);
					_size = 4;
					_nativesize = 4;
					_swapsize = 4;
				}
				return;
			}
			switch(_type.Class)
			{
				case TypeClass.Array:
					{
                        // When CompilerVersions.GE_V35_5_50 holds, the element descriptor is
                        // referenced by its qualified name and the size comes from the element
                        // node's packed size, so the element has to be registered in dictTypes.
                        if (CompilerVersions.GE_V35_5_50)
                        {
                            IArrayType at = _type as IArrayType;
                            string strType = GetVariableName((at.Base as ICompiledType), _variable, scope);
                            SymbolTypeNode typenode = dictTypes[strType];
                            _nativesize = _type.Size(scope);
                            IArrayDimension[] dims = at.Dimensions;
                            sb.AppendFormat("\t{0}._IBaseTypeDesc := {1}.{2};\n", varName, "__Symbols", strType);
                            sb.AppendFormat("\t{0}._dwNativeSize := {1};\n", varName, _nativesize);
                            sb.AppendFormat("\t{0}._iDimensions := {1};\n", varName, dims.Length);
                            int iAllElements = 1;
                            for (int i = 0; i < dims.Length; i++)
                            {
                                bool diff = false;
                                int minIndex = dims[i].LowerBorderInt(ref diff, scope);
                                int maxIndex = dims[i].UpperBorderInt(ref diff, scope);
                                sb.AppendFormat("\t{0}._Dimension[{1}].MinRange := {2};\n", varName, i, minIndex);
                                sb.AppendFormat("\t{0}._Dimension[{1}].MaxRange := {2};\n", varName, i, maxIndex);
                                iAllElements *= maxIndex - minIndex + 1;
                            }
                            int iBaseTypeSize = typenode.BitFieldSize;
                            // Example: ARRAY[0..1, 1..3] with an element BitFieldSize of 4 has 2 *
                            // 3 = 6 elements and a size of 24, while _nativesize keeps the
                            // compiled size.
                            _size = iBaseTypeSize * iAllElements;
                            sb.AppendFormat("\t{0}._dwSize := {1};\n", varName, _size);
                            _swapsize = DetermineSwapSize(scope);
                        }
                        else
						{
                            // Here the size is computed at run time as the element descriptor's
                            // GetSize() times the element count, and the cached sizes keep the
                            // value from AddTypeNodes.
                            IArrayType type = _type as IArrayType;
                            IArrayDimension[] dims2 = type.Dimensions;
                            sb.AppendFormat("\t{0}._IBaseTypeDesc := {1};\n", varName, GetVariableName(type.Base as ICompiledType, _variable, _scope));
                            sb.AppendFormat("\t{0}._dwNativeSize := {1};\n", varName, DetermineSize(scope));
                            sb.AppendFormat("\t{0}._iDimensions := {1};\n", varName, dims2.Length);
                            int iAllElements = 1;
                            bool diff = false;
                            for (int i = 0; i < dims2.Length; i++)
                            {
                                int minIndex = dims2[i].LowerBorderInt(ref diff, scope);
                                int maxIndex = dims2[i].UpperBorderInt(ref diff, scope);
                                sb.AppendFormat("\t{0}._Dimension[{1}].MinRange := {2};\n", varName, i, minIndex);
                                sb.AppendFormat("\t{0}._Dimension[{1}].MaxRange := {2};\n", varName, i, maxIndex);
                                iAllElements *= maxIndex - minIndex + 1;
                            }
                            sb.AppendFormat("\t{0}._dwSize := {0}._IBaseTypeDesc.GetSize()*{1};\n", varName, iAllElements);
                            _size = DetermineSize(scope);
                            _nativesize = DetermineSize(scope);
                            _swapsize = DetermineSwapSize(scope);
                        }
						break;
					}
				case TypeClass.Userdef:
					{
						int iSignId = ((IUserdefType)_type).SignatureId;
						ISignature2 sign = (ISignature2)scope[iSignId];
						LList<IVariable> variables = new LList<IVariable>();
						GetAllVariables(variables, sign, scope);
						int componentIndex = 0;
						int propertyInfoIndex = 0;
						int staticIndex = 0;
                        int iTotalSizeAllComponents = 0;
						string varComponents = varName + NAME_SEPARATOR + "Components";
						// Ends in "ptr" while AddDeclarations declares ComponentsPtr; IEC
						// identifiers ignore case, so both name one array.
						string varComponentsPtr = varComponents + "ptr";
						foreach (IVariable2 variable in variables)
						{
							SymbolAccess access;
							// Members without symbolic access and those flagged as OPC UA vtable,
							// constant or static use no slot.
							if (SymbolConfigObject.IsDataTypeVariableWithSymbolicAccess(comcon, sign, variable, datatypeSignsTable, out access) == false
								|| variable.GetFlag(VarFlag.OPCUA_SYMBOLTYPE_VTABLE) == true
								|| variable.GetFlag(VarFlag.OPCUA_VAR_CONSTANT) == true
								|| variable.GetFlag(VarFlag.OPCUA_VAR_STATIC) == true)
								continue;

								try
								{

								bool bIsProperty = SymbolConfigObject.IsPropertyVariable(variable);

								// Static members get no name, type or flag lines; they point into
								// the array named by NAME_PREFIX plus the type text and advance
								// both componentIndex and staticIndex.
								if (variable.GetFlag(VarFlag.Static) == true)
								{
									// Added dereferencing pointer since ElreVia 3.4.2.0
									if (_libVersion < s_version3420)
										continue;
									// The static slot takes its ITF index from its own counter,
									// separate from the property info index.
									sb.AppendFormat("\t{0}[{1}]._pAddress := ADR({2}ITF[{3}]);\n", varComponents, componentIndex, SymbolConfigObject.NAME_PREFIX+this._type.ToString(), staticIndex);
									sb.AppendFormat("\t{0}[{1}]._accessRights := {2:d};\n", varComponents, componentIndex, access);
									sb.AppendFormat("\t{0}[{1}] := ADR({2}[{1}]);\n", varComponentsPtr, componentIndex, varComponents);
									iTotalSizeAllComponents += variable.CompiledType.Size(scope);
									componentIndex++;
									staticIndex++;
									continue;
								}

								// Regular members get a parent link of 0, their name literal and
								// their type descriptor, e.g. _pstName := ADR('x') for a member x.
								sb.AppendFormat("\t{0}[{1}]._Father := 0;\n", varComponents, componentIndex);
								sb.AppendFormat("\t{0}[{1}]._pstName := ADR('{2}');\n", varComponents, componentIndex, variable.OrgName);

								try
								{
									string strTypeOfTheStructureMember = "__Symbols." + GetVariableName(variable.CompiledType, variable, scope);
									sb.AppendFormat("\t{0}[{1}]._ITypeDesc := {2};\n", varComponents, componentIndex, strTypeOfTheStructureMember);

									if (SymbolConfigObject.IsPropertyVariable(variable) == true)
									{
										if (_libVersion >= s_version33020)
										{
											sb.AppendFormat("\t{0}[{1}]._pAddress := ADR({2}[{3}]);\n", varComponents, componentIndex, QualifiedVariableName + NAME_SEPARATOR + "PropertyInfo", propertyInfoIndex);

											IVariable[] variablePaths = null;
											ISignature[] signaturePaths = null;
											// Only the first instance path of the signature is
											// used for the accessor pointers.
											string[] signatureInstancePaths = comcon.InstancePaths(sign, ref variablePaths, ref signaturePaths);

											sb.AppendFormat("\t{{IF defined(variable:{0})}}\n", signatureInstancePaths[0].ToString() + ".__get" + variable.OrgName);
											sb.AppendFormat("\t\t{0}[{1}].ppfGet := ADR({2}.__get{3});\n", QualifiedVariableName + NAME_SEPARATOR + "PropertyInfo", propertyInfoIndex, signatureInstancePaths[0].ToString(), variable.OrgName);
											sb.AppendLine("\t{END_IF}");
											sb.AppendFormat("\t{{IF defined(variable:{0})}}\n", signatureInstancePaths[0].ToString() + ".__set" + variable.OrgName);
											sb.AppendFormat("\t\t{0}[{1}].ppfSet := ADR({2}.__set{3});\n", QualifiedVariableName + NAME_SEPARATOR + "PropertyInfo", propertyInfoIndex, signatureInstancePaths[0].ToString(), variable.OrgName);
											sb.AppendLine("\t{END_IF}");
											propertyInfoIndex += 1;
										}
										else
										{
											string strErrorText = string.Format(Strings.GetString("SymbolConfig.Error.PropertyNotSupported"), _variable.OrgName + "." + variable.OrgName);
											AppendError(sb, strErrorText);
										}
									}
									else
										sb.AppendFormat("\t{0}[{1}]._pAddress := {2};\n", varComponents, componentIndex, variable.DataLocation.Offset);
									sb.AppendFormat("\t{0}[{1}]._accessRights := {2:d};\n", varComponents, componentIndex, access);
									sb.AppendFormat("\t{0}[{1}] := ADR({2}[{1}]);\n", varComponentsPtr, componentIndex, varComponents);

                                    // The first matching flag in the order input, output, in-out,
                                    // global sets _dwFlags; with none it is LTNF_VAR_NONE.
                                    if (this.SupportOPCUA == true && _libVersion >= s_version3550)
                                    {
                                        // Set component flags
                                        if (variable.GetFlag(VarFlag.OPCUA_VAR_INPUT) == true)
                                            sb.AppendFormat("\t{0}[{1}]._dwFlags := IecVarAccessLibrary.SymbolicVarsBase.NodeFlags.LTNF_VAR_INPUT;\n", varComponents, componentIndex);
                                        else if (variable.GetFlag(VarFlag.OPCUA_VAR_OUTPUT) == true)
                                            sb.AppendFormat("\t{0}[{1}]._dwFlags := IecVarAccessLibrary.SymbolicVarsBase.NodeFlags.LTNF_VAR_OUTPUT;\n", varComponents, componentIndex);
                                        else if (variable.GetFlag(VarFlag.OPCUA_VAR_INOUT) == true)
                                            sb.AppendFormat("\t{0}[{1}]._dwFlags := IecVarAccessLibrary.SymbolicVarsBase.NodeFlags.LTNF_VAR_IN_OUT;\n", varComponents, componentIndex);
                                        else if (variable.GetFlag(VarFlag.OPCUA_VAR_GLOBAL) == true)
                                            sb.AppendFormat("\t{0}[{1}]._dwFlags := IecVarAccessLibrary.SymbolicVarsBase.NodeFlags.LTNF_VAR;\n", varComponents, componentIndex);
                                        else
                                            sb.AppendFormat("\t{0}[{1}]._dwFlags := IecVarAccessLibrary.SymbolicVarsBase.NodeFlags.LTNF_VAR_NONE;\n", varComponents, componentIndex);
                                    }

									// Advanced only after all lines of a member are written; an
									// exception skips the member, the next member reuses its slot,
									// and lines already written for the skipped one stay in the
									// output.
									componentIndex++;
								}
								catch (Exception)
								{
									continue;
								}
							}
							catch (Exception)
							{
								continue;
							}
						}
						// With no written component, no size lines are emitted and the cached
						// sizes stay as they were.
						if (componentIndex > 0)
						{
							// Under CompilerVersions.GE_V35_5_0 with a needed packed size, _dwSize
							// is the packed size, e.g. 14 instead of a Size of 12; _nativesize is
							// the compiled size under GE_V35_5_50, otherwise Size.
							int diff = Size;
                            if (CompilerVersions.GE_V35_5_0 && this.BitFieldSizeNeeded)
                                diff = this.BitFieldSize;
                            _nativesize = CompilerVersions.GE_V35_5_50 ? _type.Size(scope) : Size;
							sb.AppendFormat("\t{0}._dwSize := {1};\n", varName, diff);
							sb.AppendFormat("\t{0}._dwNativeSize := {1};\n", varName, _nativesize);
							sb.AppendFormat("\t{0}._iComponents := {1};\n", varName, componentIndex);
							sb.AppendFormat("\t{0}._Components := ADR({0}{1}ComponentsPtr);\n", varName, NAME_SEPARATOR);

                            if (this.SupportOPCUA == true && _libVersion >= s_version3550)
                            {
                                // A type from a library is named as library namespace, a dot and
                                // the type text.
                                if (sign.LibraryPath != string.Empty)
                                {
                                    string stLibraryNamespace = ((comcon as ICompileContext8)).GetLibraryNamespace(sign.LibraryPath);
                                    sb.AppendFormat("\t{0}._pszName := ADR('{1}');\n", varName, stLibraryNamespace + "." + Type.ToString());
                                }
                                else
                                    sb.AppendFormat("\t{0}._pszName := ADR('{1}');\n", varName, Type.ToString());
                                // _typeClass combines TYPE_USERDEF and the POU kind by a bitwise
                                // OR on UINT conversions; anything other than a function, function
                                // block or program is marked as structure.
                                string stPOU = string.Empty;
                                if (sign.POUType == Operator.Function)
                                    stPOU = "TYPE_POU_FUNCTION";
                                else if (sign.POUType == Operator.FunctionBlock)
                                    stPOU = "TYPE_POU_FUNCTION_BLOCK";
                                else if (sign.POUType == Operator.Program)
                                    stPOU = "TYPE_POU_PROGRAM";
                                else
                                    stPOU = "TYPE_POU_STRUCTURE";
                                if (stPOU != string.Empty)
                                    sb.AppendFormat("\t{0}._typeClass := UINT_TO_INT(INT_TO_UINT(IecVarAccessLibrary.IBaseLibrary.TYPE_USERDEF) OR INT_TO_UINT(IecVarAccessLibrary.SymbolicVarsBase.{1}));\n", varName, stPOU);
                                else
                                    sb.AppendFormat("\t{0}._typeClass := IecVarAccessLibrary.IBaseLibrary.TYPE_USERDEF;\n", varName);

                            }

							_swapsize = DetermineSwapSize(scope);
						}
						break;
					}
				// The literal swap size 0 matches DetermineSwapSize for strings, as the literal 2
				// does for WString below.
				case TypeClass.String:
					sb.AppendFormat("\t{0}._typeClass := {1};\n", varName, this.TypeId);
					sb.AppendFormat("\t{0}._dwSize := {1};\n", varName, DetermineSize(scope));
					sb.AppendFormat("\t{0}._dwSwapSize := 0;\n", varName);
					_size = DetermineSize(scope);
					_nativesize = DetermineSize(scope);
					_swapsize = DetermineSwapSize(scope);
					break;
				case TypeClass.WString:
					sb.AppendFormat("\t{0}._typeClass := {1};\n", varName, this.TypeId);
					sb.AppendFormat("\t{0}._dwSize := {1};\n", varName, DetermineSize(scope));
					sb.AppendFormat("\t{0}._dwSwapSize := {1};\n", varName, 2);
					_size = DetermineSize(scope);
					_nativesize = DetermineSize(scope);
					_swapsize = DetermineSwapSize(scope);
					break;
				// The written size is the cached Size from AddTypeNodes, after which the cached
				// size is forced to 1.
				case TypeClass.Bit:
					sb.AppendFormat("\t{0}._typeClass := {1};\n", varName, this.TypeId);
                    sb.AppendFormat("\t{0}._dwSize := {1};\n", varName, DetermineSize(scope));
					sb.AppendFormat("\t{0}._dwSwapSize := {1};\n", varName, DetermineSwapSize(scope));
                    if ((_libVersion >= s_version33010) || ((_libVersion >= s_version32230) && (_libVersion < s_version3300)))
                    {
                        sb.AppendFormat("\t{0}._byBitOffset := {1};\n", varName, this.BitOffset);
                    }
					_size = 1;
					_nativesize = 1;
					_swapsize = DetermineSwapSize(scope);
					break;
				case TypeClass.Bool:
					// A BOOL at a one-bit direct address is described like a bit with its offset;
					// any other BOOL takes the general lines below.
					if (DirectVariable != null)
					{
						if (DirectVariable.Size == DirectVariableSize.Bit1)
						{
							sb.AppendFormat("\t{0}._typeClass := {1};\n", varName, this.TypeId);
							sb.AppendFormat("\t{0}._dwSize := {1};\n", varName, DetermineSize(scope));
							sb.AppendFormat("\t{0}._dwSwapSize := {1};\n", varName, DetermineSwapSize(scope));
                            if ((_libVersion >= s_version33010) || ((_libVersion >= s_version32230) && (_libVersion < s_version3300)))
                            {
                                sb.AppendFormat("\t{0}._byBitOffset := {1};\n", varName, this.BitOffset);
                            }
							_size = 1;
							_nativesize = 1;
							_swapsize = DetermineSwapSize(scope);
							break;
						}
					}
					sb.AppendFormat("\t{0}._typeClass := {1};\n", varName, this.TypeId);
					sb.AppendFormat("\t{0}._dwSize := {1};\n", varName, DetermineSize(scope));
					sb.AppendFormat("\t{0}._dwSwapSize := {1};\n", varName, DetermineSwapSize(scope));
					_size = DetermineSize(scope);
					_nativesize = DetermineSize(scope);
					_swapsize = DetermineSwapSize(scope);
					break;
                case TypeClass.Reference:
                    sb.AppendFormat("\t{0}._typeClass := {1};\n", varName, this.TypeId);
                    // need to use base type
                    if (_libVersion >= s_version33120)
                    {
                        sb.AppendFormat("\t{0}._typeFlags := IecVarAccessLibrary.SymbolicVarsBase.TypeFlags.TYPEFLAG_REFERENCE;\n", varName);
                    }
					if (_libVersion >= s_version35350)
					{
						sb.AppendFormat("\t{0}._IBaseTypeDesc := {1};\n", varName, GetVariableName(_type.BaseType, _variable, scope));
						sb.AppendFormat("\t{0}._dwSize := {1};\n", varName, DetermineSize(scope));
						sb.AppendFormat("\t{0}._dwSwapSize := {1};\n", varName, DetermineSwapSize(scope));
					}
					else
					{
						sb.AppendFormat("\t{0}._dwSize := {1};\n", varName, DetermineSize(scope));
						sb.AppendFormat("\t{0}._dwSwapSize := {1};\n", varName, DetermineSwapSize(scope));

						_size = DetermineSize(scope);
						_nativesize = DetermineSize(scope);
						_swapsize = DetermineSwapSize(scope);
					}
					break;
				case TypeClass.Enum:
                    // Each enum value gets its name and, where it has an initial value, that value
                    // through TO_LWORD; the header fields follow only if there are values, and
                    // without OPC UA support the enum takes the general branch.
                    if (this.SupportOPCUA == true && _libVersion >= s_version3550)
                    {
                        int EnumId = ((IEnumType2)_type).SignatureId;
                        ISignature2 EnumSign = (ISignature2)scope[EnumId];
                        LList<IVariable> EnumVariables = new LList<IVariable>();

                        GetAllVariables(EnumVariables, EnumSign, scope);
                        string varValues = varName + NAME_SEPARATOR + "Values";
                        for (int i = 0; i < EnumVariables.Count; i++)
                        {
                            IVariable2 variable = (IVariable2)EnumVariables[i];
                            if (variable.Initial != null)
                                sb.AppendFormat("\t{0}[{1}].value := TO_LWORD({2});\n", varValues, i, variable.Initial);
                            sb.AppendFormat("\t{0}[{1}].pValueName := ADR('{2}');\n", varValues, i, variable.OrgName);
                        }
                        if (EnumVariables.Count > 0)
                        {
                            _size = DetermineSize(scope);
                            _nativesize = _size;
                            _swapsize = DetermineSwapSize(scope);
                            sb.AppendFormat("\t{0}._pszName := ADR('{1}');\n", varName, EnumSign.OrgName);
                            sb.AppendFormat("\t{0}._typeClass := {1};\n", varName, this.TypeId);
                            sb.AppendFormat("\t{0}._dwSize := {1};\n", varName, _size);
                            sb.AppendFormat("\t{0}._dwSwapSize := {1};\n", varName, _swapsize);
                            sb.AppendFormat("\t{0}._numOfEnumValues := {1};\n", varName, EnumVariables.Count);
                            sb.AppendFormat("\t{0}._enumValues := ADR({0}{1}Values);\n", varName, NAME_SEPARATOR);
                            break;
                        }
                        break;
                    }
						goto default;
				// Simple types write and cache the size from AddTypeNodes, with the swap size from
				// DetermineSwapSize.
				default:
					sb.AppendFormat("\t{0}._typeClass := {1};\n", varName, this.TypeId);
					sb.AppendFormat("\t{0}._dwSize := {1};\n", varName, DetermineSize(scope));
					sb.AppendFormat("\t{0}._dwSwapSize := {1};\n", varName, DetermineSwapSize(scope));
					_size = DetermineSize(scope);
					_nativesize = DetermineSize(scope);
					_swapsize = DetermineSwapSize(scope);
					break;
			}
		}

		/// <summary>
		/// Returns the shared version, which another node or SetLibVersion may have set.
		/// </summary>
		public System.Version LibVersion
		{
			get { return _libVersion; }
		}

		public bool SupportOPCUA
		{
			get { return _bSupportOPCUA; }
		}

        private void AppendError(LStringBuilder sb, string stErrorText)
        {
            sb.AppendLine(string.Format("{{error '{0}' show_compile}}", stErrorText));
        }

        /// <summary>
        /// Replaces the version used by every node and by GetVariableName.
        /// </summary>
        public static void SetLibVersion(System.Version libVersion)
		{
			_libVersion = libVersion;
		}

		/// <summary>
		/// Builds the array text, e.g. ARRAY [0..9, 1..2] OF INT; a bound that is not given is
		/// written as null. GetTypeIecString uses it directly and GetVariableName in sanitized
		/// form.
		/// </summary>
		private static string GetArrayType(ICompiledType type, IScope scope)
		{
			bool diff = false;
			IArrayType t = type as IArrayType;
			string res = "ARRAY [";
			bool bNoComma = true;
			IArrayDimension[] dims = t.Dimensions;
			for (int i=0; i<dims.Length;i++)
			{
				if (bNoComma == false)
					res += ", ";
				if (dims[i].LowerBorder == null)
					res += "null";
				else
					res += dims[i].LowerBorderInt(ref diff, scope);
				res += "..";
				if (dims[i].UpperBorder == null)
					res += "null";
				else
					res += dims[i].UpperBorderInt(ref diff, scope);
				bNoComma = false;
			}
			return res + "] OF " + type.BaseType;
		}

		public static string GetVariableName(ICompiledType type, IVariable variable, IScope scope)
		{
			IDirectVariable direct = null;
			if (variable != null)
				direct = variable.Address;
			LStringBuilder sb = new LStringBuilder();
            sb.Append("T" + NAME_SEPARATOR);  // prefix
            string s = null;
            // Bit-specific names apply only in the versions that write bit offsets.
            if ((direct != null) && (direct.Size == DirectVariableSize.Bit1)
                && ((_libVersion >= s_version33010) || ((_libVersion >= s_version32230) && (_libVersion < s_version3300))))
            {
                s = "BIT" + direct.ToString();
                // drop size and byte offset, keep only the bit offset
                int iIndex = s.IndexOf("%")+1;
                // If the address text is %IX1.3, the text from after % up to the last dot (IX1) is
                // replaced by X, giving BIT%X.3 and finally T_BIT_X_3, the same name the Bit
                // branch builds for bit number 3.
                int iLastIndex = s.LastIndexOf(".");
                s = s.Remove(iIndex, iLastIndex-iIndex);
                s = s.Insert(iIndex, "X");
            }
			else if (type.Class == TypeClass.Bit
                && ((_libVersion >= s_version33010) || ((_libVersion >= s_version32230) && (_libVersion < s_version3300))))
			{
                // Needs a variable, since the bit number comes from its data location.
                s = "BIT" + "%X." + variable.DataLocation.BitNr;
            }
            else if ((_libVersion >= s_version33010) && (variable != null) && SymbolConfigObject.IsPropertyVariable(variable) == true)
			    s = type.ToString() + NAME_SEPARATOR + "PROPERTY";
			else if (_libVersion >= s_version35350 && type.Class == TypeClass.Reference)
				s = type.ToString() + NAME_SEPARATOR + "REF";
			else if (type.Class == TypeClass.Array)
				s = GetArrayType(type, scope);
			else if (_libVersion >= s_version3550 && type.Class == TypeClass.Enum)
			{
				s = type.ToString();
				try
				{
					ISignature[] signs = scope.FindSignature(s);
					if (signs != null)
					{
						foreach (ISignature sign in signs)
						{
							if (s == sign.Name)
							{
								s = sign.OrgName;
								break;
							}
						}
					}
                }
				catch { }
			}
			else
				s = type.ToString();
			
			// Char.IsLetterOrDigit also keeps non-ASCII letters; spaces, dots, brackets and
			// percent signs each become one underscore.
			for(int i=0;i<s.Length;i++)
			{
				if (Char.IsLetterOrDigit(s[i]))
					sb.Append(s[i]);
				else if ((NAME_SEPARATOR == "__") || (NAME_SEPARATOR == "_"))
                {
                    sb.Append(NAME_SEPARATOR);
                }
			}
			return sb.ToString();
		}

		/// <summary>
		/// Property variables are tested only in the default branch, so arrays and structures are
		/// never declared as TypeDesc_Property, nor are bit, reference and enum nodes when their
		/// special case applies.
		/// </summary>
		public string GetVariableType(ICompiledType type)
		{
			// A node without type is Simple_Bit when it has a direct address in the bit-offset
			// versions, otherwise Simple.
			if (type == null)
			{
				if ((_libVersion >= s_version33010) || ((_libVersion >= s_version32230) && (_libVersion < s_version3300)))
				{
					if (DirectVariable != null)
						return "IecVarAccessLibrary.SymbolicVarsBase.TypeDesc_Simple_Bit";
				}
				return "IecVarAccessLibrary.SymbolicVarsBase.TypeDesc_Simple";
			}
			switch(type.Class)
			{
				case TypeClass.Array:
					return "IecVarAccessLibrary.SymbolicVarsBase.TypeDesc_Array";
				case TypeClass.Userdef:
					if (this.SupportOPCUA == true && _libVersion >= s_version3550)
					{
						return "IecVarAccessLibrary.SymbolicVarsBase.TypeDesc_Struct2";
					}
					else
						return "IecVarAccessLibrary.SymbolicVarsBase.TypeDesc_Struct";
				case TypeClass.Bit:
					if ((_libVersion >= s_version33010) || ((_libVersion >= s_version32230) && (_libVersion < s_version3300)))
					{
						return "IecVarAccessLibrary.SymbolicVarsBase.TypeDesc_Simple_Bit";
					}
                    goto default;
				case TypeClass.Bool:
                    if (DirectVariable != null && DirectVariable.Size == DirectVariableSize.Bit1 && ((_libVersion >= s_version33010) || ((_libVersion >= s_version32230) && (_libVersion < s_version3300))))
					{
						return "IecVarAccessLibrary.SymbolicVarsBase.TypeDesc_Simple_Bit";
					}
                    goto default;
				case TypeClass.Reference:
					if (_libVersion >= s_version35350)
						return "IecVarAccessLibrary.SymbolicVarsBase.TypeDesc_Reference";
					goto default;
				case TypeClass.Enum:
					if (this.SupportOPCUA == true && _libVersion >= s_version3550)
						return "IecVarAccessLibrary.SymbolicVarsBase.TypeDesc_Enum";
					goto default;
				default:
					if (_libVersion >= s_version33010 && _variable != null && SymbolConfigObject.IsPropertyVariable(_variable) == true)
						return "IecVarAccessLibrary.SymbolicVarsBase.TypeDesc_Property";
					return "IecVarAccessLibrary.SymbolicVarsBase.TypeDesc_Simple";
			}
		}

		/// <summary>
		/// Adds the descriptor entry and the Components entry that AddDeclarations declares to the
		/// GVL dictionary, counting members the same way; Components gets count - 1, the upper
		/// bound used in that declaration.
		/// </summary>
		internal void AddGvlEntries(ICompileContext comcon, IScope scope, SymbolConfigSignatureTable datatypeSignsTable, bool bAppendType, GVLEntryDict gvlEntries)
		{
			if (bAppendType == true && VariableName != "")
				gvlEntries.Add(VariableName, VariableType, -1);
			if (_type != null && _type.Class == TypeClass.Userdef)
			{
				int iSignId = ((IUserdefType)_type).SignatureId;
				ISignature2 sign = (ISignature2)scope[iSignId];
				LList<IVariable> variables = new LList<IVariable>();

				GetAllVariables(variables, sign, scope);

				int count=0;
                int countProperty = 0;
				SymbolAccess access;
				foreach (IVariable2 variable in variables)
				{
					if (SymbolConfigObject.IsDataTypeVariableWithSymbolicAccess(comcon, sign, variable, datatypeSignsTable, out access))
					{
						try
						{
							if (SymbolConfigObject.IsPropertyVariable(variable) == true)
								countProperty++;
							count++;
						}
						catch (Exception) { }
					}
				}
				if (count > 0)
				{
					string type;
					if (_libVersion < s_version3220)
						type = SymbolPathEntry.LEAFTYPE;
                    else if (this.SupportOPCUA == true && _libVersion >= s_version3550)
                        type = SymbolPathEntry.SORTEDLEAFTYPE2;
					else
						type = SymbolPathEntry.SORTEDLEAFTYPE;
					gvlEntries.Add(string.Format("{0}{1}Components", VariableName, NAME_SEPARATOR), type, count - 1);
				}
			}
		}
	}
}
