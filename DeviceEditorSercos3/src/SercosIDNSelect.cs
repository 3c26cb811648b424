/*
 * Implements a modal dialog that picks or edits one Sercos parameter (IDN) for the Sercos device
 * editor, either as a process-data channel of a function group (PDO mode) or as a parameter item.
 * Callers first call LoadObjectDirectory, which fills the tree from the connector's parameter
 * directory and filters it by PDO mode, write access and phase. They then call one SetFormData
 * overload to choose the mode and pre-fill the inputs, show the form, and on OK read the result
 * back through the matching GetFormData overload. Selecting tree nodes copies their IDN fields
 * into the inputs. Typed values and masks are checked against the chosen IEC data type through the
 * language-model scanner and parser. List values are packed to and from a byte string with a
 * four-byte length header.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using PELTELOR.ElreVia.DeviceObject;
using PELTELOR.ElreVia.Controls.Controls;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.Core;

namespace PELTELOR.ElreVia.DeviceEditorSercos3
{   
	/// <summary>
	/// Gets a SERCOS parameter for the Sercos device editor.
	/// </summary>
	public class SercosIDNSelect : System.Windows.Forms.Form
	{
        #region VARIABLES
        /// <summary>
        /// Tree model built in LoadObjectDirectory; it holds one root per directory group with the
        /// group's other items as children.
        /// </summary>
        private SercosIDNSelectModel _model;
        /// <summary>
        /// True in PDO mode (function-group channels), false when a parameter item is edited; it
        /// decides which validation runs on OK and which tree items LoadObjectDirectory shows.
        /// </summary>
        private bool _bPDOMappable;
        /// <summary>
        /// Current data type text, kept in step with the combo box by its change handlers and used
        /// by every size, sign and value check; _btOK_Click lowercases it in parameter mode.
        /// </summary>
        private string _stDatatype = "";
        /// <summary>
        /// Default value taken from the last selected node and written back unchanged by
        /// GetFormData(IDNITEM).
        /// </summary>
        private string _stDefault = "";
        /// <summary>
        /// Communication phase passed to LoadObjectDirectory; only phases 2, 3 and 4 filter items,
        /// and other values filter nothing.
        /// </summary>
        private int _iPhase;
        /// <summary>
        /// Item being edited: set by SetFormData(IDNITEM) or by selecting a usable tree node, and
        /// cleared only when nothing has been selected yet. The command radio handlers dereference
        /// it, so it must be set before they can fire.
        /// </summary>
        private IDNITEM _itemholder;
        /// <summary>
        /// Becomes true after the first valid node selection and never resets, so a later empty
        /// selection keeps _itemholder and the input enable state.
        /// </summary>
        private bool _bItemSelected;
        /// <summary>
        /// Directory from Sercos3ConfigHelper: an ArrayList of groups, each an ArrayList of IDNITEM
        /// whose first entry is the group's root item.
        /// </summary>
        private ArrayList _idnarray;
        /// <summary>
        /// When true, an empty tree selection does not re-enable the inputs, and
        /// SetFormData(IDNITEM) hides the command and data mask controls.
        /// </summary>
        private bool _bInputAllwaysOff;
        /// <summary>
        /// Direction of the channel: true means output (PDOut) and demands writable items, false
        /// means input (PDIn) and accepts any item; it starts true until
        /// SetFormData(FunctionGroupItem) sets it.
        /// </summary>
        private bool _bReceivePDO = true;
        /// <summary>
        /// True only while SercosIDNSelect_Shown selects the edited item, so the selection handler
        /// does not overwrite the value loaded by SetFormData.
        /// </summary>
        private bool _bShowActive = false;

        private System.ComponentModel.IContainer components;
        private TreeTableView _parametersTree;
        private System.Windows.Forms.Button _btOK;
        private System.Windows.Forms.Button _btCancel;
        private System.Windows.Forms.Label _lblIDN;
        private System.Windows.Forms.Label _lblValue;
        private System.Windows.Forms.NumericUpDown _numOffset;
        private System.Windows.Forms.TextBox _tbName;
        private System.Windows.Forms.Label _lblName;
        private System.Windows.Forms.ComboBox _comboDataType;
        private System.Windows.Forms.Label _lblDatatype;
        private System.Windows.Forms.NumericUpDown _numPSet;
        private System.Windows.Forms.Label _lblSI;
        private System.Windows.Forms.NumericUpDown _numSE;
        private System.Windows.Forms.Label _lblSE;
        private System.Windows.Forms.NumericUpDown _numSI;
        private System.Windows.Forms.RadioButton _rbPParam;
        private System.Windows.Forms.RadioButton _rbSParam;
        private System.Windows.Forms.Label _lblOffset;
        private System.Windows.Forms.Label _lblPSet;
        /// <summary>
        /// Marks invalid data type, value and data mask entries; _btOK_Click refuses to close while
        /// any of its checks fail.
        /// </summary>
        private System.Windows.Forms.ErrorProvider errorProvider1;
        private System.Windows.Forms.TextBox _tbValue;
        /// <summary>
        /// Passed into the channel's bConfigurableAsCC flag; it is shown only when
        /// SercosIIIAdaption.IsCCSupported is true in PDO mode.
        /// </summary>
        private System.Windows.Forms.CheckBox _ckbSupportCC;
        private System.Windows.Forms.RadioButton _rbExecute;
        private System.Windows.Forms.RadioButton _rbRead;
        private System.Windows.Forms.RadioButton _rbWrite;
        /// <summary>
        /// Data mask text, validated like the value and, for list items, packed the same way as the
        /// value.
        /// </summary>
        private System.Windows.Forms.TextBox _tbDataMask;
        private System.Windows.Forms.Label _lblDataMask;
        private System.Windows.Forms.GroupBox _grpCommand;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.RadioButton _rbBefore;
        private System.Windows.Forms.RadioButton _rbAfter;
        private System.Windows.Forms.GroupBox _grpBeforeAfter;
        /// <summary>
        /// When checked, the value and mask hold comma-separated elements of the combo type and are
        /// stored as a packed byte list.
        /// </summary>
        private System.Windows.Forms.CheckBox _ckbIsList;
        #endregion

        #region CTOR
        /// <summary>
        /// Builds the controls, then narrows the numeric limits and fills the full type list;
        /// SetFormData(FunctionGroupItem) later replaces that list with a shorter one.
        /// </summary>
        public SercosIDNSelect()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

            // These limits run after InitializeComponent and replace its maximum of 65535: SE and
            // SI become 0 to 255, the offset 0 to 4095 with step 100, and the parameter set 0 to
            // 7.
            _numSE.Minimum = 0;
            _numSE.Maximum = 0x0FF;
            _numSE.Increment = 1;
            _numSI.Minimum = 0;
            _numSI.Maximum = 0xFF;
            _numSI.Increment = 1;
            _numOffset.Minimum = 0;
            _numOffset.Maximum = 0xFFF;
            _numOffset.Increment = 100;

        
			_numPSet.Minimum = 0;
			_numPSet.Maximum = 0x007;
			_numPSet.Increment = 1;

            // The items are plain strings, so selecting a type elsewhere works only when the same
            // text is assigned as SelectedItem.
            _comboDataType.Items.Clear();
            _comboDataType.Items.AddRange(new object[]    {"BOOL",
															   "BYTE",
															   "INT",
															   "UINT",
															   "USINT",
                                                               "SINT",
                                                               "DINT",
                                                               "UDINT",
                                                               "LINT",
															   "WORD",
															   "DWORD",
															   "LWORD",
															   "REAL",
															   "LREAL"});
		}
        #endregion

		#region OVERRIDES
        /// <summary>
        /// Standard designer disposal; components owns the ErrorProvider, so it is released here.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
		#endregion

		#region EVENTHANDLER
        /// <summary>
        /// Runs on each tree selection change. It copies a usable node into the inputs, or when
        /// nothing is selected it may reset the dialog to free entry.
        /// </summary>
        private void OnTreeTableViewSelectionChanged(object sender, EventArgs e)
        {
            IDNSelectNode node = GetSelectedNode();
            // A single value box cannot stand for several selected nodes, so it is disabled
            // whenever more than one is selected.
            if (_parametersTree.SelectedNodes.Count > 1)
            {
                _tbValue.Enabled = false;
            }
            else
            {
                _tbValue.Enabled = true;
            }

            if (node != null)
            {
                #region NODE_SELECTED
                // Inputs are disabled before the eligibility test, so a node that fails the test
                // still leaves them disabled.
                SwitchOffInputs();
                // allow selection of a parameter if no receive pdo is connected and parameter is writeable or a receivepdo is connected and it is mappable
                if ( !_bReceivePDO ||(node.ItemData.bIsWritable && (node.ItemData.bIsMappable || !_bPDOMappable)) )
                {
                    // The node passed the access test, but a nonzero type text with size zero
                    // cannot be sized or encoded, so the user gets an error and nothing is copied.
                    if (node.ItemData.ulSize == 0 && node.ItemData.stDataType != "")
                    {
                        SystemInstances.Engine.MessageService.Error(strings.UnsupportedDatatype);
                        return;
                    }
                    _bItemSelected = true;
                    _itemholder = node.ItemData;
                    // Each IDN part goes to its numeric control; a part outside the limits set in
                    // the constructor makes NumericUpDown throw here.
                    _numOffset.Value = (decimal)node.ItemData.EIDN.uiIDN;
                    _numSE.Value = (decimal)node.ItemData.EIDN.uiSE;
                    _numSI.Value = (decimal)node.ItemData.EIDN.uiSI;
                    _numPSet.Value = (decimal)node.ItemData.EIDN.usParamSet;
                    _rbPParam.Checked = node.ItemData.EIDN.bPParameter;
                    _rbSParam.Checked = !node.ItemData.EIDN.bPParameter;
                    _tbName.Text = node.ItemData.stName;
                    _stDefault = node.ItemData.stDefault;
                    _stDatatype = node.ItemData.stDataType;
                    // Assigning SelectedItem fails quietly when the type is not in the list (for
                    // example an array type), so the text is then set directly to show it anyway.
                    _comboDataType.SelectedItem = _stDatatype;
                    if ((string)_comboDataType.SelectedItem != _stDatatype)
                    {
                        _comboDataType.Text = _stDatatype;
                    }
                    
                    // Hex literals are shown in IEC form: a stored "0x1F" becomes "0X1F" after
                    // upper-casing and then "16#1F".
                    string stTempValue = node.ItemData.stValue.ToUpperInvariant();
                    if (stTempValue.Contains("0X"))
                    {
                        stTempValue = stTempValue.Replace("0X", "16#");
                    }

                    // Skipped while the Shown handler reselects the edited item, so the value from
                    // SetFormData(IDNITEM) stays in the box.
                    if(!_bShowActive)
                    {
                         
                        if (stTempValue != "")
                        {
                            _tbValue.Text = stTempValue;
                        }
                        else
                        {
                            // With no stored value, an array type gets one zero per element. For
                            // "ARRAY[0..3] OF INT" the bracket text "0..3" splits into "0", "" and
                            // "3", giving iMin 0 and iMax 3 and the value "0,0,0,0".
                            if (_stDatatype.ToLowerInvariant().Contains("array"))
                            {
                                // Look for the number of values in the insstructiondatatype and fill the entries with 0
                                int iBracket1 = _stDatatype.IndexOf("[");
                                int iBracket2 = _stDatatype.IndexOf("]");
                                if (iBracket1 > -1 && iBracket2 > -1)
                                {
                                    char[] aDelimiter = new char[] {',', '.'};
                                    string stTemp = _stDatatype.Substring(iBracket1+1, iBracket2-iBracket1-1);
                                    string[] stTemps = stTemp.Split(aDelimiter);
                                    if(stTemps.Length >= 3)
                                    {
                                        int iMin = 0;
                                        int iMax = 0;
                                        int.TryParse(stTemps[0], out iMin);
                                        int.TryParse(stTemps[2], out iMax);
                                        stTempValue = string.Empty;
                                        for (int i = iMin; i <= iMax; i++)
                                        {
                                            if(i > 0)
                                            {
                                                stTempValue += ",";
                                            }
                                            stTempValue += "0";
                                        }
                                        _tbValue.Text = stTempValue;
                                    }
                                }
                            }
                            else
                            {
                                // Scalar types with no stored value default to "0".
                                _tbValue.Text = "0";
                            }
                        }
                    }
                }
                #endregion
            }
            else
            {
                #region NO_NODE_SELECTED
                // An empty selection only resets the dialog if no node was ever chosen; afterwards
                // the last chosen item and its input state stay in place.
                if (!_bItemSelected)
                {
                    _itemholder = null;
                    if (!_bInputAllwaysOff)
                    {
                        SwitchOnInputs();
                    }
                }

                #endregion
            }
        }

        /// <summary>
        /// A pick from the list updates the type, then checks it and revalidates the value and mask
        /// against it.
        /// </summary>
        private void _comboDataType_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (_comboDataType.SelectedItem != null)
            {
                _stDatatype = _comboDataType.SelectedItem.ToString();
            }
            CheckDatatype(_stDatatype);
            _tbValue_TextChanged(sender, e);
            _tbDataMask_TextChanged(sender, e);
        }
		
		/// <summary>
		/// Typing in the editable combo follows the same path as a pick, so the checks run after
		/// every keystroke.
		/// </summary>
		private void _comboDataType_TextChanged(object sender, System.EventArgs e)
		{
			_stDatatype = _comboDataType.Text;
			CheckDatatype(_stDatatype);
            _tbValue_TextChanged(sender, e);
            _tbDataMask_TextChanged(sender, e);
		}

        /// <summary>
        /// Parses the type text with the language model and returns its size in bytes (for example
        /// 4 for "DINT"); empty or null text gives 0. Parse errors are not caught here;
        /// CheckDatatype turns them into the error marker.
        /// </summary>
        private int GetByteSize(string stDatatype)
        {
            if ((stDatatype != null) && (stDatatype != ""))
            {
                IScanner scanner = SystemInstances.LanguageModelMgr.CreateScanner(stDatatype, false, false, false, false);
                IParser2 parser2 = SystemInstances.LanguageModelMgr.CreateParser(scanner) as IParser2;
                ICompiledType ictype = parser2.ParseTypeDeclaration();
                return ictype.Size(null);
            }
            return 0;
        }

        /// <summary>
        /// Parses the type the same way and reports true for the signed integer classes, REAL,
        /// LREAL, the subrange classes and LTIME; every other class, and empty text, gives false.
        /// </summary>
        private bool IsSigned(string stDatatype)
        {
            if ((stDatatype != null) && (stDatatype != ""))
            {
                IScanner scanner = SystemInstances.LanguageModelMgr.CreateScanner(stDatatype, false, false, false, false);
                IParser2 parser2 = SystemInstances.LanguageModelMgr.CreateParser(scanner) as IParser2;
                ICompiledType ictype = parser2.ParseTypeDeclaration();
                switch (ictype.Class)
                { 
                    case TypeClass.Sint:
                    case TypeClass.Int:
                    case TypeClass.Dint:
                    case TypeClass.Lint:
                    case TypeClass.Real:
                    case TypeClass.Lreal:
                    case TypeClass.Subrange:
                    case TypeClass.Unsubrange:
                    case TypeClass.Ltime:
                        return true;
                }
                return false;
            }
            return false;
        }

        /// <summary>
        /// Returns true and clears the combo error when the type parses to a nonzero size. A size
        /// of zero is thrown on purpose so it shares the catch path with parse failures and gets
        /// the same error text.
        /// </summary>
        private bool CheckDatatype(string stDatatype)
        {
            try
            {
                int iSize  = GetByteSize(stDatatype);
                if(iSize != 0)
                {
                    errorProvider1.SetError(_comboDataType, null);
                    return true;
                }

                throw new Exception();
            }
            catch
            {
                errorProvider1.SetError(this._comboDataType, strings.ErrorDataType);
            }

            return false;
        }
		
		/// <summary>
		/// Validates according to the mode and closes with OK only if no check fails; otherwise the
		/// error markers stay and the dialog remains open.
		/// </summary>
		private void _btOK_Click(object sender, System.EventArgs e)
		{
			bool bError = false;

            #region NODE WITH SELECTED DATATYPE
            // PDO mode only needs some type to be chosen; the value box is hidden there, so no
            // value checks run.
            if (_bPDOMappable )
            {
                // datatype should be checked if a module is selected
                if(string.IsNullOrEmpty(_stDatatype))
                {
                    bError = true;
                    errorProvider1.SetError(this._comboDataType, strings.UnsupportedDatatype);
                }
                else
                {
                    errorProvider1.SetError(this._comboDataType, null);
                }
            }
            #endregion

			#region Parameter SELECTED
			// Parameter mode checks everything except Execute commands, which carry no value. A
			// manually entered item (no _itemholder) is always checked.
			if(!_bPDOMappable  && (_itemholder == null || _itemholder.command != IDNCOMMAND.Execute) )
			{
				// The type is lowercased here, and the Contains("array") and Contains("real")
				// tests below rely on that.
				_stDatatype = _comboDataType.Text.ToLowerInvariant();

				errorProvider1.SetError(this._tbValue, null);
                errorProvider1.SetError(this._tbValue, null);
                errorProvider1.SetError(this._tbDataMask, null);


				if(!CheckDatatype(_stDatatype))
				{
					bError = true;
				}

                if (!CheckValues(_stDatatype, this._tbValue.Text, _ckbIsList.Checked))
                {
                    errorProvider1.SetError(this._tbValue, strings.ValueOutsideLimits);
                    bError = true;
                }


                // The data mask is checked only for Read commands and only when it is not empty.
                if (_itemholder != null && _itemholder.command == IDNCOMMAND.Read && !string.IsNullOrEmpty(_tbDataMask.Text) && !CheckValues(_stDatatype, this._tbDataMask.Text, _ckbIsList.Checked))
                {
                    errorProvider1.SetError(this._tbDataMask, strings.ValueOutsideLimits);
                    bError = true;
                }


				// A range check runs only when the item defines both limits. Array values are
				// split on commas and each element is compared, for example min "0", max "100" and
				// value "150" marks the value box.
				if(_itemholder != null && _itemholder.stMinimum != "" && _itemholder.stMaximum != "") // check the value to be inside the limits
				{
                    string[] aValues;
                    if (_stDatatype.Contains("array"))
                    {
                        aValues = _tbValue.Text.Split(',');
                    }
                    else
                    {
                        aValues = new string[1];
                        aValues[0] = _tbValue.Text;
                    }

                    for (int i = 0; i < aValues.Length; i++)
                    {
                        string stValue = aValues[i];
                        // "real" also matches "lreal", so both compare as doubles; every other
                        // type compares as Int64.
                        if (_stDatatype.Contains("real"))
                        {
                            try
                            {
                                double dMin = double.Parse(_itemholder.stMinimum);
                                double dMax = double.Parse(_itemholder.stMaximum);

                                double dValue = double.Parse(stValue);
                                if (dValue < dMin || dValue > dMax)
                                {
                                    errorProvider1.SetError(this._tbValue, strings.ValueOutsideLimits);
                                    bError = true;
                                }

                            }
                            catch
                            {
                                //input didn't make sense (it could be a text referring to a tag) don't throw an error here
                            }
                        }
                        else // if it is not real it is integer
                        {
                            try
                            {
                                Int64 iMin = Int64.Parse(_itemholder.stMinimum);
                                Int64 iMax = Int64.Parse(_itemholder.stMaximum);

                                Int64 iValue = Int64.Parse(stValue);
                                if (iValue < iMin || iValue > iMax)
                                {
                                    errorProvider1.SetError(this._tbValue, strings.ValueOutsideLimits);
                                    bError = true;
                                }
                            }
                            catch
                            {
                                //input didn't make sense (it could be a text referring to a tag) don't throw an error here
                            }
                        }
                    }

				} // end check the value to be inside the limits
			}
			#endregion

			if(!bError)
			{
				Close();
				DialogResult = DialogResult.OK;
			}

		}
        #endregion

		#region INTERFACE
        /// <summary>
        /// Must be called before the dialog is shown. It creates the tree model, shows or hides the
        /// value box by mode, reads the connector's directory and adds the items that pass the
        /// filters.
        /// </summary>
        public void LoadObjectDirectory(IConnector con, bool bPDOMappable, int iPhase)
        {
            _iPhase = iPhase;
            _model = new SercosIDNSelectModel(this._parametersTree);
            _parametersTree.Model = _model;
            _bPDOMappable = bPDOMappable;
            if (_bPDOMappable) // only a module or empty data is selected
            {
                _tbValue.Visible = false;
                _lblValue.Visible = false;
            }
            else
            {
                _tbValue.Visible = true;
                _lblValue.Visible = true;
            }

            // The directory is kept in _idnarray because SetFormData(IDNITEM) searches it again
            // later.
            Sercos3ConfigHelper config = new Sercos3ConfigHelper(con);
            _idnarray = config.GetAvailableIDN();

            if (_idnarray != null)
            {
                for (int i = 0; i < _idnarray.Count; i++)
                {
                    ArrayList idnarray = (ArrayList)_idnarray[i];
                    if (idnarray.Count > 0)
                    {
                        IDNSelectNode mainitemroot = null;
                        for (int z = 0; z < idnarray.Count; z++)
                        {

                            IDNITEM newitem = (IDNITEM)idnarray[z];
                            // An item is added only if it is mappable or not in PDO mode, writable
                            // unless the channel is an input, and writable in the current phase
                            // when that phase is 2, 3 or 4. The write test uses _bReceivePDO as it
                            // stands when this runs.
                            if (newitem.bIsMappable || !bPDOMappable) // allow selection of module and allow selection of parameter if bPDOMappable is false
                            {
                                // allow selection of a parameter if no receive pdo is connected and parameter is writeable or a receivepdo is connected and it is mappable
                                if ((!_bReceivePDO || (newitem.bIsWritable))) 
                                {
                                    // check for phase levels
                                    if ((_iPhase != 2 || newitem.bPhase2Writeable) &&
                                        (_iPhase != 3 || newitem.bPhase3Writeable) &&
                                        (_iPhase != 4 || newitem.bPhase4Writeable))
                                    {
                                        // Each group becomes one root built from its first item.
                                        // When the first item is filtered out but a later one
                                        // passes, that root is still created from index 0 so the
                                        // child has a parent.
                                        if (z == 0)
                                        {
                                            mainitemroot = _model.AddIDNRootNode((IDNITEM)idnarray[0]);
                                        }
                                        else
                                        {
                                            if (mainitemroot == null)
                                            {
                                                mainitemroot = _model.AddIDNRootNode((IDNITEM)idnarray[0]);
                                            }
                                            if (mainitemroot != null)
                                            {
                                                _model.AddIDNChild(newitem, mainitemroot);
                                            }
                                        }
                                        
                                    }
                                }                                
                            }
                        }
                    }
                }
                if (_idnarray.Count > 0)
                {
                    // Sorting with IDNSourceComparer runs once after all groups are added.
                    _model.Sort(null, true, new IDNSourceComparer());
                }
            }

            AdjustColumnWidths();
        }

        /// <summary>
        /// Returns the model node behind the first selected view node, or null when nothing is
        /// selected or the node is not an IDNSelectNode.
        /// </summary>
        private IDNSelectNode GetSelectedNode()
        {
            if (_parametersTree.SelectedNodes.Count == 0)
            {
                return null;
            }
            TreeTableViewNode viewNode = _parametersTree.SelectedNodes[0];
            return _parametersTree.GetModelNode(viewNode) as IDNSelectNode;
        }

        /// <summary>
        /// Index-based form used by the array GetFormData overloads; an index past the selection
        /// count gives null.
        /// </summary>
        private IDNSelectNode GetSelectedNode(int iIndex)
        {
            if (iIndex >= _parametersTree.SelectedNodes.Count)
            {
                return null;
            }
            TreeTableViewNode viewNode = _parametersTree.SelectedNodes[iIndex];
            return _parametersTree.GetModelNode(viewNode) as IDNSelectNode;
        }

        /// <summary>
        /// Lets callers size the arrays passed to the array GetFormData overloads.
        /// </summary>
        public int GetNumberSelected()
        {
            if (_parametersTree.SelectedNodes != null)
            {
                return _parametersTree.SelectedNodes.Count;
            }
            return 0;
        }


        /// <summary>
        /// Puts the dialog in PDO mode for a function-group channel. It narrows the type list,
        /// turns on multi-select, sets the title by direction and copies the entry's IDN, name and
        /// channel type into the inputs.
        /// </summary>
        public void SetFormData(FunctionGroupItem entry, bool bReceivePDO) // set after module is selected
		{
            _comboDataType.Items.Clear();
            _comboDataType.Items.AddRange(new object[]        {
                                                               "INT",
															   "UINT",
                                                               "DINT",
                                                               "UDINT",
                                                               "LINT",
															   "WORD",
															   "DWORD",
															   "LWORD",
															   "REAL",
															   "LREAL"});
			_bPDOMappable = true;
			_parametersTree.MultiSelect = true;
            _bReceivePDO = bReceivePDO;
            if (_bReceivePDO)
            {
                Text = strings.Outputkonfiguration;
            }
            else
            {
                Text = strings.Inputkonfiguration;
            }
			// The empty catch means an IDN part outside the numeric limits stops the copying
			// there, leaving the later fields, including the name and data type, at their previous
			// values.
			try
			{
                _numSI.Value = entry.EIDN.uiSI;
                _numSE.Value = entry.EIDN.uiSE;
				_numPSet.Value = entry.EIDN.usParamSet;
				_rbPParam.Checked = entry.EIDN.bPParameter;
                _rbSParam.Checked = !entry.EIDN.bPParameter;
				_numOffset.Value = entry.EIDN.uiIDN;

                // A channel counts as configured only when both width and count are nonzero. The
                // output channel is applied after the input one, so if both are configured its
                // type and CC flag win.
                if (entry.PDIn.uiChannelWidth != 0 && entry.PDIn.uiChannelNbr != 0)
                {
				    _ckbSupportCC.Checked = entry.PDIn.bConfigurableAsCC;
				    _comboDataType.SelectedItem = entry.PDIn.stDataType;
			    }
                
                if (entry.PDOut.uiChannelWidth != 0 && entry.PDOut.uiChannelNbr != 0)
                {
				    _ckbSupportCC.Checked = entry.PDOut.bConfigurableAsCC;
				    _comboDataType.SelectedItem = entry.PDOut.stDataType;
                }
				_tbName.Text = entry.stName;
			}
			catch
			{
			}
			_tbValue.Visible = false;
            _lblValue.Visible = false;
			_comboDataType.Visible = true;
			// DropDownList lets only the listed types be picked in PDO mode.
			_comboDataType.DropDownStyle = ComboBoxStyle.DropDownList;
			_lblDatatype.Visible = true;
			_grpCommand.Visible = false;			
			_lblDataMask.Visible = false;
			_tbDataMask.Visible = false;
			_grpBeforeAfter.Visible = false;
			_ckbSupportCC.Visible = SercosIIIAdaption.IsCCSupported;
		}

		/// <summary>
		/// Writes the inputs back into a single channel entry. The width is in bits, e.g. DINT: 4
		/// bytes and 32 bits; the values go to PDIn for an input and PDOut for an output, and the
		/// channel gets a copy of the IDN.
		/// </summary>
		public void GetFormData(FunctionGroupItem entry) // get after module is selected
		{
            entry.EIDN.uiIDN = (uint)_numOffset.Value;
            entry.EIDN.uiSI = (uint)_numSI.Value;
            entry.EIDN.uiSE = (uint)_numSE.Value;
			entry.EIDN.usParamSet = (UInt16)_numPSet.Value;
			entry.EIDN.bPParameter = _rbPParam.Checked;
			entry.stName = this._tbName.Text;

			int iSize = GetByteSize(_stDatatype);
			bool bIsSigned = IsSigned(_stDatatype);
            if (!_bReceivePDO)
            {
                entry.PDIn.uiChannelWidth = (UInt16)(iSize * 8);
                entry.PDIn.ByteSize = iSize;
                entry.PDIn.IsSigned = bIsSigned;
                entry.PDIn.stDataType = _stDatatype;
                entry.PDIn.EIDN = entry.EIDN;
                entry.PDIn.bConfigurableAsCC = _ckbSupportCC.Checked;
            }
            else
            {
                entry.PDOut.uiChannelWidth = (UInt16)(iSize * 8);
                entry.PDOut.ByteSize = iSize;
                entry.PDOut.IsSigned = bIsSigned;
                entry.PDOut.stDataType = _stDatatype;
                entry.PDOut.EIDN = entry.EIDN;
                entry.PDOut.bConfigurableAsCC = _ckbSupportCC.Checked;
            }
		}

		/// <summary>
		/// Fills entries[j] with a new item built from the j-th selected node, all sharing the
		/// dialog's single data type and CC flag. Slots without a matching selected node are left
		/// as they were, and any exception stops the loop quietly.
		/// </summary>
		public void GetFormData(FunctionGroupItem[] entries) // get after module is selected
		{

					
			try
			{
				for(int j = 0; j < entries.Length; j++)
				{
                    IDNSelectNode node = GetSelectedNode(j);
                    if (node != null)
                    {
                        int iSize = GetByteSize(_stDatatype);
                        bool bIsSigned = IsSigned(_stDatatype);

                        entries[j] = new FunctionGroupItem();
                        entries[j].EIDN = node.ItemData.EIDN;
                        entries[j].stName = node.ItemData.stName;
                        if (!_bReceivePDO)
                        {
                            entries[j].PDIn.uiChannelWidth = (UInt16)(iSize * 8);
                            entries[j].PDIn.ByteSize = iSize;
                            entries[j].PDIn.IsSigned = bIsSigned;
                            entries[j].PDIn.stDataType = _stDatatype;
                            entries[j].PDIn.bConfigurableAsCC = _ckbSupportCC.Checked;
                        }
                        else
                        {
                            entries[j].PDOut.uiChannelWidth = (UInt16)(iSize * 8);
                            entries[j].PDOut.ByteSize = iSize;
                            entries[j].PDOut.IsSigned = bIsSigned;
                            entries[j].PDOut.stDataType = _stDatatype;
                            entries[j].PDOut.bConfigurableAsCC = _ckbSupportCC.Checked;
                        }
                    }
				}
			}
			catch
			{
			}
		}

        /// <summary>
        /// Prepares parameter mode for an existing item. It hides the before/after choice for
        /// modules, decides whether the IDN inputs stay editable, loads the item's values and,
        /// unless inputs are forced off, sets the command radios.
        /// </summary>
        internal void SetFormData(IDNITEM idnitem, bool bInputAllwaysOff, bool bIsModule) // set after parameter is selected
		{
            _bInputAllwaysOff = bInputAllwaysOff;
            bool bImSelected = false;
            if (bIsModule)
            {
                _grpBeforeAfter.Visible = false;
            }
            else
            {
                _rbAfter.Checked = idnitem.bAfterModuleParams;
                _rbBefore.Checked = !idnitem.bAfterModuleParams;
            }

            if (_idnarray != null)
            {
                for (int i = 0; i < _idnarray.Count; i++)
                {
                    ArrayList idnarray = (ArrayList)_idnarray[i];
                    if (idnarray.Count > 0)
                    {
                        for (int z = 0; z < idnarray.Count; z++)
                        {

                            IDNITEM newitem = (IDNITEM) idnarray[z];
                            // The IDN inputs are locked when the item's IDN matches a directory
                            // entry writable in the current phase, so it can only be changed by
                            // choosing from the tree.
                            if (newitem.EIDN.Bin == idnitem.EIDN.Bin && ((newitem.bPhase2Writeable && _iPhase == 2) || (newitem.bPhase3Writeable && _iPhase == 3) || (newitem.bPhase4Writeable && _iPhase == 4)))
                            {
                               bImSelected = true;

                            }
                        }
                    }
                }
            }
           
            if (bImSelected || _bInputAllwaysOff)
            {
                SwitchOffInputs();
            }
            else
            {
                SwitchOnInputs();
            }
			// _itemholder is set before the radio buttons below change, because their
			// CheckedChanged handlers write its command.
			_parametersTree.MultiSelect = true;
			_itemholder = idnitem;
			try
			{
                _numSI.Value = idnitem.EIDN.uiSI;
                _numSE.Value = idnitem.EIDN.uiSE;
				_numPSet.Value = idnitem.EIDN.usParamSet;
				_rbPParam.Checked = idnitem.EIDN.bPParameter;
                _rbSParam.Checked = !idnitem.EIDN.bPParameter;
				_numOffset.Value = idnitem.EIDN.uiIDN;
                _tbName.Text = idnitem.stName;

                // This changes the caller's item: a size below 1 becomes 1, so SetListValue
                // decodes at least one byte.
                if (idnitem.ulSize < 1)
                {
                    idnitem.ulSize = 1;
                }
			}
			catch
			{
				_numOffset.Value = 0;
			}

            // List items show their element type and a decoded comma-separated value in place of
            // the packed byte string.
            if (idnitem.bIsList)
            {
                _comboDataType.Text = idnitem.stListType;
			    _comboDataType.SelectedItem = idnitem.stListType;
			    _comboDataType.Visible = true;
			    
                _ckbIsList.Checked = true;
                
                _tbValue.Text = SetListValue(idnitem.stListType, idnitem.stValue, idnitem.ulSize);
                if (!string.IsNullOrEmpty(idnitem.stDataMask))
                {
                    _tbDataMask.Text = SetListValue(idnitem.stListType, idnitem.stDataMask, idnitem.ulSize);
                }
            }
            else
            {
                _tbValue.Text = idnitem.stValue;
                _tbDataMask.Text = idnitem.stDataMask;
                _comboDataType.SelectedItem = idnitem.stDataType;
                _comboDataType.Text = idnitem.stDataType;
                _comboDataType.Visible = true;
                
            }
            _lblDatatype.Visible = true;

			_ckbSupportCC.Visible = false;

            if (!_bInputAllwaysOff) // do not allow submitting data in Master dialog for Command interface
            {
                // Each assignment that changes a radio state fires its handler; those handlers
                // write the same command back, and UpdateCommand then applies the visibility.
                _rbWrite.Checked = (_itemholder.command == IDNCOMMAND.Write);

                _rbRead.Checked = (_itemholder.command == IDNCOMMAND.Read);

                _rbExecute.Checked = (_itemholder.command == IDNCOMMAND.Execute);
                UpdateCommand();
            }
            else
            {
                _grpCommand.Visible = false;
                _tbDataMask.Visible = false;
                _lblDataMask.Visible = false;
            }

		}

        /// <summary>
        /// Writes the dialog state into the caller's item. Limits, dimension and attribute come
        /// from the edited item, or are cleared when none was chosen. The size follows the data
        /// type except for Execute, which gets 0.
        /// </summary>
        internal void GetFormData(IDNITEM idnitem) // get after parameter is selected
		{
			if(_itemholder != null)
			{
				idnitem.stMinimum = _itemholder.stMinimum;
                idnitem.stMaximum = _itemholder.stMaximum;
                idnitem.stDimension = _itemholder.stDimension;
				idnitem.ulSercosAttribute = _itemholder.ulSercosAttribute;
				if(_itemholder.command != IDNCOMMAND.Execute)
				{
					idnitem.ulSize = (uint)GetByteSize(_stDatatype);
				}
				else
				{
					idnitem.ulSize = 0;
				}
			}
			else
			{
				idnitem.stMinimum = string.Empty;
				idnitem.stMaximum = string.Empty;
                idnitem.stDimension = string.Empty;
				idnitem.ulSercosAttribute = 0;
				idnitem.ulSize = (uint)GetByteSize(_stDatatype);
				if(_rbExecute.Checked)
				{
					idnitem.ulSize = 0;
				}
			}

            idnitem.EIDN.uiIDN = (uint)_numOffset.Value;
            idnitem.EIDN.uiSI = (uint)_numSI.Value;
            idnitem.EIDN.uiSE = (uint)_numSE.Value;
			idnitem.EIDN.usParamSet = (UInt16)_numPSet.Value;
            idnitem.EIDN.bPParameter = _rbPParam.Checked;
            idnitem.bAfterModuleParams = _rbAfter.Checked;

            // A list is packed into a byte string. For three INT values the encoder returns 10
            // bytes (4 header and 6 data), so the type becomes "ARRAY[0..9] OF BYTE". The size is
            // recomputed only when it is already nonzero, which keeps 0 for Execute.
            if (this._ckbIsList.Checked)
            {
                int iLength = 0;
                // stValue is assigned before the length test, so a failed encoding leaves it empty
                // while the name, mask and type keep their previous values.
                idnitem.stValue = GetListValue(_comboDataType.Text, this._tbValue.Text, out iLength);
                if (iLength > 0)
                {
                    idnitem.stName = this._tbName.Text;
                    int iLength1 = 0;
                    idnitem.stDataMask = GetListValue(_comboDataType.Text, this._tbDataMask.Text, out iLength1);
                    idnitem.stDefault = _stDefault;
                    idnitem.stDataType = string.Format("ARRAY[0..{0}] OF BYTE", iLength - 1);
                    if (idnitem.ulSize > 0)
                    {
                        idnitem.ulSize = (uint)GetByteSize(idnitem.stDataType);
                    }
                    idnitem.bIsList = true;
                    idnitem.stListType = this._comboDataType.Text;
                }
            }
            else
            {
                idnitem.bIsList = false;
                idnitem.stValue = this._tbValue.Text;
                idnitem.stName = this._tbName.Text;
                idnitem.stDataMask = this._tbDataMask.Text;
                idnitem.stDefault = _stDefault;
                idnitem.stDataType = this._comboDataType.Text;
            }

        }

        /// <summary>
        /// Copies each selected node's fields into a new item in idnitems[j]. The node size is
        /// divided by 8 here, the size becomes 0 when Execute is checked, and the before/after
        /// choice comes from the dialog.
        /// </summary>
        internal void GetFormData(IDNITEM[] idnitems) // get after Parameter is selected
        {
            try
            {
                for (int j = 0; j < idnitems.Length; j++)
                {
                    IDNSelectNode node = GetSelectedNode(j);
                    if (node != null)
                    {
                        idnitems[j] = new IDNITEM();
                                                   
                        idnitems[j].EIDN = node.ItemData.EIDN;
                        idnitems[j].stMinimum = node.ItemData.stMinimum;
                        idnitems[j].stMaximum = node.ItemData.stMaximum;
                        idnitems[j].stDimension = node.ItemData.stDimension;
                        idnitems[j].stValue = node.ItemData.stValue;
                        idnitems[j].stDataMask = node.ItemData.stDataMask;
                        idnitems[j].stName = node.ItemData.stName;
                        idnitems[j].stDefault = node.ItemData.stDefault;
                        idnitems[j].stDataType = node.ItemData.stDataType;
                        idnitems[j].ulSize = (uint)(node.ItemData.ulSize / 8);
                        if (_rbExecute.Checked)
                        {
                            idnitems[j].ulSize = 0;   
                        }
                        idnitems[j].ulSercosAttribute = node.ItemData.ulSercosAttribute;
                        idnitems[j].bAfterModuleParams = _rbAfter.Checked;

                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Packs comma-separated literals into the list string. The four-byte header holds the data
        /// length twice, low byte first, and each element follows it in little-endian form.
        /// Example: three INT values give 6 data bytes, header 6,0,6,0, and nLength 10. Any failure
        /// returns an empty string with nLength 0.
        /// </summary>
        private string GetListValue(string stDataType, string stValue, out int nLength)
        {
            try
            {
                nLength = 0;
                string[] values = stValue.Split(',');
                object oValue;
                TypeClass tc;
                IScanner new_scanner = SystemInstances.LanguageModelMgr.CreateScanner(stDataType, false, false, false, false);
                IParser2 parser2 = SystemInstances.LanguageModelMgr.CreateParser(new_scanner) as IParser2;
                ICompiledType ictype = parser2.ParseTypeDeclaration();
                int nSizeInBytes = ictype.Size(null);
                int nLengthOfPdvString = nSizeInBytes*values.Length;
                byte[] aChar = new byte[nLengthOfPdvString + 4];
                aChar[1] = (byte)(nLengthOfPdvString/256);
                aChar[0] = (byte)(nLengthOfPdvString%256);
                aChar[2] = aChar[0];
                aChar[3] = aChar[1];
                IConverterFromIEC converter = SystemInstances.LanguageModelMgr.GetConverterFromIEC();
                for (int i = 0; i < values.Length; i++)
                {
                    converter.GetLiteralValue(values[i], out oValue, out tc);
                    byte[] aWord = SystemInstances.LanguageModelMgr.ConvertToRaw(oValue, ictype, System.Guid.Empty, ByteOrder.LittleEndian);
                    aWord.CopyTo(aChar, 4 + (i * nSizeInBytes));
                }
                nLength = aChar.Length;
                return SercosPropritaryParameterSet.ConvertArrayToString(aChar);
            }
            catch
            {
            }
            nLength = 0;
            return string.Empty;
        }

        /// <summary>
        /// Reverses GetListValue. It converts the string to at most uiSize bytes, skips the
        /// four-byte header and decodes one element of the given type per slice, joining them with
        /// commas. A short last slice is filled with zeros, and a failure returns whatever was
        /// decoded before it.
        /// </summary>
        private string SetListValue(string stDataType, string stDataValue, uint uiSize)
        {
            string stValue = string.Empty;
            try
            {
                byte[] data = SercosPropritaryParameterSet.ConvertStringToArray(stDataValue, uiSize);
                IScanner scanner = SystemInstances.LanguageModelMgr.CreateScanner(stDataType, false, false, false, false);
                IParser2 parser2 = SystemInstances.LanguageModelMgr.CreateParser(scanner) as IParser2;
                ICompiledType ictype = parser2.ParseTypeDeclaration();
                int nSizeInBytes = ictype.Size(null);
                for (int i = 4; i < data.Length; i += nSizeInBytes)
                {
                    byte[] aWord = new byte[nSizeInBytes];
                    for (int j = 0; j < nSizeInBytes; j++)
                    {
                        if (i + j < data.Length)
                        {
                            aWord[j] = data[i + j];
                        }
                    }
                    object oValue = SystemInstances.LanguageModelMgr.ConvertRaw(aWord, ictype, System.Guid.Empty, ByteOrder.LittleEndian);
                    if (!string.IsNullOrEmpty(stValue))
                    {
                        stValue += ",";
                    }
                    stValue += oValue.ToString();
                }
            }
            catch
            {
                //ignore
            }

            return stValue;
        }

        #endregion

		#region METHODS
        /// <summary>
        /// Sizes every tree column to its content after loading.
        /// </summary>
        private void AdjustColumnWidths()
        {
            for (int i = 0; i < (int)_parametersTree.Columns.Count; i++)
            {
                _parametersTree.AdjustColumnWidth(i, true);
                
            }
        }

        /// <summary>
        /// Enables the IDN, name and type inputs for free manual entry.
        /// </summary>
        private void SwitchOnInputs()
        {
            _numOffset.Enabled = true;
            _numPSet.Enabled = true;
            _numSE.Enabled = true;
            _numSI.Enabled = true;
            _rbPParam.Enabled = true;
            _rbSParam.Enabled = true;
            _tbName.Enabled = true;
            _comboDataType.Enabled = true;
        }

        /// <summary>
        /// Disables the same set of inputs so the values from a chosen item cannot be edited.
        /// </summary>
        private void SwitchOffInputs()
        {
            _numOffset.Enabled = false;
            _numPSet.Enabled = false;
            _numSE.Enabled = false;
            _numSI.Enabled = false;
            _rbPParam.Enabled = false;
            _rbSParam.Enabled = false;
            _tbName.Enabled = false;
            _comboDataType.Enabled = false;
        }

        /// <summary>
        /// Indexes only the top-level view nodes, so only group roots are reached.
        /// </summary>
        private IDNSelectNode GetNode(int iIndex)
        {
            TreeTableViewNode viewNode = _parametersTree.Nodes[iIndex];
            return _parametersTree.GetModelNode(viewNode) as IDNSelectNode;
        }

        /// <summary>
        /// After the form appears, it selects the top-level node whose IDN equals the edited
        /// item's. _bShowActive stays true during this, so the selection handler leaves the value
        /// box alone.
        /// </summary>
        private void SercosIDNSelect_Shown(object sender, EventArgs e)
        {
            _bShowActive = true;
            if (_itemholder != null)  // select the item in the tree
            {
                for (int i = 0; i < _parametersTree.Nodes.Count; i++)
                {

                    IDNSelectNode node = GetNode(i);
                    if (node.ItemData.EIDN == _itemholder.EIDN)
                    {
                        TreeTableViewNode viewNode = _parametersTree.GetViewNode(node);
                        if (viewNode != null)
                        {
                            viewNode.Selected = true;
                        }
                    }
                }
            }
            _bShowActive = false;
        }

        /// <summary>
        /// Returns true if every entry in stValues is a literal the type accepts without overflow.
        /// Strings, real literals for non-REAL types, and more values than the type has elements
        /// all fail. With bIsList set, the type is widened to an array sized by the entry count,
        /// e.g. "1,2,3" with INT gives "ARRAY[0..3] OF INT". Any exception, including a parse
        /// failure, gives false.
        /// </summary>
        internal static bool CheckValues(string stDatatype, string stValues, bool bIsList)
        {
            if (bIsList)
            {
                string[] stDatatypes = stValues.Split(',');
                stDatatype = string.Format("ARRAY[0..{0}] OF {1}", stDatatypes.Length, stDatatype);
            }
            try
            {
                IScanner scanner = SystemInstances.LanguageModelMgr.CreateScanner(stDatatype, false, false, false, false);
                IParser2 parser2 = SystemInstances.LanguageModelMgr.CreateParser(scanner) as IParser2;
                ICompiledType ictype = parser2.ParseTypeDeclaration();
                int iSize = ictype.Size(null);
                int iBaseSize = ictype.BaseType.Size(null);
                int iCount = 0;
                // Each entry gets the base type prefix, so it is scanned as a typed literal. "1,
                // 2" with base INT becomes "1,2", then "1,INT#2", and finally "INT#1,INT#2".
                string stValue = ictype.BaseType + "#" + stValues.Replace(" ", "").Replace(",", "," + ictype.BaseType + "#");
                scanner.Initialize(stValue);
                IToken token;
                scanner.GetNext(out token);
                do
                {
                    ulong nValue;
                    bool bOverflow;
                    Operator op;
                    bool bNarrowing;
                    // Integer literals are decoded only to detect overflow; the decoded value
                    // itself is not used.
                    if (token.Type == TokenType.IntegerLiteral)
                    {
                        scanner.GetInteger(token, out nValue, out bNarrowing, out op, out bOverflow);
                        if (bOverflow)
                        {
                            throw new Exception();
                        }
                    }
                    if (token.Type == TokenType.BooleanLiteral)
                    {
                        scanner.GetBoolean(token);
                    }
                    if (token.Type == TokenType.RealLiteral)
                    {
                        if (ictype.BaseType.Class != TypeClass.Real && ictype.BaseType.Class != TypeClass.Lreal)
                        {
                            throw new Exception();
                        }
                        double r8value;
                        scanner.GetReal(token, out r8value, out op, out bOverflow);
                        if (bOverflow)
                        {
                            throw new Exception();
                        }
                    }

                    //check disallowed types
                    if (token.Type == TokenType.StringLiteral)
                    {
                        throw new Exception();
                    }

                    // Every token that is not an operator counts as a value. The count may not
                    // exceed the element count iSize/iBaseSize.
                    if (token.Type != TokenType.Operator)
                    {
                        iCount++;
                    }

                    if (iCount > iSize/iBaseSize)
                    {
                        throw new Exception();
                    }

                    scanner.GetNext(out token);
                } while (token.Type != TokenType.Eof);
                return true;
            }
            catch
            {        
            }
            return false;
        }
        #endregion

        /// <summary>
        /// Revalidates the value only while its box is visible; in PDO mode or for Execute the
        /// hidden box is not checked.
        /// </summary>
        private void _tbValue_TextChanged(object sender, EventArgs e)
        {
            if (_tbValue.Visible)
            {
                if (!CheckValues(_stDatatype, this._tbValue.Text, _ckbIsList.Checked))
                {
                    errorProvider1.SetError(this._tbValue, strings.ValueOutsideLimits);
                }
                else
                {
                    errorProvider1.SetError(this._tbValue, null);
                }
            }
        }

        /// <summary>
        /// An empty or hidden mask is always accepted and its error is cleared; otherwise it is
        /// checked like the value.
        /// </summary>
        private void _tbDataMask_TextChanged(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(_tbDataMask.Text) && _tbDataMask.Visible)
            {
                if (!CheckValues(_stDatatype, this._tbDataMask.Text, _ckbIsList.Checked))
                {
                    errorProvider1.SetError(this._tbDataMask, strings.ValueOutsideLimits);
                }
                else
                {
                    errorProvider1.SetError(this._tbDataMask, null);
                }
            }
            else
            {
                errorProvider1.SetError(this._tbDataMask, null);
            }
        }

        /// <summary>
        /// Fires on any Checked change and writes the command to _itemholder, then refreshes the
        /// visible controls.
        /// </summary>
        private void _rbWrite_CheckedChanged(object sender, EventArgs e)
        {
            _itemholder.command = IDNCOMMAND.Write;
            UpdateCommand();
        }

        private void _rbRead_CheckedChanged(object sender, EventArgs e)
        {
            _itemholder.command = IDNCOMMAND.Read;
            UpdateCommand();
        }

        private void _rbExecute_CheckedChanged(object sender, EventArgs e)
        {
            _itemholder.command = IDNCOMMAND.Execute;
            UpdateCommand();
        }

        /// <summary>
        /// Execute hides the value, type and mask inputs and clears their texts, which revalidates
        /// through the TextChanged handlers. The mask is then revalidated explicitly so its error
        /// marker matches the new visibility.
        /// </summary>
        private void UpdateCommand()
        {
            bool bVisible = _itemholder.command != IDNCOMMAND.Execute;
            _lblDataMask.Visible = bVisible;
            _tbDataMask.Visible = bVisible;
            bool bExecute = _itemholder.command == IDNCOMMAND.Execute;
            _lblValue.Visible = !bExecute;
            _tbValue.Visible = !bExecute;
            _comboDataType.Visible = !bExecute;
            _lblDatatype.Visible = !bExecute;

            if (bExecute)
            {
                _tbDataMask.Text = string.Empty;
                _tbValue.Text = string.Empty;
            }
            _tbDataMask_TextChanged(this,new EventArgs());
        }

        /// <summary>
        /// A list needs one of the listed element types, so the combo becomes DropDownList while
        /// the box is checked, and the value is revalidated against the new list setting.
        /// </summary>
        private void _ckbIsList_CheckedChanged(object sender, EventArgs e)
        {
            if (_ckbIsList.Checked)
            {
                _comboDataType.DropDownStyle = ComboBoxStyle.DropDownList;
            }
            else
            {
                _comboDataType.DropDownStyle = ComboBoxStyle.DropDown;
            }
            
            // revalidate
            _tbValue_TextChanged(sender, e);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Designer-generated layout and event wiring; the constructor runs after it and replaces
        /// the numeric maximums set here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SercosIDNSelect));
            this._parametersTree = new TreeTableView();
            this._btOK = new System.Windows.Forms.Button();
            this._btCancel = new System.Windows.Forms.Button();
            this._lblIDN = new System.Windows.Forms.Label();
            this._lblValue = new System.Windows.Forms.Label();
            this._numOffset = new System.Windows.Forms.NumericUpDown();
            this._tbName = new System.Windows.Forms.TextBox();
            this._lblName = new System.Windows.Forms.Label();
            this._comboDataType = new System.Windows.Forms.ComboBox();
            this._lblDatatype = new System.Windows.Forms.Label();
            this._numPSet = new System.Windows.Forms.NumericUpDown();
            this._lblSI = new System.Windows.Forms.Label();
            this._numSE = new System.Windows.Forms.NumericUpDown();
            this._lblSE = new System.Windows.Forms.Label();
            this._numSI = new System.Windows.Forms.NumericUpDown();
            this._rbPParam = new System.Windows.Forms.RadioButton();
            this._rbSParam = new System.Windows.Forms.RadioButton();
            this._lblOffset = new System.Windows.Forms.Label();
            this._lblPSet = new System.Windows.Forms.Label();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this._tbValue = new System.Windows.Forms.TextBox();
            this._ckbSupportCC = new System.Windows.Forms.CheckBox();
            this._tbDataMask = new System.Windows.Forms.TextBox();
            this._lblDataMask = new System.Windows.Forms.Label();
            this._rbWrite = new System.Windows.Forms.RadioButton();
            this._rbRead = new System.Windows.Forms.RadioButton();
            this._rbExecute = new System.Windows.Forms.RadioButton();
            this._grpCommand = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this._rbBefore = new System.Windows.Forms.RadioButton();
            this._rbAfter = new System.Windows.Forms.RadioButton();
            this._grpBeforeAfter = new System.Windows.Forms.GroupBox();
            this._ckbIsList = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this._numOffset)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._numPSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._numSE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._numSI)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this._grpCommand.SuspendLayout();
            this._grpBeforeAfter.SuspendLayout();
            this.SuspendLayout();
            // 
            // _parametersTree
            // 
            resources.ApplyResources(this._parametersTree, "_parametersTree");
            this._parametersTree.BackColor = System.Drawing.SystemColors.Window;
            this._parametersTree.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this._parametersTree.DoNotShrinkColumnsAutomatically = false;
            this._parametersTree.ForceFocusOnClick = false;
            this._parametersTree.GridLines = true;
            this._parametersTree.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this._parametersTree.HideSelection = false;
            this._parametersTree.ImmediateEdit = true;
            this._parametersTree.Indent = 20;
            this._parametersTree.KeepColumnWidthsAdjusted = false;
            this._parametersTree.Model = null;
            this._parametersTree.MultiSelect = false;
            this._parametersTree.Name = "_parametersTree";
            this._parametersTree.OpenEditOnDblClk = true;
            this._parametersTree.ReadOnly = false;
            this._parametersTree.Scrollable = true;
            this._parametersTree.ShowLines = true;
            this._parametersTree.ShowPlusMinus = true;
            this._parametersTree.ShowRootLines = true;
            this._parametersTree.SelectionChanged += new System.EventHandler(this.OnTreeTableViewSelectionChanged);
            // 
            // _btOK
            // 
            resources.ApplyResources(this._btOK, "_btOK");
            this._btOK.Name = "_btOK";
            this._btOK.Click += new System.EventHandler(this._btOK_Click);
            // 
            // _btCancel
            // 
            resources.ApplyResources(this._btCancel, "_btCancel");
            this._btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this._btCancel.Name = "_btCancel";
            // 
            // _lblIDN
            // 
            resources.ApplyResources(this._lblIDN, "_lblIDN");
            this._lblIDN.Name = "_lblIDN";
            // 
            // _lblValue
            // 
            resources.ApplyResources(this._lblValue, "_lblValue");
            this._lblValue.Name = "_lblValue";
            // 
            // _numOffset
            // 
            resources.ApplyResources(this._numOffset, "_numOffset");
            this._numOffset.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this._numOffset.Name = "_numOffset";
            // 
            // _tbName
            // 
            resources.ApplyResources(this._tbName, "_tbName");
            this._tbName.Name = "_tbName";
            // 
            // _lblName
            // 
            resources.ApplyResources(this._lblName, "_lblName");
            this._lblName.Name = "_lblName";
            // 
            // _comboDataType
            // 
            resources.ApplyResources(this._comboDataType, "_comboDataType");
            this._comboDataType.Name = "_comboDataType";
            this._comboDataType.SelectedIndexChanged += new System.EventHandler(this._comboDataType_SelectedIndexChanged);
            this._comboDataType.TextChanged += new System.EventHandler(this._comboDataType_TextChanged);
            // 
            // _lblDatatype
            // 
            resources.ApplyResources(this._lblDatatype, "_lblDatatype");
            this._lblDatatype.Name = "_lblDatatype";
            // 
            // _numPSet
            // 
            resources.ApplyResources(this._numPSet, "_numPSet");
            this._numPSet.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this._numPSet.Name = "_numPSet";
            // 
            // _lblSI
            // 
            resources.ApplyResources(this._lblSI, "_lblSI");
            this._lblSI.Name = "_lblSI";
            // 
            // _numSE
            // 
            resources.ApplyResources(this._numSE, "_numSE");
            this._numSE.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this._numSE.Name = "_numSE";
            // 
            // _lblSE
            // 
            resources.ApplyResources(this._lblSE, "_lblSE");
            this._lblSE.Name = "_lblSE";
            // 
            // _numSI
            // 
            resources.ApplyResources(this._numSI, "_numSI");
            this._numSI.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this._numSI.Name = "_numSI";
            // 
            // _rbPParam
            // 
            resources.ApplyResources(this._rbPParam, "_rbPParam");
            this._rbPParam.Name = "_rbPParam";
            this._rbPParam.UseVisualStyleBackColor = true;
            // 
            // _rbSParam
            // 
            resources.ApplyResources(this._rbSParam, "_rbSParam");
            this._rbSParam.Checked = true;
            this._rbSParam.Name = "_rbSParam";
            this._rbSParam.TabStop = true;
            this._rbSParam.UseVisualStyleBackColor = true;
            // 
            // _lblOffset
            // 
            resources.ApplyResources(this._lblOffset, "_lblOffset");
            this._lblOffset.Name = "_lblOffset";
            // 
            // _lblPSet
            // 
            resources.ApplyResources(this._lblPSet, "_lblPSet");
            this._lblPSet.Name = "_lblPSet";
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // _tbValue
            // 
            resources.ApplyResources(this._tbValue, "_tbValue");
            this._tbValue.Name = "_tbValue";
            this._tbValue.TextChanged += new System.EventHandler(this._tbValue_TextChanged);
            // 
            // _ckbSupportCC
            // 
            resources.ApplyResources(this._ckbSupportCC, "_ckbSupportCC");
            this._ckbSupportCC.Name = "_ckbSupportCC";
            this._ckbSupportCC.UseVisualStyleBackColor = true;
            // 
            // _tbDataMask
            // 
            resources.ApplyResources(this._tbDataMask, "_tbDataMask");
            this._tbDataMask.Name = "_tbDataMask";
            this._tbDataMask.TextChanged += new System.EventHandler(this._tbDataMask_TextChanged);
            // 
            // _lblDataMask
            // 
            resources.ApplyResources(this._lblDataMask, "_lblDataMask");
            this._lblDataMask.Name = "_lblDataMask";
            // 
            // _rbWrite
            // 
            resources.ApplyResources(this._rbWrite, "_rbWrite");
            this._rbWrite.Name = "_rbWrite";
            this._rbWrite.TabStop = true;
            this._rbWrite.UseVisualStyleBackColor = true;
            this._rbWrite.CheckedChanged += new System.EventHandler(this._rbWrite_CheckedChanged);
            // 
            // _rbRead
            // 
            resources.ApplyResources(this._rbRead, "_rbRead");
            this._rbRead.Name = "_rbRead";
            this._rbRead.TabStop = true;
            this._rbRead.UseVisualStyleBackColor = true;
            this._rbRead.CheckedChanged += new System.EventHandler(this._rbRead_CheckedChanged);
            // 
            // _rbExecute
            // 
            resources.ApplyResources(this._rbExecute, "_rbExecute");
            this._rbExecute.Name = "_rbExecute";
            this._rbExecute.TabStop = true;
            this._rbExecute.UseVisualStyleBackColor = true;
            this._rbExecute.CheckedChanged += new System.EventHandler(this._rbExecute_CheckedChanged);
            // 
            // _grpCommand
            // 
            resources.ApplyResources(this._grpCommand, "_grpCommand");
            this._grpCommand.Controls.Add(this._rbRead);
            this._grpCommand.Controls.Add(this._rbExecute);
            this._grpCommand.Controls.Add(this._rbWrite);
            this._grpCommand.Name = "_grpCommand";
            this._grpCommand.TabStop = false;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // _rbBefore
            // 
            resources.ApplyResources(this._rbBefore, "_rbBefore");
            this._rbBefore.Name = "_rbBefore";
            this._rbBefore.TabStop = true;
            this._rbBefore.UseVisualStyleBackColor = true;
            // 
            // _rbAfter
            // 
            resources.ApplyResources(this._rbAfter, "_rbAfter");
            this._rbAfter.Name = "_rbAfter";
            this._rbAfter.TabStop = true;
            this._rbAfter.UseVisualStyleBackColor = true;
            // 
            // _grpBeforeAfter
            // 
            resources.ApplyResources(this._grpBeforeAfter, "_grpBeforeAfter");
            this._grpBeforeAfter.Controls.Add(this._rbBefore);
            this._grpBeforeAfter.Controls.Add(this._rbAfter);
            this._grpBeforeAfter.Name = "_grpBeforeAfter";
            this._grpBeforeAfter.TabStop = false;
            // 
            // _ckbIsList
            // 
            resources.ApplyResources(this._ckbIsList, "_ckbIsList");
            this._ckbIsList.Name = "_ckbIsList";
            this._ckbIsList.UseVisualStyleBackColor = true;
            this._ckbIsList.CheckedChanged += new System.EventHandler(this._ckbIsList_CheckedChanged);
            // 
            // SercosIDNSelect
            // 
            resources.ApplyResources(this, "$this");
            this.ControlBox = false;
            this.Controls.Add(this._ckbIsList);
            this.Controls.Add(this._grpBeforeAfter);
            this.Controls.Add(this._tbDataMask);
            this.Controls.Add(this._lblDataMask);
            this.Controls.Add(this._parametersTree);
            this.Controls.Add(this._ckbSupportCC);
            this.Controls.Add(this._tbValue);
            this.Controls.Add(this._lblPSet);
            this.Controls.Add(this._lblOffset);
            this.Controls.Add(this._rbSParam);
            this.Controls.Add(this._rbPParam);
            this.Controls.Add(this._numSI);
            this.Controls.Add(this._lblSE);
            this.Controls.Add(this._numSE);
            this.Controls.Add(this._numPSet);
            this.Controls.Add(this._lblSI);
            this.Controls.Add(this._comboDataType);
            this.Controls.Add(this._lblDatatype);
            this.Controls.Add(this._lblName);
            this.Controls.Add(this._tbName);
            this.Controls.Add(this._numOffset);
            this.Controls.Add(this._lblValue);
            this.Controls.Add(this._lblIDN);
            this.Controls.Add(this._btCancel);
            this.Controls.Add(this._btOK);
            this.Controls.Add(this._grpCommand);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SercosIDNSelect";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Shown += new System.EventHandler(this.SercosIDNSelect_Shown);
            ((System.ComponentModel.ISupportInitialize)(this._numOffset)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._numPSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._numSE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._numSI)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this._grpCommand.ResumeLayout(false);
            this._grpCommand.PerformLayout();
            this._grpBeforeAfter.ResumeLayout(false);
            this._grpBeforeAfter.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
