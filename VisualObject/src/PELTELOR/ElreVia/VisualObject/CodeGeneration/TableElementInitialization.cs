/*
 * Generates the Structured Text source for a function block that drives a table visual element at
 * runtime. Initialize must run first: it obtains a table delegate and uses several visitors to
 * gather update statements, column input actions, toggle and tap complex inputs, text assignments
 * and input initialization statements into fields. GenerateInitFbDeclaration then declares
 * per-column row arrays and fills the column index map, the expression columns and the last array
 * index, which later steps read. GenerateInitFbInitializeDeclaration and
 * GenerateInitFbInitializeImplementation emit one method whose CASE on the call type initializes,
 * updates, handles input and registers data server variables.
 */
using System;
using System.Collections.Generic;
using System.Text;
using PELTELOR.ElreVia.XmlParser;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.Core.Document;

using PELTELOR.ElreVia.VisualElem;
using PELTELOR.ElreVia.AlarmConfigurationObjects;
using PELTELOR.ElreVia.SimulationsInterface;
using PELTELOR.ElreVia.TraceConfig;
using PELTELOR.ElreVia.VisualStyles;
using PELTELOR.ElreVia.PlotLib;
using PELTELOR.ElreVia.ImagePool;
using System.Drawing.Design;
using PELTELOR.ElreVia.Controls;
using PELTELOR.ElreVia.Core.Attributes;
using PELTELOR.ElreVia.Core.Objects.FileHandling;


namespace PELTELOR.ElreVia.VisualObject.CodeGeneration
{
	[TypeGuidAttribute("{DEA974F4-CEED-4772-96F3-926574740788}")]
	public class TableElementInitialization : IComplexElementInitializationProvider, IComplexElementVariableListProvider
	{
		#region Fields

		/// <summary>
		/// Component identifier passed to ComponentManager in Initialize to create the table
		/// delegate; the created object is used only if it implements
		/// ITableComplexElementDelegate3.
		/// </summary>
		private static readonly Guid GUID_TABLE_COMPLEX_ELEMENT_DELEGATE = new Guid("{7BCF1132-711F-4482-B2EE-8362AFE0CA49}");

		private string _stFbName;
		private IVisualElem _visuElem;

		/// <summary>
		/// Number of selected columns. Every column loop calls GetNextSelectedColumnIndex this many
		/// times, starting from -1, which gives consecutive indices 0..n-1 alongside the root
		/// column indices.
		/// </summary>
		private int _iCountColumns;
		/// <summary>
		/// Visible row count. It sizes every generated per-row array as ARRAY[0..rows-1] and bounds
		/// all per-row statement loops; e.g. 5 rows give ARRAY[0..4] and row indices 0 to 4.
		/// </summary>
		private int _iCountVisibleRows;

		/// <summary>
		/// Filled by VarAssignGeneratorVisitor during Initialize and read by CreateUpdateStatements
		/// until its Count reaches zero.
		/// </summary>
		private CodeGenerationTableDefinition.StatementQueue _updateStatementQueue;
		/// <summary>
		/// Filled by AdditionalCodeGeneratorVisitor during Initialize. Only its Count is read, to
		/// decide whether tooltip columns get input handlers in the initialization branch.
		/// </summary>
		private CodeGenerationTableDefinition.StatementQueue _inputStatementQueue;
		/// <summary>
		/// Collected by FindDynamicInstancesVisitor. Its declarations go into the function block
		/// VAR section, and its assignments are format strings expanded once per visible row.
		/// </summary>
		private CodeGenerationTableDefinition.TextAssignmentList _textAssignmentList;
		/// <summary>
		/// Input actions per root column, gathered by STInputsGenerator. They drive the
		/// handle-input branch and the expressions registered later at the data server.
		/// </summary>
		private CodeGenerationTableDefinition.ColumnInputActions _columnInputActions;
		/// <summary>
		/// Toggle and tap inputs per root column. They decide which mTempToggleInput and
		/// mTempTapInput arrays are declared, initialized, updated and wired to mouse events.
		/// </summary>
		private CodeGenerationTableDefinition.ColumnComplexInputs _columnComplexInputs;

		private List<string> _lstCompileErrors = new List<string>();
		/// <summary>
		/// Maps a root column index to the consecutive generated index and is filled by
		/// GenerateInitFbDeclaration; e.g. selected columns 1 and 3 map to 0 and 1. Later methods
		/// index it directly and throw KeyNotFoundException for an unmapped column, so the
		/// declaration must be generated before the implementation.
		/// </summary>
		private Dictionary<int, int> _mapColIndex = new Dictionary<int,int>();
		/// <summary>
		/// Maps a root column index to the column's data expression text, for columns whose data is
		/// a computed expression. Each such column gets per-row __LAZY helper variables named by
		/// GetCellHelpVar and refreshed in the update branch.
		/// </summary>
		private Dictionary<int, string> _htExpressionTextVariables = new Dictionary<int, string>();
		/// <summary>
		/// Holds one flag per consecutive column index, true when the column's node and template
		/// are selected. It is set in CreateInitializationStatements and read in
		/// CreateUpdateStatements, which is called after it, to drop update statements for columns
		/// without a template.
		/// </summary>
		private bool[] _bArrTemplateUsed;

		private ILibraryIdentifiers _identifiers;

		/// <summary>
		/// Name prefixes combined with the consecutive column index, e.g. mTempElemsSimple0.
		/// Several methods spell the same prefixes as literals, and those must stay identical.
		/// </summary>
		private static readonly string SIMPLE_VAR_NAME_PREFIX = "mTempElemsSimple";
		private static readonly string TEXTVAR_VAR_NAME_PREFIX = "mTempVisuFbAnalyzeTextVars";
		private static readonly string TOGGLE_VAR_NAME_PREFIX = "mTempToggleInput";
		private static readonly string TAP_VAR_NAME_PREFIX = "mTempTapInput";

		/// <summary>
		/// Bound table variable name, taken from initData when it is a string; null otherwise,
		/// which suppresses the hastype assertion.
		/// </summary>
		private string _stVariableName;

		private ITableComplexElementDelegate3 _tableComplexElementDelegate;

		/// <summary>
		/// Last data array index, computed in GenerateInitFbDeclaration as the first column's
		/// RowCount plus FirstRowIndex minus 1; e.g. FirstRowIndex 1 and RowCount 10 give 10. It
		/// bounds the helper variables of expression columns.
		/// </summary>
		private int _iLastArrayIndex;
		#endregion

		/// <summary>
		/// The table contributes no extra variables through this provider, so an empty array is
		/// returned.
		/// </summary>
		public string[] VariableList
		{
			get
			{
				return new string[0];
			}
		}

