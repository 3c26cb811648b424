/*
 * The four-field editor of a base-and-target-range conversion: base start, base end, target start
 * and target end, each a single-line IEC text field laid out in rows. Values go in and out as
 * strings through the properties, and the host sets DuringLoad around filling them. Once
 * InitializeIntellisense has attached the change handler, each user edit clones the selected
 * conversion's range object, hands this control to the clone's Save, and passes old and new to the
 * host as one undo action. The focus, selection and position queries address the fields by their
 * position 1 to 4.
 */
using System;
using System.Windows.Forms;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.UnitConversionEditor.Common;
using PELTELOR.ElreVia.UnitConversionEditor.ConversionTable;
using PELTELOR.ElreVia.UnitConversionObject;

namespace PELTELOR.ElreVia.UnitConversionEditor.ConversionTypeControls
{
    /// <summary>
    /// GUI for entering the values of conversion type "Base and target range": the start and end
    /// of the base range and of the target range.
    /// </summary>
    public class TypeBaseAndTargetRangeControl : UserControl
    {
        private readonly IConversionTypeControlHost _Hosteditor;
        private readonly SingleLineIECTextEditorControl _baseStart = new SingleLineIECTextEditorControl();
        private readonly SingleLineIECTextEditorControl _baseEnd = new SingleLineIECTextEditorControl();
        private readonly SingleLineIECTextEditorControl _targetStart = new SingleLineIECTextEditorControl();
        private readonly SingleLineIECTextEditorControl _targetEnd = new SingleLineIECTextEditorControl();
        /// <summary>
        /// True while the fields are being filled from the conversion type. Field_TextChanged then
        /// ignores the changes.
        /// </summary>
        private bool _bDuringLoad;

        public TypeBaseAndTargetRangeControl(IConversionTypeControlHost Hosteditor)
        {
            _Hosteditor = Hosteditor;
            AddField(Strings.BaseStartValue, _baseStart, 0);
            AddField(Strings.BaseEndValue, _baseEnd, 1);
            AddField(Strings.TargetStartValue, _targetStart, 2);
            AddField(Strings.TargetEndValue, _targetEnd, 3);
            // The height fits four rows of 26 px plus an 8 px margin, which is 112.
            Size = new System.Drawing.Size(340, 4 * 26 + 8);
        }

        private void AddField(string stLabel, SingleLineIECTextEditorControl field, int nRow)
        {
            // Row n puts its label at top 8 + 26n and its field 2 px higher. For example, row 2
            // has the label at 60 and the field at 58.
            Controls.Add(new Label { Text = stLabel + ":", Left = 8, Top = 8 + nRow * 26, Width = 120 });
            Controls.Add(field);
            field.Bounds = new System.Drawing.Rectangle(132, 6 + nRow * 26, 200, 20);
        }

        internal void InitializeIntellisense(int iProjectHandle, Guid applObjectGuid)
        {
            foreach (SingleLineIECTextEditorControl field in new[] { _baseStart, _baseEnd, _targetStart, _targetEnd })
            {
                field.InitializeIntellisense(iProjectHandle, applObjectGuid, InputAssistantHelper.NumericLimitExpressionInputAssistant,
                    InputAssistantHelper.NumericLimitExpressionIntelliSense, true, string.Empty);
                // The change handler is attached only here, so text changes before this call
                // create no undo actions.
                field.AttachEventHandler(Field_TextChanged);
            }
        }

        /// <summary>
        /// Null is stored as an empty string, so the getter never returns null.
        /// </summary>
        public string BaseStart { get { return _baseStart.Text; } set { _baseStart.Text = value ?? string.Empty; } }

        public string BaseEnd { get { return _baseEnd.Text; } set { _baseEnd.Text = value ?? string.Empty; } }

        public string TargetStart { get { return _targetStart.Text; } set { _targetStart.Text = value ?? string.Empty; } }

