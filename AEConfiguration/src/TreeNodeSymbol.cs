using System;
using Opc;
using PELTELOR.ElreVia.Controls.Controls;
using Opc.Da;
using AEConfiguration.Properties;
using System.Drawing;

namespace AEConfiguration
{
	/// <summary>
	/// Represents a tag of the opc server: <see cref="Element"/> returns 
	/// the item identifer.
	/// </summary>
	public class TreeNodeSymbol : AbstractTreeNodeBrowseElement
	{
		private ConnectedAlarmItem _connectedItem = null;

		/// <summary>
		/// The constructor only passes through; the connected alarm starts as null, so the symbol
		/// shows as unconnected until ConnectedAlarm is set.
		/// </summary>
		public TreeNodeSymbol(BrowseElement element, ModelSymbols model, ITreeTableNode parent)
			: base(element,model,parent)
		{
		}

		public ConnectedAlarmItem ConnectedAlarm
		{
			get { return _connectedItem; }
			// Setting the value raises a model change for this row first, then walks up to the
			// server node so every enclosing folder adds or removes this symbol; setting null
			// removes it from each folder.
			set
			{
				_connectedItem = value;
				// Change model
				_model.RaiseChanged(new TreeTableModelEventArgs(_parent,
					_parent.GetIndex(this), this));
				// Indicate box symbol has been ticked as connected in browse view
				if (Parent != null)
				{
					ITreeTableNode par = Parent;
					// The walk stops at the first TreeNodeOpcServer, so folders above the server
					// are never updated.
					while (par != null && !(par is TreeNodeOpcServer))
					{
						if (par is TreeNodeFolder)
						{
							if (_connectedItem != null)
								((TreeNodeFolder)par).AddConnectedSymbol(this);
							else
								((TreeNodeFolder)par).RemoveConnectedSymbol(this);
						}
						par = par.Parent;
					}
				}
			}
		}

		public BrowseElement Element
		{
			get { return _element; }
		}

		/// <summary>
		/// Assign a value for each cell in the table.
		/// </summary>
		/// <param name="nColumnIndex">Index of item in view.</param>
		/// <returns>Depending on the column index an object of type <c>string</c> or
		/// <c>IconLabelTreeTableViewCellData</c> is returned.</returns>
		public override object GetValue(int nColumnIndex)
		{
			if (nColumnIndex == 0)
			{
				// Set symbol icon
				Bitmap iconImage = (ConnectedAlarm != null)
				    ? (Resources.symbolConnected)
				    : (Resources.symbol);
				return new IconLabelTreeTableViewCellData(iconImage, _element.Name);
			}
	        // Column 1 shows the connected alarm's name, or an empty string when there is no
	        // connection or the connection holds no alarm.
	        if (nColumnIndex == 1)
	        {
				String stConnectedAlarmName = string.Empty;
				if (ConnectedAlarm != null)
				{
					if (ConnectedAlarm.Alarm != null)
						stConnectedAlarmName = (ConnectedAlarm.Alarm).Name;
				}
				return stConnectedAlarmName;
	        }
	        
			// Any other column index yields an empty string rather than throwing.
			return string.Empty;
		}
	}
}
