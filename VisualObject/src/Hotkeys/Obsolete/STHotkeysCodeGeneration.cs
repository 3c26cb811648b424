/*
 * Turns the configured hotkeys of one visualization into Structured Text for the inputs function
 * block. GenerateCodeForHotkey builds one snippet per hotkey input: a standard action, a mouse
 * event sent to an element, or a compile warning when no action is set. GenerateHotkeyMethodCode
 * then takes the snippets already grouped by key and modifier and wraps each key group in
 * conditional blocks. It adds the text to the key-down or key-up method of the inputs block and
 * declares that method's variables. The flag computed once in the constructor decides whether
 * user-group checks are emitted at all.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Text;

using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.VisualElem;

using PELTELOR.ElreVia.VisualObject.CodeGeneration;
using PELTELOR.ElreVia.VisualObject.CodeGeneration.Obsolete;
using PELTELOR.ElreVia.Utilities;

namespace PELTELOR.ElreVia.VisualObject.Hotkeys.Obsolete
{
	/// <summary>
	/// Class for generating the Structured Text code for the <see cref="IHotkey"/>s 
	/// of a single visualization.
	/// </summary>
  class STHotkeysCodeGeneration : HotkeysCodeGeneration_Base
  {
    /// <summary>
    /// Receives the finished method code; it is indexed by method name in GenerateHotkeyMethodCode.
    /// </summary>
    private InputsFbUtil _inputsFb;
    /// <summary>
    /// Fixed at construction; when false, GenerateHotkeyMethodCode emits no user-group code,
    /// whatever the groups contain.
    /// </summary>
    private bool _bHasAccessRights;

    #region Construction

    /// <summary>
    /// Constructor
    /// </summary>
    internal STHotkeysCodeGeneration(
      IHotkeysConfiguration configuration,
      IMetaObject moProviding,
      InputsFbUtil inputsFb,
      InputActionsCodeOncePerVisuTable_Textual optSingletonCode,
      VarInfo[] optVisuItfVariables,
      List<string> lstUsedVariables,
      int iMajorLanguageModelVersion,
      PELTELOR.ElreVia.VisualObject.CodeGeneration.ILibraryIdentifiers idents
      )
      : base(configuration, moProviding, optSingletonCode, optVisuItfVariables, lstUsedVariables, iMajorLanguageModelVersion, idents)
    {
      _inputsFb = inputsFb;     
			_bHasAccessRights = CheckAccessRights(configuration);
		}

		/// <summary>
		/// Stops at the first input that is an IHotkeyInput2; an empty ConfiguredHotkeys gives
		/// false.
		/// </summary>
		private bool CheckAccessRights(IHotkeysConfiguration config)
		{
			bool bFound = false;
			foreach (IHotkeyInput input in config.ConfiguredHotkeys)
			{
				if (input is IHotkeyInput2)
				{
					bFound = true;
					break;
				}
			}
			return bFound;
		}

    #endregion

    #region GenerateHotkeyMethodCode

    protected override void GenerateHotkeyMethodCode(ICollection<SameKeyGroup> lstKeyInputs, bool bReactToKeyDown)
    {
      // With no groups, nothing is added to the method and its variables are not declared.
      if (lstKeyInputs.Count == 0)
        return;

			bool bHasAnyAccessRight = false;
			string stMethod = InputsFbUtil.GetMethodByHotkeyKeyDirection(bReactToKeyDown);

      StringBuilder sbCode = new StringBuilder(lstKeyInputs.Count * 1000);

			// The current user group is read into _dwUserGroup once, ahead of all key blocks, and
			// only when at least one group lists operable group ids.
			if (_bHasAccessRights)
			{
				foreach (SameKeyGroup group in lstKeyInputs)
				{
					if	(group.OperableGroupIds.Count > 0)
					{
						bHasAnyAccessRight = true;
						break;
					}
				}

				if (bHasAnyAccessRight)
				{
					sbCode.AppendLine("{IF defined(variable:Visu__VisualManager__GVL__3.__VisuUserMgmt_Exist)}");
					sbCode.AppendLine("_dwUserGroup := pClientData^.GlobalData.CurrentUserGroupId;");
					sbCode.AppendLine("{END_IF}");
				}
			}

      // generate Action calls
      foreach (HotkeysCodeGeneration_Base.SameKeyGroup groupInputsWithSameKey in lstKeyInputs)
      {
        string stQualifiedKeyVarName = HotkeysMappingTable.GetQualifiedKeyVariableName(groupInputsWithSameKey.CanonicalKeyName);

        // A key block compiles only if its key variable is defined; otherwise the ELSE branch
        // below emits a compile warning instead.
        sbCode.AppendLine("{IF defined(variable:" + stQualifiedKeyVarName + ")}");
				bool bHasLocalUserRightsCondition = false;
				if (_bHasAccessRights && groupInputsWithSameKey.OperableGroupIds.Count > 0)
				{
					string stLocCond;
					// The first comparison is always the all-bits-set value, written unsigned from
					// V35_5 on and as -1 before. For example, groups 2 and 5 give "IF
					// (_dwUserGroup = 4294967295 OR _dwUserGroup = 2 OR _dwUserGroup = 5) THEN".
					if (CompilerVersions.GE_V35_5)
						stLocCond = "IF (_dwUserGroup = 4294967295";
					else
						stLocCond = "IF (_dwUserGroup = -1";

					foreach (int GroupId in groupInputsWithSameKey.OperableGroupIds)
					{
						stLocCond += " OR _dwUserGroup = " + GroupId.ToString();
					}
					stLocCond += ") THEN";
					sbCode.AppendLine(stLocCond);
					// Remembered so the matching END_IF is written after the key check closes.
					bHasLocalUserRightsCondition = true;
				}

				sbCode.AppendLine("\tIF " + InputsFbUtil.KeyCodeVariable + " = " + stQualifiedKeyVarName + " THEN");
        // one condition per modifier combination
        foreach (HotkeysCodeGeneration_Base.SameKeyModifiersGroup sameModifierHotkeyInputs in groupInputsWithSameKey.SameModifierHotkeyInputs)
        {
          // Only the low three modifier bits are compared, with the modifier in hex. A modifier
          // value of 5 gives "(... AND 16#7) = 16#5".
          sbCode.AppendLine("\t\tIF (" + InputsFbUtil.KeyModifiersVariable + " AND 16#7" +
                            ") = 16#" + ((int)sameModifierHotkeyInputs.Modifier).ToString("X") + " THEN");
          foreach (HotkeyCode hotkeyCodeSnippet in sameModifierHotkeyInputs.CodeSnippets)
          {
            sbCode.AppendLine(hotkeyCodeSnippet.Code);
          }
          // Once the first matching modifier group has run its snippets, the method returns, so
          // later groups for the same key are not evaluated.
          sbCode.AppendLine("\t\t\tRETURN;");
          sbCode.AppendLine("\t\tEND_IF");
        }

				sbCode.AppendLine("\tEND_IF");
        if (bHasLocalUserRightsCondition)
					sbCode.AppendLine("END_IF");
				sbCode.AppendLine("{ELSE}");
        // not declared
        string stErrMsg = String.Format(Strings.Hotkey_KeyNotDefined_Message, groupInputsWithSameKey.CanonicalKeyName);

        // The warning is placed at the group's first key id, marked as a key position.
        VisualSourcePosition pos = new VisualSourcePosition(groupInputsWithSameKey.FirstKeyId);
				pos.IsHotkeyKeyPosition = true;
        sbCode.AppendLine("\t" + pos.PositionPragma + "{warning '" + stErrMsg + "' show_compile}");
        // END not declared
        sbCode.AppendLine("{END_IF}");

      }

      // The method is chosen by key direction, and the same name selects the declarations below,
      // so the code and its variables always land in the same method.
      InputsMethodContent methodContent = _inputsFb[stMethod];
      Debug.Assert(methodContent != null);

      methodContent.AddMethodCode(-1, sbCode.ToString());

      // The cast relies on CreateInputVariableDeclarationTable having produced the textual table.
      methodContent.Declare(((VariableDeclarationTable_Textual)_varDeclTable)[stMethod]);
    }

    #endregion

    #region Abstract methods from HotkeysCodeGeneration_Base

    /// <summary>
    /// Creates the language-specific table for input handling variable declarations.
    /// </summary>
    /// <param name="optVisuItfVariables">Optional constant variables that the visualization provides in the ST notation</param>
    protected override InputHandlingVariableDeclarationTable_Base CreateInputVariableDeclarationTable(IEnumerable<VarInfo> optVisuItfVariables)
    {
      // The optional interface variables are turned into an array for the textual table.
      return new VariableDeclarationTable_Textual(optVisuItfVariables.ToArr());
    }

    /// <summary>
    /// Creates the language-specific singleton table.
    /// </summary>
    protected override InputActionsCodeOncePerVisuTableBase CreateSingletonTable()
    {
      return new InputActionsCodeOncePerVisuTable_Textual();
    }

    /// <summary>
    /// Creates the data for the code generation for an <see cref="IInputAction"/>
    /// </summary>
    protected override InputActionCodeGenerationDataBase CreateInputActionData(int projectHandle, Guid objectGuid, long basePos, IVisualElem elem, IHotkey hotkey, IInputAction inputAction, int lmVersion)
    {
      // The hotkey's method selects which local variables the action needs; singleton variables
      // come from the whole table.
      InputHandlingMethodVariables inputMethodVariables = _varDeclTable[InputsFbUtil.GetMethodByHotkey(hotkey)];
      Debug.Assert(inputMethodVariables != null);

      IVariableToDeclare[] localVariablesToDeclare = inputMethodVariables.GetVariablesToDeclare(inputAction);
      IVariableToDeclare[] singletonVariablesToDeclare = _varDeclTable.GetVariablesToDeclare(inputAction);

      return new InputActionCodeGenerationData_Textual(projectHandle, objectGuid, basePos, elem, localVariablesToDeclare, singletonVariablesToDeclare, lmVersion);

    }

    /// <summary>
    /// Generates the Structured Text snippet for a single hotkey and adds it to <paramref name="lstSnippets"/>.
    /// </summary>
    protected override void GenerateCodeForHotkey(IHotkeyInput hotkey, List<HotkeyCode_Base> lstSnippets, VisualElementForHotkeysFinder finder)
    {
      Debug.Assert(hotkey != null);
      Debug.Assert(lstSnippets != null);
      Debug.Assert(finder != null);

      VisualSourcePosition pos = new VisualSourcePosition(hotkey.Id);
			pos.IsHotkeyActionPosition = true;

      StringBuilder sbCode = new StringBuilder();
      sbCode.Append(pos.PositionPragma);

      IExecuteMouseAction executeMouseAction = hotkey.InputAction as IExecuteMouseAction;
      IExecuteStandardAction executeAction = hotkey.InputAction as IExecuteStandardAction;

      // Checked in order: a standard action is used only if it wraps an inner action, then a mouse
      // action, and otherwise a warning.
      if (executeAction != null && executeAction.InputAction != null)
        sbCode.Append(GenerateStandardActionCodeSnippet(hotkey, finder, executeAction.InputAction, pos.Position));
      else if (executeMouseAction != null)
        GenerateMouseActionCode(sbCode, hotkey, finder);
      else
      {
				pos.IsHotkeyKeyPosition = true;
        sbCode.AppendFormat("{1}{{warning '{0}' show_compile}}", String.Format(Strings.Hotkey_NoInputActionConfigured, hotkey.Hotkey.CanonicalKeyName), pos.PositionPragma);
      }

      // sbCode should now contain the complete code for this hotkey
      if (sbCode.Length > 0)
      {
        // Only IHotkeyInput2 carries access rights into the snippet; other inputs pass null.
        if (hotkey is IHotkeyInput2)
        {
          IHotkeyInput2 accHk = hotkey as IHotkeyInput2;
          lstSnippets.Add(new HotkeyCode(accHk.Hotkey, accHk.Id, sbCode.ToString(), accHk.AccessRights));
        }
        else
          lstSnippets.Add(new HotkeyCode(hotkey.Hotkey, hotkey.Id, sbCode.ToString(), null));
      }
    }
		
		private void GenerateMouseActionCode(StringBuilder sb, IHotkeyInput hotkeyInput, VisualElementForHotkeysFinder finder)
		{
			bool bIsGenerated;

			string stErrMsg;
			VisualElem.IVisualElem elem = DetermineElementInstanceOrAddError(hotkeyInput, finder, out bIsGenerated, out stErrMsg);
			if (stErrMsg != null)
				sb.AppendLine(ErrorMsgAsPragmastatement(stErrMsg));

			PELTELOR.ElreVia.VisualEditor.Hotkeys.ExecuteMouseInputAction exeMausAction = hotkeyInput.InputAction as PELTELOR.ElreVia.VisualEditor.Hotkeys.ExecuteMouseInputAction;

			if (elem != null && exeMausAction != null)
			{
				Debug.Assert(bIsGenerated);

				InputHandlingMethodVariables inputMethodVariables = _varDeclTable[InputsFbUtil.GetMethodByHotkey(hotkeyInput.Hotkey)];
				Debug.Assert(inputMethodVariables != null);

				// Exactly two single-name variables are expected: first the temporary event, then
				// the elements pointer.
				IVariableToDeclare[] variablesToDeclare = inputMethodVariables.GetVariablesToDeclare(exeMausAction.CodeGenerationHelp);
				Debug.Assert(variablesToDeclare.Length == 2);
				Debug.Assert(variablesToDeclare[0].VariableNames.Length == 1);
				Debug.Assert(variablesToDeclare[1].VariableNames.Length == 1);

				string stTempEventVar = variablesToDeclare[0].VariableNames[0];
				string stElementsPtrVar = variablesToDeclare[1].VariableNames[0];

				// The pointer is set to the parent visualization, so the element is reached as
				// pointer^.InstanceName.
				sb.AppendFormat("{0} := {1};", stElementsPtrVar, InputsFbUtil.SpecialVariablesSingleton.ParentVisuVariable);

				string stElementAccess = String.Format("{0}^.{1}", stElementsPtrVar, elem.InstanceName);

				// The up flag is the inverse of ReactToKeyDown, so a key-down hotkey builds a
				// mouse-down event.
				GenerateHandleMouseEvent(sb, stElementAccess, stTempEventVar, !hotkeyInput.Hotkey.ReactToKeyDown);
			}

		}
		#endregion

		#region Private Help Methods

		/// <summary>
		/// Emits two statements: one fills the temporary event for the element, and one calls the
		/// element's HandleInput with the event's address.
		/// </summary>
		private void GenerateHandleMouseEvent(StringBuilder sb, string stElementAccess, string stTempEventVar, bool bUp)
    {
      Debug.Assert(sb != null);
      Debug.Assert(stElementAccess != null);
      Debug.Assert(stTempEventVar != null);

      // fill temporary variable
      sb.AppendLine(String.Format("{0}({1}, FALSE, {2}, {3});", 
        _idents.Visu_FctBuildMouseEventOnElem, // function
        stElementAccess,
        bUp == true ? "TRUE" : "FALSE",
        stTempEventVar));
      // call HandleInput
      sb.AppendLine(String.Format("{0}.{1}(ADR({2}));", stElementAccess, "HandleInput", stTempEventVar));
    }

		#endregion

		#region class HotkeyCode

		protected class HotkeyCode : HotkeyCode_Base
    {
      private string _stCode;

      public HotkeyCode(IHotkey hotkey, long lId, string stCode, List<IVisuAccessRightHotkeyInfo> AccessRights)
        : base(hotkey, lId, AccessRights)
      {
        // A null code is stored as empty, so Code never returns null.
        if (stCode == null)
          stCode = String.Empty;

        _stCode = stCode;
      }

      public string Code { get { return _stCode; } }
    }

    #endregion
  }

}
