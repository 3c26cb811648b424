/*
 * Builds a three-column wizard table and runs the wizard command that connects it to the alarm
 * table selected in the visual editor. The command reads four variable names from that table's
 * acknowledgement configuration and passes them to the wizard dialog. On OK it saves the editor
 * and takes a modifiable copy of the visual object. It then rewrites the object's interface text
 * and writes the non-empty variables back to the table. Finally it adds one toggle button per
 * non-empty variable in a row below the table. Each row keeps a reference to its owning model and
 * raises a row change and then a wizard-wide change through it whenever a cell is set.
 */
#region

using System;
using System.Windows.Forms;
using System.Drawing;

using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.OnlineHelp;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Commands;
using PELTELOR.ElreVia.VisualObject;

using PELTELOR.ElreVia.VisualElem;

using PELTELOR.ElreVia.Controls.Controls;

#endregion

#pragma warning disable 1591

namespace PELTELOR.ElreVia.VisualEditor.AlarmTable
{
    /// <summary>
    /// Flat table model: every row is a root node under the sentinel. Columns are a checkbox, a
    /// read-only action label and an editable variable name.
    /// </summary>
    public sealed class AlarmTableWizardTreeTableModel : AbstractTreeTableModel
    {
        #region Construction and Initialization

        /// <summary>
        /// Column order must stay 0, 1, 2 as checkbox, action, variable, because the row's
        /// GetValue, SetValue and IsEditable switch on exactly these indexes.
        /// </summary>
        internal AlarmTableWizardTreeTableModel()
        {
            // Columns
            UnderlyingModel.AddColumn(" ", HorizontalAlignment.Center, CheckBoxTreeTableViewRenderer.CheckBox,
                                      CheckBoxTreeTableViewEditor.CheckBox, true);

            // Both text columns report a preferred width of at least this value, so short action
            // labels and empty variable cells don't collapse the columns.
            const int nMinWidthForEditColumns = 170;
            UnderlyingModel.AddColumn(
                Strings.AlarmTableWizardActionColumn_Title, HorizontalAlignment.Left,
                new MinimumWidthLabelTreeTableViewRenderer(nMinWidthForEditColumns), TextBoxTreeTableViewEditor.TextBox,
                false);
            UnderlyingModel.AddColumn(
                Strings.AlarmTableWizardVariableColumn_Title, HorizontalAlignment.Left,
                new MinimumWidthLabelTreeTableViewRenderer(nMinWidthForEditColumns), TextBoxTreeTableViewEditor.TextBox,
                true);
        }

        #endregion

        #region Public Methods

        internal void AddNode(AlarmTableWizardTreeTableNode node)
        {
            // Rows become children of the sentinel; Nodes and the row's GetIndex read them back
            // from there.
            UnderlyingModel.AddRootNode(node);
        }

        #endregion

        #region Properties

        /// <summary>
        /// Builds a new array on every call, in sentinel child order; an empty model gives a
        /// zero-length array.
        /// </summary>
        internal AlarmTableWizardTreeTableNode[] Nodes
        {
            get
            {
                int nCount = UnderlyingModel.Sentinel.ChildCount;
                var nodes = new AlarmTableWizardTreeTableNode[nCount];
                for (int i = 0; i < nCount; ++i)
                {
                    // The cast holds only while rows are added through AddNode with this row type.
                    nodes[i] = (AlarmTableWizardTreeTableNode) UnderlyingModel.Sentinel.GetChild(i);
                }
                return nodes;
            }
        }

        #endregion

        #region Notification

        internal void RaiseChanged(AlarmTableWizardTreeTableNode node)
        {
            // Reports the row as changed at its current index under the sentinel, so the view can
            // redraw that single row.
            RaiseChanged(new TreeTableModelEventArgs(Sentinel, Sentinel.GetIndex(node), node));
        }

        internal delegate void AlarmTableWizardEventHandler();

        /// <summary>
        /// The handler is copied to a local before the null check, so a subscriber removed between
        /// the check and the call cannot cause a null invocation.
        /// </summary>
        internal void RaiseAlarmTableWizardChanged()
        {
            var changed = AlarmTableWizardChanged;
            if (changed != null)
            {
                changed();
            }
        }

