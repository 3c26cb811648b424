/*
 * Hosts a single expression editor for the factor of a factor-only conversion and turns each user
 * edit into an undoable change of the selected conversion. InitializeIntellisense sets up the
 * editor and attaches the text-change handler. Each later change clones the stored
 * TypeOnlyFactorObject, puts the editor text into the clone's factor and passes the old and new
 * objects to the host as a TypeControlUndoAction. The DuringLoad flag lets code that writes Factor
 * keep those writes out of the undo history.
 */
#region Namespaces

using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

using PELTELOR.ElreVia.Utilities;
using PELTELOR.ElreVia.UnitConversionEditor.Common;
using PELTELOR.ElreVia.UnitConversionObject;
using PELTELOR.ElreVia.UnitConversionEditor;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.UnitConversionEditor.ConversionTable;

using Timer = System.Threading.Timer;

#endregion


namespace PELTELOR.ElreVia.UnitConversionEditor.ConversionTypeControls
{
	/// <summary>
	/// Edit control for the factor-only conversion type.
	/// </summary>
	public class TypeOnlyFactorControl : System.Windows.Forms.UserControl
	{
        #region Objects

        /// <summary>
        /// Receives the undo actions; the handler also casts it to UnitConversionEditor to reach
        /// the selection and the conversion object.
        /// </summary>
        IConversionTypeControlHost _Hosteditor;
        private bool _bDuringLoad;

        #endregion

		#region Methods

		public TypeOnlyFactorControl(IConversionTypeControlHost Hosteditor)
		{
			InitializeComponent();
            _Hosteditor = Hosteditor;
		}
  
        internal void InitializeIntellisense(int iProjectHandle, Guid applObjectGuid)
        {
            _factorVar.InitializeIntellisense(iProjectHandle, applObjectGuid, InputAssistantHelper.NumericLimitExpressionInputAssistant, InputAssistantHelper.NumericLimitExpressionIntelliSense, true, string.Empty);
            // The handler is attached only here, so text set before this call never reaches it.
            _factorVar.AttachEventHandler(_factorVar_TextChanged);
        }

        /// <summary>
        /// iPos does not change the outcome: the factor editor always gets the focus.
        /// </summary>
        internal void SetFocusToPosition(int iPos)
        {
            _factorVar.Focus();
        }

        internal void SelectFactor(int nPositionOffset, int nLength)
        {
            _factorVar.Select(nPositionOffset, nLength);
        }

        /// <summary>
        /// Returns the factor position value of TypeOnlyFactorObject when the editor has focus,
        /// otherwise -1.
        /// </summary>
        internal int GetSelection()
        {
            if (_factorVar.Focused == true)
                return (int)TypeOnlyFactorObject.PositionTypeOnlyFactor.Factor;

            return -1;
        }

        /// <summary>
        /// Reports the editor's selection length and start so they can be mapped to a source
        /// position.
        /// </summary>
        public void GetFactorPositionOffset(out int nLength, out int nOffset)
        {
            nLength = this._factorVar.SelectionLength;
            nOffset = this._factorVar.SelectionStart;
        }
        #endregion
        private void _factorVar_TextChanged(object sender, System.EventArgs e)
        {
            // Writes made while the flag is set, by loading code or by FactorValExpressionChanged,
            // are ignored.
            if (_bDuringLoad == false)
            {
                ConversionTableNode conversionTableNode = null;
                UnitConversionEditor unitConversionEditor = _Hosteditor as UnitConversionEditor;
                // Only the first selected node is edited; a null or empty selection does nothing.
                ConversionTableNode[] ctNodes = unitConversionEditor.SelectedNodes;

                if ((null != ctNodes) && (ctNodes.Length > 0))
                {
                    conversionTableNode = ctNodes[0];
                    if (conversionTableNode != null)
                    {
                        // The stored type is cloned, so the undo action keeps the untouched
                        // original and the edited copy.
                        TypeOnlyFactorObject typeLinearScaleObject = (TypeOnlyFactorObject)conversionTableNode.Conversion.ConversionType;
                        TypeOnlyFactorObject clonedTypeLinearScaleObject = (TypeOnlyFactorObject)typeLinearScaleObject.Clone();
                        clonedTypeLinearScaleObject.Factor = _factorVar.Text;

                        PELTELOR.ElreVia.UnitConversionObject.IUnitConversionObject conversionObject = unitConversionEditor.GetConversionObject(false);
                        if (null != conversionObject)
                        {
                            // The change is applied only if the conversion is still found by name.
                            PELTELOR.ElreVia.UnitConversionObject.IUnitConversionBase foundConversion = conversionObject.GetConversion(conversionTableNode.Conversion.ConversionName);
                            if (null != foundConversion)
                            {
                                PELTELOR.ElreVia.Core.Objects.IUndoableAction undoAction = new TypeControlUndoAction(conversionTableNode, typeLinearScaleObject, clonedTypeLinearScaleObject, _Hosteditor);
                                _Hosteditor.ExecuteUndoAction(undoAction);
                            }
                            else
                            {
                                // Otherwise the editor is reset to the stored factor without
                                // starting another update.
                                FactorValExpressionChanged(typeLinearScaleObject.Factor);                                                             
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
            get
            {
                if (_factorVar != null)
                    return _factorVar.Text;
                else
                    return null;
            }
            set
            {
                // Null becomes an empty string before it reaches the editor.
                string limitExpression = (value == null) ? string.Empty : value;
                if (_factorVar != null)
                {
                    this._factorVar.Text = limitExpression;                    
                }
            }
        }

        /// <summary>
        /// This property is set to true while the value of the edit control for
        /// the factor is set during loading. The change event handler ignores
        /// changes made while it is true, so only changes edited by the user
        /// are handled.
        /// </summary>
        /// <value><c>true</c> if [during load]; otherwise, <c>false</c>.</value>
        public bool DuringLoad
        {
            // Write-only; callers set it around writes of Factor made by code.
            set
            {
                _bDuringLoad = value;
            }
        }

        /// <summary>
        /// The finally block clears the flag even if setting Text throws, and leaves it false in
        /// every case.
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

		#region forms designer part

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The designer components are released only on explicit disposal.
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
    /// The only input editor; its text is the factor expression.
    /// </summary>
    private SingleLineIECTextEditorControl _factorVar;

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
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

		#endregion
	}
}
