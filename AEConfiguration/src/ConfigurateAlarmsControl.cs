using System;
using System.Windows.Forms;
using System.Collections.Generic;
using PELTELOR.ElreVia.Controls.Controls;
using System.Drawing;
using AEConfiguration.Properties;


namespace AEConfiguration
{
	public partial class ConfigurateAlarmsControl : UserControl, ISelectControl
	{			
		//----------------------------------------------------------
		// Member data
		//----------------------------------------------------------
		private ModelTreeViewAlarms _model;
		private AlarmDefinitionOrganizer _organizer;
		/// <summary>
		/// Contains all the alarm control which can be selected. 
		/// </summary>
		private DigitalAlarmControl _digitalAlarmControl = new DigitalAlarmControl();
		private LimitAlarmsControl _limitAlarmControl = new LimitAlarmsControl();
				
		//----------------------------------------------------------
		// Memthodes
		//----------------------------------------------------------

		/// <summary>
		/// This method sets the alarmlist from the organizer and creates the treeViewAlarms.
		/// </summary>
		/// <param name="organizer">The organizer is the list, which contains all the alarms.</param>
		public ConfigurateAlarmsControl(AlarmDefinitionOrganizer organizer)
		{
			
			InitializeComponent();
			_organizer = organizer;
			// The model must exist and hold the organizer's alarm list before it is assigned to
			// the view.
			_model = new ModelTreeViewAlarms(_treeViewAlarms);
			_model.SetAlarmlist(organizer.AlarmList); 						
			_treeViewAlarms.Model = _model;
			
		}
		/// <summary>
		/// This method changes the selection of the view(overwritten).
		/// </summary>
		/// <param name="directed"></param>
		/// <param name="forward"></param>
		protected override void Select(bool directed, bool forward)
		{
			base.Select (directed, forward);
		}

		/// <summary>
		/// Returns all the selected alarm objects.
		/// </summary>
		/// <returns></returns>
		public List<AbstractTreeTableNodeAlarm> GetSelectedAlarmNodes()
		{
			List<AbstractTreeTableNodeAlarm> selected = new List<AbstractTreeTableNodeAlarm>();

			// A null view node, or one whose model node is not an alarm node, is skipped.
			foreach (TreeTableViewNode selectedViewNode in _treeViewAlarms.SelectedNodes)
			{
				AbstractTreeTableNodeAlarm node = null;
				if (selectedViewNode != null)
				{
					node = _treeViewAlarms.GetModelNode(selectedViewNode) as AbstractTreeTableNodeAlarm;
					if (node != null)
						selected.Add(node);
				}
				
			}
			
			return selected;
		}

		/// <summary>
		/// This method fills the _panelAlarms control with the control of the 
		/// alarm-type which was selected(after the user selected an alarm from the list). 
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OnSelectionChanged(object sender, EventArgs e)
		{
			// The panel is cleared first, so an empty selection or an unknown alarm type leaves it
			// blank.
			_panelAlarms.Controls.Clear();
			List<AbstractTreeTableNodeAlarm> selectedNodes = GetSelectedAlarmNodes();
			// Only the first selected node decides which editor is shown; with several selected,
			// the rest are ignored.
			if (selectedNodes.Count != 0) 
			{
				AbstractTreeTableNodeAlarm node = selectedNodes[0];
				if (node != null)
				{
					// DigitalAlarm selected?
					if (node.AlarmNode is DigitalAlarm)
					{
						// The same editor instance is reused for every selection; InitControl
						// rebinds it to the newly selected alarm.
						_digitalAlarmControl.InitControl(node.AlarmNode as DigitalAlarm);
						_panelAlarms.Controls.Add(_digitalAlarmControl);
						_digitalAlarmControl.Dock = DockStyle.Fill;
					}
					else if (node.AlarmNode is LimitAlarm)
					{
						_limitAlarmControl.InitControl(node.AlarmNode as LimitAlarm);
						_panelAlarms.Controls.Add(_limitAlarmControl);
						_limitAlarmControl.Dock = DockStyle.Fill;
					}
				}
			}
		}

		/// <summary>
		/// This method sets the inital width of the _treeViewAlarms control. (overridden)
		/// </summary>
		/// <param name="e"></param>
		protected override void OnHandleCreated(EventArgs e)
		{
			base.OnHandleCreated(e);
			// Each column gets half the current tree width; with a width of 400, both columns
			// become 200.
			_treeViewAlarms.Columns[0].Width = _treeViewAlarms.Width / 2;
			_treeViewAlarms.Columns[1].Width = _treeViewAlarms.Width / 2;
		}
       