        /// <summary>
        /// Raised after every SetValue on any row; it carries no arguments, so subscribers must
        /// read Nodes to see the new state.
        /// </summary>
        internal event AlarmTableWizardEventHandler AlarmTableWizardChanged;

        #endregion

        #region Helper Classes

        /// <summary>
        /// Label renderer used for both text columns: it enforces a minimum width and greys out
        /// rows whose checkbox is cleared.
        /// </summary>
        private sealed class MinimumWidthLabelTreeTableViewRenderer : LabelTreeTableViewRenderer
        {
            public MinimumWidthLabelTreeTableViewRenderer(int iMinWidth) : base(false)
            {
                _iMinWidth = iMinWidth;
            }

            /// <summary>
            /// Returns the larger of the base width and the minimum; for example, a base of 120
            /// gives 170, and a base of 200 gives 200.
            /// </summary>
            public override int GetPreferredWidth(TreeTableViewNode node, int nColumnIndex, Graphics g)
            {
                int nPreferredWidth = base.GetPreferredWidth(node, nColumnIndex, g);
                if (_iMinWidth < nPreferredWidth)
                {
                    return nPreferredWidth;
                }
                return _iMinWidth;
            }

            protected override Brush GetForeColorBrush(TreeTableViewNode node, int nColumnIndex)
            {
                // Unboxes the checkbox cell as bool, so every rendered row must return a bool from
                // column 0, which this row type does.
                if (!(bool) node.CellValues[AlarmTableWizardTreeTableNode.COLIDX_SELECTED])
                {
                    // A new brush is created for each call on unselected rows.
                    return new SolidBrush(Color.DarkGray);
                }
                return base.GetForeColorBrush(node, nColumnIndex);
            }

            private readonly int _iMinWidth;
        }

        #endregion
    }

    /// <summary>
    /// Row of the wizard table; it has no parent and no children, and its action kind is fixed at
    /// construction.
    /// </summary>
    internal sealed class AlarmTableWizardTreeTableNode : ITreeTableNode
    {
        #region Construction and Initialization

        internal AlarmTableWizardTreeTableNode(AlarmTableWizardTreeTableModel owningModel, bool bSelected,
                                               AlarmTableAction alarmTableAction, string stAction, string stVariable)
        {
            _owningModel = owningModel;
            _bSelected = bSelected;
            _alarmTableAction = alarmTableAction;
            _stAction = stAction;
            _stVariable = stVariable;
        }

        #endregion

        #region ITreeTableNode Members

        public int ChildCount
        {
            get { return 0; }
        }

        public ITreeTableNode GetChild(int nIndex)
        {
            return null;
        }

        /// <summary>
        /// Ignores its own children and asks the sentinel, so the result is the given row's
        /// position among all rows in the model.
        /// </summary>
        public int GetIndex(ITreeTableNode node)
        {
            return _owningModel.Sentinel.GetIndex(node);
        }

        public bool HasChildren
        {
            get { return false; }
        }

        /// <summary>
        /// Unknown column indexes yield string.Empty rather than null.
        /// </summary>
        public object GetValue(int nColumnIndex)
        {
            object oValue = string.Empty;

            switch (nColumnIndex)
            {
                case COLIDX_SELECTED:
                    oValue = _bSelected;
                    break;
                case COLIDX_ACTION:
                    oValue = _stAction;
                    break;
                case COLIDX_VARIABLE:
                    oValue = _stVariable;
                    break;
            }

            return oValue;
        }

        /// <summary>
        /// The variable cell is editable only while the row is checked, the checkbox always, and
        /// the action label never.
        /// </summary>
        public bool IsEditable(int nColumnIndex)
        {
            bool bEditable = false;

            switch (nColumnIndex)
            {
                case COLIDX_SELECTED:
                    bEditable = true;
                    break;
                case COLIDX_ACTION:
                    bEditable = false;
                    break;
                case COLIDX_VARIABLE:
                    bEditable = _bSelected;
                    break;
            }

            return bEditable;
        }

        public ITreeTableNode Parent
        {
            get { return null; }
        }

