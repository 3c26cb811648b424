/*
 * Builds the Sercos III page of a slave connector with two lists. The startup-parameter list is
 * filled one item at a time by AddParameter, which opens SercosIDNSelect filtered to the chosen
 * phase. The cyclic-data list is filled by AddCyclicData, which can add several entries per
 * dialog, each as MDT output or AT input depending on the checkbox. Each dialog result is added
 * both to a public list (StartupParameters or CyclicData) and to the matching ListView row, so the
 * two stay in the same order.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using PELTELOR.ElreVia.DeviceEditor;
using PELTELOR.ElreVia.DeviceObject;

namespace PELTELOR.ElreVia.DeviceEditorSercos3
{
    /// <summary>
    /// The Sercos III page of a slave connector: the startup parameters (written in the chosen
    /// phase) and the cyclic data (MDT output, AT input) of the slave, each picked from the slave's
    /// IDNs in SercosIDNSelect.
    /// </summary>
    public class Sercos3SlavePage : UserControl, IEditorPage
    {
        /// <summary>
        /// Index 0, 1 or 2 stands for CP2, CP3 or CP4; Phase maps the index to a phase number.
        /// </summary>
        private readonly ComboBox _comboPhase = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Name = "_comboPhase", Location = new Point(90, 8), Width = 70 };
        private readonly ListView _lvStartup = NewList("_lvStartup", 40, strings.ColumnValue);
        /// <summary>
        /// Same columns as the startup list, except that the fourth shows the channel width in bits
        /// instead of a value.
        /// </summary>
        private readonly ListView _lvCyclic = NewList("_lvCyclic", 260, strings.ColumnBits);
        /// <summary>
        /// Checked means MDT output, and entries use PDOut; unchecked means AT input, and entries
        /// use PDIn.
        /// </summary>
        private readonly CheckBox _ckbOutput = new CheckBox { Name = "_ckbOutput", Text = strings.OutputMDT, Location = new Point(330, 232), Width = 150, Checked = true };

        public Sercos3SlavePage()
        {
            Name = "Sercos3SlavePage";
            Size = new Size(640, 480);
            _comboPhase.Items.AddRange(new object[] { "CP2", "CP3", "CP4" });
            // Starts on CP2, so Phase is 2 until the user picks another phase.
            _comboPhase.SelectedIndex = 0;
            Controls.Add(new Label { Text = strings.Phase, Location = new Point(10, 11), Width = 80 });
            Controls.Add(_comboPhase);
            Controls.Add(_lvStartup);
            Controls.Add(_lvCyclic);
            Controls.Add(_ckbOutput);
            Button btParameter = new Button { Name = "_btAddParameter", Text = strings.AddParameter, Location = new Point(10, 228), Width = 150 };
            btParameter.Click += (s, e) => AddParameter();
            Controls.Add(btParameter);
            Button btCyclic = new Button { Name = "_btAddCyclic", Text = strings.AddCyclicData, Location = new Point(170, 228), Width = 150 };
            btCyclic.Click += (s, e) => AddCyclicData();
            Controls.Add(btCyclic);
        }

        /// <summary>
        /// Must be set before either button is used, because both dialogs load the object directory
        /// from it.
        /// </summary>
        internal IConnector Connector { get; set; }

        /// <summary>The configured startup parameters.</summary>
        public List<IDNITEM> StartupParameters { get; } = new List<IDNITEM>();

        /// <summary>The configured cyclic data.</summary>
        public List<FunctionGroupItem> CyclicData { get; } = new List<FunctionGroupItem>();

        public string PageName => strings.PageName;

        public Icon Icon => null;

        public Control Control => this;

        /// <summary>The phase the startup parameters are written in: 2, 3 or 4.</summary>
        private int Phase => _comboPhase.SelectedIndex + 2;

        private void AddParameter()
        {
            using (SercosIDNSelect dlg = new SercosIDNSelect())
            {
                // false selects the startup (non-cyclic) directory, filtered by the current phase.
                dlg.LoadObjectDirectory(Connector, false, Phase);
                IDNITEM item = new IDNITEM();
                dlg.SetFormData(item, false, false);
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    // Runs only after OK, so a cancelled dialog adds nothing to either list.
                    dlg.GetFormData(item);
                    StartupParameters.Add(item);
                    // The fifth column shows the item's command, whereas the cyclic list shows MDT
                    // or AT there.
                    _lvStartup.Items.Add(new ListViewItem(new[] { item.EIDN.ToString(), item.stName, item.stDataType, item.stValue, item.command.ToString() }));
                }
            }
        }

        private void AddCyclicData()
        {
            using (SercosIDNSelect dlg = new SercosIDNSelect())
            {
                // The direction is set first, so that the tree offers what that direction can map;
                // cyclic data is not written in a phase, so no phase filters it.
                dlg.SetFormData(new FunctionGroupItem(), _ckbOutput.Checked);
                dlg.LoadObjectDirectory(Connector, true, 0);
                if (dlg.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
                // The array is sized from the dialog's selection count before GetFormData fills
                // it, so one OK can add several entries.
                FunctionGroupItem[] entries = new FunctionGroupItem[dlg.GetNumberSelected()];
                dlg.GetFormData(entries);
                foreach (FunctionGroupItem entry in entries)
                {
                    // The dialog is modal, so the checkbox still holds the direction given to
                    // SetFormData. Example: checked shows PDOut's data type and width with "MDT".
                    ProcessDataChannel channel = _ckbOutput.Checked ? entry.PDOut : entry.PDIn;
                    CyclicData.Add(entry);
                    _lvCyclic.Items.Add(new ListViewItem(new[] { entry.EIDN.ToString(), entry.stName, channel.stDataType, channel.uiChannelWidth.ToString(), _ckbOutput.Checked ? "MDT" : "AT" }));
                }
            }
        }

        /// <summary>
        /// Makes a 620-pixel-wide details list of five 120-pixel columns at height nTop. Only the
        /// fourth column's title changes between the two lists.
        /// </summary>
        private static ListView NewList(string stName, int nTop, string stFourthColumn)
        {
            ListView list = new ListView { Name = stName, View = View.Details, FullRowSelect = true, Location = new Point(10, nTop), Size = new Size(620, 180) };
            foreach (string stColumn in new[] { strings.ColumnIDN, strings.ColumnName, strings.ColumnDataType, stFourthColumn, strings.ColumnKind })
            {
                list.Columns.Add(stColumn, 120);
            }
            return list;
        }
    }
}
