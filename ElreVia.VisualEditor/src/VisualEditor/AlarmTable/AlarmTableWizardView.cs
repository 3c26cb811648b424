/*
 * Modal dialog that acts as a passive view: it creates a controller with itself and seeds it with
 * the four variable names. The controller pushes the element list, the selection, the table model
 * and the OK-enabled state back through the listener methods. User changes in the element combo
 * are forwarded to the controller unless _bFromController marks them as the controller's own
 * updates. Pressing OK asks the controller for the chosen element type and four variables, stores
 * them in fields and closes, and the caller then reads them through the properties.
 */
#region

using System;
using System.Windows.Forms;
using System.ComponentModel;

using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Objects;

using PELTELOR.ElreVia.Controls.Controls;

#endregion

#pragma warning disable 1591

namespace PELTELOR.ElreVia.VisualEditor.AlarmTable
{
    public sealed class AlarmTableWizardView : Form, IAlarmTableWizardModelListener
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="AlarmTableWizardView"/> class.
        /// </summary>
        /// <param name="stAckSelectedVariable">The st ack selected variable.</param>
        /// <param name="stAckAllVisibleVariable">The st ack all visible variable.</param>
        /// <param name="stHistoryVariable">The st history variable.</param>
        /// <param name="stFreezeScrolingPosVariable">The st freeze scroling pos variable.</param>
        public AlarmTableWizardView(string stAckSelectedVariable, string stAckAllVisibleVariable, string stHistoryVariable, string stFreezeScrolingPosVariable)
        {
            // Controls are created before the controller receives this view, so any callback it
            // makes during Initialize finds them in place.
            InitializeComponent();

            _alarmTableWizardViewListener = new AlarmTableWizardController(this);
            _alarmTableWizardViewListener.Initialize(stAckSelectedVariable, stAckAllVisibleVariable, stHistoryVariable, stFreezeScrolingPosVariable);
        }

        /// <summary>
        /// Disposes the designer component container along with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Private Methods

        /// <summary>
        /// Positions and texts come from the form's resources. The OK and Cancel buttons carry
        /// their DialogResult, which is what ShowDialog returns.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            _cmbElement = new IconComboBox();
            _lblElement = new Label();
            _tblAdditionalParameter = new TreeTableView();
            _btnCancel = new Button();
            _btnOk = new Button();
            SuspendLayout();

            var resources = new System.ComponentModel.ComponentResourceManager(typeof(AlarmTableWizardView));
            resources.ApplyResources(_cmbElement, "_cmbElement");
            _cmbElement.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            _cmbElement.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            _cmbElement.FormattingEnabled = true;
            _cmbElement.Name = "_cmbElement";
            _cmbElement.SelectedIndexChanged += new System.EventHandler(this._cmbElement_SelectedIndexChanged);
            
            resources.ApplyResources(_lblElement, "_lblElement");
            _lblElement.Name = "_lblElement";

            resources.ApplyResources(_tblAdditionalParameter, "_tblAdditionalParameter");
            _tblAdditionalParameter.BackColor = System.Drawing.SystemColors.Window;
            _tblAdditionalParameter.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            _tblAdditionalParameter.DoNotShrinkColumnsAutomatically = false;
            _tblAdditionalParameter.GridLines = false;
            _tblAdditionalParameter.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            _tblAdditionalParameter.HideSelection = false;
            _tblAdditionalParameter.ImmediateEdit = false;
            _tblAdditionalParameter.Indent = 20;
            _tblAdditionalParameter.KeepColumnWidthsAdjusted = true;
            _tblAdditionalParameter.Model = null;
            _tblAdditionalParameter.MultiSelect = true;
            _tblAdditionalParameter.Name = "_tblAdditionalParameter";
            _tblAdditionalParameter.OpenEditOnDblClk = true;
            _tblAdditionalParameter.ReadOnly = false;
            _tblAdditionalParameter.Scrollable = true;
            _tblAdditionalParameter.ShowLines = false;
            _tblAdditionalParameter.ShowPlusMinus = false;
            _tblAdditionalParameter.ShowRootLines = false;

            resources.ApplyResources(_btnCancel, "_btnCancel");
            _btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            _btnCancel.Name = "_btnCancel";

