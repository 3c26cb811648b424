/*
 * Shows a parameter set in a grid and writes edits of the Value column back to the parameters. The
 * constructor builds the columns and calls Fill, which adds a row for each parameter the filter
 * does not hide and tags it with the parameter's id. OnCellValueChanged finds the parameter by
 * that tag and assigns the cell's text. While Fill or ShowValue write cells, _bFilling is true, so
 * those writes are not taken as edits. A refused value is reported, and ShowValue puts the
 * parameter's value back.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.DeviceObject;

namespace PELTELOR.ElreVia.DeviceEditor
{
    /// <summary>
    /// The generic page of a parameter set: one row a parameter; the value of a writable one is
    /// edited in place. A value that the parameter refuses is reported and the cell shows the
    /// parameter's value again.
    /// </summary>
    internal class ParameterPage : UserControl, IEditorPage, IEditorPageAppearance
    {
        private readonly IParameterSet _parameters;
        private readonly HideParameterDelegate _filter;
        /// <summary>
        /// True while the page writes cells itself; OnCellValueChanged ignores changes then.
        /// </summary>
        private bool _bFilling;

        internal ParameterPage(string stPageName, IParameterSet parameters, HideParameterDelegate filter)
        {
            PageName = stPageName;
            _parameters = parameters;
            Grid = new DataGridView { Dock = DockStyle.Fill, AllowUserToAddRows = false, AllowUserToDeleteRows = false, RowHeadersVisible = false };
            // Only the Value column is editable; Fill also locks it per row for parameters without
            // write access.
            foreach (string stColumn in new[] { "Id", "Name", "Type", "Value", "Default", "Min", "Max", "Unit", "Description" })
                Grid.Columns[Grid.Columns.Add(stColumn, stColumn)].ReadOnly = stColumn != "Value";
            // Must be set before Fill, which reads it.
            _filter = filter;
            Fill();
            Grid.CellValueChanged += OnCellValueChanged;
            Controls.Add(Grid);
        }

        /// <summary>A row for each parameter of the set as it is now.</summary>
        internal void Fill()
        {
            _bFilling = true;
            Grid.Rows.Clear();
            foreach (IParameter parameter in _parameters)
            {
                // The filter gets an empty component path, so here it can decide only by id; a
                // hidden parameter gets no row and cannot be edited.
                if (_filter != null && _filter(parameter.Id, new string[0]))
                    continue;
                int nRow = Grid.Rows.Add(parameter.Id, parameter.VisibleName, parameter.GetTypeString(), parameter.Value, parameter.DefaultValue,
                    parameter.MinValue, parameter.MaxValue, parameter.Unit, parameter.Description);
                // The id is boxed as a long; OnCellValueChanged and ShowValue cast it back.
                Grid.Rows[nRow].Tag = parameter.Id;
                Grid.Rows[nRow].Cells["Value"].ReadOnly = (parameter.GetAccessRight(false) & AccessRight.Write) == 0;
            }
            _bFilling = false;
        }

        internal DataGridView Grid { get; }

        public string PageName { get; }

        public Icon Icon => null;

        public string PageIdentifier => "ParameterEditor";

        public Control Control => this;

        private void OnCellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Skips the page's own writes, the header row (index -1) and every column but Value.
            if (_bFilling || e.RowIndex < 0 || Grid.Columns[e.ColumnIndex].Name != "Value")
                return;
            IParameter parameter = _parameters.GetParameter((long)Grid.Rows[e.RowIndex].Tag);
            try
            {
                // A null cell is assigned as an empty string.
                parameter.Value = Convert.ToString(Grid.Rows[e.RowIndex].Cells[e.ColumnIndex].Value) ?? string.Empty;
            }
            catch (Exception ex) when (ex is ArgumentException || ex is InvalidOperationException)
            {
                SystemInstances.MessageService.Error(ex.Message);
                ShowValue(parameter);
            }
        }

        /// <summary>Shows the parameter's current value in its row, if the parameter is one of this page's.</summary>
        internal void ShowValue(IParameter parameter)
        {
            // Ignores a parameter whose id gives a different object in this set.
            if (!ReferenceEquals(_parameters.GetParameter(parameter.Id), parameter))
                return;
            foreach (DataGridViewRow row in Grid.Rows)
            {
                if ((long)row.Tag == parameter.Id)
                {
                    // Keeps this write from being assigned back to the parameter.
                    _bFilling = true;
                    row.Cells["Value"].Value = parameter.Value;
                    _bFilling = false;
                }
            }
        }
    }
}