        public string TargetEnd { get { return _targetEnd.Text; } set { _targetEnd.Text = value ?? string.Empty; } }

        /// <summary>Set while the conversion type fills the fields, so that no undo action is made.</summary>
        public bool DuringLoad
        {
            set { _bDuringLoad = value; }
        }

        internal void SetFocusToBaseStart() { _baseStart.Focus(); }

        internal void SetFocusToBaseEnd() { _baseEnd.Focus(); }

        internal void SetFocusToTargetStart() { _targetStart.Focus(); }

        internal void SetFocusToTargetEnd() { _targetEnd.Focus(); }

        internal void SelectBaseStart(int nOffset, int nLength) { _baseStart.Select(nOffset, nLength); }

        internal void SelectBaseEnd(int nOffset, int nLength) { _baseEnd.Select(nOffset, nLength); }

        internal void SelectTargetStart(int nOffset, int nLength) { _targetStart.Select(nOffset, nLength); }

        internal void SelectTargetEnd(int nOffset, int nLength) { _targetEnd.Select(nOffset, nLength); }

        /// <summary>The position (1 to 4, as in the conversion type) of the field with the focus; -1 for none.</summary>
        internal int GetSelection()
        {
            SingleLineIECTextEditorControl[] fields = { _baseStart, _baseEnd, _targetStart, _targetEnd };
            for (int i = 0; i < fields.Length; i++)
                if (fields[i].Focused)
                    return i + 1;
            return -1;
        }

        internal void GetBaseStartPositionOffset(out int nLength, out int nOffset) { GetPositionOffset(_baseStart, out nLength, out nOffset); }

        internal void GetBaseEndPositionOffset(out int nLength, out int nOffset) { GetPositionOffset(_baseEnd, out nLength, out nOffset); }

        internal void GetTargetStartPositionOffset(out int nLength, out int nOffset) { GetPositionOffset(_targetStart, out nLength, out nOffset); }

        internal void GetTargetEndPositionOffset(out int nLength, out int nOffset) { GetPositionOffset(_targetEnd, out nLength, out nOffset); }

        /// <summary>The selection of a field; offset -1 when the field has no focus.</summary>
        private static void GetPositionOffset(SingleLineIECTextEditorControl field, out int nLength, out int nOffset)
        {
            // For example, a focused field with the caret at 4 and nothing selected gives length 0
            // and offset 4.
            nLength = field.Focused ? field.SelectionLength : 0;
            nOffset = field.Focused ? field.SelectionStart : -1;
        }

        /// <summary>A user edit of a field becomes an undoable change of the selected conversion's type.</summary>
        private void Field_TextChanged(object sender, EventArgs e)
        {
            if (_bDuringLoad)
                return;
            UnitConversionEditor editor = _Hosteditor as UnitConversionEditor;
            // Only the first selected conversion is changed.
            ConversionTableNode[] selection = editor.SelectedNodes;
            if (selection == null || selection.Length == 0)
                return;
            ConversionTableNode node = selection[0];
            TypeBaseAndTargetRangeObject oldValues = node.Conversion.ConversionType as TypeBaseAndTargetRangeObject;
            IUnitConversionObject obj = editor.GetConversionObject(false);
            // Nothing happens when the selected conversion's type is not a range object, when
            // there is no conversion object, or when no conversion exists under that name any
            // more.
            if (oldValues == null || obj == null || obj.GetConversion(node.Conversion.ConversionName) == null)
                return;
            // The clone takes the new values, so the old object stays unchanged for undo.
            TypeBaseAndTargetRangeObject newValues = (TypeBaseAndTargetRangeObject)oldValues.Clone();
            // Save is given this control, which is where the edited values come from.
            newValues.Save(this);
            IUndoableAction action = new TypeControlUndoAction(node, oldValues, newValues, _Hosteditor);
            _Hosteditor.ExecuteUndoAction(action);
        }
    }
}
