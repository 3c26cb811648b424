using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Diagnostics;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.VisualEditor.Hotkeys;
using PELTELOR.ElreVia.VisualElem;
using PELTELOR.ElreVia.VisualObject.CodeGeneration;
using PELTELOR.ElreVia.VisualObject.CodeGeneration.Utils;

namespace PELTELOR.ElreVia.VisualObject.Hotkeys
{
    /// <summary>
    /// Handles the hotkeys code generation. <seealso cref="IHotkeysConfiguration"/>
    /// </summary>
    internal class STHotkeysCodeGeneration
    {
        /// <summary>
        /// Constructor for the hotkeys code generation module.
        /// </summary>
        /// <param name="configuration">The configuration to generate the hotkeys for.</param>
        /// <param name="moProviding">The meta object which generates the visulization.</param>
        /// <param name="inputsFb">An instance of <see cref="InputsFbUtil"/> which allows
        /// access to the <see cref="PELTELOR.ElreVia.VisualObject.CodeGeneration.InputsMethodContent"/> instances to 
        /// declarate the used variables within the methods.</param>
        /// <param name="optSingletonCode">
        /// An optional instance of <see cref="CodeOfInputActionOncePerVisuTable"/>
        /// with already collected input action code snippets and to store IOP code snippet from the actions. 
        /// May <c>NULL</c>.</param>
        /// <param name="optVisuItfVariables">
        /// An optional array of <see cref="VariableInfo"/> instances that contains visualization interface
        /// variables which were referenced by an action and which are to generated within the visu interface.
        /// May be <c>null</c>.
        /// </param>
        /// <param name="lstUsedVariables">
        /// A list to add the variables that are used within the actions.
        /// </param>
        /// <param name="iMajorLanguageModelVersion">Major version of the language model.</param>
        /// <param name="idents">
        /// The identifiers for built-in functionality names, buil-in messages and pragmas
        /// within the current language model ("Online" or "VisualObject").
        /// </param>
        internal STHotkeysCodeGeneration(IHotkeysConfiguration configuration, IMetaObject moProviding, 
            InputsFbUtil inputsFb, CodeOfInputActionOncePerVisuTable optSingletonCode, 
            VarInfo[] optVisuItfVariables, List<string> lstUsedVariables, 
            int iMajorLanguageModelVersion, ILibraryIdentifiers idents)
        {
            // Only the optional arguments may be null; everything else is required, and a null
            // fails here before any state is set.
            if (configuration == null)
                throw new ArgumentNullException("configuration");
            if (moProviding == null)
                throw new ArgumentNullException("moProviding");
            if (inputsFb == null)
                throw new ArgumentNullException("inputsFb");
            if (lstUsedVariables == null)
                throw new ArgumentNullException("lstUsedVariables");
            if (idents == null)
                throw new ArgumentNullException("idents");

            // An empty array stands in for null so the declaration table never receives null.
            if (optVisuItfVariables == null)
                optVisuItfVariables = new VarInfo[] { };

            this._hotkeys = configuration;
            this._moProviding = moProviding;
            this._inputsFb = inputsFb;
            this._lstUsedVariables = lstUsedVariables;
            this._varDeclTable = new VariableDeclarationTable(optVisuItfVariables);
            this._iMajorLanguageModelVersion = iMajorLanguageModelVersion;
            this._idents = idents;

            if (optSingletonCode != null)
            {
                this._singletonCode = optSingletonCode;
                this._bGenerateSingletonCode = false;
            }
            else
            {
                this._singletonCode = new CodeOfInputActionOncePerVisuTable();
                this._bGenerateSingletonCode = true;
            }
        }

