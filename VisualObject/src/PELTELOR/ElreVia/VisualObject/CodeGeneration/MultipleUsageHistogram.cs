using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;

using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.LanguageModel;

using PELTELOR.ElreVia.VisualElem;
using PELTELOR.ElreVia.VisualObject.CodeGeneration.Utils;


using System.Diagnostics;

namespace PELTELOR.ElreVia.VisualObject.CodeGeneration
{
	public class MultipleUsageStructure
	{
        /// <summary>
        /// Admits only nodes that carry a value: a basic node whose value prints as a non-empty
        /// string, or a structured node exposing a non-null value. All other nodes are left out of
        /// both the recording and the count used by IsEqualTo.
        /// </summary>
        class TNFilter : ITypeNodeFilterCondition
        {
            #region ITypeNodeFilterCondition Members

            public bool Accepts(ITypeNode tn)
            {
                IBasicTypeNode itn = tn as IBasicTypeNode;

                if (itn != null)
                {
                    return (itn.Value != null && itn.Value.ToString().Length > 0);
                }
                IStructuredTypeNodeHasValue sth = tn as IStructuredTypeNodeHasValue;
                return sth != null && sth.Value != null;
            }

            #endregion
        }

		#region Constructors, Init

		/// <summary>
		/// Both arguments are checked before Init, so the instance name and types map are set
		/// before any value is rendered.
		/// </summary>
		public MultipleUsageStructure (PELTELOR.ElreVia.VisualElem.ITypeNode tnBase, string stInstanceName, ILocalCodegenTypesMap optTypesMap)
		{              
			if (tnBase == null)
			{
				throw new System.ArgumentNullException ("tnBase");
			}
			if (stInstanceName == null)
			{
				throw new System.ArgumentNullException ("stInstanceName");
			}
			_stInstance = stInstanceName;
			_optTypesMap = optTypesMap;
			Init(tnBase);
		}

	  
		private void	Init (ITypeNode tnRoot)
		{
			_stType = tnRoot.Type.Name;

			FlatTypeNodeTreeEnumerator		fltnenum	= GetConfiguredTypeNodeEnunmerator (tnRoot);
		    ITypeNodeExpressionGenerator	exprgen		= GetConfiguredExpressionGenerator (tnRoot, true);

			StringBuilder				str	= new StringBuilder (500);
			List<ITypeNode>				lstTypeNode = new List<ITypeNode> ();
            
			foreach (ITypeNode tn in fltnenum)
			{
				IBasicTypeNode bsTN = tn as IBasicTypeNode;

                exprgen.Node = tn;
				string stmember = exprgen.Expression;
				
				// The key gets the name of every filtered node, followed by value and member only
				// for entries actually recorded. Two trees with the same names and values
				// therefore give the same key.
				str.Append (tn.Name);
                if (bsTN != null)
				{
					// A basic node whose parent structure was already recorded as a font
					// initialization is skipped, because that statement covers it. This only
					// catches parents enumerated before the child.
					if (!lstTypeNode.Contains (bsTN.Parent))
					{
						string stValue = VarAssignGeneratorVisitor.GenerateBasicNodeAssignmentValue (bsTN, _optTypesMap);

						if (Utilities.UseAnyStringCast(bsTN))
						{
							stValue = Utilities.DoAnyStringCast(stValue);
						}

						// A null value records nothing, so a node with no renderable value does
						// not make the structure Used.
						if (stValue != null)
						{
							_htVarValueMap[stmember] = stValue;
				            str.Append (stValue);
							str.Append (stmember);
						}
					}
				}
				else
				{
					IStructuredTypeNode stn = tn as IStructuredTypeNode;
					if (stn != null)
					{
						// A structured node is recorded only when the font generator produces a
						// statement. That statement still holds the placeholder, which
						// GetAssignments completes for each instance.
						string stmem = GenerateFontDescriptionInitializationIf(stn, exprgen);
						if (stmem != null)
						{
							_htVarValueMap[stmember] = new InitializationStatement (stmem);
							str.Append (stmem);
							str.Append (stmember);
							lstTypeNode.Add (stn);
						}
					}
				}
			}
			_stKey = str.ToString ();
		}


