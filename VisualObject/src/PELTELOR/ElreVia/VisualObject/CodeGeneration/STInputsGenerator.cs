using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Text;
using System.Xml;
using System.IO;
using PELTELOR.ElreVia.Utilities;
using PELTELOR.ElreVia.VisualElem;
using PELTELOR.ElreVia.VisualObject.ExternalLibInterface;
using PELTELOR.ElreVia.VisualObject.CodeGeneration.Utils;

namespace PELTELOR.ElreVia.VisualObject.CodeGeneration
{
	/// <summary>	Creates ST-Inputs</summary>
	public class STInputsGenerator
	{
    /// <summary>	Complex inputs are cached,
    /// to ensure, that same methods exist (e.g. initialize)</summary>
    ComplexInputsCache _complexInputsCache = new ComplexInputsCache();
		/// <summary>	The cg context.</summary>
    CodeGenContext _cgContext = null;
		ComplexInputInstanceList _complexInputInstances = null;
    private CodeGenerationTableDefinition.ColumnInputActions m_ColumnInputActions = null;
    bool _bOptimization = true;

    /// <summary>Constructor</summary>
    /// <param name="cgCon">Code generation context</param>
    public STInputsGenerator(CodeGenContext cgCon)
    {
      if (cgCon == null)
      {
        throw new ArgumentNullException("cgCon");
      }
      _cgContext = cgCon;
      _complexInputInstances = new ComplexInputInstanceList(_cgContext.IdentifierGenerator);
    }

    /// <summary>Sets the column input actions that collect the generated input action code.</summary>
    /// <param name="theColumnInputActions">the column input actions, or null</param>
    internal void SetColumnInputActions(CodeGenerationTableDefinition.ColumnInputActions theColumnInputActions)
    {
      m_ColumnInputActions = theColumnInputActions;
    }
    /// <summary>CMPVISU41 ONLY!</summary>
    /// <param name="bOptimization">true, : default, create optimized code</param>
    internal void SetOptimization(bool bOptimization)
    {
      this._bOptimization = bOptimization;
    }

    #region Code generation methods

