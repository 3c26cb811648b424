/*
 * Provides a modal dialog where the user defines a new input or output IO range for a CAN slave:
 * its name, element count, IEC data type, object index and whether it starts a new PDO. Field
 * handlers record errors in a shared set of controls. CheckInputs combines that set with
 * CalcMaximumCount, which measures the PDO bytes already used, to cap the count and enable OK.
 * Default names and object indexes are found by probing upward for the first unused candidate.
 * GetForm reads the controls back into an IoRange.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using PELTELOR.ElreVia.Core.OnlineHelp;
using PELTELOR.ElreVia.DeviceEditorCANbusDevice.IoRanges;
using PELTELOR.ElreVia.DeviceEditorCANbusDevice.ObjectDictionary;
using PELTELOR.ElreVia.DeviceEditorCANbusDevice.OldImplementation;

#endregion

namespace PELTELOR.ElreVia.DeviceEditorCANbusDevice.Controls
{
    /// <summary>
    /// Links the dialog to its online help topic.
    /// </summary>
    [AssociatedOnlineHelpTopic("core_canbus_configuration_editor.chm::/_can_edt_canopen_local_device_general.htm")]
    public class FormAddIORange : Form
    {
        /// <summary>
        /// Existing ranges keyed by object index, so CheckIndex can look up an index without
        /// scanning the list.
        /// </summary>
        private readonly Dictionary<uint, IoRange> _dtIoRanges;
        /// <summary>
        /// Object indexes in this set count as free in CheckIndex, even if a range or slave object
        /// still uses them.
        /// </summary>
        private readonly HashSet<uint> _hDeletedObjects;
        /// <summary>
        /// Controls that currently show an error; OK stays disabled while this set is not empty.
        /// </summary>
        private readonly HashSet<Control> _hErrors;
        /// <summary>
        /// Replaced in the constructor by the caller's list, which is kept by reference and read
        /// for name and PDO byte checks.
        /// </summary>
        private readonly List<IoRange> _liIoRange = new List<IoRange>();
        private readonly CANSlaveParameter _slaveParams;
        private readonly CANObjectDictionary _OD;

        /// <summary>
        /// Container for designer components such as the error provider; released in Dispose.
        /// </summary>
        private IContainer components;
        private Label _lblIoType;
        private RadioButton _rbInput;
        private RadioButton _rbOutput;
        private Label _lblRangeName;
        private TextBox _tbRangeName;
        private Label _lblCount;
        private NumericUpDown _numCount;
        private Label _lblDatatype;
        private ComboBox _cbDatatype;
        private CheckBox _ckbForceNewPDO;
        private Button _btOK;
        private Button _btCancel;
        private ErrorProvider errorProvider1;
        private Label ObjIndex;
        private NumericalHexControl _numObjectIndex;

        /// <summary>
        /// Dictionary.Add throws if two of the given ranges share an object index. CheckInputs runs
        /// here once, before Shown fills the datatype list and defaults, and runs again at the end
        /// of Shown.
        /// </summary>
        public FormAddIORange(CANSlaveParameter slaveParams, List<IoRange> lIoRanges, HashSet<uint> DeletedObjects)
        {
            InitializeComponent();
            _slaveParams = slaveParams;
            _hErrors = new HashSet<Control>();
            _dtIoRanges = new Dictionary<uint, IoRange>();
            _liIoRange = lIoRanges;
            _OD = _slaveParams.OD;

            foreach (var ioRange in lIoRanges)
            {
                _dtIoRanges.Add(ioRange.uiIndex, ioRange);
            }
            _hDeletedObjects = DeletedObjects;
            CheckInputs();
        }

        /// <summary>
        /// OK is only enabled when CheckInputs found room for at least one element and no control
        /// holds an error.
        /// </summary>
        private void _btOK_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Identifier syntax is checked first, so a malformed name reports that error rather than a
        /// duplicate. An empty message clears the error and removes the control from the error set.
        /// </summary>
        private void _tbRangeName_TextChanged(object sender, EventArgs e)
        {
            if (!IECHelper.CheckIecIdentifier(_tbRangeName.Text))
            {
                SetError(_tbRangeName, Strings.ErrorNotIdentfier);
                return;
            }

            if (!checkRangeName(_tbRangeName.Text))
            {
                SetError(_tbRangeName, Strings.ErrorNameAlreadyDefined);
                return;
            }
            SetError(_tbRangeName, null);
        }

        /// <summary>
        /// A cleared Input radio button yields Output. CalcMaximumCount also calls this to build a
        /// candidate range from the current control values.
        /// </summary>
        public void GetForm(out IoRange ioRange)
        {
            ioRange = new IoRange
                {
                    bForceNewTelegram = _ckbForceNewPDO.Checked,
                    IOType =
                        _rbInput.Checked
                            ? IORangeEnum.Input
                            : IORangeEnum.Output,
                    nCount = (int) _numCount.Value,
                    stDatatype = _cbDatatype.Text,
                    stRangeName = _tbRangeName.Text,
                    uiIndex = (uint) _numObjectIndex.Value
                };
        }

        /// <summary>
        /// Sets the datatype choices, a free default name, the count bounds 1..254, a forced new
        /// PDO and Input as the starting state. Checking Input runs its CheckedChanged handler when
        /// the state changes, and that handler also suggests an object index.
        /// </summary>
        private void FormAddIORange_Shown(object sender, EventArgs e)
        {
            _cbDatatype.Items.AddRange(new object[] {
                                                        "USINT",
                                                        "UINT",
                                                        "UDINT",
                                                        "ULINT",
                                                        "SINT",
                                                        "INT",
                                                        "DINT",
                                                        "LINT",
                                                        "REAL",
                                                        "LREAL"});
            SetRangeNameDefault(Strings.IoRangeInputsDefault);

            _numCount.Minimum = 1;
            _numCount.Maximum = 254;
            _numCount.Value = 1;
            _ckbForceNewPDO.Checked = true;
            _cbDatatype.Text = "USINT";
            _rbInput.Checked = true;
            CheckInputs();
        }

        /// <summary>
        /// Keeps the error set in step with the ErrorProvider: a null or empty message removes the
        /// control, and any other text adds it once. CheckInputs then re-evaluates the OK button.
        /// </summary>
        private void SetError(Control ctrl, string stError)
        {
            if (String.IsNullOrEmpty(stError))
            {
                if (_hErrors.Contains(ctrl))
                {
                    _hErrors.Remove(ctrl);
                }
            }
            else
            {
                if (!_hErrors.Contains(ctrl))
                {
                    _hErrors.Add(ctrl);
                }
            }
            errorProvider1.SetError(ctrl, stError);
            CheckInputs();
        }

        /// <summary>
        /// Enables OK only if at least one element fits. If nothing fits with a forced new PDO but
        /// something fits without one, the checkbox is cleared and locked.
        /// </summary>
        private void CheckInputs()
        {
            var bEnabled = false;
            var nMaximumCount = CalcMaximumCount(_ckbForceNewPDO.Checked);
            if (nMaximumCount == 0)
            {
                if (_ckbForceNewPDO.Checked)
                {
                    nMaximumCount = CalcMaximumCount(false);
                    if (nMaximumCount > 0)
                    {
                        // Clearing the box raises its CheckedChanged event, which calls
                        // CheckInputs again with the new state.
                        _ckbForceNewPDO.Checked = false;
                        _ckbForceNewPDO.Enabled = false;
                        bEnabled = true;
                    }
                }
            }
            else
            {
                // If only sharing an existing PDO leaves room, the user cannot switch to a forced
                // new PDO.
                if (!_ckbForceNewPDO.Checked && CalcMaximumCount(true) == 0)
                {
                    _ckbForceNewPDO.Enabled = false;
                }
                bEnabled = true;
                // NumericUpDown lowers its Value to a smaller Maximum, which raises ValueChanged
                // and another CheckInputs.
                _numCount.Maximum = nMaximumCount;
            }
            _btOK.Enabled = (bEnabled && (_hErrors.Count == 0));
        }

        /// <summary>
        /// Switching type resets the forced-PDO box to checked and enabled, then recomputes limits
        /// before suggesting a free output index.
        /// </summary>
        private void _rbOutput_CheckedChanged(object sender, EventArgs e)
        {
            if (_rbOutput.Checked)
            {
                SetRangeNameDefault(Strings.IoRangeOutputsDefault);
            }
            _ckbForceNewPDO.Enabled = true;
            _ckbForceNewPDO.Checked = true;
            CheckInputs();
            _numObjectIndex.Value = GetObjectIndexSuggestion(IORangeEnum.Output);
        }

        /// <summary>
        /// Mirrors the output handler for inputs: default name, forced PDO reset, recheck, then a
        /// free index from the input start.
        /// </summary>
        private void _rbInput_CheckedChanged(object sender, EventArgs e)
        {
            if (_rbInput.Checked)
            {
                SetRangeNameDefault(Strings.IoRangeInputsDefault);
            }
            _ckbForceNewPDO.Enabled = true;
            _ckbForceNewPDO.Checked = true;
            CheckInputs();
            _numObjectIndex.Value = GetObjectIndexSuggestion(IORangeEnum.Input);
        }

        /// <summary>
        /// Returns the first index at or above 0x3800 for inputs, or 0x3000 for outputs, that
        /// CheckIndex accepts. For example, if 0x3000 and 0x3001 are taken, an output gets 0x3002.
        /// </summary>
        private uint GetObjectIndexSuggestion(IORangeEnum IoType)
        {
            var uiStartIndex = 0U;
            if (IoType == IORangeEnum.Input)
            {
                uiStartIndex = 0x3800;
            }
            else
            {
                uiStartIndex = 0x3000;
            }
            var uiIndex = uiStartIndex;
            for (uiIndex = uiStartIndex; uiIndex <= 0xFFFF; uiIndex++)
            {
                string stMessage;
                if (CheckIndex(uiIndex, out stMessage))
                {
                    break;
                }
            }
            return uiIndex;
        }

        private void IndexValueChanged(object sender, EventArgs e)
        {
            // Before the handle exists, values set in code skip validation.
            if (IsHandleCreated)
            {
                if (sender != null && sender is NumericalHexControl)
                {
                    var control = sender as NumericalHexControl;
                    string stMessage;
                    if (!CheckIndex((uint) control.Value, out stMessage))
                    {
                        // Selects the whole text so the user can overwrite the rejected index.
                        _numObjectIndex.Select(0, control.Text.Length);
                        SetError(control, stMessage);
                    }
                    else
                    {
                        SetError(control, "");
                    }
                    CheckInputs();
                }
            }
        }

        /// <summary>
        /// An index is free if it is in the deleted set, or if no existing range and no slave
        /// object uses it. The message is empty on success.
        /// </summary>
        private bool CheckIndex(uint uiIndex, out string stMessage)
        {
            if (!_hDeletedObjects.Contains(uiIndex))
            {
                if (_dtIoRanges.ContainsKey(uiIndex) || _slaveParams.CheckObjectExisting(uiIndex))
                {
                    stMessage = Strings.IndexAlreadyInUse;
                    return false;
                }
            }
            stMessage = string.Empty;
            return true;
        }

        /// <summary>
        /// Appends 1, 2, 3… to the prefix until the name is unused. Setting Text runs the
        /// TextChanged validation.
        /// </summary>
        private void SetRangeNameDefault(string stRangeFormat)
        {
            for (var i = 1; i < Int32.MaxValue; i++)
            {
                var stRange = stRangeFormat + i;
                if (checkRangeName(stRange))
                {
                    _tbRangeName.Text = stRange;
                    return;
                }
            }
        }

        /// <summary>
        /// Compares names case-insensitively, so "Inputs1" and "INPUTS1" clash. Returns true when
        /// the list is empty.
        /// </summary>
        private bool checkRangeName(string stRangeName)
        {
            foreach (var ioRange in _liIoRange)
            {
                if (ioRange.stRangeName.ToLowerInvariant() == stRangeName.ToLowerInvariant())
                {
                    return false;
                }
            }
            return true;
        }

        private void _numCount_ValueChanged(object sender, EventArgs e)
        {
            CheckInputs();
        }

        private void _cbDatatype_SelectedIndexChanged(object sender, EventArgs e)
        {
            CheckInputs();
        }

        /// <summary>
        /// Returns the largest element count, from 0 to 254, that fits in 8 * MAXPDOCOUNT bytes
        /// alongside what existing IO ranges already occupy.
        /// </summary>
        private int CalcMaximumCount(Boolean bForceNewPdo)
        {
            var uiRxPdos = 0U;
            var uiTxPdos = 0U;

            var pdoInfo = new PDOInfo(_OD);

            foreach (var pdoObject in pdoInfo.lTxPDOList.Values)
            {
                if (pdoObject.eOwner == ObjectOwner.IORange)
                {
                    uiTxPdos++;
                }
            }

            foreach (var pdoObject in pdoInfo.lRxPDOList.Values)
            {
                if (pdoObject.eOwner == ObjectOwner.IORange)
                {
                    uiRxPdos++;
                }
            }

            var result = 0U;
            if (_rbInput.Checked)
            {
                // Inputs are measured against the Tx PDO bytes of the existing ranges, and outputs
                // against the Rx PDO bytes.
                result = SimpleSlaveODCreator.GetNumberBytesTxPdos(_liIoRange.ConvertAll<IoRangeBase>(src => src));
            }
            else
            {
                result = SimpleSlaveODCreator.GetNumberBytesRxPdos(_liIoRange.ConvertAll<IoRangeBase>(src => src));
            }
            // A forced new PDO starts on an 8-byte boundary, so 13 used bytes become 16.
            if (bForceNewPdo && (result % 8 != 0))
            {
                result = ((result + 7)/8)*8;
            }
            IoRange nRange;
            GetForm(out nRange);
            // The candidate uses the flag being tested, not the checkbox state, so the caller can
            // try both options.
            nRange.bForceNewTelegram = bForceNewPdo;

            // Adds 8 bytes for each IO-range-owned PDO in the opposite direction.
            if (_rbInput.Checked)
                result += uiRxPdos * 8;
            else
                result += uiTxPdos * 8;

            var nIRCount = 1;
            var uiByteCount = nRange.ByteSize;
            // Stops at the first count that overflows. If count 3 is the first to overflow, 2 is
            // returned. If none up to 254 overflow, the loop ends at 255 and 254 is returned.
            for (; nIRCount <= 254; nIRCount++)
            {
                nRange.nCount = nIRCount;
                uiByteCount = nRange.ByteSize;
                if (result + uiByteCount > 8 * CANConstants.MAXPDOCOUNT)
                {
                    break;
                }
            }
            // A result of 1 means even a single element overflows, so 0 is returned.
            if (nIRCount > 1)
            {
                return nIRCount - 1;
            } 
            return 0;
        }

        /// <summary>
        /// Toggling the forced-PDO option changes the byte rounding, so limits are recomputed.
        /// </summary>
        private void _ckbForceNewPDO_CheckedChanged(object sender, EventArgs e)
        {
            CheckInputs();
        }

        /// <summary>
        /// Frees the designer components along with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The designer sets the object index to hexadecimal with a range of 0x2000 to 0xFFFF, and
        /// the count to 1 through 254. Enter triggers OK and Escape triggers Cancel.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            var resources = new ComponentResourceManager(typeof(FormAddIORange));
            _lblIoType = new Label();
            _rbInput = new RadioButton();
            _rbOutput = new RadioButton();
            _lblRangeName = new Label();
            _tbRangeName = new TextBox();
            _lblCount = new Label();
            _numCount = new NumericUpDown();
            _lblDatatype = new Label();
            _cbDatatype = new ComboBox();
            _ckbForceNewPDO = new CheckBox();
            _btOK = new Button();
            _btCancel = new Button();
            errorProvider1 = new ErrorProvider(components);
            ObjIndex = new Label();
            _numObjectIndex = new NumericalHexControl();
            ((ISupportInitialize) _numCount).BeginInit();
            ((ISupportInitialize) errorProvider1).BeginInit();
            ((ISupportInitialize) _numObjectIndex).BeginInit();
            SuspendLayout();
            // 
            // _lblIoType
            // 
            resources.ApplyResources(_lblIoType, "_lblIoType");
            _lblIoType.Name = "_lblIoType";
            // 
            // _rbInput
            // 
            resources.ApplyResources(_rbInput, "_rbInput");
            _rbInput.Name = "_rbInput";
            _rbInput.TabStop = true;
            _rbInput.UseVisualStyleBackColor = true;
            _rbInput.CheckedChanged += _rbInput_CheckedChanged;
            // 
            // _rbOutput
            // 
            resources.ApplyResources(_rbOutput, "_rbOutput");
            _rbOutput.Name = "_rbOutput";
            _rbOutput.TabStop = true;
            _rbOutput.UseVisualStyleBackColor = true;
            _rbOutput.CheckedChanged += _rbOutput_CheckedChanged;
            // 
            // _lblRangeName
            // 
            resources.ApplyResources(_lblRangeName, "_lblRangeName");
            _lblRangeName.Name = "_lblRangeName";
            // 
            // _tbRangeName
            // 
            resources.ApplyResources(_tbRangeName, "_tbRangeName");
            _tbRangeName.Name = "_tbRangeName";
            _tbRangeName.TextChanged += _tbRangeName_TextChanged;
            // 
            // _lblCount
            // 
            resources.ApplyResources(_lblCount, "_lblCount");
            _lblCount.Name = "_lblCount";
            // 
            // _numCount
            // 
            resources.ApplyResources(_numCount, "_numCount");
            _numCount.Maximum = new decimal(new[] {254, 0, 0, 0});
            _numCount.Minimum = new decimal(new[] {1, 0, 0, 0});
            _numCount.Name = "_numCount";
            _numCount.Value = new decimal(new[] {1, 0, 0, 0});
            _numCount.ValueChanged += _numCount_ValueChanged;
            // 
            // _lblDatatype
            // 
            resources.ApplyResources(_lblDatatype, "_lblDatatype");
            _lblDatatype.Name = "_lblDatatype";
            // 
            // _cbDatatype
            // 
            _cbDatatype.DropDownStyle = ComboBoxStyle.DropDownList;
            _cbDatatype.FormattingEnabled = true;
            resources.ApplyResources(_cbDatatype, "_cbDatatype");
            _cbDatatype.Name = "_cbDatatype";
            _cbDatatype.SelectedIndexChanged += _cbDatatype_SelectedIndexChanged;
            // 
            // _ckbForceNewPDO
            // 
            resources.ApplyResources(_ckbForceNewPDO, "_ckbForceNewPDO");
            _ckbForceNewPDO.Checked = true;
            _ckbForceNewPDO.CheckState = CheckState.Checked;
            _ckbForceNewPDO.Name = "_ckbForceNewPDO";
            _ckbForceNewPDO.UseVisualStyleBackColor = true;
            _ckbForceNewPDO.CheckedChanged += _ckbForceNewPDO_CheckedChanged;
            // 
            // _btOK
            // 
            _btOK.DialogResult = DialogResult.OK;
            resources.ApplyResources(_btOK, "_btOK");
            _btOK.Name = "_btOK";
            _btOK.UseVisualStyleBackColor = true;
            _btOK.Click += _btOK_Click;
            // 
            // _btCancel
            // 
            _btCancel.DialogResult = DialogResult.Cancel;
            resources.ApplyResources(_btCancel, "_btCancel");
            _btCancel.Name = "_btCancel";
            _btCancel.UseVisualStyleBackColor = true;
            // 
            // errorProvider1
            // 
            errorProvider1.ContainerControl = this;
            // 
            // ObjIndex
            // 
            resources.ApplyResources(ObjIndex, "ObjIndex");
            ObjIndex.Name = "ObjIndex";
            // 
            // _numObjectIndex
            // 
            _numObjectIndex.Hexadecimal = true;
            resources.ApplyResources(_numObjectIndex, "_numObjectIndex");
            _numObjectIndex.Maximum = new decimal(new[] {65535, 0, 0, 0});
            _numObjectIndex.Minimum = new decimal(new[] {8192, 0, 0, 0});
            _numObjectIndex.Name = "_numObjectIndex";
            _numObjectIndex.Value = new decimal(new[] {8192, 0, 0, 0});
            _numObjectIndex.ValueChanged += IndexValueChanged;
            // 
            // FormAddIORange
            // 
            AcceptButton = _btOK;
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = _btCancel;
            Controls.Add(_numObjectIndex);
            Controls.Add(ObjIndex);
            Controls.Add(_btCancel);
            Controls.Add(_btOK);
            Controls.Add(_ckbForceNewPDO);
            Controls.Add(_cbDatatype);
            Controls.Add(_lblDatatype);
            Controls.Add(_numCount);
            Controls.Add(_lblCount);
            Controls.Add(_tbRangeName);
            Controls.Add(_lblRangeName);
            Controls.Add(_rbOutput);
            Controls.Add(_rbInput);
            Controls.Add(_lblIoType);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FormAddIORange";
            ShowIcon = false;
            ShowInTaskbar = false;
            Shown += FormAddIORange_Shown;
            ((ISupportInitialize) _numCount).EndInit();
            ((ISupportInitialize) errorProvider1).EndInit();
            ((ISupportInitialize) _numObjectIndex).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
