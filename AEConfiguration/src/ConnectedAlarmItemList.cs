/*
 * Keeps one shared, lazily created list of connected alarm items and announces additions, removals
 * and item changes through three events. Each added item is also watched: its own change event is
 * forwarded as SymbolChanged with the list as sender, so listeners subscribe once to the list
 * rather than to every item. Lookups match either the item object or its symbol name.
 * PathWithConnectedSymbol answers whether any item's symbol lies under a folder path, by prefix.
 */
using System;
using System.Collections.Generic;
using Opc.Da;
using System.Collections;


namespace AEConfiguration
{
     public class ConnectedAlarmItemList:  ICollection     
     {
        public event ConnectedSymbolHandler SymbolAdded;        
        public event ConnectedSymbolHandler SymbolChanged;
        public event ConnectedSymbolHandler SymbolRemoved;
        /// <summary>
        /// The single shared instance, created on the first read of Instance; the constructor is
        /// private, so no other instance can be made.
        /// </summary>
        private static ConnectedAlarmItemList _connectedAlarmList;
        private List<ConnectedAlarmItem> _connectedSymbols = new List<ConnectedAlarmItem>();
        private ConnectedAlarmItemList()
        {
           
        }

        public static ConnectedAlarmItemList Instance
        {
            get
            {
                if(_connectedAlarmList == null)_connectedAlarmList = new ConnectedAlarmItemList();
                return _connectedAlarmList;
            }
        }

        /// <summary>
        /// Returns true as soon as one item's SymbolName begins with the given path; e.g.
        /// "Plant.Area1" matches an item named "Plant.Area1.Temp". An empty list gives false.
        /// </summary>
        public bool PathWithConnectedSymbol(string stFolderPath)
        {
            bool bRes = false;
            foreach(ConnectedAlarmItem item in this._connectedSymbols)
            {
                if(item.SymbolName.StartsWith( stFolderPath))
                {
                    bRes = true;
                    break;
                }
            }
            return bRes;
        }

        public void AddConnectedAlarmItem(ConnectedAlarmItem item)
        {
            if(item == null) throw new ArgumentNullException("item == null");
            _connectedSymbols.Add(item);
            
            // The handler is hooked before SymbolAdded fires, so a change made by a SymbolAdded
            // listener already reaches SymbolChanged.
            item.AlarmItemChanged += new ConnectedSymbolHandler(AlarmChanged); 
            if(SymbolAdded != null)SymbolAdded(this, new ConnectedSymbolArgs(item));                        
        }

        private void AlarmChanged(object sender, ConnectedSymbolArgs e)
        {
            if (SymbolChanged != null) SymbolChanged(this, new ConnectedSymbolArgs(e.ConnectedItem));            
        }

        public void RemoveConnectedAlarmItem(ConnectedAlarmItem item)
        {
            if(item == null) throw new ArgumentNullException("item == null");
            // SymbolRemoved is raised whether or not the item was in the list.
            if(this._connectedSymbols.Contains(item))this._connectedSymbols.Remove(item);
            if(SymbolRemoved != null)SymbolRemoved(this, new ConnectedSymbolArgs(item));         
        }

        public bool Contains(ConnectedAlarmItem item)
        {
            if(item == null) throw new ArgumentNullException("item");
            return this._connectedSymbols.Contains(item);
        }

        /// <summary>
        /// Compares names with exact, case-sensitive equality, unlike the prefix test in
        /// PathWithConnectedSymbol.
        /// </summary>
        public bool  Contains(string stSymbolName)
        {
            if(stSymbolName == null) throw new ArgumentNullException("stSymbolName");
            bool bRes = false;
            foreach (ConnectedAlarmItem item in this._connectedSymbols)
            {
                if (item.SymbolName.Equals(stSymbolName)) 
                {
                    bRes = true;
                    break;
                }
                   
            }
            return bRes;
        }        

        #region ICollection Members

        public IEnumerator GetEnumerator()
        {
            return _connectedSymbols.GetEnumerator();
        }

        /// <summary>
        /// Writes items in list order starting at index; e.g. index 2 with three items fills slots
        /// 2, 3 and 4, so the array needs room for index + Count elements.
        /// </summary>
        public void CopyTo(Array array, int index)
        {          
            int j = index;
            for (int i = 0; i < Count; i++)
            {
                array.SetValue(_connectedSymbols[i], j);
                j++;
            }
        }
        public int Count
        {
            get { return _connectedSymbols.Count; }
        }


        public bool IsSynchronized
        {
            get { return false; }
        }

        public object SyncRoot
        {
            get { return this; }
        }

        #endregion

        /// <summary>
        /// Empties the list without raising SymbolRemoved, so listeners get no notice of the
        /// removed items.
        /// </summary>
        internal void Clear()
        {
            this._connectedSymbols.Clear();
        }
    }
}