		/// <summary>
		/// Collects all generator input for the later Generate methods; every member filled here is
		/// read by them, so this method must run first.
		/// </summary>
		public void Initialize(IMetaObject moVisu, IVisualElem elem, object initData, string stFbName, bool bImplicit)
		{
			System.Diagnostics.Debug.Assert(moVisu != null);
			System.Diagnostics.Debug.Assert(elem != null);
			System.Diagnostics.Debug.Assert(stFbName != null);

			_stFbName = stFbName;
			_visuElem = elem;
			// initData is used only when it is a string; any other value leaves _stVariableName
			// unchanged.
			if ((initData != null) && (initData is string))
			{
				_stVariableName = (string)initData;
			}

			// The delegate must be initialized with the element before any count or member query;
			// GetColumnCount and GetVisibleRowCount below depend on it.
			object objCDelegate = ComponentManager.Singleton.CreateInstance(GUID_TABLE_COMPLEX_ELEMENT_DELEGATE);
			if (objCDelegate is ITableComplexElementDelegate3)
			{
				_tableComplexElementDelegate = (ITableComplexElementDelegate3)objCDelegate;
				_tableComplexElementDelegate.Initialize(elem);
			}

			// Column and row counts come from the delegate and stay fixed for all later
			// generation.
			_iCountColumns = _tableComplexElementDelegate.GetColumnCount();
			_iCountVisibleRows = _tableComplexElementDelegate.GetVisibleRowCount();
			_identifiers = LibraryIdentifiersFactory.CreateLibraryIdentifiers(moVisu);

			// One identifier generator and one type map are shared by both code generation
			// contexts created in this method.
			Utils.UniqueIdentifierGenerator idGenerator = new Utils.UniqueIdentifierGenerator();
			ILocalCodegenTypesMap localCodegenTypesMap = LocalCodegenTypesMap.Singleton;
			CodeGenContext ctx = new CodeGenContext((VisualObject)moVisu.Object, null, idGenerator, _identifiers, localCodegenTypesMap);
			ctx.DescriptionTrees = new DescriptionTreeCache(elem);

			// Type node tree of the table element itself. It is visited twice, once for update
			// statements and once for input initialization statements.
			ITypeNodeTree treeNode = ctx.DescriptionTrees.GetTypeNodeTree(elem.Identification);

			VarAssignGeneratorVisitor visit = new VarAssignGeneratorVisitor(
				CodeGenerationTableDefinition.StatementQueue.DUMMY_ELEMENT_NAME,
				null,
				false,
				new Utils.FbHelper("Schlurpsknurps"),
				true,
				null,
				null,
				ctx,
				null);

			// The queue receives the visible row count before the visitor fills it.
			_updateStatementQueue = new CodeGenerationTableDefinition.StatementQueue();
			_updateStatementQueue.SetCountVisibleRows(_iCountVisibleRows);
			visit.SetStatementQueue(_updateStatementQueue);
			treeNode.Accept(visit);

			// Retrieves the table's cell elements by reflection, calling GetSubElements as
			// declared on the element's runtime type, public or not, with no arguments.
			IVisualElemList allElementsTree = (IVisualElemList)elem.GetType().InvokeMember("GetSubElements",
						System.Reflection.BindingFlags.DeclaredOnly |
						System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic |
						System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, elem, null);
			// The flat element list is attached to the context before STInputsGenerator is built
			// on it.
			ctx.AllElementsFlat = new FlatVisualElementList(allElementsTree);
			STInputsGenerator inputsGenerator = new STInputsGenerator(ctx);
			// With optimization off, input actions for the columns are gathered into
			// _columnInputActions through SetColumnInputActions.
			inputsGenerator.SetOptimization(false);
			_columnInputActions = new CodeGenerationTableDefinition.ColumnInputActions();
			inputsGenerator.SetColumnInputActions(_columnInputActions);
			List<string> lstInputStatements = new List<string>();
			inputsGenerator.GenerateLanguageModel(lstInputStatements);

			_columnComplexInputs = new CodeGenerationTableDefinition.ColumnComplexInputs();
			
			IComplexInput[] complexInputs = null;
			string[] stArrComplexInputStatements = null;

			CodeGenerationTableDefinition.ColumnComplexInput columnComplexInput = null;
			// For each cell and each of its complex inputs, a fresh visitor named after the cell
			// produces the assignments. They are stored with the input name and the cell so that
			// the column can be resolved later.
			foreach (IVisualElem cell in allElementsTree)
			{
				complexInputs = Utilities.GetInputConfiguration(cell).ComplexInputs;

				foreach (IComplexInput complexInput in complexInputs)
				{
					visit = new VarAssignGeneratorVisitor(cell.InstanceName, true, ctx);
					complexInput.DescriptionTree.Accept(visit);
					stArrComplexInputStatements = visit.GetAssignments();
					columnComplexInput = new CodeGenerationTableDefinition.ColumnComplexInput(complexInput.Name, stArrComplexInputStatements, cell);
					_columnComplexInputs.AddColumnComplexInput(columnComplexInput);
				}
			}

			_textAssignmentList = new CodeGenerationTableDefinition.TextAssignmentList();
			
			
			VisualObject visualObject = new VisualObject();
			visualObject.VisualElemList = allElementsTree;

			
			// A second context whose element list and description tree cache cover the cell
			// elements; it is used only for finding text assignments.
			CodeGenContext visuctx = new CodeGenContext((VisualObject)moVisu.Object, null, idGenerator, _identifiers, localCodegenTypesMap);
			visuctx.VisualElemList = allElementsTree;
			visuctx.DescriptionTrees = new DescriptionTreeCache(new FlatVisualElementList(allElementsTree));
			FindDynamicInstancesVisitor findInst = new FindDynamicInstancesVisitor(visuctx, new ComplexElementInitialization(), null);
			findInst.SetTextAssignmentList(_textAssignmentList);

			// CurrentElement and the type tree are set before each Accept so that the collected
			// text assignments belong to the element being visited.
			foreach (IVisualElem elem1 in allElementsTree)
			{
				findInst.CurrentElement = elem1;
				findInst.SetTypeNodeTree(elem1.DescriptionTree);
				elem1.DescriptionTree.Accept(findInst);
			}


			// Input initialization statements come from visiting the table's own tree, with
			// InputTypeNodeInitialisationGenerator as the only additional generator.
			_inputStatementQueue = new CodeGenerationTableDefinition.StatementQueue();
			List<IAdditionalGeneration> lstAda = new List<IAdditionalGeneration>();
			lstAda.Add(new InputTypeNodeInitialisationGenerator());
			AdditionalCodeGeneratorVisitor adVisitor = new AdditionalCodeGeneratorVisitor(
				ctx,
				elem,
				CodeGenerationTableDefinition.StatementQueue.DUMMY_ELEMENT_NAME,
				lstAda.ToArray(),
				null);
			adVisitor.SetStatementQueue(_inputStatementQueue);
			treeNode.Accept(adVisitor);
		}

