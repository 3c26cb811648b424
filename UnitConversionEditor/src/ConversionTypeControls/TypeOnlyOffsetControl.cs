using System;
using System.Windows.Forms;


using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.UnitConversionObject;
using PELTELOR.ElreVia.UnitConversionEditor.ConversionTable;
using PELTELOR.ElreVia.UnitConversionEditor.Common;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.Core.Messages;
using PELTELOR.ElreVia.Utilities;

namespace PELTELOR.ElreVia.UnitConversionEditor.ConversionTypeControls
{
    /// <summary>
    /// Conversion type control, which only converts the offset.
    /// </summary>
    public partial class TypeOnlyOffsetControl : UserControl
    {
        /// <summary>
        /// Host editor for Undo operations
        /// </summary>
        private IConversionTypeControlHost _Hosteditor;

        /// <summary>
        /// Create a new instance of <see cref="TypeOnlyOffsetControl"/> - only for internal use
        /// </summary>
        /// <param name="Hosteditor"></param>
        public TypeOnlyOffsetControl(IConversionTypeControlHost Hosteditor)
        {
            InitializeComponent();
            // The host is used for undo and is cast to UnitConversionEditor when the text changes.
            _Hosteditor = Hosteditor;
        }

        /// <summary>
        /// Initializes the elements related to Intellisense
        /// </summary>
        /// <param name="iProjectHandle"></param>
        /// <param name="applObjectGuid"></param>
        internal void InitializeIntellisense(int iProjectHandle, Guid applObjectGuid)
        {
            _OffsetVal.InitializeIntellisense(iProjectHandle, applObjectGuid, InputAssistantHelper.NumericLimitExpressionInputAssistant, InputAssistantHelper.NumericLimitExpressionIntelliSense, true, string.Empty);
            // Edits only raise undo actions after Load has called this method.
            _OffsetVal.AttachEventHandler(new EventHandler(_OffsetVal_TextChanged));
        }

        /// <summary>
        /// Set the focus to the specified position.
        /// </summary>
        /// <param name="iPos"></param>
        internal void SetFocusToPosition(int iPos)
        {
            // iPos is not used; the offset field is the only target.
            _OffsetVal.Focus();
        }

        /// <summary>
        /// Selects the string for the offset
        /// </summary>
        /// <param name="nPositionOffset"></param>
        /// <param name="nLength"></param>
        internal void SelectOffset(int nPositionOffset, int nLength)
        {
            _OffsetVal.Select(nPositionOffset, nLength);
        }

        /// <summary>
        /// Get selected position, where user currently clicked.
        /// </summary>
        /// <returns>in case no position is in focus, returns -1, 
        /// otherwise returns position.</returns>
        internal int GetSelection()
        {
            // The 1 returned here equals _OffsetPos in TypeOnlyOffsetObject.
            if (_OffsetVal.Focused)
                return 1;
            return -1;
        }

        /// <summary>
        /// Gets the length and the start of the current selection in the offset.
        /// </summary>
        /// <param name="nLength">length of the selection</param>
        /// <param name="nOffset">start of the selection</param>
        public void GetOffsetPositionOffset(out int nLength, out int nOffset)
        {
            nLength = _OffsetVal.SelectionLength;
            nOffset = _OffsetVal.SelectionStart;
        }

        #region OffsetValue

        private void _OffsetVal_TextChanged(object sender, EventArgs e)
        {
            // Text written during Load, Update or OffsetValExpressionChanged is not turned into an
            // undo action.
            if (!_bDuringLoad)
            {
                ConversionTableNode Node = null;

                // The host must be a UnitConversionEditor; otherwise editor is null and the next
                // line throws.
                UnitConversionEditor editor = _Hosteditor as UnitConversionEditor;
                ConversionTableNode[] _selectedNodes = editor.SelectedNodes;

                if (_selectedNodes != null && _selectedNodes.Length > 0)
                {
                    // Only the first selected node is edited.
                    Node = _selectedNodes[0];
                }
                // work only if something is selected
                if (Node != null)
                {
                    // The node's conversion type must be a TypeOnlyOffsetObject, or the cast
                    // throws.
                    TypeOnlyOffsetObject oldTypeValues = (TypeOnlyOffsetObject)Node.Conversion.ConversionType;
                    // Old and new values are kept as separate objects so the undo action can
                    // restore the old one.
                    TypeOnlyOffsetObject newTypeValues = (TypeOnlyOffsetObject)oldTypeValues.Clone();
                    newTypeValues.Offset = _OffsetVal.Text;

                    IUnitConversionObject conversionObject = editor.GetConversionObject(false);
                    if (conversionObject != null)
                    {
                        IUnitConversionBase conversion = conversionObject.GetConversion(Node.Conversion.ConversionName);
                        if (conversion != null)
                        {
                            IUndoableAction Action = new TypeControlUndoAction(Node, oldTypeValues, newTypeValues, _Hosteditor);
                            _Hosteditor.ExecuteUndoAction(Action);
                        }                        
                        else
                        {
                            // If the named conversion is not found, the field goes back to the old
                            // offset and no undo entry is recorded.
                            OffsetValExpressionChanged(oldTypeValues.Offset);
                        }
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// Get or set the offset that is used for the conversion.
        /// </summary>
        public string Offset
        {
            get
            {
                if (_OffsetVal != null)
                    return _OffsetVal.Text;
                else
                    return null;
            }
            set
            {
                // Null is shown as an empty field.
                string stVal = value == null ? string.Empty : value;
                if (_OffsetVal != null)
                    _OffsetVal.Text = stVal;
            }
        }

        bool _bDuringLoad;

        /// <summary>
        /// Use to suppress changed event, during set of the offset
        /// </summary>
        public bool DuringLoad
        {
            set
            {
                _bDuringLoad = value;
            }
        }

        internal void OffsetValExpressionChanged(string stExpression)
        {
            // The flag keeps this write from starting another undo action; finally clears it even
            // if setting Text throws.
            _bDuringLoad = true;
            try
            {
                _OffsetVal.Text = stExpression;

            }
            finally
            {
                _bDuringLoad = false;
            }
        }


    }
}