		#endregion

		#region Verification

		/// <summary>
		/// True once Init recorded at least one value or initialization; AddInstanceIfNeeded
		/// registers only structures for which this holds.
		/// </summary>
		public bool	Used 
		{
			get
			{
				return _htVarValueMap.Count > 0;
			}
		}
	 
		public string Key
		{
			get
			{
				return _stKey;
			}
		}

		public string Instance
		{
			get
			{
				return _stInstance;
			}
		}

		/// <summary>
		/// Each non-null entry yields one line: either an initialization statement with the
		/// placeholder replaced by the instance name, or a member assignment. For instance Inst1,
		/// member a.b and value 5, the line is Inst1.a.b := 5.
		/// </summary>
		public IEnumerable<string> GetAssignments()
		{
			List<string>	lstAssignments = new List<string> (_htVarValueMap.Count);
			foreach (DictionaryEntry de in _htVarValueMap)
			{
				if (de.Value != null)
				{
					InitializationStatement		optInit = de.Value as InitializationStatement;
					if (optInit != null)
					{
						lstAssignments.Add (optInit.ReplacedStmt(_stInstance));
					}
					else
					{
						string  stvar	= (string)de.Key;
						string	stvalue	= de.Value.ToString ();
						lstAssignments.Add (string.Format ("{0}.{1} := {2}" , _stInstance, stvar, stvalue));
					}
				}
			}
			return lstAssignments;
		}

		/// <summary>
		/// Builds the member path under a placeholder instance. For example, an empty expression
		/// gives $$$. which is trimmed to $$$, so the statement targets the instance itself.
		/// Returns null when the node has no value or the visitor produces nothing.
		/// </summary>
		private string GenerateFontDescriptionInitializationIf(IStructuredTypeNode stn, ITypeNodeExpressionGenerator exprGen)
		{
			Debug.Assert (exprGen != null, "exprGen != null");

			IStructuredTypeNodeHasValue sthv =  stn as IStructuredTypeNodeHasValue;
			if (sthv != null && sthv.Value != null)
			{
				exprGen.Node = stn;
				// set dummy instance here
				string	str = "$$$." + exprGen.Expression;

				if (str.EndsWith ("."))
				{
					str = str.Substring (0, str.Length - 1);
				}

				string	strGeneratedFont = VarAssignGeneratorVisitor.GenerateFontDescriptionInitializationIf (stn, str);
				if (strGeneratedFont != null)
				{
					return strGeneratedFont;
				}
			}
			return null;
		}

        /// <summary>
        /// Gibt <see langword="true"/> wenn beide Values gleich sind oder wenn beide null (also nicht initialisiert) sind.
        /// </summary>
        private bool    AreValuesEqual (string val1, string val2)
        {
            if (val1 == null && val2 == null)
            {
                return true;
            }
            if (   val1 == null && val2 != null 
                || val1 != null && val2 == null)
            {
                return false;
            }
            Debug.Assert (val1 != null && val2 != null);

            // Values are compared case-sensitively.
            return (string.Compare (val1, val2, StringComparison.Ordinal) == 0);
        }