		/// <summary>
		/// Builds the {implicit} FUNCTION_BLOCK header and VAR section. As side effects it fills
		/// _mapColIndex, _htExpressionTextVariables and _iLastArrayIndex.
		/// </summary>
		public string GenerateInitFbDeclaration()
		{
			// Every per-row array spans 0 to rows-1, e.g. 5 visible rows give ARRAY[0..4].
			int iMaxIndex = _iCountVisibleRows - 1;

			string stRestSimple = string.Format(
				" : ARRAY[0..{0}] OF VisuFbElemSimple;", iMaxIndex);
			
			string stRest;
			stRest = string.Format(" : ARRAY[0..{0}] OF {1};",
				iMaxIndex, _identifiers.VisuFbAnalyzeTextVars);

			// The row header cell type depends on the delegate's IsGEV3_4_4_0 check; with no
			// delegate it stays a text field.
			string stTextButtonFbName = "VisuFbElemTextField";
			if (_tableComplexElementDelegate != null && _tableComplexElementDelegate.IsGEV3_4_4_0())
			{
				stTextButtonFbName = "VisuFbElemButton";
			}
			string stTextFields = string.Format("mTempElemsTextRowHeader : ARRAY[0..{0}] OF {1};",
				iMaxIndex, stTextButtonFbName);

			string stTextRowHeader = string.Format("mTempElemsTextRowHeaderText : ARRAY[0..{0}] OF String(10);", iMaxIndex);
			if (VisualOptionsWatcher.Singleton.UseUnicodeStrings &&
				((Version)Common.CompilerVersionManager.CompilerVersionToUse()) >= new Version(3, 3, 1, 0))
				stTextRowHeader = string.Format("mTempElemsTextRowHeaderText : ARRAY[0..{0}] OF WString(10);", iMaxIndex);

			
			string stRestToggle = string.Format(" : ARRAY[0..{0}] OF Visu_ToggleInput;", iMaxIndex);
			string stRestTap    = string.Format(" : ARRAY[0..{0}] OF Visu_TapInput;", iMaxIndex);
			string stRestDefault = null;

			// FirstRowIndex defaults to 0 when the member value is not available.
			int iFirstArrayIndex = _tableComplexElementDelegate.GetVisualElemMemberIntValue("FirstRowIndex", 0);
			//use only the row count of the first selected column to determine the upper array index
			_iLastArrayIndex = _tableComplexElementDelegate.GetVisualElemMemberIntValue("Columns.Column.[0].RowCount", 0) + iFirstArrayIndex - 1;

			StringBuilder sbDeclaration = new StringBuilder();

			int iCol = -1;
			IStructuredTypeNode columnNode = null;
			int i, j;
			string stColVarName;
			IScanner scan;
			IParser2 parser;
			IExpression expr;
			int iAdj;
			string cellVarName;
			// i is the consecutive index used in variable names, and iCol is the root index
			// returned by GetNextSelectedColumnIndex. The same traversal in the other methods
			// keeps both in step.
			for (i = 0; i < _iCountColumns; i++)
			{
				iCol = _tableComplexElementDelegate.GetNextSelectedColumnIndex(iCol);
				_mapColIndex[iCol] = i;

                // Declarations are appended without line breaks; each one ends with its own
                // semicolon.
                sbDeclaration.Append(SIMPLE_VAR_NAME_PREFIX).Append(i).Append(stRestSimple);
                sbDeclaration.Append(TEXTVAR_VAR_NAME_PREFIX).Append(i).Append(stRest);

				// Toggle and tap arrays are declared only for columns that have that complex
				// input, matching the Initialize calls emitted in CreateInitializationStatements.
				if (_columnComplexInputs.HasComplexInput(CodeGenerationTableDefinition.ColumnComplexInput.TOGGLE, iCol))
				{
					sbDeclaration.Append(TOGGLE_VAR_NAME_PREFIX).Append(i).Append(stRestToggle);
				}
				if (_columnComplexInputs.HasComplexInput(CodeGenerationTableDefinition.ColumnComplexInput.TAP, iCol))
				{
					sbDeclaration.Append(TAP_VAR_NAME_PREFIX).Append(i).Append(stRestTap);
				}

				columnNode = CodeGenerationTableDefinition.TypeNodeTreeUtilities.GetColumnNode(iCol, _visuElem);
				// An array per mapping is declared only when the column node and its template are
				// selected and the mapping's ST variable is used. CreateInitializationStatements
				// emits the matching ADR assignments under the same conditions.
				for (j = 0; j < CodeGenerationTableDefinition.VariableInitializationMapping.MAPPINGS.Length; j++)
				{
					if ( columnNode != null &&
						CodeGenerationTableDefinition.TypeNodeTreeUtilities.IsColumnNodeSelected(columnNode) &&
						CodeGenerationTableDefinition.TypeNodeTreeUtilities.IsTemplateSelected(columnNode) &&
						CodeGenerationTableDefinition.TypeNodeTreeUtilities.IsVariableUsed(columnNode,CodeGenerationTableDefinition.VariableInitializationMapping.MAPPINGS[j].variableST))
					{
						stRestDefault = string.Format(" : ARRAY [0..{0}] OF {1};",
							_iCountVisibleRows - 1,
							CodeGenerationTableDefinition.VariableInitializationMapping.MAPPINGS[j].dataType);

						sbDeclaration.Append(CodeGenerationTableDefinition.VariableInitializationMapping.MAPPINGS[j].variableGenerated)
							.Append(i)
							.Append(stRestDefault);
					}
				}

				// Parses the column's data variable text to tell plain variable accesses apart
				// from computed expressions.
				stColVarName = CodeGenerationTableDefinition.TypeNodeTreeUtilities.GetColumnDataVariable(iCol, _visuElem);

				scan = SystemInstances.LanguageModelMgr.CreateScanner(stColVarName, false, false, false, false);
				parser = SystemInstances.LanguageModelMgr.CreateParser(scan) as IParser2;
				expr = parser.ParseExpression();
				// On compiler V3.4.3 or later, an expression that is not a variable, component,
				// index, global-scope or dereference access needs helper cells. For root column 2
				// and rows 0 to 2 this declares cellVar2_0, cellVar2_1 and cellVar2_2 as __LAZY
				// and records the expression.
				if (CompilerVersions.GE_V34_3 && expr != null &&
					!(expr is IVariableExpression) &&
					!(expr is ICompoAccessExpression) &&
					!(expr is IIndexAccessExpression) &&
					!(expr is IGlobalScopeExpression) &&
					!(expr is IDeRefAccessExpression))
				{
					for (iAdj = iFirstArrayIndex; iAdj <= _iLastArrayIndex; iAdj++)
					{
						cellVarName = GetCellHelpVar(iCol, iAdj);
						sbDeclaration.AppendLine(string.Format("{0} : __LAZY;", cellVarName));
					}
					_htExpressionTextVariables.Add(iCol, stColVarName);
				}

			}

			// Row header arrays and text assignment declarations follow all column declarations.
			sbDeclaration.Append(stTextFields);
			sbDeclaration.Append(stTextRowHeader);

			string[] stArrTextDeclarations = _textAssignmentList.GetDeclarations();
			if (stArrTextDeclarations != null)
			{
				for (int k = 0; k < stArrTextDeclarations.Length; k++)
				{
					sbDeclaration.AppendLine(stArrTextDeclarations[k]);
				}
			}

			return string.Format(
				"{{implicit}}FUNCTION_BLOCK {0} EXTENDS {2} IMPLEMENTS {3}\r\n"
				+ "VAR\r\n"
				+ "    {1}\r\n"
				+ "END_VAR\r\n",
				_stFbName,
				sbDeclaration.ToString(),
				_identifiers.Visu_FbComplexElementCallBase,
				_identifiers.Interfaces.IComplexElementCall);
		}

		/// <summary>
		/// Declares the method's inputs and the locals the implementation text refers to, such as
		/// pTable, iRow, sVariable and iCurrArrayIndex. It also adds any dialog locals needed by
		/// rewritten numpad or keypad actions.
		/// </summary>
		public string GenerateInitFbInitializeDeclaration(string stMethodName, bool bImplicit)
		{
			string stNumpadKeypadVars = GetNumpadKeypadVariables();

			string stOpenAllUsed = string.Empty;
			if(CompilerVersions.GE_V34_3)
			{
				stOpenAllUsed = string.Format("{{attribute '{0}'}}",CompileAttributes.ATTRIBUTE_USESINSTANCELAZIES);
			}
			
			return string.Format(
					"{7}METHOD {0} : BOOL\r\n"
					+ "\r\n"
					+ "VAR_INPUT\r\n"
					+ "      pVisElement : POINTER TO BYTE;\r\n"
					+ "      parentVis : {1};\r\n"
					+ "      dwFlags : DWORD;\r\n"
					+ "END_VAR\r\n"
					+ "VAR\r\n"
					+ "    pTable : POINTER TO {2};\r\n"
					+ "    pClientData : POINTER TO {3};\r\n"
					+ "    pElementCallParam : POINTER TO {4};\r\n"
					+ "    ptMouse : {5};\r\n"
					+ "    iRow : INT;\r\n"
					+ "    bUnregister : BOOL;\r\n"
					+ "    i : INT;\r\n"
					+ "    sVariable : STRING;\r\n"
					+ "\tiUpperArrayBound : INT;\r\n"
					+ "\tiCurrArrayIndex : INT;\r\n"
					+ "\t{6}\r\n"
					+ "END_VAR\r\n",
					stMethodName,
					_identifiers.Interfaces.IVisualization,
					_identifiers.TableIdentifiers.VisuFbElemTable,
					_identifiers.VisuStructClientData,
					_identifiers.TableIdentifiers.VisuStructElementCallParam,
					_identifiers.VisuStructPoint, 
					stNumpadKeypadVars,
					stOpenAllUsed);
		}

		/// <summary>
		/// Builds the method body as a CASE on the runtime call type: 0 initializes, 1 updates, 2
		/// handles input and 3 registers variables at the data server.
		/// </summary>
		public string GenerateInitFbInitializeImplementation(string stMethodName, bool bImplicit)
		{
			StringBuilder sbImplementation = new StringBuilder();
			// dwFlags carries the address of the element call parameter structure.
			sbImplementation.AppendLine("pElementCallParam := dwFlags;");
			// The runtime upper bound is derived from the row header column; e.g. RowCount 10 and
			// first row index 1 give 10. Update statements check against it.
			sbImplementation.AppendLine("iUpperArrayBound := pTable^.m_RowHeaderColumn.RowCount + pTable^.m_iFirstRowIndex - 1;");
			sbImplementation.AppendLine("CASE pElementCallParam^.iCallType OF");
			sbImplementation.Append(0).AppendLine(":");
			// The initialization branch must be generated before the update branch, because it
			// sets _bArrTemplateUsed, which the update branch reads.
			sbImplementation.Append(CreateInitializationStatements());
			sbImplementation.Append(1).AppendLine(":");
			sbImplementation.Append(CreateUpdateStatements());
			sbImplementation.Append(2).AppendLine(":");
			// Case-insensitive because ST identifiers are. The input branch fills it and the
			// register branch reads it, so their generation order matters.
			Dictionary<string, object> inputActionUsedExpressions = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
			sbImplementation.Append(CreateHandleInputStatements(inputActionUsedExpressions));
			sbImplementation.Append(3).AppendLine(":");
			sbImplementation.Append(CreateRegisterStatements(inputActionUsedExpressions));
			sbImplementation.AppendLine("END_CASE");

			if (_visuElem is IVisualElem5 && _stVariableName != null)
			{
				IVisualElem5 vElem5 = (IVisualElem5)_visuElem;
				object arrayVarType = vElem5.GetAdditionalData("ArrayVarType");
				if (arrayVarType != null && arrayVarType is string)
				{
					string errMsg = string.Format(Strings.TableArrayTypeMismatch_Error,_stVariableName,_visuElem.InstanceName);
					sbImplementation.AppendFormat("{{assert(hastype(variable:{0}, {1}), '{2}')}}", _stVariableName, arrayVarType,errMsg);
				}
			}

			StringBuilder sbRes = new StringBuilder();
			if (_lstCompileErrors.Count > 0)
			{
				foreach (string compileError in _lstCompileErrors)
				{
					sbRes.AppendFormat("{{error '{0}' show_compile}}", compileError);
				}
				return sbRes.ToString();
			}
			else
			{
				// The body first converts pVisElement to the table pointer and fetches the client
				// data, which all branches use.
				return string.Format(
				"\r\npTable := pVisElement;\r\n"
				+"pClientData := pTable^.GetClientData();\r\n\r\n{0}\r\n", sbImplementation);
			}
		}