        /// <summary>
        /// Casts the incoming value directly, so a value of the wrong type throws
        /// InvalidCastException before any event is raised.
        /// </summary>
        public void SetValue(int nColumnIndex, object value)
        {
            switch (nColumnIndex)
            {
                case COLIDX_SELECTED:
                    _bSelected = (bool) value;
                    break;
                case COLIDX_ACTION:
                    _stAction = (string) value;
                    break;
                case COLIDX_VARIABLE:
                    _stVariable = (string) value;
                    break;
            }

            // Both notifications fire after any call, even for an unknown column index. The
            // row-level change comes first and the wizard-wide event second.
            _owningModel.RaiseChanged(this);
            _owningModel.RaiseAlarmTableWizardChanged();
        }

        /// <summary>
        /// Nothing to swap, since rows have no children.
        /// </summary>
        public void SwapChildren(int nIndex1, int nIndex2)
        {
        }

        #endregion

        #region Properties

        internal bool Selected
        {
            get { return _bSelected; }
        }

        internal AlarmTableAction Action
        {
            get { return _alarmTableAction; }
        }

        internal string Variable
        {
            get { return _stVariable; }
        }

        #endregion

        #region Fields

        private AlarmTableWizardTreeTableModel _owningModel;
        private bool _bSelected;
        /// <summary>
        /// The action kind used by callers; _stAction is only its display text.
        /// </summary>
        private AlarmTableAction _alarmTableAction;
        private string _stAction;
        private string _stVariable;

        /// <summary>
        /// Internal, unlike the other two indexes, because the model's renderer reads the checkbox
        /// cell through it.
        /// </summary>
        internal const int COLIDX_SELECTED = 0;
        private const int COLIDX_ACTION = 1;
        private const int COLIDX_VARIABLE = 2;

        #endregion
    }

    /// <summary>
    /// Standard command that opens the alarm table wizard; it is visible only when the current
    /// visual editor has an alarm table selected.
    /// </summary>
    [AssociatedOnlineHelpTopicAttribute("core.visualcommands.visualcommands.chm::/Insert_elements_for_acknowledging_alarms.htm")]
    [TypeGuidAttribute("{31468817-3CF4-4002-8383-A935452D6A05}")]
    public class AlarmTableWizardCommand : IStandardCommand
    {
        #region IStandardCommand Members

        public string Name
        {
            get
            {
                return Strings.AlarmTableWizard_Name;
            }

        }

        public System.Guid Category
        {
            get { return VisualEditorCommandCategory.Guid; }

        }