		/// <summary>
		/// Type names must match ignoring case, and the filtered node count must equal the number
		/// of recorded entries. Every filtered node must also be basic, with a recorded member
		/// whose freshly rendered value equals the stored one. Any filtered structured node in the
		/// checked tree makes the result false.
		/// </summary>
		public bool IsEqualTo(ITypeNode tnToCheck)
		{
			if (string.Compare (_stType, tnToCheck.Type.Name, StringComparison.OrdinalIgnoreCase) != 0)
			{
				return false;
			}

			FlatTypeNodeTreeEnumerator		fltnenum	= GetConfiguredTypeNodeEnunmerator (tnToCheck);
			ITypeNodeExpressionGenerator	exprgen		= GetConfiguredExpressionGenerator (tnToCheck, false);

			// Comparing counts first lets a differing number of set values fail without rendering
			// any value.
			if (fltnenum.Count != _htVarValueMap.Count)
			{
				return false;
			}

			foreach (ITypeNode tn in fltnenum)
			{
				IBasicTypeNode itn = tn as IBasicTypeNode;
				if (itn == null)
				{
					return false;
				}
				exprgen.Node = itn;
				string stmember	= exprgen.Expression;
				if (!_htVarValueMap.ContainsKey (stmember))
				{
					return false;
				}

				string stsavedValue = (string )_htVarValueMap [stmember];
				string stvalue		= VarAssignGeneratorVisitor.GenerateBasicNodeAssignmentValue  (itn, _optTypesMap);

				if (!AreValuesEqual (stsavedValue, stvalue))
				{
					return false;
				}
			}
			return true;
		}

		#endregion

		
		/// <summary>
		/// Two shared, lazily created generators exist across all instances, one for Init and one
		/// for IsEqualTo. Each call reconfigures the chosen one with the root's type name, and the
		/// walk then overwrites its Node per node, so one walk must finish before the same
		/// generator is reconfigured.
		/// </summary>
		private ITypeNodeExpressionGenerator	GetConfiguredExpressionGenerator(ITypeNode tnRoot, bool bInit)
		{
			ITypeNodeExpressionGenerator	optExprGen = null;
			if (bInit)
			{
				if (s_InitExpGen == null)
				{
					s_InitExpGen = (ITypeNodeExpressionGenerator )ComponentManager.Singleton.CreateInstance (Guids.ExpressionGenerator);
				}
				optExprGen = s_InitExpGen;
			}
			else
			{
				if (s_IsEqualExpGen == null)
				{
					s_IsEqualExpGen = (ITypeNodeExpressionGenerator )ComponentManager.Singleton.CreateInstance (Guids.ExpressionGenerator);
				}
				optExprGen = s_IsEqualExpGen;
			}
			optExprGen.GenerateUpToTypeName = tnRoot.Type.Name;
							
			return optExprGen;
		}

		private FlatTypeNodeTreeEnumerator		GetConfiguredTypeNodeEnunmerator(ITypeNode tnRoot)
		{
			// Every walk uses a fresh enumerator with TNFilter, so Init and IsEqualTo see the same
			// set of nodes.
			return new FlatTypeNodeTreeEnumerator (tnRoot) {FilterCondition = new TNFilter ()};
		}

	    string	_stInstance;
		string	_stType;
		string	_stKey;

        ILocalCodegenTypesMap _optTypesMap;
        /// <summary>
        /// map from variable names to values (string)
        /// value should be null if its type is a structure and only appears in structures with value
        /// </summary>
        CaseInsensitiveHashtable	_htVarValueMap	= new CaseInsensitiveHashtable ();
	    static ITypeNodeExpressionGenerator	s_InitExpGen;
        static ITypeNodeExpressionGenerator s_IsEqualExpGen;

        /// <summary>
        /// Holds a statement written against the $$$ placeholder; ReplacedStmt substitutes the
        /// instance name for every occurrence.
        /// </summary>
        private class InitializationStatement
        {
            public const	string	INSTANCE_PLACEHOLDER = "$$$";

            public InitializationStatement (string stStmt)
            {
                Debug.Assert (stStmt != null, "stStmt != null");

                _stStmt = stStmt;
            }
            public string	ReplacedStmt (string stInst)
            {
                Debug.Assert (stInst != null, "stInst != null");
                return _stStmt.Replace (INSTANCE_PLACEHOLDER, stInst);
            }
            string	_stStmt;
        }

	}

  
	/// <summary>
	/// functions to generate part of the code of the tabe complexelements  caller
	/// </summary>
	[TypeGuid("{96DB6EF0-7924-4c65-912F-5CFFCECFA56E}")]
	public class ArrayDefinitionElementInitialization : IComplexElementInitializationProvider
	{
		private List<string>	_lstCompileErrors = new List<string> ();
		private string			_stVariableName = string.Empty;
		private string			_stFbName;
		private PELTELOR.ElreVia.VisualElem.IVisualElem	_visuElem;
		private ILibraryIdentifiers	_identifiers;