		/// <summary>
		/// Emits branch 0. It wires each column's cell arrays, data pointers, row stride and text
		/// variables into the table, initializes toggle and tap inputs, sets up the row header and
		/// expands the text assignments for each row.
		/// </summary>
		private string CreateInitializationStatements()
		{
			StringBuilder allTheStatements = new StringBuilder();
			string stStatement = null;
			string stCellDataExpression = null;
			int iFirstIndex = _tableComplexElementDelegate.GetVisualElemMemberIntValue("FirstRowIndex", 0);

			stStatement = string.Format("pTable^.m_iFirstRowIndex := {0};\n", iFirstIndex);
			allTheStatements.Append(stStatement);

			int iCol = -1;
			IStructuredTypeNode columnNode = null;
			int i = 0;
			// Recreated on every call, so each column's template flag comes from this pass.
			_bArrTemplateUsed = new bool[_iCountColumns];
			bool bUseTogge = false;
			bool bUseTap = false;
			for (int i1 = 0; i1 < _iCountColumns; i1++)
			{
				iCol = _tableComplexElementDelegate.GetNextSelectedColumnIndex(iCol);
				stStatement = string.Format("pTable^.Columns.Column^[{0}].m_arrCells := ADR({1}{2});\n",
						i1, SIMPLE_VAR_NAME_PREFIX, i1);
				allTheStatements.Append(stStatement);

				stStatement = string.Format("pTable^.Columns.Column^[{0}].m_iCountCells := {1};\n",
						i1,  _iCountVisibleRows);
				allTheStatements.Append(stStatement);

				// Second row index, used to measure the data stride. On V3.5 or later it is
				// clamped to the column's last row, so a column with RowCount 1 and first index 0
				// gets second index 0 instead of 1.
				int iSecondIndex = iFirstIndex+1;

				if (CompilerVersions.GE_V35)
				{
					int iColRowCount = _tableComplexElementDelegate.GetVisualElemMemberIntValue("Columns.Column.[" + i1 + "].RowCount", 1);
					iSecondIndex = Math.Min(iSecondIndex, iFirstIndex + iColRowCount - 1);
				}

				// Expression columns point at their helper cell variables; other columns point at
				// elements of the bound data variable.
				if (CompilerVersions.GE_V34_3 && _htExpressionTextVariables.ContainsKey(iCol))
				{
					stCellDataExpression = GetCellHelpVar(iCol,iFirstIndex);
					stStatement = string.Format("pTable^.Columns.Column^[{0}].m_pFirstCellData := ADR({1});\n",
						i1, stCellDataExpression);
					allTheStatements.Append(stStatement);

					stCellDataExpression = GetCellHelpVar(iCol,iSecondIndex);
				}
				else
				{
					stCellDataExpression = CodeGenerationTableDefinition.TypeNodeTreeUtilities.GetColumnDataVariable(iCol, iFirstIndex, _visuElem, _tableComplexElementDelegate);
					stStatement = string.Format("pTable^.Columns.Column^[{0}].m_pFirstCellData := ADR({1});\n",
						i1, stCellDataExpression);
					allTheStatements.Append(stStatement);

					stCellDataExpression = CodeGenerationTableDefinition.TypeNodeTreeUtilities.GetColumnDataVariable(iCol, iSecondIndex, _visuElem, _tableComplexElementDelegate);
				}

				stStatement = string.Format("pTable^.Columns.Column^[{0}].m_pSecondCellData := ADR({1});\n",
						i1, stCellDataExpression);
				allTheStatements.Append(stStatement);

				// The column type is taken from the second cell expression, which is the first
				// cell when the index is clamped.
				stStatement = string.Format("pTable^.Columns.Column^[{0}].ColumnType := __TYPEOF({1});\n",
						i1, stCellDataExpression);
				allTheStatements.Append(stStatement);

				// The line offset is the address difference between the second and the first cell,
				// i.e. the step between adjacent rows; a clamped single-row column gets 0.
				stStatement = string.Format("pTable^.Columns.Column^[{0}].m_iLineOffset := "
					+ "pTable^.Columns.Column^[{1}].m_pSecondCellData - pTable^.Columns.Column^[{2}].m_pFirstCellData;\n",
					i1, i1, i1);
				allTheStatements.Append(stStatement);

				stStatement = string.Format("pTable^.Columns.Column^[{0}].m_arrVisuFbAnalyzeTextVars := ADR({1}{2});\n",
						i1, TEXTVAR_VAR_NAME_PREFIX, i1);
				allTheStatements.Append(stStatement);
				
				columnNode = CodeGenerationTableDefinition.TypeNodeTreeUtilities.GetColumnNode(iCol, _visuElem);
				//use i1 instead of iCol when referencing the variables, because all variables are assigned with consecutive indizes starting with 0
				for (int j = 0; j < CodeGenerationTableDefinition.VariableInitializationMapping.MAPPINGS.Length; j++)
				{
					// The template flag is set inside the mapping loop, so with an empty MAPPINGS
					// array it stays false and the update branch drops that column's statements.
					if (columnNode != null &&
						CodeGenerationTableDefinition.TypeNodeTreeUtilities.IsColumnNodeSelected(columnNode) &&
						CodeGenerationTableDefinition.TypeNodeTreeUtilities.IsTemplateSelected(columnNode))
					{
						_bArrTemplateUsed[i1] = true;
						if (CodeGenerationTableDefinition.TypeNodeTreeUtilities.IsVariableUsed(columnNode,CodeGenerationTableDefinition.VariableInitializationMapping.MAPPINGS[j].variableST))
						{
							// Links each row's simple element field to the matching element of the
							// array declared in GenerateInitFbDeclaration; e.g. column 0, row 2
							// points at element [2] of the array named with suffix 0.
							for (i = 0; i < _iCountVisibleRows; i++)
							{
								stStatement = string.Format("{0}{1}[{2}].{3} := ADR({4}{5}[{6}]);\n"
									, SIMPLE_VAR_NAME_PREFIX
									, i1
									, i
									, CodeGenerationTableDefinition.VariableInitializationMapping.MAPPINGS[j].variableST
									, CodeGenerationTableDefinition.VariableInitializationMapping.MAPPINGS[j].variableGenerated
									, i1 //Have to be the same index like generator
									, i //Have to be the same index like generator
									);
								allTheStatements.Append(stStatement);
							}
						}
					}
				}
				bUseTogge = _columnComplexInputs.HasComplexInput(CodeGenerationTableDefinition.ColumnComplexInput.TOGGLE, iCol);
				bUseTap = _columnComplexInputs.HasComplexInput(CodeGenerationTableDefinition.ColumnComplexInput.TAP, iCol);
				
				// Toggle inputs get Initialize(0) and tap inputs get Initialize() for every
				// visible row.
				for (i = 0; i < _iCountVisibleRows; i++)
				{
					if (bUseTogge)
					{
						stStatement = string.Format("{0}{1}[{2}].Initialize(0);", TOGGLE_VAR_NAME_PREFIX, i1, i);
						allTheStatements.AppendLine(stStatement);
					}
					if (bUseTap)
					{
						stStatement = string.Format("{0}{1}[{2}].Initialize();", TAP_VAR_NAME_PREFIX, i1, i);
						allTheStatements.AppendLine(stStatement);
					}
				}
			}
			// The row header column gets its text field array, its cell count and its label array.
			allTheStatements.Append("pTable^.m_RowHeaderColumn.m_arrCells := ADR(mTempElemsTextRowHeader);\n");
			stStatement = string.Format("pTable^.m_RowHeaderColumn.m_iCountCells := {0};\n", _iCountVisibleRows);
			allTheStatements.Append(stStatement);
			if (VisualOptionsWatcher.Singleton.UseUnicodeStrings &&
				((Version)Common.CompilerVersionManager.CompilerVersionToUse()) >= new Version(3, 3, 1, 0))
				allTheStatements.Append("pTable^.m_RowHeaderColumn.m_arrCellLabelsW := ADR(mTempElemsTextRowHeaderText);\n");
			else
			allTheStatements.Append("pTable^.m_RowHeaderColumn.m_arrCellLabels := ADR(mTempElemsTextRowHeaderText);\n");

			// Each text assignment is a format string whose {0} receives the visible row number,
			// so it is emitted once per row.
			string[] stArrTextAssignments = _textAssignmentList.GetAssignments();
			if (stArrTextAssignments != null)
			{
				for (int k = 0; k < stArrTextAssignments.Length; k++)
				{
					for (i = 0; i < _iCountVisibleRows; i++)
					{
						stStatement = string.Format(stArrTextAssignments[k], i);
						allTheStatements.Append(stStatement);
					}
				}
			}

			// Tooltip input handlers are wired only when input initialization statements were
			// produced.
			if (_inputStatementQueue.Count > 0)
			{
				iCol = -1;
				ITypeNode tooltipIndexNode = null;
				IBasicTypeNode tooltipIndexNodeAsBasicNode = null;
				for (int i1 = 0; i1 < _iCountColumns; i1++)
				{
					iCol = _tableComplexElementDelegate.GetNextSelectedColumnIndex(iCol);
					columnNode = CodeGenerationTableDefinition.TypeNodeTreeUtilities.GetColumnNode(iCol, _visuElem);
					// A column qualifies when its template has a non-empty string value at the
					// stTooltipIndex node. Every row's simple element in such a column then gets
					// the table's input handler.
					tooltipIndexNode = CodeGenerationTableDefinition.TypeNodeTreeUtilities.FindNodeByPathSuffix(columnNode, "stTooltipIndex");
					if (tooltipIndexNode != null && tooltipIndexNode is IBasicTypeNode)
					{
						tooltipIndexNodeAsBasicNode = (IBasicTypeNode)tooltipIndexNode;
						if (tooltipIndexNodeAsBasicNode.Value != null && tooltipIndexNodeAsBasicNode.Value is string &&
							((string)tooltipIndexNodeAsBasicNode.Value).Length > 0)
						{
							for (i = 0; i < _iCountVisibleRows; i++)
							{
								stStatement = string.Format("{0}{1}[{2}].m_pInputHandler := pTable^.prvGetInputHandler();", 
									SIMPLE_VAR_NAME_PREFIX, i1, i);
								allTheStatements.AppendLine(stStatement);
							}
						}
					}
				}
			}

			return allTheStatements.ToString();
		}