        /// <summary>
        /// Arguments are ignored. Nothing happens when there is no open editor or no selected alarm
        /// table.
        /// </summary>
        public void ExecuteBatch(string[] arguments)
        {
            VisualEditor editor = VisualCommandHelper.CurrentOpenVisualEditorWithinCompoundElementList;
            IVisualElem8 visualElemTable = editor != null ? editor.CurrentlySelectedAlarmTable : null;
            if (editor != null && visualElemTable != null)
            {
                // A missing member or a non-string value reads as null, and the dialog is seeded
                // with that.
                string stAckSelectedVariable = GetVisualElemMemberStringValue(visualElemTable, ALARMTABLE_ACK_SELECTED_VARIABLE);
                string stAckAllVisibleVariable = GetVisualElemMemberStringValue(visualElemTable, ALARMTABLE_ACK_ALL_VISIBLE_VARIABLE);
                string stHistoryVariable = GetVisualElemMemberStringValue(visualElemTable, ALARMTABLE_HISTORY_VARIABLE);
                string stFreezeScrollPosVariable = GetVisualElemMemberStringValue(visualElemTable, ALARMTABLE_FREEZE_SCROLL_POS_VARIABLE);

                var view = new AlarmTableWizardView(stAckSelectedVariable, stAckAllVisibleVariable, stHistoryVariable, stFreezeScrollPosVariable);
                // Results are copied out before Dispose. The view fills them only in its OK click
                // handler, and they are used only when the result is OK.
                DialogResult dlgResult = view.ShowDialog(editor);
                string stVisuElementTypeNeme = view.VisuElementTypeName;
                stAckSelectedVariable = view.AcknowledgeSelectedVariable;
                stAckAllVisibleVariable = view.AcknowledgeAllVisibleVariable;
                stHistoryVariable = view.HistoryVariable;
                stFreezeScrollPosVariable = view.FreezeScrolingPosVariable;
                view.Dispose();

                if (DialogResult.OK == dlgResult)
                {
                    // The editor is saved before GetObjectToRead, so the object copied for
                    // modification is read after that save.
                    editor.Save(true);
                    // Declared outside the try so the finally block can hand the modified object
                    // back. SetObject therefore runs even when a later step throws, provided
                    // GetObjectToModify succeeded.
                    IMetaObject moModified = null; 
                    try
                    {
                        IMetaObject moOrigional = editor.GetObjectToRead(); 
                        moModified = SystemInstances.ObjectMgr.GetObjectToModify(moOrigional);
                        IVisualObject vo = (IVisualObject)moModified.Object;

                        // The whole interface text is replaced by what VisualInterfaceModifier
                        // builds from the four variables.
                        var interfaceModifier = new VisualInterfaceModifier(vo, stAckSelectedVariable, stAckAllVisibleVariable, stHistoryVariable, stFreezeScrollPosVariable);
                        vo.Interface.Text = interfaceModifier.Interface;

                        // Null or empty variables are skipped, so a variable cleared in the wizard
                        // leaves the table member's existing value in place.
                        SetVisualElemMemberValue(visualElemTable, ALARMTABLE_ACK_SELECTED_VARIABLE, stAckSelectedVariable);
                        SetVisualElemMemberValue(visualElemTable, ALARMTABLE_ACK_ALL_VISIBLE_VARIABLE, stAckAllVisibleVariable);
                        SetVisualElemMemberValue(visualElemTable, ALARMTABLE_HISTORY_VARIABLE, stHistoryVariable);
                        SetVisualElemMemberValue(visualElemTable, ALARMTABLE_FREEZE_SCROLL_POS_VARIABLE, stFreezeScrollPosVariable);

                        // Missing position members read as 0.
                        short sPosX = GetVisualElemMemberShortValue(visualElemTable, "m_StaticPosition.iX");
                        short sPosY = GetVisualElemMemberShortValue(visualElemTable, "m_StaticPosition.iY");
                        short sHeight = GetVisualElemMemberShortValue(visualElemTable, "m_StaticPosition.iHeight");
                        // The button row starts 10 below the table's bottom edge; for example, Y
                        // 100 and height 200 give Y 310.
                        sPosY += (short)(sHeight + 10);

                        // Buttons are placed left to right in this fixed order. Each call returns
                        // the X for the next button, and a skipped variable does not advance it.
                        sPosX = CreateVisualElement(stVisuElementTypeNeme, AlarmTableAction.AcknowledgeSelected, stAckSelectedVariable, sPosX, sPosY, vo, editor);
                        sPosX = CreateVisualElement(stVisuElementTypeNeme, AlarmTableAction.AcknowledgeAllVisible, stAckAllVisibleVariable, sPosX, sPosY, vo, editor);
                        sPosX = CreateVisualElement(stVisuElementTypeNeme, AlarmTableAction.History, stHistoryVariable, sPosX, sPosY, vo, editor);
                        CreateVisualElement(stVisuElementTypeNeme, AlarmTableAction.FreezeScrollingPosition, stFreezeScrollPosVariable, sPosX, sPosY, vo, editor);

                        // Refreshes the editor after all elements have been added to the visual
                        // object.
                        editor.UpdateAndInvalidate();
                    }
                    finally
                    {
                        if (moModified != null)
                            SystemInstances.ObjectMgr.SetObject(moModified, true, null);
                    }
                }
            }
        }

        public System.Drawing.Icon LargeIcon
        {
            get { return SmallIcon; }
        }

        /// <summary>
        /// bContextMenu is ignored; visibility depends only on the alarm table selection.
        /// </summary>
        public bool IsVisible(bool bContextMenu)
        {
            VisualEditor editor = VisualCommandHelper.CurrentOpenVisualEditorWithinCompoundElementList;
            if (editor == null)
                return false;

            return null != editor.CurrentlySelectedAlarmTable;
        }

        public string[] BatchCommand
        {
            get { return BATCH_COMMAND; }
        }

        /// <summary>
        /// The command needs no batch arguments, since ExecuteBatch reads everything from the
        /// current editor.
        /// </summary>
        public string[] CreateBatchArguments()
        {
            return new string[]{};
        }

