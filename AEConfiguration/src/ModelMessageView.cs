using System.Windows.Forms;
using PELTELOR.ElreVia.Controls.Controls;
using AEConfiguration.Properties;

namespace AEConfiguration
{
	/// <summary>
	/// The messages of the last check: text, severity and the object that they are about.
	/// </summary>
	public class ModelMessageView : AbstractTreeTableModel
	{
		public ModelMessageView()
		{
			UnderlyingModel.AddColumn(Resources.ColumnMessage, HorizontalAlignment.Left, LabelTreeTableViewRenderer.NormalString, null, false);
			UnderlyingModel.AddColumn(Resources.ColumnSeverity, HorizontalAlignment.Left, LabelTreeTableViewRenderer.NormalString, null, false);
			UnderlyingModel.AddColumn(Resources.ColumnObject, HorizontalAlignment.Left, LabelTreeTableViewRenderer.NormalString, null, false);
		}

		public void Update(MessageObject[] messages)
		{
			UnderlyingModel.ClearRootNodes();
			if (messages == null)
				return;
			foreach (MessageObject message in messages)
				UnderlyingModel.AddRootNode(new TreeNodeMessage(message));
		}

		public void Clear()
		{
			UnderlyingModel.ClearRootNodes();
		}
	}
}
