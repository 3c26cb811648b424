/*
 * Edits one SRDO mapping, which pairs a plain data object entry with an inverse one. SetFormData
 * must run before the form is used: it builds a tree model with a plain and an inverted label node
 * that both point to one working mapping, which is a clone or a new one. Accepted edits change
 * that mapping, fill in a missing counterpart and revalidate. The Delete key clears entries.
 * CheckInput enables OK only when both entries exist, match in bit size, differ in uiValue and
 * pass the safety data-type check. GetFormData returns the working mapping.
 */
using System;
using System.Windows.Forms;

using PELTELOR.ElreVia;
using PELTELOR.ElreVia.Core.OnlineHelp;
using PELTELOR.ElreVia.DeviceEditorCANbusDevice;
using PELTELOR.ElreVia.Controls;
using PELTELOR.ElreVia.Controls.Controls;
using PELTELOR.ElreVia.DeviceEditorCANbusDevice.Safety.ObjectDictionary;

namespace PELTELOR.ElreVia.DeviceEditorCANbusDevice.Safety.Forms
{
    /// <summary>
    /// SRDOMappingForm represents a class,
    /// which shows the maxapbilities of a SRDO-Mapping.
    /// </summary>
    [AssociatedOnlineHelpTopicAttribute("core_canbus_configuration_editor.chm::/_fenvavel_edt_canopen_local_device_srdo.htm")]
    public class SRDOMappingForm : System.Windows.Forms.Form
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="SRDOMappingForm"/> class.
        /// </summary>
	    public SRDOMappingForm()
	    {
		    //InitializeComponent is a Win Designer specific method
		    InitializeComponent();
        }

        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }
            base.Dispose( disposing );
        }


        #region Server interaction with GUI

        #region private attributes

        private System.Windows.Forms.Button _btCancel;
        private System.Windows.Forms.Button _btOK;
        private System.Windows.Forms.Panel _ErrorPanel;
        private System.Windows.Forms.Label _lblError;
        private System.Windows.Forms.Label _lbText;
        private TreeTableView _MappingView;
        private System.Windows.Forms.PictureBox _pictureBox;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// model of the SRDO mapping
        /// </summary>
        private SRDOMappingNodeModel _model;

        /// <summary>
        /// SlaveParameter of the SRDO mapping
        /// </summary>
        private SafetyCANSlaveParameter _SlaveParameter;

        /// <summary>
        /// SRDO mapping 
        /// </summary>
        private SRDOMapping _mapping;

        /// <summary>
        /// Mapping of plain processdata
        /// </summary>
        private SRDOMappingLabelNode plainnode;

        /// <summary>
        /// Mapping of inverted processdata
        /// </summary>
        private SRDOMappingLabelNode inversenode;

        #endregion

        #region public API

        /// <summary>
        /// Gets the form data: A new SRDO mapping object.
        /// </summary>
        /// <returns>New SRDO mapping</returns>
        public SRDOMapping GetFormData()
        {
            // Returns the working mapping whatever the dialog result was; it is null until
            // SetFormData has run.
            return this._mapping;
        }

        /// <summary>
        /// Sets the form data.
        /// </summary>
        /// <param name="slaveParameter">SlaveParameter.</param>
        /// <param name="srdo">SRDO</param>
        /// <param name="mapping">mapping </param>
        public void SetFormData(SafetyCANSlaveParameter slaveParameter,
                                SRDOObject srdo,
                                SRDOMapping mapping)
        {
            // Both label nodes created below belong to this model, and the model gets the slave
            // parameter it needs.
            this._model = new SRDOMappingNodeModel(this._MappingView, slaveParameter);

            // There is already a mapping on the entry
            if (mapping == null)
            {
                // Assumption: This is a new entry
                // Create a new mapping, but nothing is set
                this._mapping = new SRDOMapping(srdo);
            }
            else
            {
                // Cloning leaves the caller's mapping unchanged; edits become visible only through
                // GetFormData.
                this._mapping = mapping.Clone() as SRDOMapping;
            }
            // The plain node (true) and the inverted node (false) share the same _mapping, so an
            // edit through either row changes the one object.
            this.plainnode = this._model.AddSRDOMapping(true, this._mapping);
            this.inversenode = this._model.AddSRDOMapping(false, this._mapping);

            this._MappingView.Model = this._model;
            this._MappingView.ReadOnly = false;
            this._MappingView.ExpandAll();
            this._MappingView.Refresh();

            // The slave parameter is kept so that _MappingView_AfterEditAccepted can ask the
            // mapping for a suitable counterpart object.
            this._SlaveParameter = slaveParameter;

            // The first check sets the OK button, icon and message for the initial mapping.
            this.CheckInput();
        }

        #endregion

        #region Initialization code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SRDOMappingForm));
            this._btOK = new System.Windows.Forms.Button();
            this._btCancel = new System.Windows.Forms.Button();
            this._MappingView = new TreeTableView();
            this._lbText = new System.Windows.Forms.Label();
            this._ErrorPanel = new System.Windows.Forms.Panel();
            this._pictureBox = new System.Windows.Forms.PictureBox();
            this._lblError = new System.Windows.Forms.Label();
            this._ErrorPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._pictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // _btOK
            // 
            resources.ApplyResources(this._btOK, "_btOK");
            this._btOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this._btOK.Name = "_btOK";
            // 
            // _btCancel
            // 
            resources.ApplyResources(this._btCancel, "_btCancel");
            this._btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this._btCancel.Name = "_btCancel";
            // 
            // _MappingView
            // 
            this._MappingView.AllowColumnReorder = false;
            resources.ApplyResources(this._MappingView, "_MappingView");
            this._MappingView.AutoRestoreSelection = false;
            this._MappingView.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(130)))));
            this._MappingView.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this._MappingView.DoNotShrinkColumnsAutomatically = false;
            this._MappingView.ForceFocusOnClick = false;
            this._MappingView.GridLines = true;
            this._MappingView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this._MappingView.ImmediateEdit = false;
            this._MappingView.Indent = 20;
            this._MappingView.KeepColumnWidthsAdjusted = true;
            this._MappingView.Model = null;
            this._MappingView.MultiSelect = false;
            this._MappingView.Name = "_MappingView";
            this._MappingView.NoSearchStrings = false;
            this._MappingView.OnlyWhenFocused = false;
            this._MappingView.OpenEditOnDblClk = true;
            this._MappingView.ReadOnly = false;
            this._MappingView.Scrollable = true;
            this._MappingView.ShowLines = false;
            this._MappingView.ShowPlusMinus = true;
            this._MappingView.ShowRootLines = false;
            this._MappingView.ToggleOnDblClk = false;
            this._MappingView.AfterEditAccepted += new TreeTableViewEditEventHandler(this._MappingView_AfterEditAccepted);
            this._MappingView.BeforeCollapse += new TreeTableViewCancelEventHandler(this._MappingView_BeforeCollapse);
            this._MappingView.KeyDown += new System.Windows.Forms.KeyEventHandler(this._MappingView_KeyDown);
            // 
            // _lbText
            // 
            resources.ApplyResources(this._lbText, "_lbText");
            this._lbText.Name = "_lbText";
            // 
            // _ErrorPanel
            // 
            resources.ApplyResources(this._ErrorPanel, "_ErrorPanel");
            this._ErrorPanel.Controls.Add(this._pictureBox);
            this._ErrorPanel.Controls.Add(this._lblError);
            this._ErrorPanel.Name = "_ErrorPanel";
            // 
            // _pictureBox
            // 
            resources.ApplyResources(this._pictureBox, "_pictureBox");
            this._pictureBox.Name = "_pictureBox";
            this._pictureBox.TabStop = false;
            // 
            // _lblError
            // 
            resources.ApplyResources(this._lblError, "_lblError");
            this._lblError.Name = "_lblError";
            // 
            // SRDOMappingForm
            // 
            this.AcceptButton = this._btOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this._btCancel;
            this.Controls.Add(this._lbText);
            this.Controls.Add(this._MappingView);
            this.Controls.Add(this._btCancel);
            this.Controls.Add(this._btOK);
            this.Controls.Add(this._ErrorPanel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SRDOMappingForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this._ErrorPanel.ResumeLayout(false);
            this._ErrorPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._pictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        #region GUI event handler

        private void _MappingView_AfterEditAccepted(object sender, TreeTableViewEditEventArgs e)
        {
            // If the user has just set the plain object and no inverse exists yet, the mapping
            // supplies a suitable inverse. UpdateView then rebuilds the tree to show it.
            if (this._mapping.MappingPlainObject != null &&
                this._mapping.MappingInverseObject == null)
            {
                this._mapping.MappingInverseObject = this._mapping.GetSuitableInverseObject(this._SlaveParameter);
                this.UpdateView();
            }
            // This is the mirror case: with only an inverse object set, a plain object is filled
            // in. If both entries are null, neither branch runs.
            if (this._mapping.MappingPlainObject == null &&
                this._mapping.MappingInverseObject != null)
            {
                this._mapping.MappingPlainObject = this._mapping.GetSuitablePlainObject(this._SlaveParameter);
                this.UpdateView();
            }
            this.CheckInput();
        }

        /// <summary>
        /// Collapsing is always cancelled, so both label nodes stay expanded.
        /// </summary>
        void _MappingView_BeforeCollapse(object sender, TreeTableViewCancelEventArgs e)
        {
            // Disable collapsing node
            e.Cancel = true;
        }

        private void _MappingView_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                // Only mapping rows are cleared; label rows are not SRDOMappingNode and are
                // skipped. The label's IsPlainObject decides which side of the shared mapping
                // becomes null.
                foreach (TreeTableViewNode selectedNode in this._MappingView.SelectedNodes)
                {
                    ITreeTableNode node = this._MappingView.GetModelNode(selectedNode);
                    
                    if (node is SRDOMappingNode)
                    {
                        SRDOMappingLabelNode parent = (node as SRDOMappingNode).Parent as SRDOMappingLabelNode;
                        if (parent != null)
                        {
                            if (parent.IsPlainObject)
                            {
                                parent.SRDOMapping.MappingPlainObject = null;
                            }
                            else
                            {
                                parent.SRDOMapping.MappingInverseObject = null;
                            }
                        }
                        // this can be deactivated, if it's disturbing
                        this._model.RaiseChanged(new TreeTableModelEventArgs(node.Parent, 0, node));
                    }
                }
                // The mapping is validated once, after all selected rows have been processed.
                this.CheckInput();
            }
        }

        #endregion

        #region private stuff

        #region Check mapping to process data

        private void CheckInput()
        {
            // Before SetFormData both nodes are null, so the method returns without touching the
            // button or the icon.
            if (this.plainnode == null || this.inversenode == null)
            {
                return;
            }

            // GetChild(0) builds a fresh SRDOMappingNode on each call, and column 2 of that node
            // is read as the type name string.
            string plainStructType = (string)((this.plainnode.GetChild(0) as SRDOMappingNode)?.GetValue(2));
            string invertedStructType = (string)((this.inversenode.GetChild(0) as SRDOMappingNode)?.GetValue(2));
            // On an early return, the OK state, icon and message from the previous check stay as
            // they were.
            if (plainStructType == null || invertedStructType == null)
            {
                return;
            }
            
            // CheckSafetyDataType requires these out parameters, but only its boolean result is
            // used.
            string strPlainCanType; //will not be used
            bool bPlainDataTypeOK = SafetyHelper.CheckSafetyDataType(plainStructType, out strPlainCanType);
            string strInvertedCanType; //will not be used
            bool bInvertedDataTypeOK = SafetyHelper.CheckSafetyDataType(invertedStructType, out strInvertedCanType);

            // Any one of these failures disables OK and shows the error icon: an entry is missing,
            // the bit sizes differ, both entries have the same uiValue, or a type fails the safety
            // check.
            if (this._mapping.MappingPlainObject == null ||
                this._mapping.MappingInverseObject == null ||
                this._mapping.MappingPlainObject.byBitSize != this._mapping.MappingInverseObject.byBitSize ||
                this._mapping.MappingPlainObject.uiValue == this._mapping.MappingInverseObject.uiValue ||
                !bPlainDataTypeOK || !bInvertedDataTypeOK)
            {
                this._btOK.Enabled = false;
                this._pictureBox.Image = IconHelper.s_imgErrorBmpSmall;
            }
            else
            {
                this._btOK.Enabled = true;
                // The mapping is valid, but a warning icon appears if the plain bit size plus the
                // SRDO's uiByteSize in bits exceeds 64, or if the type names differ ignoring case.
                // For example, uiByteSize 7 gives 56 bits, which plus 16 is 72 and warns, while
                // plus 8 is exactly 64 and passes.
                if (this._mapping.MappingPlainObject.byBitSize + (this._mapping.SRDO.uiByteSize * 8) > 64 ||
                    plainStructType.ToLowerInvariant() != invertedStructType.ToLowerInvariant())
                {
                    this._pictureBox.Image = IconHelper.s_imgWarningBmpSmall;
                }
                else
                {
                    // Only in this state does the text stay ConfigurationOK, because no case in
                    // the chain below matches it. In every other state the first matching case, in
                    // the order written, sets the message.
                    this._lblError.Text = Strings.ConfigurationOK;
                    this._pictureBox.Image = IconHelper.s_imgOKBmpSmall;
                }
            }

            // error label
            if (this._mapping.MappingPlainObject == null &&
                this._mapping.MappingInverseObject == null)
            {
                this._lblError.Text = Strings.NoMappingObjectSet;
            }
            else if (this._mapping.MappingPlainObject != null &&
                     this._mapping.MappingInverseObject == null)
            {
                this._lblError.Text = Strings.NoInverseDataObject;
            }
            else if (this._mapping.MappingPlainObject == null &&
                     this._mapping.MappingInverseObject != null)
            {
                this._lblError.Text = Strings.NoPlainDataObject;
            }
            else if (this._mapping.MappingInverseObject != null &&
                     this._mapping.MappingPlainObject != null &&
                     this._mapping.MappingPlainObject.uiValue == this._mapping.MappingInverseObject.uiValue )
            {
                this._lblError.Text = Strings.SRDOMappingSameObjects;
            }
            else if (this._mapping.MappingInverseObject != null &&
                     this._mapping.MappingPlainObject != null &&
                     this._mapping.MappingPlainObject.byBitSize != this._mapping.MappingInverseObject.byBitSize)
            {
                this._lblError.Text = Strings.SRDOMappingLengthMismatch;
            }
            else if (this._mapping.MappingPlainObject != null &&
                     this._mapping.MappingPlainObject.byBitSize + (this._mapping.SRDO.uiByteSize * 8) > 64)
            {
                this._lblError.Text = Strings.SRDOMappingTooLarge;
            }
            else if (plainStructType.ToLowerInvariant() != invertedStructType.ToLowerInvariant())
            {
                this._lblError.Text = Strings.SRDOMappingDatatypeMismatch;
            }
            else if (!bPlainDataTypeOK || !bInvertedDataTypeOK)
            {
                this._lblError.Text = Strings.NoSafetyDatatypes;
            }
        }

        #endregion

        /// <summary>
        /// Updates the view.
        /// </summary>
        private void UpdateView()
        {
            // A null parent with index -1 reports a change to the whole structure. ExpandAll runs
            // again so both label nodes are open after the rebuild.
            this._model.RaiseStructureChanged(new TreeTableModelEventArgs(null, -1, null));
            this._MappingView.ExpandAll();
        }

        #endregion

        #endregion
    }
}