    /// <summary>	Generates the st code of the input fb.</summary>
    /// <param name="lUsedVariables">the list with variables to fill, var with name (string) and type (iso type, as a member first byte=di_x, di_b, di_d, di_r, di_s</param>
    /// <returns>	the generated code.</returns>
    public string GenerateLanguageModel( List<string>lUsedVariables)
    {
      FlatVisualElementList allElements = _cgContext.AllElementsFlat;

      InputsFbUtil inputsTable = new InputsFbUtil();

      // An empty array stands in when there is no interface info, so variable collection always
      // receives a non-null list of already declared variables.
      PELTELOR.ElreVia.VisualObject.CodeGeneration.Utils.VarInfo[] variables = new PELTELOR.ElreVia.VisualObject.CodeGeneration.Utils.VarInfo[0];
			if (_cgContext.InterfaceInfo != null)
			{
        inputsTable.AdditionalDeclarations = _cgContext.InterfaceInfo.InterfaceForInterfaceRedirection;
				variables = _cgContext.InterfaceInfo.Variables;
			}

			/// analyse variables needed for visualelemente
			VariableDeclarationTable varDecls = CollectVariablesToDeclare(variables);

      InputsMethodContent initializeInfo = inputsTable[InputsFbUtil.InitializeMethodName];
      // Initialize always starts with the call to the base implementation. Complex input
      // initialize calls and once-per-visualization code are appended after it.
      initializeInfo.AddMethodCode(-1,
        string.Format("SUPER^.Initialize({0});", InputsFbUtil.ParentVisuParameterVariable));

			//prepare for optimization
      ElementInstanceNameHelper nameHelperForInputs = null;
      List<string> oldInstanceNames = null;
      CodeOfInputActionOncePerVisuTable singletonCodeTable = new CodeOfInputActionOncePerVisuTable();

      if (_bOptimization)
      {
        nameHelperForInputs = new ElementInstanceNameHelper(allElements);
        oldInstanceNames = new List<string>( );
        if (CompilerVersions.GE_V32_0_4)
        {
          for (int iElemNr = 0; iElemNr < allElements.Count; iElemNr++)
          {
            IVisualElem elem = allElements[iElemNr].Element;
            string oldInstanceName = elem.InstanceName;
            oldInstanceNames.Add(oldInstanceName);
            // Instance names are swapped for array instance names only for the duration of code
            // generation, so element and hotkey code is generated against the array names. The
            // originals are kept by element index in oldInstanceNames and put back after hotkey
            // generation.
            elem.InstanceName = nameHelperForInputs.GetArrayInstanceName(oldInstanceName);
          }
        }
      }

			for (int iElemNr = 0; iElemNr < allElements.Count; iElemNr++)
    	{
      	IVisualElem elem = allElements[iElemNr].Element;
        GenerateInputForElement(elem, iElemNr, inputsTable, lUsedVariables, varDecls, _complexInputsCache, singletonCodeTable);
    	}

      //Hotkeys
      if (CompilerVersions.GE_V33_1_0 && _cgContext.VisualObject.Hotkeys.ConfiguredHotkeys.Count > 0)
      {
        // Hotkey generation shares the inputs table, the once-per-visualization table and
        // lUsedVariables, so its code and declarations end up in the same function block.
        PELTELOR.ElreVia.VisualObject.Hotkeys.STHotkeysCodeGeneration stHotkeys = new PELTELOR.ElreVia.VisualObject.Hotkeys.STHotkeysCodeGeneration(_cgContext.VisualObject.Hotkeys, _cgContext.VisualObject.MetaObject,
          inputsTable, singletonCodeTable, variables, lUsedVariables, (int)_cgContext.MajorLanguageModelVersion, _cgContext.Identifiers);

        stHotkeys.GenerateCode();
      }

      //optimization
      if (_bOptimization && CompilerVersions.GE_V32_0_4)
      {
        for (int iElemNr = 0; iElemNr < allElements.Count; iElemNr++)
        {
          IVisualElem elem = allElements[iElemNr].Element;
          // Relies on allElements keeping the same order and count as when the names were saved,
          // since names are matched purely by index.
          elem.InstanceName = oldInstanceNames[iElemNr];
        }
      }

      // Added only after all elements and hotkeys have run, because both can insert into
      // singletonCodeTable. Each action type's code therefore appears exactly once in Initialize,
      // after the SUPER^.Initialize call added earlier.
      initializeInfo.AddMethodCode(-1, singletonCodeTable.GetSingletonCode());

      // Declarations are written only after all code has been added, so every method used by
      // elements, hotkeys or Initialize is covered. Methods already declared are left alone.
      foreach (InputsMethodContent methodCode in inputsTable.AllUsedMethods)
      {
        MethodVariables visuMethodVariables = varDecls[methodCode.Method];
        if (!methodCode.IsAlreadyDeclared())
          methodCode.Declare(visuMethodVariables);
      }

      /// append complex input instance declaration to common inputsTable Declaratioms */
      inputsTable.AdditionalDeclarations += _complexInputInstances.Declarations;

      if (Common.CompilerVersionManager.CompilerVersionToUse() >= new Version(3, 3, 2, 0))
      {
        inputsTable.AdditionalDeclarations += varDecls.AdditionalDeclarations;
      }

      foreach (FlatVisualElementEntry flatEntry in allElements)
      {
        // This drops any previously generated language model belonging to each element's input
        // description before the new model is written.
        RemoveObsoleteLanguageModel(_cgContext.VisualObject.LanguageModelEntries, flatEntry.Element, _cgContext.VisualObject.MetaObject.ProjectHandle);
      }

      using (StringWriter wrOutput = new StringWriter())
      using (XmlTextWriter xmlwrOutput = new XmlTextWriter(wrOutput))
      {
        inputsTable.CreateLanguageModel(xmlwrOutput, _cgContext.VisualObject, varDecls);
        return wrOutput.ToString();
      }
    }

