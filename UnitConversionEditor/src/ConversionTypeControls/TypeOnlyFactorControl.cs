using System.ComponentModel;
using System.Windows.Forms;
using PELTELOR.ElreVia.UnitConversionEditor.Common;
using PELTELOR.ElreVia.UnitConversionEditor.ConversionTable;
using PELTELOR.ElreVia.UnitConversionObject;
using PELTELOR.ElreVia.Core.Objects;
using System;

namespace PELTELOR.ElreVia.UnitConversionEditor.ConversionTypeControls
{
    /// <summary>
    /// GUI for entering the values of Conversion Type "Scaling with Factor"
    /// </summary>
	public class TypeOnlyFactorControl : UserControl
	{
        /// <summary>
        /// Host editor of the control (the unit conversion editor)
        /// </summary>
		IConversionTypeControlHost _Hosteditor;

        /// <summary>
        /// Control is during load of a object or not (specifies if changed control values create undo-actions or not)
        /// </summary>
		bool _bDuringLoad;

        /// <summary>
        /// Designer components
        /// </summary>
		private IContainer components;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="Hosteditor">the unit conversion editor</param>
		public TypeOnlyFactorControl(IConversionTypeControlHost Hosteditor)
		{
			InitializeComponent();

			_Hosteditor = Hosteditor;

		}

        /// <summary>
        /// Initialize intellisense of the control
        /// </summary>
        /// <param name="iProjectHandle">Handle to project</param>
        /// <param name="applObjectGuid">Guid to owning object</param>
        internal void InitializeIntellisense(int iProjectHandle, Guid applObjectGuid)
        {
            // intellisense for text boxes
            _factorVar.InitializeIntellisense(iProjectHandle, applObjectGuid,
                InputAssistantHelper.NumericLimitExpressionInputAssistant,
                InputAssistantHelper.NumericLimitExpressionIntelliSense,
                true /* monoline */, string.Empty);
            // The handler is attached after the intellisense setup of the field.
            _factorVar.AttachEventHandler(_factorVar_TextChanged);
        }

        /// <summary>
        /// Sets the focus to the given position
        /// </summary>
        /// <param name="iPos">Position where the focus should be set</param>
        internal void SetFocusToPosition(int iPos)
        {
            // iPos is not used; the control has a single field, so every position focuses it.
            _factorVar.Focus();
        }

        /// <summary>
        /// Sets the selection of the Factor to the given values
        /// </summary>
        /// <param name="nPositionOffset">starting character of the selection</param>
        /// <param name="nLength">Length of the selection</param>
        internal void SelectFactor(int nPositionOffset, int nLength)
        {
            _factorVar.Select(nPositionOffset, nLength);
        }

        /// <summary>
        /// Gets the selection of the control
        /// </summary>
        /// <returns></returns>
        internal int GetSelection()
        {
            // not selected
            int selectedIndex = -1;

            // 1 matches _FactorPos in TypeOnlyFactorObject; -1 means the field has no focus.
            if (_factorVar.Focused)
            {
                // factor position
                return 1;
            }

            return selectedIndex;
        }

        /// <summary>
        /// Gets the selection of the Factor
        /// </summary>
        /// <param name="nLength">Length of the selection</param>
        /// <param name="nOffset">starting character of the selection</param>
        public void GetFactorPositionOffset(out int nLength, out int nOffset)
        {
            // Reports the raw selection. The caller treats an offset of -1 as no selection.
            nLength = (int)_factorVar.SelectionLength;
            nOffset = (int)_factorVar.SelectionStart;
        }

        /// <summary>
        /// Called, if the factor-text in the control changes
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _factorVar_TextChanged(object sender, EventArgs e)
        {
            // Text set during load or by FactorValExpressionChanged is ignored, so only user edits
            // create undo actions.
            if (!_bDuringLoad)
            {
                ConversionTableNode node = null;
                UnitConversionEditor editor = _Hosteditor as UnitConversionEditor;
                // The host must be a UnitConversionEditor, because its selection and conversion
                // object are read here.
                ConversionTableNode[] selection = editor.SelectedNodes;

                if ((selection != null) && (selection.Length > 0))
                {
                    // Only the first selected node is edited.
                    node = selection[0];
                }
                if (node != null)
                {
                    TypeOnlyFactorObject oldValues = (TypeOnlyFactorObject)node.Conversion.ConversionType;
					// The node's current type object becomes the old value in the undo action. A
					// clone carrying the new text becomes the new value, so the two never share
					// state.
					TypeOnlyFactorObject oldClone = (TypeOnlyFactorObject)oldValues.Clone();
                    oldClone.Factor = _factorVar.Text;
                    IUnitConversionObject obj = editor.GetConversionObject(false);
                    if (obj != null)
                    {
                        // If the conversion exists in the object, the change goes through an undo
                        // action. Otherwise the text is reset to the stored factor without raising
                        // this handler again.
                        if (obj.GetConversion(node.Conversion.ConversionName) != null)
                        {
                            IUndoableAction action = new TypeControlUndoAction(node, oldValues, oldClone, _Hosteditor);
                            _Hosteditor.ExecuteUndoAction(action);
                        }
                        else
                        {
                            FactorValExpressionChanged(oldValues.Factor);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Value of the factor of the conversion type "Scaling with Factor"
        /// </summary>
		public string Factor
		{
			get
			{
				if (_factorVar != null)
					return _factorVar.Text;
				else
					return null;
			}
			set
			{
				// null is shown as an empty string.
				string stFactor = value == null ? string.Empty : value;
				if (_factorVar != null)
				{
					_factorVar.Text = stFactor;
				}
			}
		}

        /// <summary>
        /// Specifies whether a object set values in control is the conversion type or the control itself
        /// </summary>
		public bool DuringLoad
		{	
			set
			{
				_bDuringLoad = value;
			}
		}

        /// <summary>
        /// Sets the text of the Factor-Control, without calling the TextChanged-EventHandler
        /// </summary>
        /// <param name="stExpression">new string for the Factor-Control</param>
        internal void FactorValExpressionChanged(string stExpression)
        {
            // The flag is raised so TextChanged does nothing, and finally clears it even if
            // setting the text throws.
            _bDuringLoad = true;

            try
            {
                _factorVar.Text = stExpression;
            }
            finally
            {
                _bDuringLoad = false;
            }
        }

        /// <summary>
        /// releases unmanaged resources and optionally managed resources
        /// </summary>
        /// <param name="disposing"></param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Vom Windows.Forms-Designer generierter Code

        /// <summary>
        /// Initializes all components
        /// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TypeOnlyFactorControl));
			this.label1 = new System.Windows.Forms.Label();
			this._factorVar = new PELTELOR.ElreVia.UnitConversionEditor.Common.SingleLineIECTextEditorControl();
			this.SuspendLayout();
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// _factorVar
			// 
			resources.ApplyResources(this._factorVar, "_factorVar");
			this._factorVar.Name = "_factorVar";
			// 
			// TypeOnlyFactorControl
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this._factorVar);
			this.Controls.Add(this.label1);
			this.Name = "TypeOnlyFactorControl";
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
		private System.Windows.Forms.Label label1;
		private SingleLineIECTextEditorControl _factorVar;
	}

}