        /// <summary>
        /// Generates the hotkeys codes.
        /// </summary>
        internal void GenerateCode()
        {
            // The helper objects are attached to action objects owned by the configuration, so
            // they must be detached even when generation throws.
            try
            {
                // This must run before the variables are collected and before any mouse action is
                // generated, because the mouse variables are looked up by CodeGenerationHelp.
                this.AssignHelperObjects();
                this._varDeclTable.CollectFromHotkeys(this._hotkeys, this._moProviding);

                VisualElementForHotkeysFinder finder = new VisualElementForHotkeysFinder(this._moProviding);

                List<HotkeyCode> lstCodeSnippets = new List<HotkeyCode>();

                foreach (IHotkeyInput hotkey in _hotkeys.ConfiguredHotkeys)
                {
                    this.GenerateCodeForHotkey(hotkey, lstCodeSnippets, finder);
                }

                {
                    ICollection<SameKeyGroup> lstOnDown, lstOnUp;
                    this.GenerateSortedHotkeys(lstCodeSnippets, out lstOnDown, out lstOnUp);

                    // Key-down and key-up hotkeys go into separate methods; a direction with no
                    // hotkeys adds nothing.
                    this.GenerateHotkeyMethodCode(lstOnDown, true);
                    this.GenerateHotkeyMethodCode(lstOnUp, false);

                    if (this._bGenerateSingletonCode)
                    {
                        this._inputsFb["Initialize"].AddMethodCode(-1, this._singletonCode.GetSingletonCode());
                    }
                }
            }
            finally
            {
                this.RemoveHelperObjects();
            }
        }

        /// <summary>
        /// Assigns <see cref="ExecuteMouseEventsDummyInputAction"/> instances to the <see cref="ExecuteMouseInputAction.CodeGenerationHelp"/> 
        /// property of each <see cref="ExecuteMouseInputAction"/> class configured in a hotkey. This is done to 
        /// have the hotkeys configuration as similar as possible to mouse input actions (by using this dummy action
        /// classes).
        /// </summary>
        private void AssignHelperObjects()
        {
            foreach (IHotkeyInput hotkey in _hotkeys.ConfiguredHotkeys)
            {
                ExecuteMouseInputAction ema = hotkey.InputAction as ExecuteMouseInputAction;
                if (ema != null)
                {
                    ema.CodeGenerationHelp = new ExecuteMouseEventsDummyInputAction(_idents);
                }
            }
        }

        /// <summary>
        /// Removes the assigned <see cref="ExecuteMouseEventsDummyInputAction"/> instances
        /// from <see cref="ExecuteMouseInputAction.CodeGenerationHelp"/> properties. See
        /// <see cref="AssignHelperObjects"/>.
        /// </summary>
        private void RemoveHelperObjects()
        {
            foreach (IHotkeyInput hotkey in _hotkeys.ConfiguredHotkeys)
            {
                ExecuteMouseInputAction ema = hotkey.InputAction as ExecuteMouseInputAction;
                if (ema != null)
                {
                    ema.CodeGenerationHelp = null;
                }
            }
        }

        private void GenerateHotkeyMethodCode(ICollection<SameKeyGroup> lstKeyInputs, bool bReactToKeyDown)
        {
            // With no key groups, no method code and no declarations are added.
            if (lstKeyInputs.Count == 0)
                return;

            string stMethodName = InputsFbUtil.GetMethodByHotkeyKeyDirection(bReactToKeyDown);
            
            // Each key can react to modifiers, so have an estimated increase
            StringBuilder sbCode = new StringBuilder(lstKeyInputs.Count * Heuristics.AvgCodeCharsPerHotkeyInput);

            foreach (SameKeyGroup kgroup in lstKeyInputs)
            {
                string stKeyVariable = HotkeysMappingTable.GetQualifiedKeyVariableName(kgroup.CanonicalKeyName);

                // The key's code sits inside a conditional-compilation block. If the key variable
                // is not defined, the ELSE branch emits a compile warning at the hotkey's key
                // position instead of code that cannot compile.
                sbCode.AppendLine(String.Format(System.Globalization.CultureInfo.InvariantCulture,
                    "{{IF defined(variable:{0})}}", stKeyVariable));

                sbCode.AppendLine(String.Format(System.Globalization.CultureInfo.InvariantCulture,
                    "\tIF {0} = {1} THEN", InputsFbUtil.KeyCodeVariable, stKeyVariable));

                foreach (SameKeyModifiersGroup groupModifiers in kgroup.SameModifierHotkeyInputs)
                {
                    // according to VC bit-masks we take all modifiers (VK_ALL) into account.
                    // For each same number of modifiers we have an IF ... ELSE / IF ... ELSE statement.
                    sbCode.AppendLine(String.Format(System.Globalization.CultureInfo.InvariantCulture,
                        "\t\tIF ({0} AND 16#{1:X}) = 16#{2:X} THEN", InputsFbUtil.KeyModifiersVariable, 
                        (int)HotkeyModifiers.VK_ALL, (int)groupModifiers.Modifier));

                    foreach (HotkeyCode hk in groupModifiers.CodeSnippets)
                    {
                        sbCode.AppendLine(hk.Code);
                    }

                    // After the first matching key and modifier group runs its snippets, the
                    // method returns, so no later group is tested.
                    sbCode.AppendLine("\t\t\tRETURN;");

                    sbCode.AppendLine("\t\tEND_IF");
                }

                sbCode.AppendLine("\tEND_IF");
                sbCode.AppendLine("{ELSE}");
                {
                    string stKey = kgroup.CanonicalKeyName;
                    string stMessage = String.Format(CultureInfo.CurrentCulture, Strings.Hotkey_KeyNotDefined_Message, stKey);

                    // The warning points at the first configured hotkey of this key group.
                    VisualSourcePosition pos = new VisualSourcePosition(kgroup.FirstKeyId);
                    pos.IsHotkeyKeyPosition = true;

                    sbCode.AppendLine(String.Format("\t{1}{{warning '{0}' show_compile}}", stMessage, pos.PositionPragma));
                }
                sbCode.AppendLine("{END_IF}");
            }

            // The assert exists only in debug builds; in a release build a missing method fails
            // with a NullReferenceException on the next line.
            InputsMethodContent method = this._inputsFb[stMethodName];
            Debug.Assert(method != null);

            method.AddMethodCode(-1, sbCode.ToString());
            // Declarations are added after all code for this direction has been appended.
            method.Declare(this._varDeclTable[stMethodName]);
        }