    /// <summary>	Gets the created input complex input instances.</summary>
    public ComplexInputInstanceList CreatedComplexInputInstances { get { return _complexInputInstances; } }

    #endregion

    #region Helper methods

    private void RemoveObsoleteLanguageModel(GeneratedLanguageModelEntriesData visuGuids, IVisualElem elem, int nProjectHandle)
    {
      GeneratedElementLanguageModelEntriesData entryOfElem = visuGuids.GetElementDataIfExisting(elem.Identification);
      if (entryOfElem != null)
      {
        var desc = entryOfElem.InputDescription;
        System.Diagnostics.Debug.Assert(desc != null);
        LanguageModelUtils.RemoveLanguageModelOfFbDesc(desc, nProjectHandle);
      }
    }

    private void ClearObsoleteGuids(GeneratedLanguageModelEntriesData visuGuids, IVisualElem elem)
    {
      GeneratedElementLanguageModelEntriesData entryOfElem = visuGuids.GetElementDataIfExisting(elem.Identification);
      if (entryOfElem != null)
      {
        entryOfElem.Reset();
			}
		}

		/// <returns>list off all input variables to declare</returns>
    private VariableDeclarationTable CollectVariablesToDeclare(PELTELOR.ElreVia.VisualObject.CodeGeneration.Utils.VarInfo[] alreadyDeclaredVars)
		{
      VariableDeclarationTable varDecls = new VariableDeclarationTable(alreadyDeclaredVars);
      // Sub-elements are only processed for variable collection when column input actions are set.
      varDecls.SetProcessSubElements(m_ColumnInputActions != null);
      varDecls.Collect(_cgContext.AllElementsFlat.FlatElements, _cgContext);
			return varDecls;
		}
		#endregion
		#region Static helper methods for inputs
		#region GenerateInput...

    private void GenerateInputForElement(IVisualElem elem, int iElemNr, InputsFbUtil inputsFb, List<string>lUsedVariables,
                                          VariableDeclarationTable varDecls, ComplexInputsCache complexInputsCache,
                                          CodeOfInputActionOncePerVisuTable singletonCodeTable)
		{
      IInputConfiguration inputconfig = null;
			// Without column input actions, the configuration is resolved through the context's
			// description trees. Otherwise it comes from the element alone.
			if (m_ColumnInputActions == null)
			{
        inputconfig = Utilities.GetInputConfiguration(elem, _cgContext.DescriptionTrees);

			}
			else
			{
				inputconfig = Utilities.GetInputConfiguration(elem);
			}
			if (HasConfiguredInputByInputConfiguration(inputconfig) == false)
			{
				// Elements with no configured input but standard input handling still answer
				// GetElementInfo with 1 for their element number.
				if (inputconfig != null && inputconfig.StandardInputhandling)
				{
          inputsFb["GetElementInfo"].AddMethodCode(iElemNr, "GetElementInfo := 1; RETURN;"); /*lets configuration do this job*/
				}
				return; /* no input configuration found, no inputs so far */
			}
      STElementInputsGenerator generator = new STElementInputsGenerator(inputsFb,
                                                              _complexInputInstances, elem, inputconfig, iElemNr, varDecls,
                                                              Common.GetVisuInputFbName(_cgContext.VisualObject.MetaObject.Name),
                                                              complexInputsCache,
                                                              singletonCodeTable);
      generator.SetColumnInputActions(m_ColumnInputActions);
      generator.GenerateCode(lUsedVariables, _cgContext);
		}
		/// <summary>	Checks whether the input configuration contains any input.</summary>
		/// <param name="config">the input configuration to check.</param>
		/// <returns>	true if the specified configuration has any input.</returns>
    public static bool HasConfiguredInputByInputConfiguration(IInputConfiguration config)
		{
			if (config == null)
			{
				return false;
			}
			// Any complex input counts as configured input, whereas an input event only counts
			// once it has at least one action.
			if (config.ComplexInputs.Length > 0)
			{
				return true;
			}
			foreach (IInputEvent ev in config.InputEvents)
			{
				if (ev.Actions.Length > 0)
				{
					return true;
				}
			}
			return false;
		}
		#endregion
		#endregion

