using System;
using System.Drawing;
using System.Windows.Forms;

namespace PELTELOR.ElreVia.CFCEditor
{
	/// <summary>Asks for the new execution order of the selected element, within the orders the chart has.</summary>
	internal class SetExecutionOrderDialog : Form
	{
		private readonly NumericUpDown _order = new NumericUpDown { Location = new Point(12, 12), Width = 120 };

		public SetExecutionOrderDialog()
		{
			Text = Strings.SetExecutionOrderCommand_Name;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			StartPosition = FormStartPosition.CenterParent;
			ClientSize = new Size(230, 80);
			Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(12, 45) };
			Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(100, 45) };
			Controls.AddRange(new Control[] { _order, ok, cancel });
			AcceptButton = ok;
			CancelButton = cancel;
		}

		/// <param name="nCurrent">the element's execution order now</param>
		/// <param name="nLowest">the lowest order it may get</param>
		/// <param name="nHighest">the highest order it may get</param>
		internal void Initialize(int nCurrent, int nLowest, int nHighest)
		{
			_order.Minimum = Math.Max(0, nLowest);
			_order.Maximum = Math.Max(_order.Minimum, nHighest);
			_order.Value = Math.Min(_order.Maximum, Math.Max(_order.Minimum, nCurrent));
		}

		internal int NewOrder
		{
			get { return (int)_order.Value; }
		}
	}
}
