/*
 * Builds a small fixed dialog with a From and a To hex field, both capped at the same maximum,
 * plus OK and Cancel. Raising From above To pulls To up to the same value, and OK is enabled only
 * while To is not below From. StartIndex and EndIndex read and set the two fields as uint. The
 * sub-object dialog caps the fields lower and offers them as int.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PELTELOR.ElreVia.DeviceEditorCANbusDevice.Controls
{
    /// <summary>
    /// Asks for the range of indices (or, as FormCloneSubObject, of sub-indices) that an object is
    /// copied to; OK only for a range whose end is not below its start.
    /// </summary>
    public class FormCloneObject : Form
    {
        /// <summary>
        /// Protected so that the sub-object dialog can expose the same fields under its own
        /// property names.
        /// </summary>
        protected readonly NumericalHexControl _numStart = new NumericalHexControl();
        protected readonly NumericalHexControl _numEnd = new NumericalHexControl();
        private readonly Button _btOK = new Button { Text = "OK", DialogResult = DialogResult.OK };

        /// <summary>
        /// The public index dialog allows values up to 0xFFFF.
        /// </summary>
        public FormCloneObject() : this(0xFFFF)
        {
        }

        protected FormCloneObject(uint uiMaximum)
        {
            Button btCancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
            TableLayoutPanel table = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, Padding = new Padding(8) };
            // Both fields share one maximum, so any valid end value is also a valid start value.
            _numStart.Maximum = _numEnd.Maximum = uiMaximum;
            table.Controls.Add(new Label { Text = "From", AutoSize = true }, 0, 0);
            table.Controls.Add(_numStart, 1, 0);
            table.Controls.Add(new Label { Text = "To", AutoSize = true }, 0, 1);
            table.Controls.Add(_numEnd, 1, 1);
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 34 };
            buttons.Controls.Add(btCancel);
            buttons.Controls.Add(_btOK);
            Controls.Add(table);
            Controls.Add(buttons);
            AcceptButton = _btOK;
            CancelButton = btCancel;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(280, 120);
            Text = "Clone";
            // Keeps the range from inverting. For example, with To at 3, raising From to 5 sets To
            // to 5, and To's own handler then checks OK again.
            _numStart.ValueChanged += (s, e) => { if (_numEnd.Value < _numStart.Value) _numEnd.Value = _numStart.Value; };
            // Runs on every change of To, including the change made by the From handler above.
            _numEnd.ValueChanged += (s, e) => _btOK.Enabled = _numEnd.Value >= _numStart.Value;
        }

        public uint StartIndex
        {
            get { return (uint)_numStart.Value; }
            set { _numStart.Value = value; }
        }

        public uint EndIndex
        {
            get { return (uint)_numEnd.Value; }
            set { _numEnd.Value = value; }
        }
    }

    public class FormCloneSubObject : FormCloneObject
    {
        /// <summary>
        /// Caps both fields at 0xFE.
        /// </summary>
        public FormCloneSubObject() : base(0xFE)
        {
        }

        /// <summary>
        /// Reads the same field as StartIndex, but as an int.
        /// </summary>
        public int StartSubIndex
        {
            get { return (int)_numStart.Value; }
            set { _numStart.Value = value; }
        }

        public int EndSubIndex
        {
            get { return (int)_numEnd.Value; }
            set { _numEnd.Value = value; }
        }
    }
}