		/// <summary>
		/// A right click on the _treeViewAlarms opens an contextmenu 
		/// with the delte and copy items. The copy and delete button will be
		/// enabled if alarms are selected.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OnMouseClick(object sender, MouseEventArgs e)
		{
			// This handler is wired to both MouseDown and MouseClick, so one right click can run
			// it twice.
			if (e.Button.Equals(MouseButtons.Right) && this.Enabled)
			{
				_contextMenuTreeViewAlarm.Show(_treeViewAlarms, new Point(e.X, e.Y));
				// Items 2 and 3 are the remove and copy entries by their position in the designer;
				// reordering the menu items changes which entries this enables.
				if (GetSelectedAlarmNodes() == null || (GetSelectedAlarmNodes().Count == 0))
				{
					_contextMenuTreeViewAlarm.Items[2].Enabled = false;
					_contextMenuTreeViewAlarm.Items[3].Enabled = false;
				}
				else
				{
					_contextMenuTreeViewAlarm.Items[2].Enabled = true;
					_contextMenuTreeViewAlarm.Items[3].Enabled = true;
				}

			}
		}

		/// <summary>
		/// This method adds an new limit alarm to the list.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OnAddLimitAlarmClick(object sender, EventArgs e)
		{
			// The current alarm count becomes the new ID; with 5 alarms, the new alarm gets ID 5.
			_organizer.AddAlarm(new LimitAlarm(string.Empty, _organizer.AlarmCount), true);
		}
		/// <summary>
		/// This method adds an new digital alarm to the list.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OnAddDigitalAlarmClick(object sender, EventArgs e)
		{
			_organizer.AddAlarm(new DigitalAlarm(string.Empty, _organizer.AlarmCount), true);
		}
		/// <summary>
		/// This method removes the selected alarm from the list.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OnRemoveAlarmClick(object sender, EventArgs e)
		{
			DeleteSelectedAlarm();
		}

		/// <summary>
		/// This methode deletes the selected alarms after asking, if the user 
		/// realy wants to delete them
		/// </summary>
		private void DeleteSelectedAlarm()
		{
			DialogResult result = MessageBox.Show(Resources.DeleteAlarmMsg, Resources.DeleteAlarmMsgBoxHeader,
				MessageBoxButtons.YesNo, MessageBoxIcon.Question);

			// The confirmation is asked even when nothing is selected; in that case a Yes removes
			// nothing.
			if (result == DialogResult.Yes)
			{
				if (GetSelectedAlarmNodes() != null && GetSelectedAlarmNodes().Count > 0)
				{
					// The selection is read again here, after the dialog has closed.
					foreach (AbstractTreeTableNodeAlarm node in GetSelectedAlarmNodes())
					{
						_organizer.RemoveAlarm(node.AlarmNode,true);
					}
				}
			}
		}

		/// <summary>
		/// Adds a copy of each selected alarm to the alarm list.
		/// </summary>
		/// <returns>false if nothing was copied.</returns>
		internal bool CopyAlarms()
		{
			bool copied = false;
			List<AbstractTreeTableNodeAlarm> alarms = GetSelectedAlarmNodes();
			foreach (AbstractTreeTableNodeAlarm alarm in alarms)
			{
				AbstractAlarm alm = alarm.AlarmNode;
				// The clone gets the current count as ID, and the count grows with each add, so
				// several copies get increasing IDs.
				AbstractAlarm alarmClone = alm.Clone() as AbstractAlarm;
				alarmClone.ID = _organizer.AlarmCount;
				_organizer.AddAlarm(alarmClone, true);
				copied = true;
			}

			return copied;
		}

		/// <summary>
		/// Adds a copy of each selected alarm to the alarm list.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OnCopyAlarmClick(object sender, EventArgs e)
		{
			CopyAlarms();
		}

		#region ISelectControl Members

		public bool SelectPosition(ICheckable checkableObj)
		{
			// Any existing selection is cleared even when the object is not found and false is
			// returned.
			_treeViewAlarms.DeselectAll();
			AbstractTreeTableNodeAlarm tNode = _model.GetTreeNodeAlarm(checkableObj);
			if (tNode != null)
			{
				TreeTableViewNode viewNode = _treeViewAlarms.GetViewNode(tNode);
				viewNode.Selected = true;
				viewNode.Focus(0);
				viewNode.EnsureVisible(0);
				return true;
			}
			
			return false;
		}

		#endregion

		#region KeyDowns
		private void OnTreeViewAlarmsKeyDown(object sender, KeyEventArgs e)
		{
			// Ctrl+D copies the selection and Delete asks before deleting; other keys are ignored.
			if (e.KeyCode.Equals(Keys.D) && ((e.Modifiers & Keys.Control) != 0))
			{
				CopyAlarms();
			}
			else
				if (e.KeyCode.Equals(Keys.Delete))
				{
					DeleteSelectedAlarm();
				}
		}
		#endregion

	}
}