    /// <summary>This class encapsulated the input generation for a single visualization element</summary>
    class STElementInputsGenerator
    {
       InputsFbUtil _inputsTable;
      IVisualElem _elem;
      ComplexInputInstanceList _complInstList;
      VariableDeclarationTable _varDeclarations;
      string _stInputFbName;
      ComplexInputsCache _complexInputsCache;
      /// <summary>
      /// basis for visual source positions
      /// </summary>
      VisualSourcePosition _sourcePosBase;
      IInputConfiguration _inputconfig;
      CodeOfInputActionOncePerVisuTable _singletonCode;
      int _iElemNr;
      private CodeGenerationTableDefinition.ColumnInputActions m_ColumnInputActions = null;

      /// <summary>Constructor</summary>
      /// <param name="inputs">the input table into which the result is generated</param>
      /// <param name="instList">list with encountered complex input instances</param>
      /// <param name="elem">the visualization element for which the inputs are to be generated</param>
      /// <param name="inputconfig">the input configuration of the visu elment</param>
      /// <param name="iElemNr">the visu element number within the visualization</param>
      /// <param name="varDecls">variable declaration table. to be filled with used variables within this visu element input event actions</param>
      /// <param name="stInputFbName">the name of the generated visu input specific function block</param>
      /// <param name="complexInputsCache">caches the known (the already encountered) complex inputs. they are instances</param>
      /// <param name="singletonCode">singleton code of input actions that should only appear once in a visualization</param>
      public STElementInputsGenerator(InputsFbUtil inputs, ComplexInputInstanceList instList, IVisualElem elem, IInputConfiguration inputconfig, int iElemNr, VariableDeclarationTable varDecls, 
        string stInputFbName, ComplexInputsCache complexInputsCache, CodeOfInputActionOncePerVisuTable singletonCode)
      {
        Debug.Assert(inputs != null);
        Debug.Assert(varDecls != null);
        Debug.Assert(iElemNr >= 0);
        Debug.Assert(stInputFbName != null && stInputFbName.Length > 0);
        Debug.Assert(complexInputsCache != null);
        Debug.Assert(singletonCode != null);
        _stInputFbName = stInputFbName;
        _iElemNr = iElemNr;
        _varDeclarations = varDecls;
        _inputsTable = inputs;
        _elem = elem;
        _inputconfig = inputconfig;
        _complInstList = instList;
        _complexInputsCache = complexInputsCache;
        _singletonCode = singletonCode;
        // Each element gets its own base source position, derived from its element number and
        // flagged as configured input.
        _sourcePosBase = VisualSourcePosition.GetCompilePositionForElement(_iElemNr);
        _sourcePosBase.ConfiguredInput = true;
      }

      internal void SetColumnInputActions(CodeGenerationTableDefinition.ColumnInputActions theColumnInputActions)
      {
        m_ColumnInputActions = theColumnInputActions;
      }

      /// <summary>Generates the code for all inputs for one element</summary>
      /// <param name="lUsedVariables">the list with variables to fill, var with name (string) and type (iso type, as a member first byte=di_x, di_b, di_d, di_r, di_s</param>
      /// <param name="cgContext">the code generation context for this code generation run, needed to gather information for input action code generation</param>
      internal void GenerateCode(List<string>lUsedVariables, CodeGenContext cgContext)
      {
        Debug.Assert(lUsedVariables != null);
        Debug.Assert(cgContext != null);
        var inputEvents = _inputconfig.InputEvents;
        var complexInputs = _inputconfig.ComplexInputs;

        /// foreach of the events check for the input actions to be called upon the input event */
        int iEvent = 0;
        foreach (IInputEvent inputEvent in inputEvents)
        {
          if (GenerateCodeForInputEvent(inputEvent, iEvent, lUsedVariables, cgContext))
          {
            // Only events with at least one action advance the counter, so numbering stays
            // contiguous. Example: events with 0, 2 and 1 actions get numbers none, 0 and 1.
            iEvent++; /*count only existing input events (means with at least one action).*/
                      /* There would be problems with more than 0x100 events otherwise (e.g. generate the same method name twice) */
          }
        }

        /// generate code to call complex inputs parametrized with _eElement as an hooked element... */
        foreach (IComplexInput complInput in complexInputs)
        {
          GenerateCodeForComplexInput(complInput); /* only event methods are taken into account!*/
        }
      }

