/*
 * A dialog that lists an element's parameters in a four-column grid, in which only the last
 * column, the value, can be edited. Initialize fills the rows from the element and keeps the
 * parameters in the same order as the rows. After the dialog closes, GetChangedParameters compares
 * each row's value cell with that parameter's current value. It returns only the values that
 * differ, keyed by parameter id, so an unchanged grid gives an empty dictionary.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using PELTELOR.ElreVia.CFCObject;
using PELTELOR.ElreVia.Utilities;

namespace PELTELOR.ElreVia.CFCEditor
{
	/// <summary>Shows the parameters of a box (name, type, initial value) and lets their values be changed.</summary>
	internal class EditParametersDialog : Form
	{
		private readonly DataGridView _grid = new DataGridView
		{
			Dock = DockStyle.Top,
			Height = 220,
			AllowUserToAddRows = false,
			AllowUserToDeleteRows = false,
			RowHeadersVisible = false,
			AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill
		};
		/// <summary>
		/// Kept in row order: GetChangedParameters depends on row i belonging to _parameters[i].
		/// </summary>
		private ICFCParameter[] _parameters = new ICFCParameter[0];

		public EditParametersDialog()
		{
			Text = Strings.ParamatersButtonText;
			StartPosition = FormStartPosition.CenterParent;
			ClientSize = new Size(480, 265);
			_grid.Columns.Add("Parameter", Strings.Parameter);
			_grid.Columns.Add("Type", Strings.Type);
			_grid.Columns.Add("InitialValue", Strings.InitialValue);
			_grid.Columns.Add("Value", Strings.Value);
			// Columns 0 to 2 are read-only, so column 3 is the only cell a user can change, and it
			// is the only cell that GetChangedParameters reads.
			for (int i = 0; i < 3; i++)
				_grid.Columns[i].ReadOnly = true;
			// When the form is shown modally, a button's DialogResult closes it with that result.
			// AcceptButton and CancelButton bind Enter and Esc to these buttons.
			Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(300, 230) };
			Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(390, 230) };
			Controls.AddRange(new Control[] { _grid, ok, cancel });
			AcceptButton = ok;
			CancelButton = cancel;
		}

		internal void Initialize(ICFCElement element)
		{
			_parameters = element.Parameters.Cast<ICFCParameter>().ToArray();
			_grid.Rows.Clear();
			// Null texts show as empty cells, so the later comparison treats a null value and an
			// empty one alike.
			foreach (ICFCParameter parameter in _parameters)
				_grid.Rows.Add(parameter.Identifier ?? string.Empty, parameter.Type == null ? string.Empty : parameter.Type.ToString(),
					parameter.InitialValue ?? string.Empty, parameter.Value ?? string.Empty);
		}

		/// <summary>The new values of the parameters whose value was changed, by the parameters' ids.</summary>
		internal LDictionary<long, string> GetChangedParameters()
		{
			LDictionary<long, string> changed = new LDictionary<long, string>();
			for (int i = 0; i < _parameters.Length; i++)
			{
				// A null or emptied cell compares as empty, so clearing a parameter whose value is
				// null is not reported as a change.
				string stValue = Convert.ToString(_grid.Rows[i].Cells[3].Value) ?? string.Empty;
				if (stValue != (_parameters[i].Value ?? string.Empty))
					changed[_parameters[i].Id] = stValue;
			}
			return changed;
		}
	}
}
