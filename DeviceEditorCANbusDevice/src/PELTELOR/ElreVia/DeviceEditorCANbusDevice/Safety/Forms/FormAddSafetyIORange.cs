/*
 * Lets the user define one new safe I/O range and checks the name and both object indexes as they
 * are typed. The constructor fills the data types and proposes the first free name and two free
 * indexes. It then lays out the controls and wires the name and index fields to CheckInputs, which
 * marks errors and enables OK only when all three checks pass. The checks read the caller's range
 * list, its deleted-object set and the slave parameters each time they run. GetForm reads the
 * controls into a new range once the dialog has closed with OK.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using PELTELOR.ElreVia.DeviceEditorCANbusDevice.Controls;
using PELTELOR.ElreVia.DeviceEditorCANbusDevice.Safety.IoRanges;

namespace PELTELOR.ElreVia.DeviceEditorCANbusDevice.Safety.Forms
{
    /// <summary>
    /// Asks for a new safe I/O range, as the I/O range add form does: name, data type, count,
    /// direction, whether it starts a new SRDO, and the object indexes of its plain and inverted
    /// data. OK only for an IEC name that no range has and two free indexes (an index deleted in the
    /// calling dialog is free again).
    /// </summary>
    public class FormAddSafetyIORange : Form
    {
        private readonly SafetyCANSlaveParameter _slaveParams;
        /// <summary>
        /// The form keeps the caller's list and set themselves, not copies, so every check sees
        /// what the caller holds at that moment.
        /// </summary>
        private readonly List<SafetyIoRange> _liIoRange;
        private readonly HashSet<uint> _hDeletedObjects;
        private readonly TextBox _tbRangeName = new TextBox();
        private readonly ComboBox _cbDatatype = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
        private readonly NumericUpDown _numCount = new NumericUpDown { Minimum = 1, Maximum = 254, Value = 1 };
        private readonly RadioButton _rbInput = new RadioButton { Text = "Input", Checked = true, AutoSize = true };
        private readonly RadioButton _rbOutput = new RadioButton { Text = "Output", AutoSize = true };
        private readonly CheckBox _ckbForceNewSRDO = new CheckBox { Text = Strings.TreetableColumnForceNewSRDO, AutoSize = true };
        private readonly NumericalHexControl _numIndex = new NumericalHexControl { Hexadecimal = true, Minimum = 0x2000, Maximum = 0xFFFF };
        private readonly NumericalHexControl _numInverseIndex = new NumericalHexControl { Hexadecimal = true, Minimum = 0x2000, Maximum = 0xFFFF };
        private readonly Button _btOK = new Button { Text = "OK", DialogResult = DialogResult.OK };
        private readonly ErrorProvider _errorProvider = new ErrorProvider();

        public FormAddSafetyIORange(SafetyCANSlaveParameter slaveParams, List<SafetyIoRange> lIoRanges, HashSet<uint> hDeletedObjects)
        {
            _slaveParams = slaveParams;
            _liIoRange = lIoRanges;
            _hDeletedObjects = hDeletedObjects;
            _cbDatatype.Items.AddRange(new object[] { "BOOL", "BYTE", "WORD", "DWORD", "USINT", "UINT", "UDINT", "SINT", "INT", "DINT" });
            _cbDatatype.SelectedIndex = 0;
            // Tries SafeIoRange1 up to SafeIoRange99 and stops at the first name that no range
            // has, compared ignoring case. With SafeIoRange1 and safeioRange2 taken, the field
            // gets SafeIoRange3. If all 99 are taken, the field stays empty.
            for (int i = 1; i < 100 && string.IsNullOrEmpty(_tbRangeName.Text); i++)
            {
                if (IsNameFree("SafeIoRange" + i))
                    _tbRangeName.Text = "SafeIoRange" + i;
            }
            // uint.MaxValue lies above every index the search can reach, so it rules nothing out
            // here; the search starts at 0x2000, the control's minimum.
            _numIndex.Value = GetFreeIndex(0x2000, uint.MaxValue);
            // The inverted index starts one above the plain index and skips it. With 0x2000 and
            // 0x2001 used elsewhere, the plain index becomes 0x2002 and the inverted one the next
            // free index from 0x2003 on.
            _numInverseIndex.Value = GetFreeIndex((uint)_numIndex.Value + 1, (uint)_numIndex.Value);

            TableLayoutPanel table = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, Padding = new Padding(8), AutoSize = true };
            FlowLayoutPanel direction = new FlowLayoutPanel { AutoSize = true };
            direction.Controls.AddRange(new Control[] { _rbInput, _rbOutput });
            AddRow(table, Strings.TreetableColumnRangeName, _tbRangeName);
            AddRow(table, Strings.TreetableColumnDatatype, _cbDatatype);
            AddRow(table, Strings.TreetableColumnCount, _numCount);
            AddRow(table, string.Empty, direction);
            AddRow(table, string.Empty, _ckbForceNewSRDO);
            AddRow(table, Strings.PlainDataObject, _numIndex);
            AddRow(table, Strings.InvertedDataObject, _numInverseIndex);
            Button btCancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 34 };
            buttons.Controls.AddRange(new Control[] { btCancel, _btOK });
            Controls.Add(table);
            Controls.Add(buttons);
            AcceptButton = _btOK;
            CancelButton = btCancel;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            ShowIcon = ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(420, 300);
            // Handlers are attached only after the proposed values are set, and the explicit call
            // below sets the error marks and the OK state for the first display. Data type, count,
            // direction and the SRDO choice are never checked.
            _tbRangeName.TextChanged += (s, e) => CheckInputs();
            _numIndex.ValueChanged += (s, e) => CheckInputs();
            _numInverseIndex.ValueChanged += (s, e) => CheckInputs();
            CheckInputs();
        }

        /// <summary>
        /// Each call adds a label and then its control, so the two-column table puts them side by
        /// side in one row. An empty label keeps that pairing for the direction and SRDO rows.
        /// </summary>
        private static void AddRow(TableLayoutPanel table, string stLabel, Control control)
        {
            table.Controls.Add(new Label { Text = stLabel, AutoSize = true, Anchor = AnchorStyles.Left });
            table.Controls.Add(control);
        }

        /// <summary>
        /// Reads the current control values into a new range and casts the decimal index values to
        /// uint. It validates nothing itself and relies on CheckInputs having enabled OK.
        /// </summary>
        public void GetForm(out SafetyIoRange range)
        {
            range = new SafetyIoRange
            {
                stRangeName = _tbRangeName.Text,
                stDatatype = _cbDatatype.Text,
                nCount = (int)_numCount.Value,
                IOType = _rbInput.Checked ? IORangeEnum.Input : IORangeEnum.Output,
                bForceNewTelegram = _ckbForceNewSRDO.Checked,
                uiIndex = (uint)_numIndex.Value,
                uiInverseIndex = (uint)_numInverseIndex.Value
            };
        }

        private bool IsNameFree(string stName)
        {
            return !_liIoRange.Exists(range => string.Equals(range.stRangeName, stName, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// An index in the deleted set counts as free even if a listed range or the slave
        /// parameters still hold it. Any other index is free only if no range uses it as a plain or
        /// inverted index and the slave parameters report no object there.
        /// </summary>
        private bool IsIndexFree(uint uiIndex)
        {
            return _hDeletedObjects.Contains(uiIndex)
                || !(_liIoRange.Exists(range => range.uiIndex == uiIndex || range.uiInverseIndex == uiIndex) || _slaveParams.CheckObjectExisting(uiIndex));
        }

        /// <summary>
        /// Counts up from uiStart past uiTaken and past used indexes. The loop stops at 0xFFFF, so
        /// that value is returned unchecked when nothing below it is free, and CheckInputs then
        /// marks it if it is used.
        /// </summary>
        private uint GetFreeIndex(uint uiStart, uint uiTaken)
        {
            uint uiIndex = uiStart;
            while (uiIndex < 0xFFFF && (uiIndex == uiTaken || !IsIndexFree(uiIndex)))
                uiIndex++;
            return uiIndex;
        }

        private void CheckInputs()
        {
            // The identifier rule is tested first, so a name that is both invalid and already
            // taken shows only the identifier message.
            string stNameError = !IECHelper.CheckIecIdentifier(_tbRangeName.Text) ? Strings.ErrorNotIdentfier
                : !IsNameFree(_tbRangeName.Text) ? Strings.ErrorNameAlreadyDefined : string.Empty;
            string stIndexError = IsIndexFree((uint)_numIndex.Value) ? string.Empty : Strings.IndexAlreadyInUse;
            // The inverted index also fails when it equals the plain index, which IsIndexFree
            // alone cannot catch because neither index is in the list yet.
            string stInverseError = IsIndexFree((uint)_numInverseIndex.Value) && _numInverseIndex.Value != _numIndex.Value ? string.Empty : Strings.IndexAlreadyInUse;
            _errorProvider.SetError(_tbRangeName, stNameError);
            _errorProvider.SetError(_numIndex, stIndexError);
            _errorProvider.SetError(_numInverseIndex, stInverseError);
            _btOK.Enabled = stNameError.Length == 0 && stIndexError.Length == 0 && stInverseError.Length == 0;
        }
    }
}