      private bool GenerateCodeForInputEvent(IInputEvent ev, int iEvent, List<string> lUsedVariables, CodeGenContext cgContext)
      {
        Debug.Assert(_sourcePosBase != null);
        Debug.Assert(cgContext != null);

        /// events without any action can be skipped */
        if (ev.Actions.Length == 0)
        {
          return false;
        }

        /// Add method code to inputs fb method with name ev.methodName*/
        InputsMethodContent activeMethod = _inputsTable[ev.MethodName];
        System.Diagnostics.Debug.Assert(activeMethod != null);

        /// set source position for the first input, which normally is an thirdparty input (therefore
        /// in second place in generated code for Element) */
        VisualSourcePosition sourcePos = (VisualSourcePosition)_sourcePosBase.Clone();
        sourcePos.ConfiguredInputEventNr = iEvent;

        int iAction = 0;
        foreach (IInputAction actInPut in ev.Actions)
        {
          VisualSourcePosition sourcePosition = (VisualSourcePosition)sourcePos.Clone();
          sourcePosition.ConfiguredInputActionNr = iAction;

          //special error marker if interface has been implemented instead of inherit
          if (ReflectionHelper.CheckImplementsInterface(actInPut, typeof(IInputActionHasDeclaration).FullName)
              && !ReflectionHelper.CheckImplementsInterface(actInPut, typeof(IInputActionHasDeclaration2).FullName))
          {
            string sst_Error = string.Format("{0}{{error '{1}' show_compile}}", sourcePosition.PositionPragma, Strings.Error_InputActionNoLongerSupportedDueToInterfaces);
            _inputsTable[ev.MethodName].AddMethodCode(-1, sst_Error);
          }
          else
          {

            // Must run before the action's own code is generated, so that once-per-visualization
            // code is registered for the first action of each type, whatever code that action
            // yields.
            _singletonCode.InsertCodeIfNeeded(actInPut);

            /// get variables to declare
            var alreadyDeclaredVisuVars = _varDeclarations[ev.MethodName];
            Debug.Assert(alreadyDeclaredVisuVars != null);

            IVariableToDeclare[] varsToDeclVisu = alreadyDeclaredVisuVars.GetVariablesToDeclare(actInPut);
            IVariableToDeclare[] varsToDeclaPou = _varDeclarations.GetVariablesToDeclare(actInPut);
            string code = actInPut.GenerateSTCode(new InputActionCodeGenerationData(cgContext.VisualObject.MetaObject.ProjectHandle, cgContext.VisualObject.MetaObject.ObjectGuid,
                                                                                    sourcePosition.Position, _elem, varsToDeclVisu, varsToDeclaPou, (int)cgContext.MajorLanguageModelVersion));

            if (code != null && code.Length > 0)
            {
              if (CompilerVersions.GE_V33_1_0)
                code = sourcePosition.PositionPragma + code;

              _inputsTable[ev.MethodName].AddMethodCode(_iElemNr, code);

              /// Collect variable expressions used in thirdparty inputs code and add them to the input fb
              /// for the compiler dependancy detection to find code in the current pou when thirdparty inputs
              /// within the visualization use them */
              VariableExpressionCollector expressionCollector = new VariableExpressionCollector(code, false);
              expressionCollector.Collect();
              lUsedVariables.AddRange(expressionCollector.CollectedExpressions);
              if (m_ColumnInputActions != null)
              {
                m_ColumnInputActions.AddColumnInputAction(new CodeGenerationTableDefinition.ColumnInputAction(ev.MethodName, code, _elem, expressionCollector.CollectedExpressions));
              }
            }
            iAction++;
          }
        }

        return true; /* processed input*/
      }