        private void GenerateSortedHotkeys(List<HotkeyCode> lstCodeSnippets, 
            out ICollection<SameKeyGroup> lstOnDown, out ICollection<SameKeyGroup> lstOnUp)
        {
            // Split key and modifiers      
            // KeyUp inputs
            Dictionary<string, SameKeyGroup> upHotkeyInputs = new Dictionary<string, SameKeyGroup>();

            // KeyDown inputs
            Dictionary<string, SameKeyGroup> downHotkeyInputs = new Dictionary<string, SameKeyGroup>();

            foreach (HotkeyCode snippet in lstCodeSnippets)
            {
                // Each direction is grouped separately because each ends up in its own method.
                Dictionary<string, SameKeyGroup> dictSameKeys = snippet.Key.ReactToKeyDown ?
                    downHotkeyInputs : upHotkeyInputs;

                SameKeyGroup keyGroup;

                // Check if there is a group for this key yet.
                if (dictSameKeys.TryGetValue(snippet.Key.CanonicalKeyName, out keyGroup))
                {
                    keyGroup.AddHotkeyCode(snippet);
                }
                else {
                    // The first snippet seen for a key supplies the group's id, so configuration
                    // order decides which hotkey gets the key-position warning.
                    keyGroup = new SameKeyGroup(snippet.Key.CanonicalKeyName, snippet.Id);
                    keyGroup.AddHotkeyCode(snippet);

                    dictSameKeys.Add(keyGroup.CanonicalKeyName, keyGroup);
                }
            }

            {
                List<SameKeyGroup> lstDown = new List<SameKeyGroup>();
                lstDown.AddRange(downHotkeyInputs.Values);

                // Sort by key name. All keys with the same name but different modifiers
                // (from ctrl to alt to shift over crtlalt .. and so on) will be
                // listed together.
                lstDown.Sort();

                lstOnDown = lstDown;
            }

            {
                List<SameKeyGroup> lstUp = new List<SameKeyGroup>();

                lstUp.AddRange(upHotkeyInputs.Values);

                lstUp.Sort();
                lstOnUp = lstUp;
            }
        }

        /// <summary>
        /// Groups hotkeys by key name.
        /// </summary>
        private class SameKeyGroup : IComparable<SameKeyGroup>
        {
            public SameKeyGroup(string stCanonicalKeyName, long lFirstKeyId)
            {
                this._stCanonicalKeyName = stCanonicalKeyName;
                this._lFirstKeyId = lFirstKeyId;
            }

            public string CanonicalKeyName
            {
                get { return this._stCanonicalKeyName; }
            }

            public void AddHotkeyCode(HotkeyCode hotkeyCode)
            {
                // A group holds exactly one key name; snippets for other keys belong in other
                // groups.
                Debug.Assert(hotkeyCode.Key.CanonicalKeyName == this._stCanonicalKeyName);

                SameKeyModifiersGroup keyMod;

                // Check if there is a group for this key yet.
                if (this._dictSameModifiers.TryGetValue(hotkeyCode.Key.Modifiers, out keyMod))
                {
                    keyMod.AddHotkeyCode(hotkeyCode);
                }
                else
                {
                    keyMod = new SameKeyModifiersGroup(hotkeyCode.Key.Modifiers);
                    keyMod.AddHotkeyCode(hotkeyCode);

                    this._dictSameModifiers.Add(hotkeyCode.Key.Modifiers, keyMod);
                }
            }

