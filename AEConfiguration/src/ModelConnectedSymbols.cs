/*
 * Presents the connected alarm items as a flat, one-level table with a symbol name column and an
 * alarm definition column. The model follows the connected list: SymbolAdded adds a root row, and
 * SymbolRemoved removes the row whose item equals the removed one. Each row is a
 * TreeNodeConnectedSymbols that wraps one ConnectedAlarmItem and listens to that item's change
 * event to ask the model for a redraw. Edits from the table flow back through SetValue into the
 * item's symbol name or alarm. AddConnectedItems adds rows for a given list directly, without
 * going through the list's events.
 */
using System;
using System.Collections.Generic;
using PELTELOR.ElreVia.Controls.Controls;
using Opc.Da;
using System.Windows.Forms;

namespace AEConfiguration
{
    public class ModelConnectedSymbols : AbstractTreeTableModel
    {
        private ConnectedAlarmItemList _connectedList;
        private AlarmList _alarmList;

        public ModelConnectedSymbols(AlarmDefinitionOrganizer alarmOrganizer)
        {
            // Both references come from the organizer; SymbolChanged is not subscribed here
            // because each row watches its own item.
            _connectedList = alarmOrganizer.ConnectedAlarmList;
            _alarmList = alarmOrganizer.AlarmList;
            _connectedList.SymbolAdded +=new ConnectedSymbolHandler(OnListItemAdded);
            _connectedList.SymbolRemoved +=new ConnectedSymbolHandler(OnRemovedItem); 

            // Column order matters: index 0 is the name column and index 1 the alarm column,
            // matching the NAME and ID constants of the row class.
            this.UnderlyingModel.AddColumn(Properties.Resources.ColumnName, HorizontalAlignment.Left, IconLabelTreeTableViewRenderer.NormalString, IconTextBoxTreeTableViewEditor.TextBox, true);
            this.UnderlyingModel.AddColumn(Properties.Resources.AlarmDef, HorizontalAlignment.Left, LabelTreeTableViewRenderer.NormalString, TextBoxTreeTableViewEditor.TextBox, false);
        }

        private void OnRemovedItem(object sender, ConnectedSymbolArgs args)
        {
            // Scans only the top-level rows, which is enough because rows never have children; the
            // first row whose item equals the removed one is dropped.
            int nCount = Sentinel.ChildCount;
            for (int i = 0; i < nCount; i++ )
            {
                TreeNodeConnectedSymbols treeItem = this.Sentinel.GetChild(i) as TreeNodeConnectedSymbols;
                if(treeItem == null)continue;
                if(args.ConnectedItem.Equals(treeItem.Item))
                {
                    UnderlyingModel.RemoveRootNode(treeItem);
                    break;
                }
                    
            }

        }

        private void OnListItemAdded(object sender, ConnectedSymbolArgs args)
        {
            UnderlyingModel.AddRootNode(new TreeNodeConnectedSymbols(args.ConnectedItem, this));
        }

        internal void AddConnectedItems(List<ConnectedAlarmItem> _listAlarmItems)
        {
            foreach (ConnectedAlarmItem alarmItem in _listAlarmItems)
            {
                this.UnderlyingModel.AddRootNode(new TreeNodeConnectedSymbols(alarmItem, this));
            }
        }

        /// <summary>
        /// Returns the matching node, or null when none matches.
        /// </summary>
        internal TreeNodeConnectedSymbols GetTreeNodeAlarm(ICheckable checkableObj)
        {
            // Compares each row's item with the given object by Equals, so a match depends on how
            // ConnectedAlarmItem defines equality against an ICheckable.
            int nCount = this.Sentinel.ChildCount;
            TreeNodeConnectedSymbols treeNodeAlarm = null;
            ConnectedAlarmItem alarmItem = null;
            for (int i = 0; i < nCount; i++)
            {
                treeNodeAlarm = this.Sentinel.GetChild(i) as TreeNodeConnectedSymbols;
                alarmItem = treeNodeAlarm.ConnectedAlarmItem;
                if (alarmItem.Equals(checkableObj)) 
                {
                    return treeNodeAlarm;
                }
            }
            return null;

        }
    }


    /// <summary>
    /// One leaf row per connected item; it has no parent, ChildCount is 0 and GetChild returns
    /// null.
    /// </summary>
    public class TreeNodeConnectedSymbols : ITreeTableNode
    {
        const int NAME = 0;
        const int ID = 1;
        private ConnectedAlarmItem _item;
        private ModelConnectedSymbols _model;

        public TreeNodeConnectedSymbols(ConnectedAlarmItem item, ModelConnectedSymbols model)
        {
            this._model = model;
            this._item = item;
            // From here on, every change the item reports raises a model change for this row.
            this._item.AlarmItemChanged += new ConnectedSymbolHandler(_item_AlarmItemChanged);
        }

        public ConnectedAlarmItem ConnectedAlarmItem
        {
            get { return _item; }
        }
        private void _item_AlarmItemChanged(object sender, ConnectedSymbolArgs args)
        {
            this._model.RaiseChanged(new TreeTableModelEventArgs(null, -1, this));
        }

        public ConnectedAlarmItem Item
        {
            get { return _item; }
        }

        #region ITreeTableNode Members

        public int ChildCount
        {
            get { return 0; }
        }

        public ITreeTableNode GetChild(int nIndex)
        {
            return null;
        }

        public int GetIndex(ITreeTableNode node)
        {
            return - 1;
        }

        public object GetValue(int nColumnIndex)
        {
          // Column 0 returns the icon plus the symbol name; any other index is treated as the
          // alarm column and shows the alarm's name, or an empty string when no alarm is set.
          if(nColumnIndex == NAME)
          {
            IconLabelTreeTableViewCellData data = new IconLabelTreeTableViewCellData(Properties.Resources.symbolConnected, _item.SymbolName);
            return data;            
          }
          else
          {
            if(_item.Alarm == null)return string.Empty;
            return _item.Alarm.Name;
          }
        }

        public bool HasChildren
        {
            get { return false; }
        }

        public bool IsEditable(int nColumnIndex)
        {
            // The name and alarm columns accept edits; any other index does not.
            return nColumnIndex == NAME || nColumnIndex == ID;
        }

        public ITreeTableNode Parent
        {
            get { return null; }
        }

        public void SetValue(int nColumnIndex, object value)
        {
            if (nColumnIndex == NAME)
            {
                // The name column expects the same cell data type that GetValue returns for it;
                // its Label becomes the new symbol name.
                IconLabelTreeTableViewCellData data = value as IconLabelTreeTableViewCellData;
                this._item.SymbolName = data.Label.ToString();
            }
            else if (nColumnIndex == ID)
            {
                // A value for the alarm column that is not an AbstractAlarm is ignored, leaving
                // the current alarm in place.
                AbstractAlarm alarm = value as AbstractAlarm;
                if (alarm != null) Item.Alarm = alarm;
            }
                // A change event is raised after every call, including calls with ignored values
                // and unknown columns.
                this._model.RaiseChanged(new TreeTableModelEventArgs(null, -1, this));
         }

        public void SwapChildren(int nIndex1, int nIndex2)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        #endregion
    }
}
