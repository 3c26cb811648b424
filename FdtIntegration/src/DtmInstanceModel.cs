/*
 * Builds the flat table of DTM instances in which the user can tick instances to dispose.
 * DtmInstanceModel adds six columns and one root node per instance, resolving each node's display
 * name and online state through FdtIntegration. DtmInstanceNode serves cell values by column
 * index, so the column order set in the constructor must match the switch in GetValue. Only the
 * checkbox column is editable, and only for instances that are not online; the ticked state is
 * read back through ForceDispose.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using PELTELOR.ElreVia.Controls.Controls;

namespace PELTELOR.ElreVia.FdtIntegration
{
	/// <summary>
	/// TreeTableView model used to show all DTM instances.
	/// </summary>
	internal class DtmInstanceModel : AbstractTreeTableModel
	{
		/// <summary>
		/// A null list throws ArgumentNullException; an empty list gives a table with columns and
		/// no rows.
		/// </summary>
		internal DtmInstanceModel(List<DtmInstance> dtmInstances, FdtIntegration fdt)
		{
			if (dtmInstances == null)
			{
				throw new ArgumentNullException("dtmInstances");
			}
			
			// Column 0 is the dispose checkbox, the only column added with the last argument true;
			// columns 1 to 5 are text, in the order GetValue indexes them.
			UnderlyingModel.AddColumn(Strings.Dispose, System.Windows.Forms.HorizontalAlignment.Left, CheckBoxTreeTableViewRenderer.CheckBox, CheckBoxTreeTableViewEditor.CheckBox, true);
			UnderlyingModel.AddColumn(Strings.Name, System.Windows.Forms.HorizontalAlignment.Left, LabelTreeTableViewRenderer.NormalString, TextBoxTreeTableViewEditor.TextBox, false);
			UnderlyingModel.AddColumn(Strings.EditorOpenedByUser, System.Windows.Forms.HorizontalAlignment.Left, LabelTreeTableViewRenderer.NormalString, TextBoxTreeTableViewEditor.TextBox, false);
			UnderlyingModel.AddColumn(Strings.OnlineByUser, System.Windows.Forms.HorizontalAlignment.Left, LabelTreeTableViewRenderer.NormalString, TextBoxTreeTableViewEditor.TextBox, false);
			UnderlyingModel.AddColumn(Strings.TreeInteraction, System.Windows.Forms.HorizontalAlignment.Left, LabelTreeTableViewRenderer.NormalString, TextBoxTreeTableViewEditor.TextBox, false);
			UnderlyingModel.AddColumn(Strings.Implicitly, System.Windows.Forms.HorizontalAlignment.Left, LabelTreeTableViewRenderer.NormalString, TextBoxTreeTableViewEditor.TextBox, false);

            // check if online or not
            foreach (DtmInstance instance in dtmInstances)
			{
				// Starts from the instance's own flag and re-checks it against the live DTM state
				// only when that flag is set and a primary project exists, so an instance not
				// flagged is never shown as online.
				bool bIsOnlineByUser = instance.IsOnlineByUser;
				if (bIsOnlineByUser && (Core.SystemInstances.Engine.Projects.PrimaryProject != null))
				{
					try
					{
						OEMFDTContainer.Runtime.DTMStateEnum state = fdt.GetDtmState(Core.SystemInstances.Engine.Projects.PrimaryProject.Handle, instance.ObjectGuid);
						// Off and OnlineCombination count as not online, and any other state as
						// online; if GetDtmState throws, the catch leaves the instance's own flag
						// in place.
						if ((state == OEMFDTContainer.Runtime.DTMStateEnum.Off) || (state == OEMFDTContainer.Runtime.DTMStateEnum.OnlineCombination))
						{
							bIsOnlineByUser = false;
						}
						else
						{
							bIsOnlineByUser = true;
						}
					}
					// Catch exception coming from c++-c#-fdt dll
					catch
					{
					}
				}

				// The node gets the name from GetDtmDeviceTreeName and the resolved online flag,
				// which later blocks editing of its checkbox.
				DtmInstanceNode node = new DtmInstanceNode(instance, fdt.GetDtmDeviceTreeName(instance.ObjectGuid, false), this, bIsOnlineByUser);
				UnderlyingModel.AddRootNode(node);
			}
		}
	}

    /// <summary>
	/// TreeTableView node used for each DTM instance.
	/// </summary>
	internal class DtmInstanceNode : ITreeTableNode
	{
		private string _stDtmName = string.Empty;
		private DtmInstance _instance;
		/// <summary>
		/// Checkbox state, false until the user ticks it; exposed as ForceDispose.
		/// </summary>
		private bool _bDispose = false;
		private bool _bIsOnline = false;
		private DtmInstanceModel _model;

		internal DtmInstanceNode(DtmInstance instance, string stDtmName, DtmInstanceModel model, bool bIsOnline)
		{
			_instance = instance;
			_stDtmName = stDtmName;
			_model = model;
			_bIsOnline = bIsOnline;
		}

        public Guid DtmObjectGuid
        {
            get { return  _instance.ObjectGuid; }
        }

		public bool ForceDispose
		{
			get { return _bDispose; }
		}

		#region ITreeTableNode Members

		/// <summary>
		/// Nodes are leaves with no parent; asking for a child throws.
		/// </summary>
		public int ChildCount
		{
			get { return 0; }
		}

		public ITreeTableNode GetChild(int nIndex)
		{
            throw new ArgumentOutOfRangeException("nIndex");
        }

		public int GetIndex(ITreeTableNode node)
		{
			return -1;
		}

		public object GetValue(int nColumnIndex)
		{
			switch (nColumnIndex)
			{
				case 0:
					return _bDispose;
				case 1:
					return _stDtmName;
				case 2:
					// Text columns show Strings.Yes when the flag holds and an empty string
					// otherwise.
					if (_instance.IsEditorOpenedByUser)
					{
						return Strings.Yes;
					}
					return string.Empty;
				case 3:
					if (_bIsOnline)
					{
						return Strings.Yes;
					}
					return string.Empty;
				case 4:
					if (_instance.IsOpenedByTreeInteraction)
					{
						return Strings.Yes;
					}
					return string.Empty;
				case 5:
					// The last column shows Yes when the instance is locked either by a command or
					// implicitly.
					if (_instance.IsLockedByCommand || _instance.IsLockedImplicitly)
					{
						return Strings.Yes;
					}
					return string.Empty;
				default:
					throw new ArgumentOutOfRangeException("nColumnIndex");
			}
		}

		public bool HasChildren
		{
			get { return false; }
		}

		public bool IsEditable(int nColumnIndex)
		{
			if (nColumnIndex != 0)
			{
				return false;
			}
			// An attempt to edit the checkbox of an online instance is refused, and an information
			// message is shown on each attempt.
			if (_bIsOnline)
			{
				Core.SystemInstances.MessageService.Information(Strings.ErrorDisposingDtmInOnlineMode, "ErrorDisposingDtmInOnlineMode");
				return false;
			}
			return true;
		}

		public ITreeTableNode Parent
		{
			get { return null; }
		}

		public void SetValue(int nColumnIndex, object value)
		{
			if (nColumnIndex == 0)
			{
				// The cast throws if the editor passes anything other than a bool; the change is
				// raised on the owning model so the view can update the row.
				_bDispose = (bool)value;
				_model.RaiseChanged(new TreeTableModelEventArgs(this, nColumnIndex, this));
			}
			else
			{
				throw new InvalidOperationException("This node is read-only.");
			}
		}

        public void SwapChildren(int nIndex1, int nIndex2)
        {
            throw new ArgumentOutOfRangeException("nIndex1");
        }

        #endregion
    }
}