		/// <summary>
		/// Emits branch 1. It refreshes the helper cells of expression columns, wraps each queued
		/// update statement in a runtime row-range check and then appends the complex input
		/// updates.
		/// </summary>
		private string CreateUpdateStatements()
		{
			StringBuilder allTheStatements = new StringBuilder();

			// Trace output is emitted only for compilers below V3.4, and it is compiled only when
			// VISU_TRACETABLEINPUT is defined.
			if (CompilerVersions.LT_V34)
			{
				allTheStatements.AppendLine("{IF defined(VISU_TRACETABLEINPUT)}");
				allTheStatements.AppendLine("Visu_Output_4('pTable^.m_iFirstRowIndex = ',INT_TO_STRING(pTable^.m_iFirstRowIndex),', pTable^.m_iFirstVisibleRow = ',INT_TO_STRING(pTable^.m_iFirstVisibleRow));");
				allTheStatements.AppendLine("Visu_Output_2('iUpperArrayBound = ', INT_TO_STRING(iUpperArrayBound));");
				allTheStatements.AppendLine("{END_IF}");
			}

			// Every data row from FirstRowIndex to _iLastArrayIndex gets its helper cell
			// reassigned; e.g. row 3 of root column 2 gives cellVar2_3 := the expression with both
			// index tokens replaced by 3.
			if (0 < _htExpressionTextVariables.Count)
			{
				int iFirstIndex = _tableComplexElementDelegate.GetVisualElemMemberIntValue("FirstRowIndex", 0);
				int iRow;
				string stAssignVal;
				string stTextVar;

				foreach (KeyValuePair<int,string> colToTextVarExpr in _htExpressionTextVariables)
				{
					for (iRow = iFirstIndex; iRow <= _iLastArrayIndex; iRow++)
					{
						stAssignVal = colToTextVarExpr.Value;
						stAssignVal = _tableComplexElementDelegate.ReplaceTokenInString(stAssignVal, CodeGenerationTableDefinition.StatementQueue.INDEX_SUBSTRING, iRow.ToString());
						stAssignVal = _tableComplexElementDelegate.ReplaceTokenInString(stAssignVal, CodeGenerationTableDefinition.StatementQueue.ROWCONST_SUBSTRING, iRow.ToString());
						stTextVar = GetCellHelpVar(colToTextVarExpr.Key,iRow);
						allTheStatements.AppendLine(string.Format("{0} := {1};", stTextVar,stAssignVal));
					}
				}
			}

			string[] stArrUpdateStatements;
			string stTemplate = "mTempElemsSimple";
			int nameLength = 0;
			int openBracketIndex = 0;
			int iColIndex = 0;
			string iColStringValue = null;
			bool bUseTemplate = false;
			// Statements are drawn from the queue until it reports empty; GetNextStatements is
			// given the delegate.
			while (_updateStatementQueue.Count > 0)
			{
				stArrUpdateStatements = _updateStatementQueue.GetNextStatements(_tableComplexElementDelegate);
				if (stArrUpdateStatements != null)
				{
					for (int i = 0; i < stArrUpdateStatements.Length; i++)
					{
						bUseTemplate = false;
						//parse statement to get column index
						//search for substring of stArrUpdateStatements[i] that looks like "TempElemsSimple100["
						nameLength = stArrUpdateStatements[i].IndexOf(stTemplate) + stTemplate.Length;
						// The column number sits between the template prefix and the first '[';
						// e.g. 'mTempElemsSimple1[0].x := y' yields '1'. Text that is not a number
						// makes int.Parse throw, the exception is swallowed, and that statement is
						// dropped.
						openBracketIndex = stArrUpdateStatements[i].IndexOf("[") - nameLength;

						iColStringValue = null;
						if (nameLength >= 0 && openBracketIndex > 0)
						{
							iColStringValue = stArrUpdateStatements[i].Substring(nameLength, openBracketIndex);
						}
						if (iColStringValue != null)
						{
							try
							{
								iColIndex = int.Parse(iColStringValue);
								if (iColIndex >= 0 && iColIndex < _bArrTemplateUsed.Length)
								{
									bUseTemplate = _bArrTemplateUsed[iColIndex];
								}
							}
							catch { }
						}

						//skip statement if there is no template for the column
						if (bUseTemplate)
						{
							//as we "simulate" a array size of _iCountVisibleRows, it might be that the data array is of simple length (until V3.3 version), so
							//we have to make sure that the actual index is not out of bounds of the original variable's array
							allTheStatements.Append("iCurrArrayIndex := pTable^.m_iFirstRowIndex + pTable^.m_iFirstVisibleRow + ").Append(i).AppendLine(";");
							// The guard uses iCurrArrayIndex, built just above from the
							// statement's position i in the batch. For example, first row index 1,
							// first visible row 4 and i 2 give 7, which runs only if 7 lies within
							// 1..iUpperArrayBound.
							allTheStatements.AppendLine("IF iCurrArrayIndex >= pTable^.m_iFirstRowIndex AND iCurrArrayIndex <= iUpperArrayBound THEN");
							allTheStatements.AppendLine(stArrUpdateStatements[i]);
							allTheStatements.AppendLine("END_IF");
						}
					}
				}
			}

			//update the content for "complex inputs" like Template in ToggleInput and TapInput
			allTheStatements.AppendLine(CreateComplexInputUpdateStatements());

			return allTheStatements.ToString();
		}

