/*
 * Edits one parameter's value as a set of checkboxes, one for each enumeration entry, where each
 * entry stands for a bit position. The constructor stores the cursor point, and SetForm must run
 * before the form is shown. SetForm places the popup, fills a CheckboxControlModel with one
 * CheckboxControlNode per entry and seeds the text box. The number and the boxes are kept in step
 * in both directions. Accepting a checkbox edit runs CalculateValue, which packs the boxes into a
 * 64-bit number and writes it to the text box. Any text change runs SetCheckBox, which unpacks the
 * number back into box states. Closing the form validates the text and writes it to the parameter.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;
using System.Collections.Generic;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.Controls;
using PELTELOR.ElreVia.Controls.Controls;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.DeviceObject;
using System.Linq;

namespace PELTELOR.ElreVia.DeviceEditorCIP.Controls
{
    public class CheckboxControl : Form
    {

        #region members

        /// <summary>
        /// Win32 message and hit-test ids used by WndProc. WM_NCHITTEST asks which part of the
        /// window is under the cursor. WM_NCACTIVATE signals a change in the non-client area's
        /// active state. HTCAPTION is the answer that makes an area act as a title bar.
        /// </summary>
        private const int WM_NCHITTEST = 0x84;
        private const int WM_NCACTIVATE = 0x86;
        private const int HTCAPTION = 2;

        /// <summary>
        /// Holds the parameter being edited. Its stValue is what Escape and failed validation
        /// restore, and its SetValue receives the final text on close.
        /// </summary>
        private CIPParameter _param;
        /// <summary>
        /// Set in SetForm. SetCheckBox reaches the nodes through its Sentinel, so a TextChanged
        /// raised before SetForm lands in SetCheckBox's empty catch.
        /// </summary>
        private CheckboxControlModel _model;
		private bool _bIsReadOnly;
        private IContainer components;
        private TreeTableView _ttVCheckbox;
        private Panel _pnlttv;
        private Panel _pnlUsrCntl;
        private TextBox _tbValue;
        private Label _lblminValue;
        private Label _lblmaxValue;
        private Label _lblminInput;
        private Label _lblmaxInput;
        private Label _lblUserInput;
		Point _ptCursor = new Point(0, 0);
        #endregion

        #region constructor

        public CheckboxControl(Point pt)
        {
            _ptCursor = pt;
			InitializeComponent();
        }


		/// <summary>
		/// stCheckedItems is a comma-separated list of enumeration names. ", " is turned into ","
		/// before the split, so "A, B" and "A,B" both give {"A","B"}. Names must match stEnumString
		/// exactly.
		/// </summary>
		public void SetForm(CIPParameter param,string stCheckedItems, bool bIsReadOnly)
        {
			_bIsReadOnly = bIsReadOnly;
            _param = param;
            IList<EnumType> _enmTypes = param.EnumtypeList;
			
			// Manual start position is needed, or WinForms would ignore the Location set below.
			StartPosition = FormStartPosition.Manual;
            // The form is moved 100 px up and left of the cursor only where there is room. For
            // example, a cursor at (350, 80) gives a location of (250, 80).
            if (_ptCursor.X > 100)
            {
                _ptCursor.X = _ptCursor.X - 100;
            }
            if (_ptCursor.Y > 100)
            {
                _ptCursor.Y = _ptCursor.Y - 100;
            }
            Location = _ptCursor;

            // The form is clamped to the working area of its screen, bottom edge first, then right
            // edge.
            if (Location.Y + Size.Height > Screen.GetWorkingArea(this).Bottom)
            {
                Location = new Point(Location.X, Screen.GetWorkingArea(this).Bottom - Size.Height);
            }

            if (Location.X + Size.Width > Screen.GetWorkingArea(this).Right)
            {
                Location = new Point(Screen.GetWorkingArea(this).Right - Size.Width, Location.Y);
            }
            
            
            CheckboxControlModel model = new CheckboxControlModel(this._ttVCheckbox);
            _model = model;

            IConverterFromIEC converter = APEnvironment.LanguageModelMgr.GetConverterFromIEC();
            TypeClass tClass; object value = null;
            try
            {
				
                // The minimum literal is read as a bit index, and the label shows 2 to that power.
                // For example, a minimum of 3 shows 8.
                converter.GetLiteralValue(_param.stMinimum, out value, out tClass);
				
                double dMinValue = Math.Pow(2, Convert.ToUInt64(value));
				_lblminValue.Text = dMinValue.ToString("F0");

                converter.GetLiteralValue(_param.stMaximum, out value, out tClass);
				
                // The label shows the value with every bit from minimum to maximum set. For
                // example, min 3 and max 5 give 2^6 - 1 - (8 - 1) = 56, which is 8 + 16 + 32.
                _lblmaxValue.Text = (Math.Pow(2, Convert.ToUInt64(value) + 1) - 1 - (dMinValue - 1)).ToString("F0");


                // This writes "0" into the parameter itself, so the change stays even if the
                // dialog is later cancelled.
                if (_param.stValue == string.Empty)
                {
                    _param.stValue = "0";                    
                }
                converter.GetLiteralValue(_param.stValue, out value, out tClass);

				// Nodes are added only after this line. The number finally shown comes from
				// CalculateValue at the end of SetForm, so it is packed from the boxes set by
				// stCheckedItems.
				_tbValue.Text = _param.stValue;
                					

				string[] _stValues = stCheckedItems.Replace(", ", ",").Split(',');
                foreach (EnumType enm in _enmTypes)
                {
                    
						// For fixed entries, AddParameterNode replaces this checked flag with the
						// entry's fixed value.
						model.AddParameterNode(enm, model, _stValues.Contains(enm.stEnumString), _bIsReadOnly);
						

                }

            }
            catch (Exception ex)
            {
                // On any parse failure, the raw value is shown and the method returns. The tree
                // then never receives the model, and CalculateValue is not run.
                APEnvironment.MessageService.Error(ex.Message, "CheckboxControlSetForm");
                _tbValue.Text = _param.stValue;
                _tbValue.Enabled = !bIsReadOnly;
                return;


            }

            if (bIsReadOnly)
            {
                _tbValue.Enabled = false;
            }
            // The model is attached only after all nodes have been added.
            _ttVCheckbox.Model = model;
            _ttVCheckbox.PerformAutoScale();
            CalculateValue();
        }

        /// <summary>
        /// Packs the checkbox state (column 0) of each node into the bit given by its bit-position
        /// column (column 2). BitArray.CopyTo puts bit 0 in the low bit of byte 0, and BitConverter
        /// reads the bytes as a UInt64. For example, boxes at positions 0 and 3 give 9. A position
        /// outside 0..63 makes the BitArray indexer throw.
        /// </summary>
        public void CalculateValue()
        {
            BitArray _ba = new BitArray(64);
            int Count=0;
            foreach (TreeTableViewNode node in _ttVCheckbox.Nodes)
            {                
                _ba[(Convert.ToInt16(node.CellValues[2]))] = (bool)node.CellValues[0];
                Count++;
            }

            byte[] byteBA = new byte[8];
            _ba.CopyTo(byteBA, 0);

            ulong lngUlongvalue = BitConverter.ToUInt64(byteBA, 0);

            // The packed number is checked against the parameter's minimum and maximum. If it is
            // out of range, an error is shown and the text box keeps its previous number.
            bool bIsValid = IECParser.checkRange(_param.stMinimum, _param.stMaximum, lngUlongvalue.ToString(), _param.Datatype);
            if (!bIsValid)
            {
                APEnvironment.MessageService.Error(string.Format(Strings.EnterBitValueBetweenMinandMax, _param.stMinimum, _param.stMaximum), "EnterBitValueBetweenMinandMax");
                return;
            }
            // Setting Text raises TextChanged, which runs SetCheckBox. That sets the boxes back
            // from this same number.
            _tbValue.Text = lngUlongvalue.ToString();
          
        }
        protected override void OnLoad(EventArgs e)
        {


            base.OnLoad(e);
        }

        void EnableDisableControls(bool bEnable)
        {
           
        }
        void UpdateControls()
        {
            
        }

        public CheckboxControl GetForm()
        {

            return this;
        }

    

        public string PageIdentifier
        {
            get
            {
                return "EtherNetIPConnectionForm";
            }
        }

		#endregion

        /// <summary>
        /// Fires for keys on any child because KeyPreview is true. It is skipped while the text box
        /// has focus, so Return and Escape typed there reach _tbValue_KeyDown instead. Escape
        /// restores the stored value before cancelling, and Return commits the text before OK.
        /// SetCheckBox then resyncs the boxes after every key.
        /// </summary>
        private void CheckboxControl_KeyDown(object sender, KeyEventArgs e)
        {
            if (!_tbValue.Focused)
            {
                if (e.KeyCode == Keys.Escape)
                {
                    _tbValue.Text = _param.stValue;
                    this.DialogResult = DialogResult.Cancel;
                }
                else if (e.KeyCode == Keys.Return)
                {
                    _param.SetValue(_tbValue.Text, false);
                    this.DialogResult = DialogResult.OK;            
                }
                SetCheckBox();
            }
        }

        /// <summary>
        /// Moving focus to the panel makes the text box lose focus, which raises Validated. Escape
        /// restores the stored text first, so validation then runs on the old value.
        /// </summary>
        private void _tbValue_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                _pnlUsrCntl.Focus();
            }
            else if (e.KeyCode == Keys.Escape)
            {
                _tbValue.Text = _param.stValue;
                _pnlUsrCntl.Focus();
            }

        }

        /// <summary>
        /// Base processing runs first, and nothing more is done once DialogResult is Cancel. A
        /// WM_NCACTIVATE while the form is visible and the cursor is outside its client area sets
        /// DialogResult to OK, so clicking elsewhere accepts. Every hit-test is answered with
        /// HTCAPTION, so the form's own surface drags the borderless window. Child controls answer
        /// their own hit-tests.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
            if (DialogResult != DialogResult.Cancel)
            {
                if (m.Msg == WM_NCACTIVATE)
                {
                    if (this.Visible)
                    {
                        if (!this.RectangleToScreen(this.DisplayRectangle).Contains(Cursor.Position))

                        {
                            DialogResult = DialogResult.OK;                                                                           
                            return;
                           
                        }
                    }
                }
                else if (m.Msg == WM_NCHITTEST)
                {
                    m.Result = (IntPtr)HTCAPTION;
                }
            }
        }

        internal TreeTableView GetTreeTableView()
        {
            return _ttVCheckbox;
        }

        /// <summary>
        /// The text is normalised to an IEC literal for the parameter's datatype. InsertFixedValue
        /// is then applied with the enumeration list. A format or range failure restores the stored
        /// stValue and shows an error. Each Text assignment raises TextChanged and so runs
        /// SetCheckBox. FormClosing also calls this handler, with null event arguments.
        /// </summary>
        private void _tbValue_Validated(object sender, EventArgs e)
        {

                _tbValue.Text = EdsParser.ConvertToIEC(_tbValue.Text, _param.Datatype);
                _tbValue.Text = IECParser.InsertFixedValue(_param.stParameterName, _tbValue.Text, _param.EnumtypeList);            

                if (Helper.CheckValues(_param.Datatype, _tbValue.Text))
                {

                    bool bIsValid = IECParser.checkRange(_param.stMinimum, _param.stMaximum, _tbValue.Text, _param.Datatype);
                    if (!bIsValid)
                    {
                        _tbValue.Text = _param.stValue;
                        APEnvironment.MessageService.Error(string.Format(Strings.EnterBitValueBetweenMinandMax, _param.stMinimum, _param.stMaximum), "EnterBitValueBetweenMinandMax");

                        return;
                    }
                    SetCheckBox();

                }
                else
                {
                    _tbValue.Text = _param.stValue;
                    APEnvironment.MessageService.Error(string.Format(Strings.EnterBitValueBetweenMinandMax, _param.stMinimum, _param.stMaximum), "EnterBitValueBetweenMinandMax");
                }
            
        }
        /// <summary>
        /// Parses the text box as an IEC literal and walks the bits of the 64-bit result from the
        /// lowest up. Each parse or conversion failure, including negative numbers, is swallowed,
        /// and the boxes are left as they were.
        /// </summary>
        private void SetCheckBox()
        {
            try
            {            
                IConverterFromIEC converter = APEnvironment.LanguageModelMgr.GetConverterFromIEC();
                TypeClass tClass;
                object value = null;
                string stValue = _tbValue.Text;
                if (stValue == string.Empty)
                {
                    stValue = "0";
                }
                // A bare hex prefix, as left while typing, is completed to zero so that it still
                // parses.
                if (stValue == "16#")
                {
                    stValue = "16#0";
                }
                converter.GetLiteralValue(stValue, out value, out tClass);


                BitArray _baValue = new BitArray(BitConverter.GetBytes(Convert.ToUInt64(value.ToString())));

                // nCountBits is the current bit position, and nIndex is the next entry in
                // EnumtypeList to match. A box is set only when the bit reaches that entry's
                // lEnumValue. This needs the list sorted by ascending position. For example,
                // entries at bits 1 and 4 with value 18 (10010) check both boxes. Listed as 4 then
                // 1, only the first entry would ever be matched.
                int nCountBits = 0;
                int nIndex = 0;
                foreach (bool bVal in _baValue)
                {
                    try
                    {
                        if (nCountBits == _param.EnumtypeList[nIndex].lEnumValue)
                        {
                            // The sentinel's children are the root nodes in the order
                            // AddParameterNode added them, which is EnumtypeList order.
                            _model.Sentinel.GetChild(nIndex).SetValue(0, bVal);
                            nIndex++;

                            if (nIndex == _param.EnumtypeList.Count)
                            {
                                break;
                            }
                        }
                    }
                    catch
                    {
                    }


                    nCountBits++;
                }
            }
            catch
            {
            }

        }

        private void _tbValue_TextChanged(object sender, EventArgs e)
        {
            SetCheckBox();
        }

        /// <summary>
        /// Validation runs first. bIsFixed is set when any entry is fixed. The text is then always
        /// written through SetValue, whatever the DialogResult. After Escape, this writes back the
        /// restored stored value.
        /// </summary>
        private void CheckboxControl_FormClosing(object sender, FormClosingEventArgs e)
        {
            _tbValue_Validated(this, null);
            if (_param.EnumtypeList.Count(c => c.bFixed == true) > 0)
            {
                _param.bIsFixed = true;
            }
            else
            {
                _param.bIsFixed = false;
            }
            _param.SetValue(_tbValue.Text, false);
          
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(CheckboxControl));
            this._ttVCheckbox = new TreeTableView();
            this._pnlttv = new Panel();
            this._pnlUsrCntl = new Panel();
            this._tbValue = new TextBox();
            this._lblminValue = new Label();
            this._lblmaxValue = new Label();
            this._lblminInput = new Label();
            this._lblmaxInput = new Label();
            this._lblUserInput = new Label();
            this._pnlttv.SuspendLayout();
            this._pnlUsrCntl.SuspendLayout();
            this.SuspendLayout();
            // 
            // _ttVCheckbox
            // 
            this._ttVCheckbox.AllowColumnReorder = false;
            this._ttVCheckbox.AutoRestoreSelection = true;
            resources.ApplyResources(this._ttVCheckbox, "_ttVCheckbox");
            this._ttVCheckbox.BackColor = SystemColors.Window;
            this._ttVCheckbox.BorderStyle = BorderStyle.Fixed3D;
            this._ttVCheckbox.DoNotShrinkColumnsAutomatically = false;
            this._ttVCheckbox.ForceFocusOnClick = false;
            this._ttVCheckbox.GridLines = false;
            this._ttVCheckbox.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            this._ttVCheckbox.ImmediateEdit = true;
            this._ttVCheckbox.Indent = 20;
            this._ttVCheckbox.KeepColumnWidthsAdjusted = true;
            this._ttVCheckbox.Model = null;
            this._ttVCheckbox.MultiSelect = true;
            this._ttVCheckbox.Name = "_ttVCheckbox";
            this._ttVCheckbox.NoSearchStrings = false;
            this._ttVCheckbox.OnlyWhenFocused = false;
            this._ttVCheckbox.OpenEditOnDblClk = true;
            this._ttVCheckbox.ReadOnly = false;
            this._ttVCheckbox.Scrollable = true;
            this._ttVCheckbox.ShowLines = true;
            this._ttVCheckbox.ShowPlusMinus = true;
            this._ttVCheckbox.ShowRootLines = true;
            this._ttVCheckbox.ToggleOnDblClk = false;
            this._ttVCheckbox.AfterEditAccepted += new TreeTableViewEditEventHandler(this._ttVCheckbox_AfterEditAccepted);
            // 
            // _pnlttv
            // 
            this._pnlttv.Controls.Add(this._ttVCheckbox);
            resources.ApplyResources(this._pnlttv, "_pnlttv");
            this._pnlttv.Name = "_pnlttv";
            // 
            // _pnlUsrCntl
            // 
            this._pnlUsrCntl.BorderStyle = BorderStyle.FixedSingle;
            this._pnlUsrCntl.Controls.Add(this._tbValue);
            this._pnlUsrCntl.Controls.Add(this._lblminValue);
            this._pnlUsrCntl.Controls.Add(this._lblmaxValue);
            this._pnlUsrCntl.Controls.Add(this._lblminInput);
            this._pnlUsrCntl.Controls.Add(this._lblmaxInput);
            this._pnlUsrCntl.Controls.Add(this._lblUserInput);
            resources.ApplyResources(this._pnlUsrCntl, "_pnlUsrCntl");
            this._pnlUsrCntl.Name = "_pnlUsrCntl";
            // 
            // _tbValue
            // 
            this._tbValue.AcceptsReturn = true;
            this._tbValue.AcceptsTab = true;
            resources.ApplyResources(this._tbValue, "_tbValue");
            this._tbValue.Name = "_tbValue";
            this._tbValue.TextChanged += new EventHandler(this._tbValue_TextChanged);
            this._tbValue.KeyDown += new KeyEventHandler(this._tbValue_KeyDown);
            this._tbValue.Validated += new EventHandler(this._tbValue_Validated);
            // 
            // _lblminValue
            // 
            resources.ApplyResources(this._lblminValue, "_lblminValue");
            this._lblminValue.Name = "_lblminValue";
            // 
            // _lblmaxValue
            // 
            resources.ApplyResources(this._lblmaxValue, "_lblmaxValue");
            this._lblmaxValue.Name = "_lblmaxValue";
            // 
            // _lblminInput
            // 
            resources.ApplyResources(this._lblminInput, "_lblminInput");
            this._lblminInput.Name = "_lblminInput";
            // 
            // _lblmaxInput
            // 
            resources.ApplyResources(this._lblmaxInput, "_lblmaxInput");
            this._lblmaxInput.Name = "_lblmaxInput";
            // 
            // _lblUserInput
            // 
            resources.ApplyResources(this._lblUserInput, "_lblUserInput");
            this._lblUserInput.Name = "_lblUserInput";
            // 
            // CheckboxControl
            // 
            this.AllowDrop = true;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.Window;
            this.Controls.Add(this._pnlUsrCntl);
            this.Controls.Add(this._pnlttv);
            this.FormBorderStyle = FormBorderStyle.None;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CheckboxControl";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.FormClosing += new FormClosingEventHandler(this.CheckboxControl_FormClosing);
            this.KeyDown += new KeyEventHandler(this.CheckboxControl_KeyDown);
            this._pnlttv.ResumeLayout(false);
            this._pnlUsrCntl.ResumeLayout(false);
            this._pnlUsrCntl.PerformLayout();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Toggling a checkbox recomputes the number shown in the text box.
        /// </summary>
        private void _ttVCheckbox_AfterEditAccepted(object sender, TreeTableViewEditEventArgs e)
        {
            CalculateValue();
        }
    }

    /// <summary>
    /// Builds a flat model of three columns: checkbox, enumeration name and bit position. These
    /// line up with the COLUMN_BOX, COLUMN_NAME and COLUMN_BIT indices of CheckboxControlNode.
    /// </summary>
    class CheckboxControlModel : AbstractTreeTableModel
    {
        public CheckboxControlModel(TreeTableView view)
        {
            _view = view;
            this.UnderlyingModel.AddColumn("Bit", HorizontalAlignment.Left, CheckBoxTreeTableViewRenderer.CheckBoxWithReadOnly, CheckBoxTreeTableViewEditor.CheckBox, true);
            this.UnderlyingModel.AddColumn("Enumeration Value", HorizontalAlignment.Left, new LabelTreeTableViewRenderer(false), TextBoxTreeTableViewEditor.TextBox, false);
            this.UnderlyingModel.AddColumn("Bitposition", HorizontalAlignment.Left, new LabelTreeTableViewRenderer(false), TextBoxTreeTableViewEditor.TextBox, false);

        }


        /// <summary>
        /// Creates one root node and wraps the insert in BeginUpdate and EndUpdate on the view.
        /// EndUpdate sits in a finally block, so it also runs if an exception is thrown. The node's
        /// bit column receives lEnumValue as a string, which CalculateValue reads back as the bit
        /// index. The name column is filled by the node's constructor.
        /// </summary>
        public CheckboxControlNode AddParameterNode(EnumType Node, CheckboxControlModel model, bool isCheckBox, bool bIsReadOnly)
        {
            CheckboxControlNode _entry = null;
            try
            {
                _view.BeginUpdate();
              

                _entry = new CheckboxControlNode(Node, model);
                if (Node.bFixed)
                {
                    isCheckBox = Node.bFixedValue;
                }
                _entry.SetValue(0, isCheckBox);
                _entry.SetValue(2, Node.lEnumValue.ToString());
                _entry.ReadOnly = bIsReadOnly;
                

                base.UnderlyingModel.AddRootNode(_entry);
            }
            finally
            {
                _view.EndUpdate();
            }

            return _entry;
        }


        #region fields
        private TreeTableView _view;


        #endregion

    }

    /// <summary>
    /// A leaf row for one enumeration entry: it has no parent and no children. Editing the checkbox
    /// or the name raises the model's change event, with the row's index under the sentinel.
    /// Setting the bit position raises no event.
    /// </summary>
    class CheckboxControlNode : ITreeTableNode
    {


        private EnumType _node;
        private bool isChecked;

        private CheckboxControlModel _model;

        public const int COLUMN_BOX = 0;
        public const int COLUMN_NAME = 1;
        public const int COLUMN_BIT = 2;
        private bool _bReadOnly;

        public EnumType EnumData
        {
            get { return _node; }
            set { _node = value; }
        }
        public bool IsParameter
        {
            get
            {
                return _node != null;
            }
        }

        string stName = "";
        string stBit = "";


		

        ArrayList _children = new ArrayList();



        public CheckboxControlNode(EnumType Node, CheckboxControlModel model)
        {
            this.EnumData = Node;            
            stName = Node.stEnumString;
            _model = model;
        }


        #region ITreeTableNode Members




        public object GetValue(int nColumnIndex)
        {
            switch (nColumnIndex)
            {
                case COLUMN_BOX:
                    return isChecked;

                case COLUMN_NAME:
                    return stName;

                case COLUMN_BIT:
                    return stBit;

                default:
                    throw new ArgumentOutOfRangeException("nColumnIndex");
            }
        }
        public void SetValue(int nColumnIndex, object value)
        {
            bool hasChanged = false;

            switch (nColumnIndex)
            {

                case COLUMN_BOX:
                    this.isChecked = (bool)value;
                    hasChanged = true;
                    break;

                case COLUMN_NAME:
                    this.stName = (string)value;
                    hasChanged = true;
                    break;

                case COLUMN_BIT:
                    this.stBit = (string)value;
                    hasChanged = false;
                    break;

                default:
                    throw new ArgumentOutOfRangeException("nColumnIndex");
            }

            if (hasChanged)
            {
                //Notify the model about the change
                _model.RaiseChanged(new TreeTableModelEventArgs(null, _model.Sentinel.GetIndex(this), this));
            }
        }


        public int GetIndex(ITreeTableNode node)
        {
            return _children.IndexOf(node);
        }
        public void SwapChildren(int nIndex1, int nIndex2)
        {
           
        }

        public bool ReadOnly
        {
            get
            {
                return _bReadOnly;
            }
            set
            {
                _bReadOnly = value;
            }
        }
        public ITreeTableNode GetChild(int nIndex)
        {
            if (nIndex < _children.Count)
                return (ITreeTableNode)_children[nIndex];
            return null;
        }
        /// <summary>
        /// Only the checkbox column can be edited, and only when the entry is not fixed and the row
        /// is not read-only.
        /// </summary>
        public bool IsEditable(int nColumnIndex)
        {
            if (_node.bFixed)
            {
                return false;
            }
            else
            {
                if ((nColumnIndex == COLUMN_BOX) && (this.ReadOnly == false))
                {
                    return true;
                }
                return false;
            }
        }
        public ITreeTableNode Parent
        {
            get
            {
                return null;
            }
        }
        public bool HasChildren
        {
            get
            {
                return false;
            }
        }
        public int ChildCount
        {
            get
            {
                return 0;
            }
        }


        #endregion
    }
}
