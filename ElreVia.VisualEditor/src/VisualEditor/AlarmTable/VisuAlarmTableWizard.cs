/*
 * Collects the alarm table wizard's choices and turns them into interface declaration text.
 * AlarmTableWizardController offers two visual element types and a table of four alarm table
 * actions, each paired with a variable name. Whenever the table reports a change, it tells its
 * listener whether OK may be enabled, which is true while at least one row is selected. On Ok it
 * returns the chosen element's IEC type name and the variable of each selected action.
 * VisualInterfaceModifier parses an object's interface text and notes which requested BOOL
 * variable names are not yet declared. Its Interface property then rebuilds the declaration text
 * with those names added to a VAR block.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Drawing;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Commands;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.TextDocument;
using PELTELOR.ElreVia.VisualObject;
using PELTELOR.ElreVia.VisuGenerated;
using PELTELOR.ElreVia.Controls;

namespace PELTELOR.ElreVia.VisualEditor.AlarmTable
{
    /// <summary>
    /// Links the wizard view to its listener. Initialize must run before Ok or any table change,
    /// since both read _visualElement and _tableModel, which stay null until Initialize assigns
    /// them.
    /// </summary>
    internal sealed class AlarmTableWizardController :
        IAlarmTableWizardViewListener
    {
        #region private fields

        /// <summary>
        /// Element whose IEC type name Ok reports. Initialize sets it to the first offered element,
        /// and VisualElementChanged replaces it.
        /// </summary>
        private VisualElementDescription _visualElement;
        /// <summary>
        /// Holds the four action rows. It is created in Initialize and read by the change handler
        /// and by Ok.
        /// </summary>
        private AlarmTableWizardTreeTableModel _tableModel;

        /// <summary>
        /// Receives the element list, the default element, the table model and the OK-enabled state
        /// from this controller.
        /// </summary>
        private IAlarmTableWizardModelListener _alarmTableWizardModelListener;
        #endregion

        #region Constructor
        internal AlarmTableWizardController(IAlarmTableWizardModelListener alarmTableWizardModelListener)
        {
            _alarmTableWizardModelListener = alarmTableWizardModelListener;          
        }
        #endregion
 

        #region private methods

        /// <summary>
        /// Enables OK exactly when at least one row is selected. The loop stops at the first
        /// selected node: with rows [unselected, selected, ...] it ends at index 1 with bSelected
        /// true. With no nodes, or none selected, iCount reaches Length and OK is disabled.
        /// </summary>
        private void OnTableModelChanged()
        {
            AlarmTableWizardTreeTableNode[] arrNodes = _tableModel.Nodes;

            int iCount = 0;
            bool bSelected = false;
            while (!bSelected && iCount < arrNodes.Length)
            {
                if (arrNodes[iCount].Selected)
                    bSelected = true;
                else
                    iCount++;
            }
            _alarmTableWizardModelListener.SetOkEnabled(bSelected);  
        }
        #endregion

        #region IAlarmTableWizardViewListener Members

        /// <summary>
        /// Registers the button and rectangle element types and preselects the button. It then
        /// replaces each null or empty variable name with a default and builds the four-row action
        /// table before handing it to the listener.
        /// </summary>
        public void Initialize(string stAckSelectedVariable, string stAckAllVisibleVariable, string stHistoryVariable, string stFreezeScrolingPosVariable)
        {
            VisualElementDescription[] arrVisualElement = new VisualElementDescription[2];
            System.Drawing.Icon iconButton = Core.SystemInstances.Engine.ResourceManager.GetIcon(GetType(), "PELTELOR.ElreVia.VisualEditor.Resources.Button.ico");
            arrVisualElement[0] = new VisualElementDescription(iconButton, "VisuFbElemButton", Strings.VisuFbElemButton_Name);

            System.Drawing.Icon iconRectangle = Core.SystemInstances.Engine.ResourceManager.GetIcon(GetType(), "PELTELOR.ElreVia.VisualEditor.Resources.Rectangle.ico");
            arrVisualElement[1] = new VisualElementDescription(iconRectangle, "VisuFbElemSimple", Strings.VisuFbElemSimple_Name);

            //register visual elements
            _alarmTableWizardModelListener.SetVisualElements(arrVisualElement);

            //select default visual element
            _visualElement = arrVisualElement[0];
            // The default is both stored and pushed to the listener, so Ok still reports a type
            // when the user never changes the element.
            _alarmTableWizardModelListener.SelectVisualElement(_visualElement);

            // Null and empty names both fall back to defaults, so each row starts with a non-empty
            // variable.
            if (string.IsNullOrEmpty(stAckSelectedVariable))
                stAckSelectedVariable = "bAckSel";

            if (string.IsNullOrEmpty(stAckAllVisibleVariable))
                stAckAllVisibleVariable = "bAckVisible";

            if (string.IsNullOrEmpty(stHistoryVariable))
                stHistoryVariable = "bHistory";

            if (string.IsNullOrEmpty(stFreezeScrolingPosVariable))
                stFreezeScrolingPosVariable = "bFreezeScrlPos";

            _tableModel = new AlarmTableWizardTreeTableModel();
            // The handler is attached before the rows are added, so any change event raised while
            // adding or later editing rows re-evaluates the OK state.
            _tableModel.AlarmTableWizardChanged += new AlarmTableWizardTreeTableModel.AlarmTableWizardEventHandler(OnTableModelChanged);
            _tableModel.AddNode(new AlarmTableWizardTreeTableNode(_tableModel, true, AlarmTableAction.AcknowledgeSelected, Strings.AcknowledgeSelected_Text, stAckSelectedVariable));
            _tableModel.AddNode(new AlarmTableWizardTreeTableNode(_tableModel, true, AlarmTableAction.AcknowledgeAllVisible, Strings.AcknowledgeAllVisible_Text, stAckAllVisibleVariable));
            _tableModel.AddNode(new AlarmTableWizardTreeTableNode(_tableModel, true, AlarmTableAction.History, Strings.History_Text, stHistoryVariable));
            _tableModel.AddNode(new AlarmTableWizardTreeTableNode(_tableModel, true, AlarmTableAction.FreezeScrollingPosition, Strings.FreezeScrollingPosition_Text, stFreezeScrolingPosVariable));
            _alarmTableWizardModelListener.SetTableModel(_tableModel);
        }

        /// <summary>
        /// Rows are matched by their Action rather than their position, and an action whose row is
        /// not selected comes back as null. If two selected rows shared an action, the later row's
        /// variable would be the one returned.
        /// </summary>
        public void Ok(out string stVisuElementTypeName, out string stAckSelectedVariable, out string stAckAllVisibleVariable, out string stHistoryVariable, out string stFreezeScrolingPosVariable)
        {
            stVisuElementTypeName = _visualElement.IECTypeName;
            stAckSelectedVariable = null;
            stAckAllVisibleVariable = null;
            stHistoryVariable = null;
            stFreezeScrolingPosVariable = null;

            AlarmTableWizardTreeTableNode[] arrNodes = _tableModel.Nodes;

            for (int i = 0; i < arrNodes.Length; i++)
            {
                if (arrNodes[i].Selected)
                {
                    switch (arrNodes[i].Action)
                    {
                        case AlarmTableAction.AcknowledgeSelected:
                            stAckSelectedVariable = arrNodes[i].Variable;
                            break;
                        case AlarmTableAction.AcknowledgeAllVisible:
                            stAckAllVisibleVariable = arrNodes[i].Variable;
                            break;
                        case AlarmTableAction.History:
                            stHistoryVariable = arrNodes[i].Variable;
                            break;
                        case AlarmTableAction.FreezeScrollingPosition:
                            stFreezeScrolingPosVariable = arrNodes[i].Variable;
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// A null argument is ignored, so the previously chosen element stays in place and Ok keeps
        /// a non-null element.
        /// </summary>
        public void VisualElementChanged(VisualElementDescription visualElement)
        {
            if (visualElement != null)
                _visualElement = visualElement;
        }
        #endregion
    }

    /// <summary>
    /// Helper class for the modification of the interface by the visu alarm table wizard
    /// </summary>
    internal sealed class VisualInterfaceModifier
    {
        /// <summary>
        /// Parsed form of the object's interface. Only an ISequenceStatement result makes Interface
        /// produce any text.
        /// </summary>
        private IStatement _varDeclaration;
        /// <summary>
        /// Requested names exactly as passed in, possibly null or empty. The AckSelectedVariable
        /// and AckAllVisibleVariable getters return them unchanged apart from mapping null to
        /// empty.
        /// </summary>
        string _stAckSelectedVariable;
        string _stAckAllVisibleVariable;
        string _stHistoryVariable;
        string _stFreezeScrolingPosVariable;

        /// <summary>
        /// The subset of requested names that still need a declaration, each null when not needed.
        /// They are filled on the first read of Interface.
        /// </summary>
        string _stAckSelectedVariableToDeclare;
        string _stAckAllVisibleVariableToDeclare;
        string _stHistoryVariableToDeclare;
        string _stFreezeScrolingPosVariableToDeclare;

        /// <summary>
        /// False until the first Interface read has collected the declared names. While false,
        /// Interface emits no additions; once true, every read emits them.
        /// </summary>
        bool _bVariableToDeclareAlreadyDetermined;

        /// <summary>
        /// constructor of VisualInterfaceModifier
        /// </summary>
        /// <param name="vo">visual element everything is based</param>
        /// <param name="stAckSelectedVariable">desired name for the BOOL variable to acknowledge the selected alarms</param>
        /// <param name="stAckAllVisibleVariable">desired name for the BOOL variable to acknowledge all the visible alarms</param>
        /// <param name="stHistoryVariable">desired name for the BOOL variable to show history</param>
        /// <param name="stFreezeScrolingPosVariable">desired name for the BOOL variable to freeze the scrolling position</param>
        internal VisualInterfaceModifier(IVisualObject vo, string stAckSelectedVariable, string stAckAllVisibleVariable, string stHistoryVariable, string stFreezeScrolingPosVariable)
        {
            _stAckSelectedVariable = stAckSelectedVariable;
            _stAckAllVisibleVariable = stAckAllVisibleVariable;
            _stHistoryVariable = stHistoryVariable;
            _stFreezeScrolingPosVariable = stFreezeScrolingPosVariable;

            _bVariableToDeclareAlreadyDetermined = false;

            // The interface text is scanned and parsed as a variable declaration list. Interface
            // later rebuilds text from this parse result, not from the raw string.
            ITextDocument text = vo.Interface;
            string stText = text.Text;
            IScanner scanner = Core.SystemInstances.LanguageModelMgr.CreateScanner(stText, true, false, false, false);

            IParser3 parser = Core.SystemInstances.LanguageModelMgr.CreateParser(scanner) as IParser3;

            _varDeclaration = parser.ParseVariableDeclarationList();
            string s = Interface;  // fills _stAckSelectedVariableToDeclare, _stAckAllVisibleVariableToDeclare, _stHistoryVariableToDeclare and _stFreezeScrolingPosVariableToDeclare
        }

        /// <summary>
        /// get the variable with the specified name if it has to be declared - if there is already a variable with the specified name, or the varible is null or empty, null is returned
        /// </summary>
        /// <param name="stVariable">variable</param>
        /// <param name="alreadyDeclaredVariables">already declared variables</param>
        /// <returns></returns>
        private string DetermineVariable(string stVariable, Dictionary<string, object> alreadyDeclaredVariables)
        {
            string stVariableToDeclare = null;

            if (!string.IsNullOrEmpty(stVariable))
            {
                object o = null;
                // Lookup is case-insensitive because the dictionary uses OrdinalIgnoreCase. With
                // 'bHistory' requested and 'BHISTORY' declared, null is returned. 'fbAlarm.bAck'
                // also gives null because of the dot.
                if (!alreadyDeclaredVariables.TryGetValue(stVariable, out o) && !stVariable.Contains(("."))) // a varible is member of a funtionblock or structure, thus the declaration is in another place... 
                    stVariableToDeclare = stVariable;
            }
            return stVariableToDeclare;
        }

        /// <summary>
        /// appends a BOOL variable declaration if stVariable is not null or empty
        /// </summary>
        /// <param name="sb"></param>
        /// <param name="stVariable"></param>
        private void AppendVarDeclaration(StringBuilder sb, string stVariable)
        {
            // Null or empty names add no line. A needed name such as 'bAckSel' yields the
            // tab-indented line 'bAckSel : BOOL;'.
            if (!string.IsNullOrEmpty(stVariable))
                sb.AppendLine(String.Format("\t{0} : BOOL;", stVariable));
        }

        /// <summary>
        /// get a string representing the original and adapted interface 
        /// </summary>
        internal string Interface
        {
            get
            {
                // Writes only names, types and initial values for each parsed declaration, each
                // block closed by END_VAR. Other content of the original text is not reproduced.
                StringBuilder sb = new StringBuilder();

                // Any other parse result yields an empty string and leaves the additions
                // undetermined.
                if (_varDeclaration is ISequenceStatement)
                {
                    ISequenceStatement seq = (ISequenceStatement)_varDeclaration;

                    // Collects every declared name across all blocks. Its case-insensitive
                    // comparer makes DetermineVariable treat differently cased names as already
                    // declared.
                    Dictionary<string, object> alreadyDeclaredVariables = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);

                    
                    // bVarDeclared records whether any local VAR block exists. bAdditionsWritten
                    // limits the additions to the first such block.
                    bool bVarDeclared = false;
                    bool bAdditionsWritten = false;
                    foreach (IStatement var in seq.Statements)
                    {
                        IVariableDeclarationListStatement list = var as IVariableDeclarationListStatement;

                        if (list != null)
                        {
                            // Lists with other flags get no opening keyword, but still get their
                            // declarations and END_VAR.
                            switch (list.Flags)
                            {
                                case VarFlag.Local:
                                    sb.AppendLine("VAR");                                     
                                    bVarDeclared = true;
                                    break;

                                case VarFlag.Input:
                                    sb.AppendLine("VAR_INPUT");
                                    break;

                                case VarFlag.InOut:
                                    sb.AppendLine("VAR_IN_OUT");
                                    break;

                                case VarFlag.Output:
                                    sb.AppendLine("VAR_OUTPUT");
                                    break;                            
                             }

                            foreach (IVariableDeclarationStatement variableDecl in list.Declarations)
                            {
                                sb.Append("\t");
                                
                                // Several names in one declaration are written comma-separated,
                                // for example 'a, b : BOOL;'.
                                for (int i = 0; i < variableDecl.VariableNames.Length; i++)
                                {
                                    if (0 < i)
                                        sb.Append(", ");
                                    sb.Append(variableDecl.VariableNames[i]);

                                    // The ContainsKey check keeps Add from throwing when the same
                                    // name appears in more than one block.
                                    if (!alreadyDeclaredVariables.ContainsKey(variableDecl.VariableNames[i].ToString()))
                                        alreadyDeclaredVariables.Add(variableDecl.VariableNames[i].ToString(), null);  // memorize the already declared variables
                                }
                                sb.AppendFormat(" : {0}", variableDecl.DeclaredType.ToString());

                                if (variableDecl.InitializationExpression != null)
                                    sb.AppendFormat(" := {0}", variableDecl.InitializationExpression.ToString());

                                sb.AppendLine(";");
                            }
                            // add declaration of additional variables, because they are not already declared 
                            if (VarFlag.Local == list.Flags && _bVariableToDeclareAlreadyDetermined && !bAdditionsWritten)
                            {
                                bAdditionsWritten = true;
                                AppendVarDeclaration(sb, _stAckSelectedVariableToDeclare);
                                AppendVarDeclaration(sb, _stAckAllVisibleVariableToDeclare);
                                AppendVarDeclaration(sb, _stHistoryVariableToDeclare);
                                AppendVarDeclaration(sb, _stFreezeScrolingPosVariableToDeclare);
                            }
                            sb.AppendLine("END_VAR");
                        }                        
                    }
                    // add variable declaration, if it is not already done and necessary
                    if (!bVarDeclared && _bVariableToDeclareAlreadyDetermined)
                    {
                        sb.AppendLine("VAR");
                        AppendVarDeclaration(sb, _stAckSelectedVariableToDeclare);
                        AppendVarDeclaration(sb, _stAckAllVisibleVariableToDeclare);
                        AppendVarDeclaration(sb, _stHistoryVariableToDeclare);
                        AppendVarDeclaration(sb, _stFreezeScrolingPosVariableToDeclare);
                        sb.AppendLine("END_VAR");
                    }
                    // Determination runs after the text is built, so the constructor's read
                    // returns text without additions and every later read includes them. Example:
                    // for 'VAR_INPUT x : INT; END_VAR' with 'bAckSel' requested, the second read
                    // gives the input block followed by VAR, 'bAckSel : BOOL;', END_VAR.
                    if (!_bVariableToDeclareAlreadyDetermined)
                    {
                        _stAckSelectedVariableToDeclare          = DetermineVariable(_stAckSelectedVariable, alreadyDeclaredVariables);
                        _stAckAllVisibleVariableToDeclare        = DetermineVariable(_stAckAllVisibleVariable, alreadyDeclaredVariables);
                        _stHistoryVariableToDeclare              = DetermineVariable(_stHistoryVariable, alreadyDeclaredVariables);
                        _stFreezeScrolingPosVariableToDeclare    = DetermineVariable(_stFreezeScrolingPosVariable, alreadyDeclaredVariables);
                        _bVariableToDeclareAlreadyDetermined = true;
                    }
                }
                return sb.ToString();
            }
        }

        /// <summary>
        /// Returns the requested name whether or not it needed declaring, with null mapped to an
        /// empty string.
        /// </summary>
        internal string AckSelectedVariable 
        {
            get
            {
                if (_stAckSelectedVariable == null)
                    return String.Empty;
                else
                    return _stAckSelectedVariable;
            } 
        }
        internal string AckAllVisibleVariable
        {
            get
            {
                if (_stAckAllVisibleVariable == null)
                    return String.Empty;
                else
                    return _stAckAllVisibleVariable;
            } 
        }
    }
}