		/// <summary>
		/// Collects update statements for every complex input of every column that has any.
		/// </summary>
		private string CreateComplexInputUpdateStatements()
		{
			StringBuilder allTheStatements = new StringBuilder();
			CodeGenerationTableDefinition.ColumnComplexInput[] columnComplexInput = null;

			int[] columns = _columnComplexInputs.GetColumns();
			if (columns != null)
			{
				for (int i = 0; i < columns.Length; i++)
				{
					columnComplexInput = _columnComplexInputs.GetColumnComplexInput(columns[i]);
					if (columnComplexInput != null)
					{
						for (int j = 0; j < columnComplexInput.Length; j++)
						{
							allTheStatements.AppendLine(CreateComplexInputUpdateStatements(columnComplexInput[j]));
						}
					}
				}
			}
			return allTheStatements.ToString();
		}

		/// <summary>
		/// Expands one complex input's statements once per visible row, retargeting the template
		/// access to the generated toggle or tap array of the consecutive column.
		/// </summary>
		private string CreateComplexInputUpdateStatements(CodeGenerationTableDefinition.ColumnComplexInput columnComplexInput)
		{
			StringBuilder allTheStatements = new StringBuilder();
			string[] stArrStatements = columnComplexInput.GetStatements();
			string stStatement = null;
			string stSearchSubStr = ".Template";
			int searchSubStrIdx = 0;
			string replacement = null;
			StringBuilder sbReplacement = null;

			//loop vars etc.
			int i = 0;

			//we get as parameter the colindex of the root (not adjusted to the selected columns), so collect the column value here
			int colIdx = columnComplexInput.GetColIndex();
			// Throws KeyNotFoundException if GenerateInitFbDeclaration did not map the column.
			int adjustedColIdx = _mapColIndex[colIdx];
			
			string stAdjustedVarNameTogg = "mTempToggleInput" + adjustedColIdx;
			string stInputVarNameTogg = "mTempToggleInput" + colIdx;
			string stAdjustedVarNameTap = "mTempTapInput" + adjustedColIdx;
			string stInputVarNameTap = "mTempTapInput" + colIdx;
			
			if (stArrStatements != null && stArrStatements.Length > 0)
			{
				for (int k = 0; k < stArrStatements.Length; k++)
				{
					stStatement = stArrStatements[k];
					// Data indexing becomes runtime row arithmetic, with ROWINDEX kept as a
					// placeholder for the visible row.
					stStatement = stStatement.Replace("INDEX]", "pTable^.m_iFirstRowIndex + pTable^.m_iFirstVisibleRow + ROWINDEX]");
					
					// Everything up to and including '.Template' is replaced by the input's array
					// element; e.g. input name N in root column 2 gives mTempNInput2[ROWINDEX]
					// followed by the rest of the statement.
					searchSubStrIdx = stStatement.IndexOf(stSearchSubStr);
					if (0 <= searchSubStrIdx)
					{
						stStatement = stStatement.Substring(searchSubStrIdx + stSearchSubStr.Length);
						replacement = string.Format("mTemp{0}Input{1}[ROWINDEX]",columnComplexInput.GetInputName(),columnComplexInput.GetColIndex());
						sbReplacement = new StringBuilder();
						sbReplacement.Append(replacement).Append(stStatement);
						stStatement = sbReplacement.ToString();
					}
					// Names built with the root index are then renamed to the consecutive index
					// used in the declarations.
					stStatement = stStatement.Replace(stInputVarNameTogg, stAdjustedVarNameTogg);
					stStatement = stStatement.Replace(stInputVarNameTap, stAdjustedVarNameTap);
					i = 0;
					// One copy is emitted per visible row, with ROWINDEX replaced by 0, 1 and so
					// on.
					for (; i < _iCountVisibleRows; i++)
					{
						allTheStatements.AppendLine(stStatement.Replace("ROWINDEX", string.Empty + i));
					}
				}
			}

			return allTheStatements.ToString();
		}

		/// <summary>
		/// Emits branch 2: a CASE on the consecutive column index containing a CASE on the input
		/// method, whose branches hold the adjusted action statements. Expressions the actions use
		/// are collected for registration.
		/// </summary>
		private string CreateHandleInputStatements(Dictionary<string, object> inInputActionUsedExpressions)
		{
			StringBuilder allTheStatements = new StringBuilder();
			
			int[] columns = _columnInputActions.GetColumns();
			CodeGenerationTableDefinition.ColumnInputAction[] columnInputActions = null;
			int actionType = 0;
			int colIdx = 0;
			if (columns != null)
			{
				// The row assignment and the per-column CASE are emitted only when there are
				// column input actions; complex input handling is appended either way.
				allTheStatements.AppendLine("iRow := pElementCallParam^.iRow;");
				if (CompilerVersions.LT_V34) //debug output
				{
					allTheStatements.AppendLine("{IF defined(VISU_TRACETABLEINPUT)}");
					// Newer compilers use the library's concat identifier instead of plain CONCAT.
					if(CompilerVersions.GE_V33_1_20)
					{
						allTheStatements.AppendLine(string.Format("Visu_Output({0} ({0} ({0} ('ElementCall: iRow ', INT_TO_STRING(iRow)), {0} (', iCol ', INT_TO_STRING(pElementCallParam^.iColumn))), {0} (', iMethod ', DWORD_TO_STRING(pElementCallParam^.iMethod))));",
							_identifiers.StandardConcat));
					}
					else
					{
					   allTheStatements.AppendLine("Visu_Output(CONCAT (CONCAT (CONCAT ('ElementCall: iRow ', INT_TO_STRING(iRow)), CONCAT (', iCol ', INT_TO_STRING(pElementCallParam^.iColumn))), CONCAT (', iMethod ', DWORD_TO_STRING(pElementCallParam^.iMethod))));");
					}
					allTheStatements.AppendLine("{END_IF}");
				}
				allTheStatements.AppendLine("CASE pElementCallParam^.iColumn OF");
				for (int k = 0; k < columns.Length; k++)
				{
					colIdx = columns[k];
					// The CASE label is the consecutive index, while actions are still looked up
					// by the root index.
					colIdx = _mapColIndex[colIdx];
					allTheStatements.Append(colIdx).AppendLine(": CASE pElementCallParam^.iMethod OF");
					columnInputActions = _columnInputActions.GetColumnInputAction(columns[k]);
					if (columnInputActions != null)
					{
						for (int j = 0; j < columnInputActions.Length; j++)
						{
							actionType = columnInputActions[j].GetActionType();
							allTheStatements.Append(actionType).AppendLine(":");
							allTheStatements.AppendLine(AdjustInputStatements(columnInputActions[j]));

							string[] usedExpressions = columnInputActions[j].GetCollectedExpressions();
							if (usedExpressions != null)
							{
								for (int m = 0; m < usedExpressions.Length; m++)
								{
									if (!inInputActionUsedExpressions.ContainsKey(usedExpressions[m]))
									{
										// Expressions that start with arrgenv and contain '[' are
										// left out, because AdjustInputStatements rewrites such
										// accesses to dialog locals. Duplicates are skipped
										// case-insensitively.
										if (!(usedExpressions[m].StartsWith("arrgenv", StringComparison.OrdinalIgnoreCase)
											&& usedExpressions[m].Contains("[")))
											inInputActionUsedExpressions.Add(usedExpressions[m], null);
									}
								}
							}
						}
					}
					allTheStatements.AppendLine("END_CASE");
				}
				allTheStatements.AppendLine("END_CASE");
			}

			allTheStatements.AppendLine(CreateHandleInputStatementsComplexInput());

			return allTheStatements.ToString();
		}