        public bool Enabled
        {
            get { return true; }
        }

        public void AddedToUI()
        {
        }

        public void RemovedFromUI()
        {
        }

        public string ToolTipText
        {
            get { return Name; }
        }

        public string Description
        {
            get { return ToolTipText; }
        }

        /// <summary>
        /// The icon is fetched from the resource manager on every access, and LargeIcon returns
        /// this same small icon.
        /// </summary>
        public System.Drawing.Icon SmallIcon
        {
            get
            {
                var strIconPath = "PELTELOR.ElreVia.VisualEditor.Resources.AlarmTableWizardSmall.ico";
                var inType = this.GetType();
                return SystemInstances.Engine.ResourceManager.GetIcon(inType, strIconPath);
            }
        }
        #endregion

        #region Fields

        /// <summary>
        /// Command path under which the command is registered for batch use.
        /// </summary>
        private readonly static string[] BATCH_COMMAND = { "visual", "alarmtablewizard" };

        #endregion

        #region Private Methods

        /// <summary>
        /// Created through the component manager on first use and cached for the lifetime of this
        /// command instance; the complex-input factory below follows the same pattern.
        /// </summary>
        private PELTELOR.ElreVia.VisualElem.IVisualElemCreatorFactory VisualElemCreatorFactory
        {
            get
            {
                if (_visualElemCreatorFactory == null)
                {
                    _visualElemCreatorFactory = (IVisualElemCreatorFactory)ComponentManager.Singleton.CreateInstance(GUID_VISUAL_ELEM_CREATOR_FACTORY);
                }
                return _visualElemCreatorFactory;
            }
        }

        private PELTELOR.ElreVia.VisualElem.IComplexInputCreatorFactory ComplexInputCreatorFactory
        {
            get
            {
                if (_complexInputsFactory == null)
                {
                    _complexInputsFactory = (PELTELOR.ElreVia.VisualElem.IComplexInputCreatorFactory)ComponentManager.Singleton.CreateInstance(GUID_COMPLEX_INPUTS_FACTORY);
                }
                return _complexInputsFactory;
            }
        }

        /// <summary>
        /// Returns sPosX unchanged, creating nothing, when the variable is null or empty. Otherwise
        /// it adds a 90 by 30 element at (sPosX, sPosY) with a toggle input bound to the variable.
        /// It then returns sPosX + 110; for example, 20 becomes 130. The cast to
        /// IRectangularElementCreator throws InvalidCastException if the chosen type's creator is
        /// not rectangular.
        /// </summary>
        private short CreateVisualElement(string stElementTypeName, AlarmTableAction action, string stVariableToToggle, short sPosX, short sPosY, IVisualObject vo, VisualEditor editor)
        {
            if (!string.IsNullOrEmpty(stVariableToToggle))
            {
                int nGetButtonWidth = 90;
                IVisualElemCreatorFactory factoryVisualElement = this.VisualElemCreatorFactory;
                IVisualElemCreator creatorVisualElem = factoryVisualElement.CreateInstance(stElementTypeName);
                var rectangularElement = (IRectangularElementCreator)creatorVisualElem;
                rectangularElement.Position = new System.Drawing.Rectangle(sPosX, sPosY, nGetButtonWidth, 30);
                // The centre is the middle of the 90 by 30 rectangle; for example, X 20 and Y 310
                // give (65, 325).
                rectangularElement.Center = new Point(sPosX + nGetButtonWidth / 2, sPosY + 15);
                // Element types without text support get no caption; the switch sets a fixed
                // caption per action.
                var textElement = creatorVisualElem as ITextElementCreator;
                if (textElement != null)
                {
                    switch (action)
                    {
                        case AlarmTableAction.AcknowledgeSelected:
                            textElement.Text = "ACK selected";
                            break;
                        case AlarmTableAction.AcknowledgeAllVisible:
                            textElement.Text = "ACK all visible";
                            break;
                        case AlarmTableAction.History:
                            textElement.Text = "History";
                            break;
                        case AlarmTableAction.FreezeScrollingPosition:
                            textElement.Text = "Freeze Scrl Pos";
                            break;
                        default:
                            textElement.Text = "???";
                            break;
                    }
                }

                PELTELOR.ElreVia.VisualElem.IComplexInputCreatorFactory factoryComplexInputs = this.ComplexInputCreatorFactory;
                // Clicking the element toggles the given variable through this complex input.
                IToggleCreator creatorinputToggleVariable = (IToggleCreator)factoryComplexInputs.CreateInstance("Visu_ToggleInput");
                creatorinputToggleVariable.Variable = stVariableToToggle;
                creatorVisualElem.AddComplexInput(creatorinputToggleVariable);

                // The element is created for this visual object's identifier and marked as owned
                // by its meta object.
                IVisualElem voVisuElem = creatorVisualElem.CreateVisualElement(vo.UniqueIdentifier);
                voVisuElem.OwningObjectGuid = vo.MetaObject.ObjectGuid;

                // Only elements implementing IVisualElem6 receive an id from the editor.
                if (voVisuElem is IVisualElem6)
                {
                    ((IVisualElem6)voVisuElem).Id = editor.UniqueId;
                }
                vo.VisualElemList.Add(voVisuElem);

                // 90 width plus a 20 gap; the short cast wraps silently in an unchecked context if
                // the sum leaves the short range.
                sPosX += (short)(nGetButtonWidth + 20); 
            }
            return sPosX;
        }

