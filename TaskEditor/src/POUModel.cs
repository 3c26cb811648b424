/*
 * Presents the POUs of a task as a flat, two-column table of name and comment for a tree-table
 * view. POUModel.Refill reads the task from the window set through taskConfigWindow and rebuilds
 * one root node per POU, each remembering its position in the task's POU list. Editing a cell in
 * PouNode.SetValue writes the new text back to the POU at that position in the task obtained for
 * modification. It then raises a change event for the row and, for names, also notifies the
 * window.
 */
using System;
using System.Windows.Forms;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Commands;
using PELTELOR.ElreVia.Controls;
using PELTELOR.ElreVia.Controls.Controls;
using PELTELOR.ElreVia.TaskConfig;

namespace PELTELOR.ElreVia.TaskEditor {
	internal class POUModel : AbstractTreeTableModel {
		TaskConfigWindow _taskConfigWindow;

		/// <summary>
		/// The order of these columns fixes indices 0 and 1, which PouNode uses for name and
		/// comment.
		/// </summary>
		public POUModel() {
			this.UnderlyingModel.AddColumn(
				SystemInstances.Engine.ResourceManager.GetString(typeof(Strings), "TextPOU"),
				HorizontalAlignment.Left,
				LabelTreeTableViewRenderer.NormalString,
				TextBoxTreeTableViewEditor.TextBox,
				true);
			this.UnderlyingModel.AddColumn(
				SystemInstances.Engine.ResourceManager.GetString(typeof(Strings), "TextComment"),
				HorizontalAlignment.Left,
				LabelTreeTableViewRenderer.NormalString,
				TextBoxTreeTableViewEditor.TextBox,
				true);
		}

		public TaskConfigWindow taskConfigWindow {
			set {
				_taskConfigWindow = value; 
			}
		}

		public void Refill() {
			// Does nothing until the window is set, or while it returns no task, leaving the
			// existing rows in place.
			if (_taskConfigWindow == null) {
				return;
			}
			ITaskObject taskObject = _taskConfigWindow.GetTaskToRead();
			if (taskObject == null) {
				return;
			}
			// Old rows are discarded first, so calling Refill again after the POUs change rebuilds
			// the list without duplicates. Index i ties each node to POUs[i], so the third row
			// writes back to POUs[2].
			this.UnderlyingModel.ClearRootNodes();
			for (int i = 0; i < taskObject.POUs.Count; i++) {
				IPouObject ipou = taskObject.POUs[i];
				PouNode pou = new PouNode(ipou.Name, ipou.Id, ipou.Comment, i, _taskConfigWindow, this);
				this.UnderlyingModel.AddRootNode(pou);
			}
		}
	}

	internal class PouNode : ITreeTableNode {
		private string _stPouName;
		private long _lId;
		private string _stComment;
		private int _iIndex = -1;
		TaskConfigWindow _taskConfigWindow;
		POUModel _model;

		public PouNode(string stPouName, long lId, string stComment, int iIndex, TaskConfigWindow taskConfigWindow, POUModel model) {
			_stPouName = stPouName;
			_lId = lId;
			_stComment = stComment;
			_iIndex = iIndex;
			_taskConfigWindow = taskConfigWindow;
			_model = model;
		}

		#region ITreeTableNode member

		public bool HasChildren {
			get {
				return false;
			}
		}

		public int ChildCount {
			get {
				return 0;
			}
		}

		public object GetValue(int nColumnIndex) {
			switch (nColumnIndex) {
				case 0:
					return _stPouName;
				case 1:
					return _stComment;
				default:
					throw new ArgumentOutOfRangeException("nColumnIndex");
			}
		}

		public void SetValue(int nColumnIndex, object value) {
			switch (nColumnIndex) {
				case 0:
					// The node's cached name is updated even when no task can be modified, so the
					// row can show a value that was never written back.
					_stPouName = (string)value;
					ITaskObject taskToModifyName = _taskConfigWindow.GetTaskToModify();
					if (taskToModifyName == null) {
						return;
					}
					taskToModifyName.POUs[_iIndex].Name = _stPouName;
					_model.RaiseChanged(new TreeTableModelEventArgs(null, _model.Sentinel.GetIndex(this), this));
					_taskConfigWindow.TaskNameChanged();
					break;
				case 1:
					_stComment = (string)value;
					ITaskObject taskToModifyComment = _taskConfigWindow.GetTaskToModify();
					if (taskToModifyComment == null) {
						return;
					}
					taskToModifyComment.POUs[_iIndex].Comment = _stComment;
					_model.RaiseChanged(new TreeTableModelEventArgs(null, _model.Sentinel.GetIndex(this), this));
					break;
				default:
					throw new ArgumentOutOfRangeException("nColumnIndex");
			}
		}

		public int GetIndex(ITreeTableNode node) {
			return -1;
		}

		public void SwapChildren(int nIndex1, int nIndex2) { }

		public ITreeTableNode GetChild(int nIndex) {
			throw new ArgumentOutOfRangeException("nIndex");
		}

		public bool IsEditable(int nColumnIndex) {
			switch (nColumnIndex) {
				case 0:
					return true;
				case 1:
					return true;
				default:
					throw new ArgumentOutOfRangeException("nColumnIndex");
			}
		}

		public ITreeTableNode Parent {
			get {
				return null;
			}
		}
		#endregion ITreeTableNode member

		public long Id {
			get {
				return _lId;
			}
		}

		public string POUName {
			get {
				return _stPouName;
			}
		}
	}
}