		/// <summary>
		/// Emits the complex input part of branch 2. For each column with a toggle or tap input,
		/// each of mouse down, enter, leave and up calls the matching handler with the row's simple
		/// element.
		/// </summary>
		private string CreateHandleInputStatementsComplexInput()
		{
			StringBuilder allTheStatements = new StringBuilder();

			int[] columns = _columnComplexInputs.GetColumns();
			int colIdx = 0;
			int adjustedColIdx = 0;
			bool bUseTogge = false;
			bool bUseTap = false;
			
			StringBuilder sbTogg = null;
			StringBuilder sbTap = null;
			StringBuilder sbSimple = null;

			if (columns != null)
			{
				// Mouse position and row are read once, before the CASE on the column.
				allTheStatements.AppendLine("ptMouse := pElementCallParam^.ptMouseCursor;");
				allTheStatements.AppendLine("iRow := pElementCallParam^.iRow;");

				allTheStatements.AppendLine("CASE pElementCallParam^.iColumn OF");

				for (int k = 0; k < columns.Length; k++)
				{
					colIdx = columns[k];
					//convert the colIdx of the root description to the adjusted index
					adjustedColIdx = _mapColIndex[colIdx];

					bUseTogge = _columnComplexInputs.HasComplexInput(CodeGenerationTableDefinition.ColumnComplexInput.TOGGLE, colIdx);
					bUseTap = _columnComplexInputs.HasComplexInput(CodeGenerationTableDefinition.ColumnComplexInput.TAP, colIdx);
					sbTogg = new StringBuilder();
					sbTogg.Append("mTempToggleInput").Append(adjustedColIdx).Append("[iRow]");
					sbTap = new StringBuilder();
					sbTap.Append("mTempTapInput").Append(adjustedColIdx).Append("[iRow]");
					sbSimple = new StringBuilder();
					sbSimple.Append("mTempElemsSimple").Append(adjustedColIdx).Append("[iRow]");

					// Columns with neither a toggle nor a tap input get no branch.
					if (bUseTogge || bUseTap)
					{
						allTheStatements.Append(adjustedColIdx).AppendLine(":");
						allTheStatements.AppendLine("CASE pElementCallParam^.iMethod OF");


						//mouse down
						allTheStatements.Append(CodeGenerationTableDefinition.ColumnInputAction.EXECUTEMOUSEDOWN).AppendLine(":");
						if (bUseTogge)
						{
							allTheStatements.Append(sbTogg).Append(".OnDown2(ptMouse, ");
							allTheStatements.Append(sbSimple).AppendLine(");");
						}
						if (bUseTap)
						{
							string switchByVersion = string.Format(
									"\r\n"
									+ "{{IF defined(variable:{0})}}\r\n"
									+ "\t{1}.OnDown(pClientData, {2});\r\n"
									+ "{{ELSE}}\r\n"
									+ "\t{1}.OnDown(pClientData);\r\n"
									+ "{{END_IF}}",
									_identifiers.VersionIdentifiers.VisuInputs_3_3_2_0,
									sbTap.ToString(),
									sbSimple.ToString());
							allTheStatements.Append(switchByVersion);
						}

						//mouse enter
						allTheStatements.Append(CodeGenerationTableDefinition.ColumnInputAction.EXECUTEMOUSEENTER).AppendLine(":");
						if (bUseTogge)
						{
							allTheStatements.Append(sbTogg).Append(".OnEnter2(");
							allTheStatements.Append(sbSimple).AppendLine(");");
						}
						if (bUseTap)
						{
							string switchByVersion = string.Format(
									"\r\n"
									+ "{{IF defined(variable:{0})}}\r\n"
									+ "\t{1}.OnEnter(pClientData, {2});\r\n"
									+ "{{ELSE}}\r\n"
									+ "\t{1}.OnEnter(pClientData);\r\n"
									+ "{{END_IF}}",
									_identifiers.VersionIdentifiers.VisuInputs_3_3_2_0,
									sbTap.ToString(),
									sbSimple.ToString());
							allTheStatements.Append(switchByVersion);
						}

						//mouse leave
						allTheStatements.Append(CodeGenerationTableDefinition.ColumnInputAction.EXECUTEMOUSELEAVE).AppendLine(":");
						if (bUseTogge)
						{
							allTheStatements.Append(sbTogg).Append(".OnLeave2(");
							allTheStatements.Append(sbSimple).AppendLine(");");
						}
						if (bUseTap)
						{
							string switchByVersion = string.Format(
									"\r\n"
									+ "{{IF defined(variable:{0})}}\r\n"
									+ "\t{1}.OnLeave({2});\r\n"
									+ "{{ELSE}}\r\n"
									+ "\t{1}.OnLeave();\r\n"
									+ "{{END_IF}}",
									_identifiers.VersionIdentifiers.VisuInputs_3_3_2_0,
									sbTap.ToString(),
									sbSimple.ToString());
							allTheStatements.Append(switchByVersion);
						}

						//mouse up
						allTheStatements.Append(CodeGenerationTableDefinition.ColumnInputAction.EXECUTEMOUSEUP).AppendLine(":");
						if (bUseTogge)
						{
							allTheStatements.Append(sbTogg).Append(".OnUp2(ptMouse, ");
							allTheStatements.Append(sbSimple).AppendLine(");");
						}
						if (bUseTap)
						{
							allTheStatements.Append(sbTap).AppendLine(".OnUp(pClientData);");
						}

						allTheStatements.AppendLine("END_CASE");
					}
				}
				allTheStatements.AppendLine("END_CASE");
			}

			return allTheStatements.ToString();
		}

		/// <summary>
		/// Emits branch 3. For each requested row it activates or deactivates at the data server
		/// each column variable and each expression used by input actions, with row index tokens
		/// replaced at runtime.
		/// </summary>
		private string CreateRegisterStatements(Dictionary<string, object> inInputActionUsedExpressions)
		{
			StringBuilder sbContent = new StringBuilder();
			string stVisualNS = string.Empty;
			if (((Version)Common.CompilerVersionManager.CompilerVersionToUse()) >= new Version(3, 2, 1, 1))
			{
				stVisualNS = PELTELOR.ElreVia.VisualObject.Common.GVL_DATASERVERINTERN + ".";
			}
			if (CompilerVersions.GE_V33_1_10 && _iCountColumns <= 0)
			{
				// 0 columns is a hint/state for cut off all columns at runtime, especially columns to register at data server...
				return string.Empty;
			}

			// Implicit mode encloses the block, and all of it compiles only when g_DataServer
			// exists.
			sbContent.AppendLine("{implicit on}");
			sbContent.AppendLine(string.Format("{{IF defined(variable:{0}g_DataServer)}}",stVisualNS));
			sbContent.AppendLine(string.Format("{0}g_DataServer.BeginDataConfiguration(TRUE);",stVisualNS));
			sbContent.AppendLine("bUnregister := pElementCallParam^.bUnregister;");
			sbContent.AppendLine("FOR i := pElementCallParam^.iStartRow TO pElementCallParam^.iEndRow DO");

			int iCol = -1;
			string stVarName = null;
			string stStatement = null;
			Dictionary<string, object> byVarNameRegisteredVars = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
			// byVarNameRegisteredVars records column variable names so that the expression loop
			// below does not register them a second time. prvReplaceRowIndex replaces the row
			// index in each name at runtime.
			for (int j = 0; j < _iCountColumns; j++)
			{
				iCol = _tableComplexElementDelegate.GetNextSelectedColumnIndex(iCol);
				stVarName = CodeGenerationTableDefinition.TypeNodeTreeUtilities.GetColumnDataVariable(iCol, _visuElem);
				if (!byVarNameRegisteredVars.ContainsKey(stVarName))
				{
					byVarNameRegisteredVars.Add(stVarName, null);
				}
				stStatement = string.Format("sVariable := pTable^.prvReplaceRowIndex('{0}', i);", stVarName);
				sbContent.AppendLine(stStatement);
				stStatement = string.Format("{0}(ADR(sVariable), bUnregister);", _identifiers.Visu_FctActivateDataServerVar);
				sbContent.AppendLine(stStatement);
			}

            //DataServer Registration for usage in expressions
            foreach (string s in inInputActionUsedExpressions.Keys)
            {
                // Only expressions not already registered as column variables are activated.
                if (!byVarNameRegisteredVars.ContainsKey(s))
                {
                    stStatement = string.Format("sVariable := pTable^.prvReplaceRowIndex('{0}', i);", s);
                    sbContent.AppendLine(stStatement);
                    stStatement = string.Format("{0}(ADR(sVariable), bUnregister);", _identifiers.Visu_FctActivateDataServerVar);
                    sbContent.AppendLine(stStatement);
                }
            }


			sbContent.AppendLine("END_FOR");
			sbContent.AppendLine(string.Format("{0}g_DataServer.EndDataConfiguration();",stVisualNS));
			sbContent.AppendLine("{END_IF}");
			sbContent.AppendLine("{implicit off}");
			return sbContent.ToString();
		}