            /// <summary>
            /// Gets the ID of the first element in this group used for assigning position pragmas. 
            /// </summary>
            public long FirstKeyId
            {
                get { return this._lFirstKeyId; }
            }

            /// <summary>
            /// Gets the hotkey inputs with the same key name but different
            /// modifiers. 
            /// </summary>
            public ICollection<SameKeyModifiersGroup> SameModifierHotkeyInputs
            {
                get
                {
                    List<SameKeyModifiersGroup> lst = new List<SameKeyModifiersGroup>();
                    lst.AddRange(this._dictSameModifiers.Values);
                    // Each access builds a new list sorted by modifier value.
                    lst.Sort();
                    return lst;
                }
            }

            private string _stCanonicalKeyName;

            private long _lFirstKeyId;

            private Dictionary<HotkeyModifiers, SameKeyModifiersGroup> _dictSameModifiers =
                new Dictionary<HotkeyModifiers, SameKeyModifiersGroup>();

            #region IComparable<SameKeyGroup> Members

            public int CompareTo(SameKeyGroup other)
            {
                if (other == null)
                    return 1;

                // The comparison is culture-sensitive and uses the current culture.
                return String.Compare(this._stCanonicalKeyName, other._stCanonicalKeyName);
            }

            #endregion
        }

        /// <summary>
        /// Groups hotkeys by hotkey modifiers.
        /// </summary>
        private class SameKeyModifiersGroup : IComparable<SameKeyModifiersGroup>
        {
            public SameKeyModifiersGroup(HotkeyModifiers modifier)
            {
                this._modifier = modifier;
            }

            internal void AddHotkeyCode(HotkeyCode hotkeyCode)
            {
                Debug.Assert(hotkeyCode.Key.Modifiers == this._modifier);
                this._lstCodeSnippets.Add(hotkeyCode);
            }

            /// <summary>
            /// Gets the hotkeys codes with the same key and the same modifiers.
            /// </summary>
            public ICollection<HotkeyCode> CodeSnippets
            {
                get { return this._lstCodeSnippets; }
            }

            /// <summary>
            /// Gets the modifiers. 
            /// </summary>
            public HotkeyModifiers Modifier
            {
                get { return this._modifier; }
            }

            private HotkeyModifiers _modifier;

            private List<HotkeyCode> _lstCodeSnippets = new List<HotkeyCode>();

            #region IComparable<SameKeyModifiersGroup> Members

            public int CompareTo(SameKeyModifiersGroup other)
            {
                if (other == null)
                    return 1;

                // Groups are ordered by the ascending numeric value of their modifier mask.
                return (int)this._modifier - (int)other._modifier;
            }

            #endregion
        }

        /// <summary>
        /// Contains the id of the hotkey code.
        /// </summary>
        private class HotkeyCode
        {
            public HotkeyCode(IHotkey hotkey, long lId, string stCode)
            {
                if (hotkey == null)
                    throw new ArgumentNullException("hotkey");

                // A null code becomes empty, so emitting it writes only a line break.
                if (stCode == null)
                    stCode = String.Empty;

                this._key = hotkey;
                this._lHotkeyId = lId;
                this._stCode = stCode;
            }

            public long Id
            {
                get { return this._lHotkeyId; }
            }

            public IHotkey Key
            {
                get { return this._key;  }
            }

            public string Code
            {
                get { return this._stCode;  }
            }
            private IHotkey _key;
            private string _stCode;
            private long _lHotkeyId;
        }