      private void GenerateCodeForComplexInput(IComplexInput inp)
      {
        /// add an instance for this element to the complex input list and obtain its name for the access on its methods */
        string instanceName = _complInstList.AddInstance(_elem, _stInputFbName, inp);

        /// access the initialize method and append an initialize call for the new complex input instance */
        const string method_Initialize = InputsFbUtil.InitializeMethodName;
        InputsMethodContent initializeMethodBody = _inputsTable[method_Initialize];
        /// do not go into this code section if complex input ( is ) not installed
        ComplexInputFbWrapper sourceFB = _complexInputsCache.GetByFbName(inp.ImplementationName);
        if (sourceFB == null)
        {
          string inpName = inp.Name;
          IComplexInput3 inp3 = inp as IComplexInput3;
          if (inp3 != null)
          {
            // The localized name is preferred in the error message when the input supports
            // IComplexInput3.
            inpName = inp3.LocalizedName; // segm 2068
          }
          string strError = String.Format(Strings.Error_ComplexInputNotInstalled_Pattern, inpName);
          string sst_Error = string.Format("{{error '{0}' show_compile}}", strError);

          initializeMethodBody.AddMethodCode(-1, sst_Error);
        }
        else
        {
          if (sourceFB.HasMethod(method_Initialize))
          {
            initializeMethodBody.AddMethodCode(-1, 
                                              string.Format("{0}.{1}({2});", instanceName, InputsFbUtil.InitializeMethodName,
              sourceFB.HasOwningElementInitializeParameter() ? "0" : "") );
          }

          /// pass initialize to the created instance
          /// for all methods, except the ones that return another result than 0 (non negative), we can just pass the call to the complex input instance (forward method)
          InputMethodCallForwarder forwarder = new InputMethodCallForwarder(sourceFB);
          string[] inputMethods = sourceFB.NeededEventMethods;
          // Every event method the complex input needs gets a forwarding call to this element's
          // instance, tagged with the element number.
          foreach (string methodCalled in inputMethods)
          {
            string inputMethodInstanceForwarder = forwarder.ForwardCall(instanceName, methodCalled);

            InputsMethodContent inputMethodBody = _inputsTable[methodCalled];
            inputMethodBody.AddMethodCode(_iElemNr, inputMethodInstanceForwarder);
          }
        }
      }
    } /*class STElementInputsGenerator*/
  } /*class STInputsGenerator*/


  class CodeOfInputActionOncePerVisuTable
  {
    StringBuilder _sbCode = new StringBuilder(5000);
    /// <summary>Dictionary of all codes, that were already inserted for once per visuallization inputactions</summary>
    Dictionary<Type, object> _dictActionTypes = new Dictionary<Type, object>();

    /// <summary>Inserts additional code for an input action, if it  hasn't been called before for this visualization and the input action </summary>
    /// <param name="action">the currently processed input action </param>
    public void InsertCodeIfNeeded(IInputAction action)
    {
      if (action == null)
      {
        throw new ArgumentNullException("action");
      }

      Type actionType = action.GetType();
      if (_dictActionTypes.ContainsKey(actionType))
      {
        return; /* skip, has already been added once */
      }
      
      // The type is recorded even when the action has no once-per-visualization code, so later
      // actions of that type skip the check as well. The registration is per action type across
      // all elements, not per instance.
      _dictActionTypes.Add(actionType, null);

      if (action is IInputActionHasCodeOncePerVisualization)
      {
        _sbCode.AppendLine((action as IInputActionHasCodeOncePerVisualization).GenerateSTCodeOncePerVisu());
      }
    }

    public string GetSingletonCode()
    {
      return _sbCode.ToString();
    }
  }

}