        /// <summary>
        /// Turns one column input action's statements into table code. It drops parent-visu
        /// assignments, retargets SetCallingElement to the row's simple element, replaces INDEX
        /// with the runtime row and rewrites dialog array accesses.
        /// </summary>
        private string AdjustInputStatements(CodeGenerationTableDefinition.ColumnInputAction columnInputAction)
		{
			int colIdx = columnInputAction.GetColIndex();
			string inVarName = "TempElemsSimple" + colIdx;
			colIdx = _mapColIndex[colIdx];
			string outVarName = "TempElemsSimple" + colIdx;
			string stStatements = columnInputAction.GetStatements();

            // Splitting on CR and LF with empty entries removed leaves one entry per non-empty
            // line.
            string[] lines = stStatements.Split(new string[] { "\r", "\n" }, StringSplitOptions.RemoveEmptyEntries);
			StringBuilder sbRes = new StringBuilder();
			int iIdx0 = 0;
			int iIdx1 = 0;
			
			if (lines != null && lines.Length > 0)
			{
				for (int i = 0; i < lines.Length; i++)
				{
					//do not use statement that is dealing with "genv" and ":= m_pParentVisu"
					iIdx0 = lines[i].IndexOf("genv");
					iIdx1 = lines[i].IndexOf(":= m_pParentVisu;");
					// A line is dropped only when 'genv' occurs before ':= m_pParentVisu;'; if
					// either text is missing, the line is kept.
					if ( 0 > iIdx0 || 0 > iIdx1 || iIdx0 >= iIdx1)
					{
						sbRes.AppendLine(lines[i]);
					}
				}
			}
			stStatements = sbRes.ToString();

			//statement-> ARG_INFO("SetCallingElement : CALL THE FUNCTION FROM INPUT TO ASSIGN THE CURRENT ELEMENT AS
			//				CALLING ELEMENT", Column.[0].Template.arrResources.sToggleImageName^.Value, inputVarRow1[INDEX].dwValue := m_curParam.ImgNameSpec);

			//simple and hard coded!
			string checkStatement = "SetCallingElement(";
			// Text between 'SetCallingElement(' and the next 'Column.[' is removed. Then
			// 'Column.[0].Template' becomes 'mTempElemsSimple0[iRow]' and the root name is renamed
			// to the consecutive one; these replacements act on the whole text.
			int idx = stStatements.IndexOf(checkStatement);
			if (0 <= idx)
			{
				int start = idx + checkStatement.Length;
				int stop = stStatements.IndexOf("Column.[", start);
				if (start <= stop)
				{
					stStatements = stStatements.Remove(start, stop - start);
					stStatements = stStatements.Replace("Column.[", "mTempElemsSimple");
					stStatements = stStatements.Replace("].Template", "[iRow]");
					stStatements = stStatements.Replace(inVarName, outVarName);
				}
			}

			// INDEX becomes the runtime data row: first row index plus first visible row plus the
			// clicked row.
			string stRowIdx = "(pTable^.m_iFirstRowIndex + pTable^.m_iFirstVisibleRow + iRow)";

			if (CompilerVersions.GE_V33_1_10)
			{
				stStatements = _tableComplexElementDelegate.ReplaceTokenInString(stStatements,
					"INDEX",
					stRowIdx);
            }
			else
			{
				stStatements = stStatements.Replace(
					"INDEX]",
					stRowIdx + ']');
			}

			// Each arrgenv array access is replaced by the dialog local declared by
			// GetNumpadKeypadVariables.
			stStatements = AdjustInputStatements(stStatements, "arrgenv1[", "dialogStruct1");
			stStatements = AdjustInputStatements(stStatements, "arrgenv2[", "dialogManager");
			stStatements = AdjustInputStatements(stStatements, "arrgenv3[", "visualisationDialog");
			stStatements = AdjustInputStatements(stStatements, "arrgenv4[", "dialogStruct2");

			return stStatements;
		}

		/// <summary>
		/// Replaces every occurrence of the prefix, through the next ']', with the replacement;
		/// e.g. 'arrgenv1[5].x' with prefix 'arrgenv1[' and 'dialogStruct1' becomes
		/// 'dialogStruct1.x'. The search restarts one character after the insertion point.
		/// </summary>
		private string AdjustInputStatements(string stStatements, string stSearchPrefix, string stReplaceWith)
		{
			int idx0 = stStatements.IndexOf(stSearchPrefix);
			int idx1 = 0;
			for (; idx0 >= 0;idx0 = stStatements.IndexOf(stSearchPrefix, idx0+1))
			{
				//found compatible assignment from column input action, so "fix" the array access value for VisuDialogs.Numpad
				
				//search closing "]" after idx
				idx1 = stStatements.IndexOf("]", idx0+1);
				//remove array access
				stStatements = stStatements.Remove(idx0, idx1-idx0 + 1);
				//insert replacement value
				stStatements = stStatements.Insert(idx0, stReplaceWith);
			}
			
			return stStatements;
		}

		/// <summary>
		/// Scans the element's input actions for references to the numpad or keypad dialogs and
		/// returns the matching local declarations, or an empty string when neither dialog is
		/// referenced.
		/// </summary>
		private string GetNumpadKeypadVariables()
		{
			//get the available input events of the current visu element
			IInputEvent[] inputEvents = null;
			bool bUsingNumpad = false;
			bool bUsingKeypad = false;
			string stMainUsedDialog = null;
			string stOtherDialog = null;
			if (_visuElem is IVisualElem5)
			{
				inputEvents = ((IVisualElem5)_visuElem).InternalInputEvents;
			}

			if (inputEvents != null && inputEvents.Length > 0)
			{
				IInputAction[] arrActions = null;
				IInputActionReferencesVisualizations actionRefsDialog = null;
				string[] dialogNames = null;
				for (int i = 0; i < inputEvents.Length; i++)
				{
					arrActions = inputEvents[i].Actions;
					if (arrActions != null && arrActions.Length > 0)
					{
						for (int j = 0; j < arrActions.Length; j++)
						{
							//show overlay dialog
							if (arrActions[j] is IInputActionReferencesVisualizations)
							{
								actionRefsDialog = (IInputActionReferencesVisualizations)arrActions[j];
								dialogNames = actionRefsDialog.ReferencedVisuNames;
								if (dialogNames != null && dialogNames.Length > 0)
								{
									for (int k = 0; k < dialogNames.Length; k++)
									{
										// Names are compared case-sensitively, and the first
										// dialog found becomes the main one that dialogStruct1
										// points to.
										if ("VisuDialogs.Numpad".Equals(dialogNames[k]))
										{
											bUsingNumpad = true;
											if (stMainUsedDialog == null)
											{
												stMainUsedDialog = "VisuDialogs.Numpad";
												stOtherDialog = "VisuDialogs.Keypad";
											}
										}
										if ("VisuDialogs.Keypad".Equals(dialogNames[k]))
										{
											bUsingKeypad = true;
											if (stMainUsedDialog == null)
											{
												stMainUsedDialog = "VisuDialogs.Keypad";
												stOtherDialog = "VisuDialogs.Numpad";
											}
										}
									}
								}
							}
						}
					}
				}
			}

			StringBuilder sbRes = new StringBuilder();
			if (bUsingNumpad || bUsingKeypad)
			{
				sbRes.AppendFormat("\tdialogStruct1 : POINTER TO {0}_VISU_STRUCT", stMainUsedDialog).AppendLine(";");
				sbRes.AppendLine("\tdialogManager : VisuElems.IDialogManager;");
				sbRes.AppendLine("\tvisualisationDialog : VisuElems.IVisualisationDialog;");

				// dialogStruct2 points to the other dialog only when both are referenced. For
				// example, keypad found first and then numpad gives dialogStruct1 for the keypad
				// struct and dialogStruct2 for the numpad struct.
				if (bUsingNumpad && bUsingKeypad)
				{
					sbRes.AppendFormat("\tdialogStruct2 : POINTER TO {0}_VISU_STRUCT", stOtherDialog).AppendLine(";");
				}
			}
			return sbRes.ToString();
		}

		/// <summary>
		/// Names helper cell variables by root column and data row; e.g. column 2, row 5 gives
		/// cellVar2_5. Declaration, initialization and update must all use this method.
		/// </summary>
		private string GetCellHelpVar(int iCol, int iRow)
		{
			return string.Format("cellVar{0}_{1}",iCol,iRow);
		}
	}
}
