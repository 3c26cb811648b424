/*
 * Builds the browse tree for one OPC DA server: the model has a single root, a TreeNodeOpcServer,
 * and folders and symbols appear below it as they are browsed. It listens to the connected alarm
 * list, and for every added, removed or changed item it looks up the symbol node with the same
 * item name and sets or clears that node's ConnectedAlarm. Only nodes that have already been
 * browsed can be found. UpdateReferences walks the whole connected list again to reapply every
 * connection to the nodes present at that moment.
 */
using System;
using System.Collections.Generic;
using PELTELOR.ElreVia.Controls.Controls;
using Opc.Da;
using System.Collections;

namespace AEConfiguration
{
    public class ModelSymbols : AbstractTreeTableModel 
    {
        private TreeNodeOpcServer _serverNode;
        private ConnectedAlarmItemList _connectedAlarmList;
        private AlarmList _alarmList;
        
        public ModelSymbols(string stServerName,  AlarmDefinitionOrganizer  organizer)
                   : base()
        {
            _connectedAlarmList = organizer.ConnectedAlarmList;
            _alarmList = organizer.AlarmList;
            this.UnderlyingModel.AddColumn(Properties.Resources.ColumnName, System.Windows.Forms.HorizontalAlignment.Left, IconLabelTreeTableViewRenderer.NormalString, IconTextBoxTreeTableViewEditor.TextBox, false);
            this.UnderlyingModel.AddColumn(Properties.Resources.AlarmDef, System.Windows.Forms.HorizontalAlignment.Left, LabelTreeTableViewRenderer.NormalString, TextBoxTreeTableViewEditor.TextBox,  false);
            this._serverNode = new TreeNodeOpcServer(stServerName, this);
            this.UnderlyingModel.AddRootNode(this._serverNode);
            _connectedAlarmList.SymbolAdded += new ConnectedSymbolHandler(OnAddedSymbol);
            _connectedAlarmList.SymbolRemoved += new ConnectedSymbolHandler(OnRemovedSymbol);
            _connectedAlarmList.SymbolChanged +=new ConnectedSymbolHandler(OnSymbolChanged);
        }

        private void OnSymbolChanged(object sender, ConnectedSymbolArgs args)
        {
            ConnectedAlarmItem item = args.ConnectedItem;
            // Change events are applied only when an alarm list is known and holds at least one
            // alarm; otherwise they are dropped.
            if (this._alarmList != null)
            {
                if (this._alarmList.Count > 0)
                {
                    TreeNodeSymbol symbol = _serverNode.GetSymbolTreeNode(item.SymbolName);
                    if (symbol != null) symbol.ConnectedAlarm = item; 
                }
            }
            
        }

        private void OnRemovedSymbol(object sender, ConnectedSymbolArgs args)
        {
            // Setting ConnectedAlarm to null detaches the symbol node from its item; a name that
            // is not in the loaded tree is skipped.
            string stName = args.ConnectedItem.SymbolName;
            TreeNodeSymbol symbol = _serverNode.GetSymbolTreeNode(stName);

            if (symbol != null)
            {
                symbol.ConnectedAlarm = null;
            }
        }

        private void OnAddedSymbol(object sender, ConnectedSymbolArgs args)
        {
            TreeNodeSymbol symbol = this._serverNode.GetSymbolTreeNode(args.ConnectedItem.SymbolName);
            if(symbol != null) symbol.ConnectedAlarm = args.ConnectedItem; 
        }

        public TreeNodeOpcServer ServerNode
        {
            get { return _serverNode; }
        }


        /// <summary>
        /// Stores the new alarm list first, so OnSymbolChanged uses it from then on, and then links
        /// each connected item to its symbol node by name.
        /// </summary>
        internal void UpdateReferences(AlarmList alarmList)
        {
            if(alarmList == null)throw new ArgumentNullException("alarmList");
            _alarmList = alarmList;
            IEnumerator enum_ = _connectedAlarmList.GetEnumerator();
            ConnectedAlarmItem item;
            TreeNodeSymbol  symbol = null;
            try
            {
                while (enum_.MoveNext())
                {
                    item = (ConnectedAlarmItem)enum_.Current;
                    symbol = _serverNode.GetSymbolTreeNode(item.SymbolName);
                    if (symbol != null)
                    {
                        symbol.ConnectedAlarm = item; 
                    }
                }
            }
            finally
            {
                // Releases the enumerator the same way a foreach loop would, even if a lookup
                // throws.
                IDisposable disposable = enum_ as IDisposable;
                if (disposable != null) disposable.Dispose();
            }


        }
    }
}
