/*
 * Holds the tree rows of the block-driver list. Category rows own their driver rows and report
 * each insertion and removal to the DriverTreeTableModel. Driver rows are leaves that show the
 * driver's settings on the details page. Neither kind of row can be edited in the tree itself.
 */
using System;
using System.Collections.Generic;
using PELTELOR.ElreVia.Controls.Controls;

namespace PELTELOR.ElreVia.DeviceCommunicationEditor.GatewayConfig.Editors
{
	/// <summary>A node that shows its own details on the details page.</summary>
	internal interface IDetailsProvider
	{
		void ShowDetails(NodeDetailsPage detailsPage);
	}

	/// <summary>A category of block drivers (COM port, UDP, shared memory) with its drivers below it.</summary>
	internal class DriverCategoryNode : ITreeTableNode
	{
		private readonly DriverTreeTableModel _model;
		private readonly List<ITreeTableNode> _children = new List<ITreeTableNode>();

		internal DriverCategoryNode(DriverCategory category, DriverTreeTableModel model, ITreeTableNode parent)
		{
			UserObject = category;
			_model = model;
			Parent = parent;
		}

		/// <summary>
		/// The category this row shows, which picks the label in GetValue.
		/// </summary>
		internal DriverCategory UserObject { get; }

		internal void AddChild(DriverNode node)
		{
			// The parent is set before the model hears of the insertion, which is reported at the
			// new last index.
			node.Parent = this;
			_children.Add(node);
			_model.RaiseInserted(new TreeTableModelEventArgs(this, _children.Count - 1, node));
		}

		internal void RemoveChild(DriverNode node)
		{
			int nIndex = _children.IndexOf(node);
			// A node that is not a child is ignored, and no event is raised.
			if (nIndex < 0)
				return;
			_children.RemoveAt(nIndex);
			// The event carries the index the node had before its removal.
			_model.RaiseRemoved(new TreeTableModelEventArgs(this, nIndex, node));
		}

		public int ChildCount => _children.Count;
		public bool HasChildren => _children.Count > 0;
		public ITreeTableNode Parent { get; }
		public ITreeTableNode GetChild(int nIndex) => _children[nIndex];
		public int GetIndex(ITreeTableNode node) => _children.IndexOf(node);
		/// <summary>
		/// ComPort and Udp get their own labels, and any other category shows the shared-memory
		/// label.
		/// </summary>
		public object GetValue(int nColumnIndex) => new IconLabelTreeTableViewCellData(Icons.Folder, UserObject == DriverCategory.ComPort ? Res.CategoryComPort : UserObject == DriverCategory.Udp ? Res.CategoryUdp : Res.CategoryShm);
		public bool IsEditable(int nColumnIndex) => false;
		public void SetValue(int nColumnIndex, object value) => throw new InvalidOperationException("This node is read-only.");
		public void SwapChildren(int nIndex1, int nIndex2) => throw new InvalidOperationException("This node is read-only.");
	}

	/// <summary>A block driver below its category; it shows its settings on the details page.</summary>
	internal abstract class DriverNode : ITreeTableNode, IDetailsProvider
	{
		protected DriverNode(ICmpBlkDrv driver)
		{
			Driver = driver;
		}

		internal ICmpBlkDrv Driver { get; }

		public void ShowDetails(NodeDetailsPage detailsPage) => detailsPage.ShowBlockDriver(Driver);

		public int ChildCount => 0;
		public bool HasChildren => false;
		public ITreeTableNode Parent { get; internal set; }
		/// <summary>
		/// A leaf has no child at any index.
		/// </summary>
		public ITreeTableNode GetChild(int nIndex) => throw new ArgumentOutOfRangeException(nameof(nIndex));
		public int GetIndex(ITreeTableNode node) => -1;
		public object GetValue(int nColumnIndex) => new IconLabelTreeTableViewCellData(Icons.GetDriverIcon(Driver), Driver.Name);
		public bool IsEditable(int nColumnIndex) => false;
		public void SetValue(int nColumnIndex, object value) => throw new InvalidOperationException("The name is edited on the details page.");
		public void SwapChildren(int nIndex1, int nIndex2) => throw new ArgumentOutOfRangeException(nameof(nIndex1));
	}

	internal class ComPortNode : DriverNode
	{
		internal ComPortNode(ComPortDrv driver) : base(driver) { }

		/// <summary>
		/// The cast holds because the constructor accepts only a ComPortDrv.
		/// </summary>
		internal ComPortDrv UserObject => (ComPortDrv)Driver;
	}

	internal class UdpNode : DriverNode
	{
		internal UdpNode(UdpDrv driver) : base(driver) { }

		internal UdpDrv UserObject => (UdpDrv)Driver;
	}

	internal class ShmNode : DriverNode
	{
		internal ShmNode(ShmDrv driver) : base(driver) { }

		internal ShmDrv UserObject => (ShmDrv)Driver;
	}
}
