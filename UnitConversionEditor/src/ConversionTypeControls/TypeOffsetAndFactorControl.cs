/*
 * Hosts two single-line expression editors, one for the factor and one for the offset of a
 * conversion, and turns each user edit into an undoable change of the selected conversion.
 * TypeOffsetAndFactorObject creates the control, calls InitializeIntellisense and then fills the
 * editors through Offset and Factor while DuringLoad is true. Every later text change in either
 * editor runs HandleTextChanged. That method clones the stored conversion type, writes both editor
 * texts into the clone and hands the old and new objects to the host as a TypeControlUndoAction.
 * All these paths share the _bDuringLoad flag, which keeps text written by code from producing
 * undo actions.
 */
#region Namespaces

using System;
using System.Data;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using PELTELOR.ElreVia.Utilities;
using PELTELOR.ElreVia.UnitConversionEditor.Common;
using PELTELOR.ElreVia.UnitConversionObject;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.UnitConversionEditor.ConversionTable;


#endregion


namespace PELTELOR.ElreVia.UnitConversionEditor.ConversionTypeControls
{
    /// <summary>
    /// Edit control for the offset and factor conversion type.
    /// </summary>
    public class TypeOffsetAndFactorControl : System.Windows.Forms.UserControl
    {

        #region Objects

        /// <summary>
        /// Receives the undo actions; HandleTextChanged also casts it to UnitConversionEditor to
        /// reach the selected nodes and the conversion object.
        /// </summary>
        private PELTELOR.ElreVia.UnitConversionObject.IConversionTypeControlHost _Hosteditor;
        /// <summary>
        /// True while code writes text into the editors; HandleTextChanged does nothing while it is
        /// set.
        /// </summary>
        private bool _bDuringLoad;

        #endregion


        #region Methods

        public TypeOffsetAndFactorControl(PELTELOR.ElreVia.UnitConversionObject.IConversionTypeControlHost Hosteditor)
        {
            // Designer setup must run first so that _factorVar and _OffsetVal exist before any
            // other member touches them.
            InitializeComponent();
            _Hosteditor = Hosteditor;
        }

        internal void InitializeIntellisense(int iProjectHandle, Guid applObjectGuid)
        {
            // Both editors get the same numeric limit-expression input assistant and IntelliSense
            // for the given project and owning object.
            _factorVar.InitializeIntellisense(iProjectHandle, applObjectGuid, InputAssistantHelper.NumericLimitExpressionInputAssistant, InputAssistantHelper.NumericLimitExpressionIntelliSense, true, string.Empty);
            _OffsetVal.InitializeIntellisense(iProjectHandle, applObjectGuid, InputAssistantHelper.NumericLimitExpressionInputAssistant, InputAssistantHelper.NumericLimitExpressionIntelliSense, true, string.Empty);

            // The text-change handlers are attached only here, so edits made before this call are
            // never turned into undo actions.
            _factorVar.AttachEventHandler(_factorVar_TextChanged);
            _OffsetVal.AttachEventHandler(_OffsetVal_TextChanged);
        }

        internal void SetFocusToFactor()
        {
            _factorVar.Focus();
        }

        internal  void SetFocusToOffset()
        {
            _OffsetVal.Focus();
        }

        internal void SelectFactor(int nPositionOffset, int nLength)
        {
            _factorVar.Select(nPositionOffset, nLength);
        }

        internal void SelectOffset(int nPositionOffset, int nLength)
        {
            _OffsetVal.Select(nPositionOffset, nLength);
        }

        /// <summary>
        /// Reports which editor has keyboard focus: 1 for the factor, 2 for the offset, -1 if
        /// neither. These values match _FactorPos and _OffsetPos of TypeOffsetAndFactorObject.
        /// </summary>
        internal int GetSelection()
        {
            if (_factorVar.Focused == true)
                return 1;

            if (_OffsetVal.Focused == true)
                return 2;

            return -1;
        }