		public const string ARRAY_VAR_TYPE_MEMBER			= "m_DataArrayType.dwVarType";
		public const string ARRAY_START_INDEX_MEMBER		= "m_DataArrayType.iStartIndex";
		public const string ARRAY_END_INDEX_MEMBER			= "m_DataArrayType.iEndIndex";
		public const string ARRAY_VAR_AS_STRING				= "m_DataArrayVarName";
		public const string ARRAY_VAR_TYPE_AS_STRING_MEMBER =  "m_DataArrayTypeAsString";
		public const string SUBRANGE_BSUBRANGE				= "m_ArraySubRange.bSubRange";
		public const string SUBRANGE_STARTINDEX				= "m_ArraySubRange.iStartIndex";
		public const string SUBRANGE_ENDINDEX				= "m_ArraySubRange.iEndIndex";

		
		#region IComplexElementInitializationProvider members
		/// <summary>
		/// Initialize the code generator
		/// </summary>
		/// <param name="moVisu">The visualization.</param>
		/// <param name="elem">The visuelement.</param>
		/// <param name="initData">The initdata.</param>
		/// <param name="stFbName">Name of the generated FB.</param>
		/// <param name="bImplicit">Should the code generated implicit.</param>
		public void Initialize(IMetaObject moVisu, PELTELOR.ElreVia.VisualElem.IVisualElem elem, object initData, string stFbName, bool bImplicit)
		{
			Debug.Assert (moVisu != null);
			Debug.Assert (elem != null);
			Debug.Assert (stFbName != null);
			_stFbName		= stFbName;
			_visuElem		= elem;
			// A non-string initData leaves the variable name empty, which later yields a null
			// array pointer and no variable registrations.
			if (initData != null && initData is string)
				_stVariableName = (string)initData;
			_identifiers = LibraryIdentifiersFactory.CreateLibraryIdentifiers(moVisu);
		}

		/// <summary>
		/// generates a function block with one method, representing one element of a visualization, which should be called via complex element call
		/// </summary>
		public string GenerateInitFbDeclaration()
		{
			// The VAR section gets an empty string, so the block declares no variables of its own.
			return String.Format("{{implicit}}FUNCTION_BLOCK {0} EXTENDS {2} IMPLEMENTS {3}\r\nVAR\r\n    {1}\r\nEND_VAR\r\n",
				_stFbName,
				string.Empty,
				_identifiers.Visu_FbComplexElementCallBase,
				_identifiers.Interfaces.IComplexElementCall);
		}
		/// <summary>
		/// generates the first part of the method declaration including parameter list and VAR (not VAR_END) block
		/// the second part is generated via GenerateInitFbInitializeImplementation
		/// </summary>
		public string GenerateInitFbInitializeDeclaration(string stMethodName, bool bImplicit)
		{
			// The body from GenerateInitFbInitializeImplementation uses pHistogram, bUnregister,
			// sVariable and i declared here, so these names must stay in step.
			return string.Format ("METHOD {0} : BOOL\r\n\r\nVAR_INPUT\r\n      pVisElement : POINTER TO BYTE;\r\n      parentVis : {1};\r\n      dwFlags : DWORD;\r\nEND_VAR\r\nVAR\r\n    pHistogram : POINTER TO VisuFbHistogram;\r\n    pClientData : POINTER TO {2};\r\n    bUnregister : BOOL;\r\n    sVariable : STRING;\r\n    i : INT;\r\nEND_VAR\r\n", 
				stMethodName,
				_identifiers.Interfaces.IVisualization,
				_identifiers.VisuStructClientData);
		}
		