            resources.ApplyResources(_btnOk, "_btnOk");
            _btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            _btnOk.Name = "_btnOk";
            _btnOk.Click += new System.EventHandler(_btnOk_Click);

            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._btnCancel);
            this.Controls.Add(this._btnOk);
            this.Controls.Add(this._lblElement);
            this.Controls.Add(this._cmbElement);
            this.Controls.Add(this._tblAdditionalParameter);
            this.Name = "AlarmTableWizardView";
            ResumeLayout(false);
            PerformLayout();
        }

        private void _cmbElement_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Skips selection changes caused by SetVisualElements or SelectVisualElement, so the
            // controller is not notified about its own changes.
            if (!_bFromController)
            {
                IconComboBoxItem item = _cmbElement.SelectedItem as IconComboBoxItem;
                if (item != null)
                {
                    // A Tag that is not a VisualElementDescription is passed on as null.
                    _alarmTableWizardViewListener.VisualElementChanged(item.Tag as VisualElementDescription);
                }
            }
        }

        private void _btnOk_Click(object sender, EventArgs e)
        {
            // The controller fills all five results. If OK is never pressed the fields stay null.
            _alarmTableWizardViewListener.Ok(out _stVisuElementTypeName, out _stAckSelectedVariable, out _stAckAllVisibleVariable,
                                              out _stHistoryVariable, out _stFreezeScrolingPosVariable);
            Close();
        }

        #endregion

        #region IAlarmTableWizardModelListener Members

        /// <summary>
        /// A null array leaves the combo empty, and the flag is reset in finally even if adding an
        /// item throws.
        /// </summary>
        public void SetVisualElements(VisualElementDescription[] visualElements)
        {
            _bFromController = true;
            try
            {
                _cmbElement.Items.Clear();
                if (visualElements != null)
                {
                    for (int i = 0; i < visualElements.Length; ++i)
                    {
                        var item = new IconComboBoxItem(visualElements[i].DisplayName, visualElements[i].Icon, visualElements[i]);
                        _cmbElement.Items.Add(item);
                    }
                }
            }
            finally
            {
                _bFromController = false;
            }
        }

        /// <summary>
        /// Searches linearly, comparing item Tags with Equals. Since VisualElementDescription does
        /// not override Equals, only the same instance matches, and when nothing matches the
        /// current selection is kept.
        /// </summary>
        public void SelectVisualElement(VisualElementDescription visualElement)
        {
            _bFromController = true;
            try
            {
                bool bFound = false;
                int nIndex = 0;
                while (!bFound && nIndex < _cmbElement.Items.Count)
                {
                    var item = _cmbElement.Items[nIndex] as IconComboBoxItem;
                    if (item != null)
                    {
                        bFound = item.Tag.Equals(visualElement);
                    }
                    if (!bFound)
                    {
                        ++nIndex;
                    }
                }
                if (bFound)
                {
                    _cmbElement.SelectedIndex = nIndex;
                }
            }
            finally
            {
                _bFromController = false;
            }
        }

        /// <summary>
        /// The assignment is guarded by the flag like the other controller updates.
        /// </summary>
        public void SetTableModel(AlarmTableWizardTreeTableModel tableModel)
        {
            _bFromController = true;
            try
            {
                _tblAdditionalParameter.Model = tableModel;
            }
            finally
            {
                _bFromController = false;
            }
        }

        /// <summary>
        /// Changing Enabled raises no combo events, so no flag is needed.
        /// </summary>
        public void SetOkEnabled(bool bEnabled)
        {
            _btnOk.Enabled = bEnabled;
        }

        #endregion

        #region Properties

        /// <summary>
        /// These properties hold values only after OK has been clicked.
        /// </summary>
        internal string VisuElementTypeName
        {
            get
            {
                return _stVisuElementTypeName;
            }
        }

        internal string AcknowledgeSelectedVariable
        {
            get
            {
                return _stAckSelectedVariable;
            }
        }

        internal string AcknowledgeAllVisibleVariable
        {
            get
            {
                return _stAckAllVisibleVariable;
            }
        }

        internal string HistoryVariable
        {
            get
            {
                return _stHistoryVariable;
            }
        }

        internal string FreezeScrolingPosVariable
        {
            get
            {
                return _stFreezeScrolingPosVariable;
            }
        }

        #endregion

        #region Fields

        private IContainer components ;

        private IconComboBox _cmbElement;
        private Label _lblElement;
        private Button _btnCancel;
        private Button _btnOk;
        private TreeTableView _tblAdditionalParameter;

        private IAlarmTableWizardViewListener _alarmTableWizardViewListener;

        /// <summary>
        /// True only while a controller call is updating controls; it is always reset in a finally
        /// block.
        /// </summary>
        private bool _bFromController;

        private string _stVisuElementTypeName;
        private string _stAckSelectedVariable;
        private string _stAckAllVisibleVariable;
        private string _stHistoryVariable;
        private string _stFreezeScrolingPosVariable;

        #endregion
    }
}