        /// <summary>
        /// Returns null when the member is missing or its value is not a string.
        /// </summary>
        private string GetVisualElemMemberStringValue(IVisualElem8 visualElem8, string stPath)
        {
            string stValue = null;
            IVisualElemMember visuElemMemberVariable = ((IVisualElem)visualElem8).GetVisualElemMember(stPath);
            if (visuElemMemberVariable != null)
            {
                stValue = visuElemMemberVariable.Value as string;
            }
            return stValue;
        }

        /// <summary>
        /// Returns 0 when the member is missing or its value is null. Convert.ToInt16 throws if the
        /// value lies outside the short range or is non-numeric text.
        /// </summary>
        private short GetVisualElemMemberShortValue(IVisualElem8 visualElem8, string stPath)
        {
            short sValue = 0;
            IVisualElemMember visuElemMemberVariable = ((IVisualElem)visualElem8).GetVisualElemMember(stPath);
            if (visuElemMemberVariable != null)
            {
                sValue = Convert.ToInt16(visuElemMemberVariable.Value);
            }
            return sValue;
        }

        /// <summary>
        /// Null or empty values are skipped entirely, so the member is never written with an empty
        /// value.
        /// </summary>
        private void SetVisualElemMemberValue(IVisualElem8 visualElem8, string stPath, string stValue)
        {
            if (!string.IsNullOrEmpty(stValue))
            {
                IVisualElemMember visuElemMemberVariable = visualElem8.GetVisualElemMember(stPath, true, null);
                visuElemMemberVariable.Value = stValue;
            }
        }

        #endregion
        
        #region Fields

        /// <summary>
        /// Component identifiers handed to ComponentManager to create the two factories.
        /// </summary>
        private readonly static System.Guid GUID_VISUAL_ELEM_CREATOR_FACTORY = new System.Guid("{C089B9CC-F170-4570-8EC0-F6ACF1116D4C}");
        private readonly static System.Guid GUID_COMPLEX_INPUTS_FACTORY = new System.Guid("{A5EABA99-3712-4780-9C10-937FC16A5BDF}");
        /// <summary>
        /// Member paths in the alarm table's acknowledgement configuration that hold the four
        /// variable names; they are used both to read and to write.
        /// </summary>
        private const string ALARMTABLE_ACK_SELECTED_VARIABLE = "m_AcknowledgementConfiguration.pAcknowledgeSelectedVariable";
        private const string ALARMTABLE_ACK_ALL_VISIBLE_VARIABLE = "m_AcknowledgementConfiguration.pAcknowledgeAllVisibleVariable";
        private const string ALARMTABLE_HISTORY_VARIABLE = "m_AcknowledgementConfiguration.pHistoryVariable";
        private const string ALARMTABLE_FREEZE_SCROLL_POS_VARIABLE = "m_AcknowledgementConfiguration.pFreezeScrollPosVariable";

        private IVisualElemCreatorFactory _visualElemCreatorFactory;
        private IComplexInputCreatorFactory _complexInputsFactory;
        #endregion
    }
}