        private void GenerateCodeForHotkey(IHotkeyInput hotkey, List<HotkeyCode> lstSnippets, VisualElementForHotkeysFinder finder)
        {
            Debug.Assert(hotkey != null);
            Debug.Assert(lstSnippets != null);
            Debug.Assert(finder != null);

            VisualSourcePosition pos = new VisualSourcePosition(hotkey.Id);
            pos.IsHotkeyActionPosition = true;

            StringBuilder sb = new StringBuilder();
            sb.Append(pos.PositionPragma);

            IExecuteMouseAction mouseAction = hotkey.InputAction as IExecuteMouseAction;
            IExecuteStandardAction stdAction = hotkey.InputAction as IExecuteStandardAction;

            // The standard-action branch is checked first and needs a non-null inner action;
            // anything that is neither kind yields a warning snippet.
            if (stdAction != null && stdAction.InputAction != null)
            {
                this.GenerateStandardActionCode(sb, hotkey, finder, stdAction.InputAction, pos.Position);
            }
            else if (mouseAction != null)
            {
                this.GenerateMouseActionCode(sb, hotkey, finder);
            }
            else
            {
                pos.IsHotkeyKeyPosition = true;
                sb.AppendFormat(CultureInfo.InvariantCulture, "{1}{{warning '{0}' show_compile}}",
                    String.Format(CultureInfo.CurrentCulture, Strings.Hotkey_NoInputActionConfigured, hotkey.Hotkey.CanonicalKeyName),
                    pos.PositionPragma);
            }

            if (sb.Length > 0)
            {
                lstSnippets.Add(new HotkeyCode(hotkey.Hotkey, hotkey.Id, sb.ToString()));
            }
        }

        /// <summary>
        /// Determines <see cref="IVisualElem"/> which is or is not available.
        /// </summary>
        /// <param name="bElementRequired">
        /// Output-Parameter that is <c>true</c> if the action requires an element instanmce.
        /// </param>
        /// <returns>
        /// Returns an instance of <see cref="IVisualElem"/> if the action requires it and
        /// it could be found or else <c>null</c>.
        /// </returns>
        private IVisualElem DetermineElementInstanceOrAddError(StringBuilder sb, IHotkeyInput hotkeyInput, 
            VisualElementForHotkeysFinder finder, out bool bElementRequired)
        {
            Debug.Assert(sb != null);
            Debug.Assert(hotkeyInput != null);
            Debug.Assert(finder != null);

            bElementRequired = false;

            // With no action, no element is required and no error is written.
            if (hotkeyInput.InputAction == null)
                return null;

            // Determine whether to generate at least a call against the hotkey mapping table
            IExecuteMouseAction mouseAction = hotkeyInput.InputAction as IExecuteMouseAction;
            IExecuteStandardAction execStdAction = hotkeyInput.InputAction as IExecuteStandardAction;

            string stActionName = String.Empty;

            if (mouseAction != null)
            {
                // All mouse actions require an element instance
                bElementRequired = true;

                stActionName = Strings.MouseAction_Name;
            }
            else if (execStdAction != null && execStdAction.InputAction != null)
            {
                IInputAction2 inputAction2 = execStdAction.InputAction as IInputAction2;
                // An action that does not implement IInputAction2 cannot say otherwise, so it is
                // treated as requiring an element.
                bElementRequired = (inputAction2 == null) || (inputAction2.RequiresElementInstance == true);

                stActionName = (inputAction2 == null) ? 
                    execStdAction.InputAction.GetType().Name : inputAction2.LocalizedName;
            }

            IVisualElem ve = finder.GetOptionalVisualElement(hotkeyInput.ElementId);

            if (bElementRequired && ve == null)
            {
                stActionName = stActionName.Replace('\'', ' ');
                string stMessage;
                // A negative element id means no element was selected; otherwise an element was
                // selected but the finder did not return it.
                if (hotkeyInput.ElementId < 0)
                {
                    stMessage = String.Format(CultureInfo.CurrentCulture, Strings.Hotkey_NoElementSelected_Error,
                        stActionName);
                }
                else
                {
                    stMessage = String.Format(CultureInfo.CurrentCulture, Strings.Hotkey_ElementNotAvailable_Error,
                        stActionName);
                }
                // The error goes into the same snippet; callers then skip the action code because
                // the element is null.
                sb.AppendFormat(CultureInfo.InvariantCulture, "{{error '{0}' show_compile}}", stMessage);
            }

            return ve;
        }