        /// <summary>
        /// Gives the selection of the factor editor; TypeOffsetAndFactorObject.GetSelection2 turns
        /// the start into a combined source position.
        /// </summary>
        public void GetFactorPositionOffset(out int nLength, out int nOffset)
        {
            nLength = this._factorVar.SelectionLength;
            nOffset = this._factorVar.SelectionStart;
        }

        public void GetOffsetPositionOffset(out int nLength, out int nOffset)
        {
            nLength = this._OffsetVal.SelectionLength;
            nOffset = this._OffsetVal.SelectionStart;
        }

		/// <summary>
		/// Both editors route to HandleTextChanged, so a change in either one writes the current
		/// texts of both.
		/// </summary>
		private void _OffsetVal_TextChanged(object sender, System.EventArgs e)
		{
            HandleTextChanged();
		}

        private void _factorVar_TextChanged(object sender, System.EventArgs e)
        {
            HandleTextChanged();
        }

        private void HandleTextChanged()
        {
            // Text written by Load, Update or the ...ExpressionChanged methods arrives while the
            // flag is set and is ignored here.
            if (_bDuringLoad == false)
            {
                ConversionTableNode conversionTableNode = null;
                UnitConversionEditor unitConversionEditor = _Hosteditor as UnitConversionEditor;
                // Only the first selected node is edited; with a null or empty selection nothing
                // happens.
                ConversionTableNode[] ctNodes = unitConversionEditor.SelectedNodes;

                if ((null != ctNodes) && (ctNodes.Length > 0))
                {
                    conversionTableNode = ctNodes[0];
                    if (conversionTableNode != null)
                    {
                        // The stored type is cloned rather than changed in place, so the undo
                        // action holds both the old object and the edited copy.
                        TypeOffsetAndFactorObject typeLinearScaleObject = (TypeOffsetAndFactorObject)conversionTableNode.Conversion.ConversionType;
                        TypeOffsetAndFactorObject clonedTypeLinearScaleObject = (TypeOffsetAndFactorObject)typeLinearScaleObject.Clone();
                        // Both fields come from the editors, so an edit of one field also carries
                        // the other field's current text into the new object.
                        clonedTypeLinearScaleObject.Factor = _factorVar.Text;
                        clonedTypeLinearScaleObject.Offset = _OffsetVal.Text;

                        PELTELOR.ElreVia.UnitConversionObject.IUnitConversionObject conversionObject = unitConversionEditor.GetConversionObject(false);
                        if (null != conversionObject)
                        {
                            // The conversion is looked up by name in the current conversion
                            // object, and only a conversion found there is changed.
                            PELTELOR.ElreVia.UnitConversionObject.IUnitConversionBase foundConversion = conversionObject.GetConversion(conversionTableNode.Conversion.ConversionName);
                            if (null != foundConversion)
                            {
                                // The host executes the action, which applies the clone and keeps
                                // typeLinearScaleObject as the state to return to on undo.
                                PELTELOR.ElreVia.Core.Objects.IUndoableAction undoAction = new TypeControlUndoAction(conversionTableNode, typeLinearScaleObject, clonedTypeLinearScaleObject, _Hosteditor);
                                _Hosteditor.ExecuteUndoAction(undoAction);
                            }
                            else
                            {
                                // If the conversion is not found, the editors are reset to the
                                // stored values. These methods set the load flag, so the reset
                                // does not start another update.
                                FactorValExpressionChanged(typeLinearScaleObject.Factor);
                                OffsetValExpressionChanged(typeLinearScaleObject.Offset);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Gets/ sets the factor expression
        /// </summary>
        /// <value>The factor expression.</value>
        public string Factor
        {
            // Returns null only if the designer field does not exist.
            get
            {
                if (_factorVar != null)
                    return _factorVar.Text;
                else
                    return null;
            }
            set
            {
                // A null value is stored as an empty string, so the editor never holds null.
                string limitExpression = (value == null) ? string.Empty : value;
                if (_factorVar != null)
                {
                    // Setting Text fires the change handler, so callers set DuringLoad first to
                    // keep this write out of the undo history.
                    this._factorVar.Text = limitExpression;                    
                }
            }
        }

        /// <summary>
        /// Gets/ sets the offset expression
        /// </summary>
        /// <value>The offset expression.</value>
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
                string limitExpression = (value == null) ? string.Empty : value;
                if (_OffsetVal != null)
                {
                    this._OffsetVal.Text = limitExpression;                    
                }
            }
        }

        /// <summary>
        /// This property is set to true while the values of the edit controls for
        /// factor and offset are set during loading. The change event handlers
        /// ignore changes made while it is true, so only changes edited by the
        /// user are handled.
        /// </summary>
        /// <value><c>true</c> if [during load]; otherwise, <c>false</c>.</value>
        public bool DuringLoad
        {
            // Write-only. Load and Update of TypeOffsetAndFactorObject set it to true before
            // filling the editors and back to false afterwards.
            set
            {
                _bDuringLoad = value;
            }
        }

        /// <summary>
        /// Writes text into the factor editor without creating an undo action. The finally block
        /// clears the flag even if setting Text throws. It always leaves the flag false, also when
        /// a caller had set DuringLoad to true before.
        /// </summary>
        internal void FactorValExpressionChanged(string stExpression)
        {
            try
            {
                ///Set the flag to true to get to know that loading is running
                _bDuringLoad = true;
                ///Set the expression to the _factorVar
                _factorVar.Text = stExpression;
            }
            finally
            {
                ///Reset the flag.
                _bDuringLoad = false;
            }
        }

        /// <summary>
        /// Offset counterpart of FactorValExpressionChanged, with the same flag handling.
        /// </summary>
        internal void OffsetValExpressionChanged(string stExpression)
        {
            try
            {
                ///Set the flag to true to get to know that loading is running
                _bDuringLoad = true;
                ///Set the expression to the _OffsetVal
                _OffsetVal.Text = stExpression;
            }
            finally
            {
                ///Reset the flag.
                _bDuringLoad = false;
            }
        }

        #endregion

        #region forms designer part

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // The designer components are released only on explicit disposal; base.Dispose runs in
            // both cases.
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Component Designer generated code
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null; 
         private System.Windows.Forms.Label label1;
    /// <summary>
    /// The two expression editors whose texts make up the offset and factor of the conversion type.
    /// </summary>
    private PELTELOR.ElreVia.UnitConversionEditor.Common.SingleLineIECTextEditorControl _OffsetVal;
    private PELTELOR.ElreVia.UnitConversionEditor.Common.SingleLineIECTextEditorControl _factorVar;
    private System.Windows.Forms.Label label2;

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TypeOffsetAndFactorControl));
      this._factorVar = new PELTELOR.ElreVia.UnitConversionEditor.Common.SingleLineIECTextEditorControl();
      this.label1 = new System.Windows.Forms.Label();
      this._OffsetVal = new PELTELOR.ElreVia.UnitConversionEditor.Common.SingleLineIECTextEditorControl();
      this.label2 = new System.Windows.Forms.Label();
      this.SuspendLayout();
      // 
      // _factorVar
      // 
      resources.ApplyResources(this._factorVar, "_factorVar");
      this._factorVar.Name = "_factorVar";
      // 
      // label1
      // 
      resources.ApplyResources(this.label1, "label1");
      this.label1.Name = "label1";
      // 
      // _OffsetVal
      // 
      resources.ApplyResources(this._OffsetVal, "_OffsetVal");
      this._OffsetVal.Name = "_OffsetVal";
      // 
      // label2
      // 
      resources.ApplyResources(this.label2, "label2");
      this.label2.Name = "label2";
      // 
      // TypeOffsetAndFactorControl
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this._OffsetVal);
      this.Controls.Add(this.label2);
      this.Controls.Add(this._factorVar);
      this.Controls.Add(this.label1);
      this.Name = "TypeOffsetAndFactorControl";
      this.ResumeLayout(false);
      this.PerformLayout();

    }
		#endregion

        #endregion
	}
}
