/*
 * Reports the progress of a long job as rows of a one-column tree table. Each NextTask appends a
 * root row and makes it current, TaskProgress rewrites that row's text to "task: step" and raises
 * a change for its index, and Finish drops the link to the row so the next progress call starts a
 * new one. Application.DoEvents after each change lets queued window messages run while the job
 * holds the UI thread, such as a repaint or a click that sets Aborting.
 */
using System.Windows.Forms;
using PELTELOR.ElreVia.Controls.Controls;
using PELTELOR.ElreVia.Core;

namespace PELTELOR.ElreVia.LibManEditor
{
	/// <summary>Shows a lengthy job's progress in a tree table view: a row for each task with the step it is at.</summary>
	internal class ProgressTreeTableModel : AbstractTreeTableModel, IProgressCallback
	{
		/// <summary>
		/// The row that TaskProgress updates; null before the first task and after Finish.
		/// </summary>
		private TaskNode _task;

		public ProgressTreeTableModel()
		{
			// The one column has an empty header; TaskNode.GetValue returns its Text whatever the
			// column index.
			UnderlyingModel.AddColumn(string.Empty, HorizontalAlignment.Left, LabelTreeTableViewRenderer.NormalString, null, true);
		}

		public bool Abortable { get; set; } = true;

		/// <summary>Set by the user (Cancel): the job stops at its next step.</summary>
		public bool Aborting { get; set; }

		/// <summary>
		/// nSteps and stDetail are ignored. Every call adds a new root row, so earlier rows stay in
		/// the table with their last text.
		/// </summary>
		public void NextTask(string stTask, int nSteps, string stDetail)
		{
			_task = new TaskNode { Task = stTask, Text = stTask };
			UnderlyingModel.AddRootNode(_task);
			Application.DoEvents();
		}

		public void TaskProgress(string stStep) => TaskProgress(stStep, 1);

		/// <summary>
		/// nSteps is ignored. Example: task "Load" with step "Check" gives the row text "Load:
		/// Check"; a later step "Save" replaces it with "Load: Save" rather than appending.
		/// </summary>
		public void TaskProgress(string stStep, int nSteps)
		{
			// Progress with no current task, before any NextTask or after Finish, opens an
			// untitled row, whose text then reads ": step".
			if (_task == null)
				NextTask(string.Empty, 0, string.Empty);
			_task.Text = _task.Task + ": " + stStep;
			// The index is looked up among the root rows through the sentinel, so the view redraws
			// just this row.
			RaiseChanged(new TreeTableModelEventArgs(null, UnderlyingModel.Sentinel.GetIndex(_task), _task));
			Application.DoEvents();
		}

		/// <summary>
		/// The rows stay visible; only the link to the current one is cleared.
		/// </summary>
		public void Finish() => _task = null;

		/// <summary>
		/// A flat leaf row: it has no children and no parent and is never editable, and SetValue
		/// and SwapChildren do nothing.
		/// </summary>
		private class TaskNode : ITreeTableNode
		{
			/// <summary>
			/// The task title is kept apart from Text so each step can rebuild Text from it.
			/// </summary>
			public string Task;
			public string Text;

			public int ChildCount => 0;

			public ITreeTableNode GetChild(int nIndex) => null;

			public int GetIndex(ITreeTableNode node) => -1;

			public object GetValue(int nColumnIndex) => Text;

			public bool HasChildren => false;

			public bool IsEditable(int nColumnIndex) => false;

			public ITreeTableNode Parent => null;

			public void SetValue(int nColumnIndex, object value)
			{
			}

			public void SwapChildren(int nIndex1, int nIndex2)
			{
			}
		}
	}
}