		/// <summary>
		/// generates the function block method implementation of this plc visualization element
		///  here it generates a Initialize() method, and AddDatareference for each ST-member variable found
		/// </summary>
		public string GenerateInitFbInitializeImplementation(string stMethodName, bool bImplicit)
		{
			StringBuilder strVarRefCalls = new StringBuilder();
			
			// if the VisuElem is a ComplexElement, you can find members which address variables via Initial-Dialog
			IVisualElem5 robj = _visuElem as IVisualElem5;

			// Without an IVisualElem5 element, the body holds only the pointer assignments.
			if (robj != null && _stVariableName != null)
			{
				//Hier werden die Parameter von VisuFbHistogram belegt
				strVarRefCalls.AppendLine ("CASE dwFlags OF");
				strVarRefCalls.Append (ArrayComplexElementCallConstants.INITIALIZE).AppendLine (":");
				strVarRefCalls.AppendLine ("{implicit on}\r\n");
				bool	bOK = true;

				int		istart	= 0;
				int		iend	= 0;
				TypeClass		eType	= TypeClass.Int;

				//Start-Index
				IVisualElemMember rmem = robj.GetVisualElemMember (ARRAY_START_INDEX_MEMBER);
				// Once any of the start index, end index or type members is missing, bOK stays
				// false. From then on the default 0 or Int is emitted for the remaining values,
				// and an error is reported.
				bOK &= rmem != null;
				if (bOK)
				{
					// The member value must unbox as int here, unlike the subrange bounds, which
					// accept short or int.
					istart = (int)rmem.Value;
				}
				strVarRefCalls.AppendLine (string.Format ("pHistogram^.m_DataArrayType.iStartIndex := {0};", istart));

				//End-Index
				rmem = robj.GetVisualElemMember (ARRAY_END_INDEX_MEMBER);
				bOK &= rmem != null;
				if (bOK)
				{
					iend = (int)rmem.Value;
				}
				strVarRefCalls.AppendLine (string.Format ("pHistogram^.m_DataArrayType.iEndIndex := {0};", iend));

				//Der Zeiger auf das Array
				if (string.IsNullOrEmpty(_stVariableName))
				{
					strVarRefCalls.AppendLine (string.Format ("pHistogram^.m_DataArrayType.pVar := 0;", _stVariableName));
				}
				else
				{
					strVarRefCalls.AppendLine (string.Format ("pHistogram^.m_DataArrayType.pVar := ADR({0});", _stVariableName));
				}

				//Belegung des Typen des Arrays
				rmem = robj.GetVisualElemMember(ARRAY_VAR_TYPE_MEMBER);
				bOK &= rmem != null;
				if (bOK)
				{
					eType = (TypeClass )rmem.Value;
				}
				strVarRefCalls.AppendLine (string.Format ("pHistogram^.m_DataArrayType.dwVarType := {0}({1});", _identifiers.Visu_FctGetVisuType, (int)eType));

				strVarRefCalls.AppendLine ("{implicit off}\r\n");

				//end case clauses [generate "when 1 or 2" clause]
				strVarRefCalls.Append (string.Format ("{0},{1}",ArrayComplexElementCallConstants.REGISTER,ArrayComplexElementCallConstants.UNREGISTER)).AppendLine (":");

				//DestroyStructMember -> set unregister flag
				strVarRefCalls.AppendLine (string.Format ("IF dwFlags = {0} THEN", ArrayComplexElementCallConstants.UNREGISTER));
				strVarRefCalls.AppendLine ("bUnregister := TRUE;");
				strVarRefCalls.AppendLine ("END_IF");

				//Ye olde variable references for the array
				if (!string.IsNullOrEmpty(_stVariableName))
				{
					rmem = robj.GetVisualElemMember(SUBRANGE_BSUBRANGE);
					bool	bRange = false;
					if (rmem != null)
						bRange = (bool)rmem.Value;

					// With the subrange flag set, the loop covers the subrange bounds; otherwise
					// it covers the full array bounds.
					if (bRange)
					{
						rmem = robj.GetVisualElemMember (SUBRANGE_STARTINDEX);
						int		iStart	= 0;
						if (rmem != null && rmem.Value is short)
						{
							iStart = (short)rmem.Value;
						}
						else if (rmem != null && rmem.Value is int)
						{
							iStart = (int) rmem.Value;
						}

						rmem = robj.GetVisualElemMember (SUBRANGE_ENDINDEX);
						int		iEnd	= 0;
						if (rmem != null && rmem.Value is short)
						{
							iEnd = (short)rmem.Value;
						}
						else if (rmem != null && rmem.Value is int)
						{
							iEnd = (int) rmem.Value;
						}
						strVarRefCalls.AppendLine (string.Format ("FOR i := {0} TO {1} DO", iStart, iEnd));
					}
					else
					{
						strVarRefCalls.AppendLine (string.Format ("FOR i := {0} TO {1} DO", istart, iend));
					}

					// Builds each element's name at runtime: variable arr with bounds 1 to 3
					// registers arr[1], arr[2] and arr[3]. bUnregister is passed along, so the
					// UNREGISTER flag unregisters the same names.
					strVarRefCalls.AppendLine (string.Format ("sVariable := '{0}[';", _stVariableName));
					strVarRefCalls.AppendLine (string.Format ("sVariable := {0}(sVariable, INT_TO_STRING(i));", _identifiers.StandardConcat));
					strVarRefCalls.AppendLine (string.Format ("sVariable := {0}(sVariable, ']');", _identifiers.StandardConcat));
					strVarRefCalls.AppendLine (string.Format ("{0}(ADR(sVariable), bUnregister);", _identifiers.Visu_FctActivateDataServerVar));
					strVarRefCalls.AppendLine ("END_FOR");
				}

				strVarRefCalls.AppendLine ("END_CASE");

				rmem = robj.GetVisualElemMember (ARRAY_VAR_TYPE_AS_STRING_MEMBER);
				if (rmem != null && rmem.Value is string && !string.IsNullOrEmpty(_stVariableName))
				{
					string	stError = string.Format(Strings.TableArrayTypeMismatch_Error, _stVariableName, _visuElem.InstanceName);
					strVarRefCalls.AppendFormat ("{{assert(hastype(variable:{0}, {1}), '{2}')}}"
						, _stVariableName
						, rmem.Value
						, stError);
				}
				
				if(!bOK)
				{
					_lstCompileErrors.Add(string.Format(Strings.HistogramOnlyOneDimArrays_Error, ((PELTELOR.ElreVia.VisualElem.IVisualElem)robj).ElementName));
				}

				// Only integer, bit-string and floating types pass. The default Int is accepted,
				// so a missing type member reports only the missing-member error.
				switch(eType)
				{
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
					break;
					default:
					_lstCompileErrors.Add(string.Format(Strings.HistogramWrongBaseType_Error, ((PELTELOR.ElreVia.VisualElem.IVisualElem)robj).ElementName));
					break;
				}
			}

			StringBuilder	strErrorSection = new StringBuilder ();

			if (_lstCompileErrors.Count > 0)
			{
				foreach (string strError in _lstCompileErrors)
				{
					strErrorSection.AppendFormat ("{{error '{0}' show_compile}}", strError);
				}
				return strErrorSection.ToString ();
			}
			
			// pHistogram is set from pVisElement before the CASE, which writes through it.
			return string.Format ("\r\npHistogram := pVisElement;\r\npClientData := pHistogram^.GetClientData();\r\n{0}\r\n",
				strVarRefCalls
				);
		}

		#endregion
	}

    /// <summary>
    /// Constants, representing the method index of dynamic dispatch method, for array visu elements
    /// </summary>
    public sealed class ArrayComplexElementCallConstants
    {
        /// <summary>
        /// These values appear as CASE labels in the generated code, so they must equal the flags
        /// passed as dwFlags.
        /// </summary>
        public const int INITIALIZE = 0;

        public const int REGISTER = 1;

        /// <summary>
        /// This message is called just before the destructor of the visu element is called,
        /// to unregister the dataserver variable communication
        /// </summary>
        public const int UNREGISTER = 2;

        private ArrayComplexElementCallConstants()
        { }
    }
}