        private void GenerateStandardActionCode(StringBuilder sb, IHotkeyInput hotkeyInput, 
            VisualElementForHotkeysFinder finder, IInputAction inputAction, long lPosBase)
        {
            Debug.Assert(sb != null);
            Debug.Assert(hotkeyInput != null);
            Debug.Assert(inputAction != null);

            // First take an eventually needed singleton IOP code
            this._singletonCode.InsertCodeIfNeeded(inputAction);
            
            MethodVariables variables = this._varDeclTable[InputsFbUtil.GetMethodByHotkey(hotkeyInput.Hotkey)];
            Debug.Assert(variables != null);
            
            IVariableToDeclare[] methodvars = variables.GetVariablesToDeclare(inputAction);
            IVariableToDeclare[] visuvars = this._varDeclTable.GetVariablesToDeclare(inputAction);

            bool bElementRequired;
            IVisualElem ve = DetermineElementInstanceOrAddError(sb, hotkeyInput, finder, out bElementRequired);

            // Generate code per hotkey input; if action requires element instance, then the element
            // instance must not be null.
            if (bElementRequired == false || ve != null)
            {
                string stGeneratedCode = inputAction.GenerateSTCode(new InputActionCodeGenerationData(
                                                           this._moProviding.ProjectHandle,
                                                           this._moProviding.ObjectGuid,
                                                           lPosBase, ve, methodvars, visuvars,
                                                           this._iMajorLanguageModelVersion)
                );

                // The variables referenced by the generated code are reported to the caller's
                // list; null or empty code adds none.
                if (!String.IsNullOrEmpty(stGeneratedCode))
                {
                    VariableExpressionCollector collector = new VariableExpressionCollector(stGeneratedCode, false);
                    collector.Collect();
                    this._lstUsedVariables.AddRange(collector.CollectedExpressions);
                }

                // Appending a null string adds nothing.
                sb.Append(stGeneratedCode);
                
            }
        }

        private void GenerateMouseActionCode(StringBuilder sb, IHotkeyInput hotkeyInput, 
            VisualElementForHotkeysFinder finder)
        {
            bool bElementRequired;
            IVisualElem ve = DetermineElementInstanceOrAddError(sb, hotkeyInput, finder, out bElementRequired);
            ExecuteMouseInputAction action = hotkeyInput.InputAction as ExecuteMouseInputAction;

            if (ve != null && action != null)
            {
                Debug.Assert(bElementRequired == true);

                MethodVariables variables = this._varDeclTable[InputsFbUtil.GetMethodByHotkey(hotkeyInput.Hotkey)];
                Debug.Assert(variables != null);

                IVariableToDeclare[] vars = 
                    variables.GetVariablesToDeclare(action.CodeGenerationHelp);
                // The order matters: the first variable holds the temporary event and the second
                // holds the parent pointer.
                Debug.Assert(vars.Length == 2);     // should be a TOUCH and a BOOL variable
                Debug.Assert(vars[0].VariableNames.Length == 1);
                Debug.Assert(vars[1].VariableNames.Length == 1);
                string stTempEventVar = vars[0].VariableNames[0];
                string stParentVar = vars[1].VariableNames[0];

                // find visu interface variable
                sb.AppendFormat("{0} := {1};", stParentVar, InputsFbUtil.SpecialVariablesSingleton.ParentVisuVariable);

                string stElementAccess = String.Format("{0}^.{1}",
                    stParentVar, ve.InstanceName);

                // A key-down hotkey produces a mouse-down event, and a key-up hotkey a mouse-up
                // event.
                this.GenerateHandleMouseEvent(sb, stElementAccess, stTempEventVar, !hotkeyInput.Hotkey.ReactToKeyDown);
            }
        }

        private void GenerateHandleMouseEvent(StringBuilder sb, string stElementAccess, string stTempEventVar, bool bUp)
        {
            Debug.Assert(sb != null);
            Debug.Assert(stElementAccess != null);
            Debug.Assert(stTempEventVar != null);

            // First the event is built into the temporary variable, then the element's HandleInput
            // receives that variable's address.
            sb.AppendLine(String.Format("{0}({1}, FALSE, {2}, {3});", 
                this._idents.Visu_FctBuildMouseEventOnElem, stElementAccess, bUp ? "TRUE" : "FALSE", stTempEventVar));

            sb.AppendLine(String.Format("{0}.{1}(ADR({2}));", stElementAccess, 
                "HandleInput", stTempEventVar));
        }

        private IHotkeysConfiguration _hotkeys;

        private IMetaObject _moProviding;

        private CodeOfInputActionOncePerVisuTable _singletonCode;

        private bool _bGenerateSingletonCode;

        private InputsFbUtil _inputsFb;

        private List<string> _lstUsedVariables;

        private VariableDeclarationTable _varDeclTable;

        private int _iMajorLanguageModelVersion;

        private ILibraryIdentifiers _idents;
    }
}
