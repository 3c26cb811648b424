/*
 * Backs a five-column tree table of unit conversions in which every row is a root node under
 * Sentinel with no children. The constructor only defines the columns: name, a type combo built
 * from the editor's factories, setting, condition choice and condition value. Initialize then adds
 * one row per stored conversion, cloned from the editor's conversion object, and appends a blank
 * edit row. Edited nodes call back into the Raise methods here, which refresh the view and forward
 * to four events. Add and remove paths restore the rule that the last row is an unnamed edit row.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;

using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Commands;
using PELTELOR.ElreVia.Controls;
using PELTELOR.ElreVia.Controls.Controls;
using PELTELOR.ElreVia.Utilities;

using PELTELOR.ElreVia.UnitConversionObject;

namespace PELTELOR.ElreVia.UnitConversionEditor.ConversionTable
{
    public class ConversionTableModel : DefaultTreeTableModel
    {
        /// <summary>
        /// Holds the condition choices in order: "TRUE", then the localized language text, then the
        /// variable text. Node code reads and writes this column as an int cast to and from
        /// ConversionCondition.
        /// </summary>
        ArrayList ConditionList = new ArrayList();
        private UnitConversionEditor _parentEditor;
        /// <summary>
        /// Backing delegates for the four public events; their accessors below update them with
        /// compare-exchange loops instead of a lock.
        /// </summary>
        private ConversionEventHandler ConversionAddedCalled;
        private ConversionNameEventHandler ConversionChangedCalled;
        private ConversionEventHandler ConversionEmptyChangedCalled;
        private ConversionEventHandler ConversionDeletedCalled;

        public ConversionTableModel(UnitConversionEditor ParentEditor)
        {
            _parentEditor = ParentEditor;
            #region Add Columns
            // Column order here must match the column indexes 0 to 4 used by
            // ConversionTableNode.GetValue, SetValue and IsEditable.
            AddColumn(Strings.ColumnName, System.Windows.Forms.HorizontalAlignment.Left, new OwnTextLabelTreeTableViewRenderer(200), TextBoxTreeTableViewEditor.TextBox, true);

            List<IconComboBoxItem> comboIconList = new List<IconComboBoxItem>();
            // Each combo item carries the factory's Index, and that number is what nodes store as
            // their type index and hand back to the editor's index lookups.
            IConversionTypeFactory[] list = ParentEditor.AllConversionTypeFactories();
            foreach (IConversionTypeFactory factory in list)
            {
                comboIconList.Add(new IconComboBoxItem(factory.Name, factory.SmallIcon, factory.Index));
            }
            ConversionTypeComboBoxTreeTableViewEditor conversionTypeComboBoxEditor = new ConversionTypeComboBoxTreeTableViewEditor(comboIconList);

            OwnDefaultTextIconFixedChoiceRenderer conversionTypeIconComboBoxRenderer = new OwnDefaultTextIconFixedChoiceRenderer(230);
            AddColumn(Strings.ColumnType, System.Windows.Forms.HorizontalAlignment.Left, conversionTypeIconComboBoxRenderer,
                conversionTypeComboBoxEditor, true);

            AddColumn(Strings.ColumnSetting, System.Windows.Forms.HorizontalAlignment.Left, new OwnLabelTreeTableViewRenderer(200), TextBoxTreeTableViewEditor.TextBox, false);

            // Must run before the editor and renderer below are created, since both are given
            // ConditionList.
            CreateConditionEntries();
            FixedChoiceTreeTableViewEditor switchEntryConditionEditor = new FixedChoiceTreeTableViewEditor(ConditionList);
            OwnDefaultTextFixedChoiceRenderer switchEntryConditionDropDownRenderer = new OwnDefaultTextFixedChoiceRenderer(ConditionList, 150, "TRUE");
            AddColumn(Strings.ColumnCondBase, System.Windows.Forms.HorizontalAlignment.Left, switchEntryConditionDropDownRenderer,
                switchEntryConditionEditor, true);

            AddColumn(Strings.ColumnCondValue, System.Windows.Forms.HorizontalAlignment.Left, new OwnLabelTreeTableViewRenderer(180), TextBoxTreeTableViewEditor.TextBox, false);
            #endregion
        }

        /// <summary>
        /// Existing rows go in first and the blank row last, so the blank row ends up as the final
        /// child, which is where EnsureEmptyNode and GetEmptyNode look for it.
        /// </summary>
        public void Initialize()
        {
            FillTableWithObjectValues();
            AddNewEditRow();
        }

        private void CreateConditionEntries()
        {
            // Clearing first keeps repeated calls from adding the three choices twice.
            ConditionList.Clear();
            ConditionList.Add("TRUE");
            ConditionList.Add(SystemInstances.Engine.ResourceManager.GetString(typeof(Strings), "ConditionLanguage"));
            ConditionList.Add(SystemInstances.Engine.ResourceManager.GetString(typeof(Strings), "ConditionVariable"));
        }

        private void FillTableWithObjectValues()
        {
            IUnitConversionObject unit = ParentEditor.GetConversionObject(false);
            List<IUnitConversionBase> conversionList = unit.ConversionList;

            ConversionTableNode newNode;
            IUnitConversionBase newBase;
            foreach (IUnitConversionBase entry in conversionList)
            {
                // The node gets a clone, not the stored entry.
                newBase = (IUnitConversionBase)((ICloneable)entry).Clone();
                // Entries without a conversion type use the constructor that leaves the node's
                // type index at -1.
                if (entry.ConversionType != null)
                {
                    newNode = new ConversionTableNode(this, newBase, ParentEditor.GetIndexByConversionType(entry.ConversionType));
                }
                else
                {
                    newNode = new ConversionTableNode(this, newBase);
                }
                AddRootNode(newNode);
            }
            return;
        }

        private void AddNewEditRow()
        {
            // A node built from the model alone keeps its default conversion, which has no name,
            // so IsEmpty is true for it.
            ConversionTableNode newNode = new ConversionTableNode(this);
            AddRootNode(newNode);
        }

        /// <summary>
        /// Appends a blank row when the table has no rows or when the last row has a name. For
        /// example, rows [A, B] gain a blank row, while rows [A, blank] are left alone.
        /// </summary>
        private void EnsureEmptyNode()
        {
            bool needsNewEmptyRow = true;
            if (Sentinel.ChildCount > 0)
            {
                ConversionTableNode lastNode = Sentinel.GetChild(Sentinel.ChildCount - 1) as ConversionTableNode;
                needsNewEmptyRow = !lastNode.IsEmpty;
            }
            if (needsNewEmptyRow)
                AddNewEditRow();
        }

        public UnitConversionEditor ParentEditor
        {
            get { return _parentEditor; }
        }

        /// <summary>
        /// Remove a conversion by name
        /// </summary>
        public void RemoveConversion(string name)
        {
            // An unknown name leaves the rows unchanged, but the blank-row check still runs.
            ITreeTableNode node = FindNodeByName(name);
            if (node != null)
                RemoveRootNode(node);
            EnsureEmptyNode();
        }
        /// <summary>
        /// Add a conversion
        /// </summary>
        /// <param name="newConversion"></param>
        /// <param name="iInsertIndex"></param>
        public void AddConversion(IUnitConversionBase newConversion, int iInsertIndex)
        {
            // Runs first so that ChildCount - 1 is the index of the blank last row.
            EnsureEmptyNode();

            int iIndex = ParentEditor.GetIndexByConversionType(newConversion.ConversionType);
            // A negative index inserts just before the blank row, keeping it last. With rows [A,
            // B, blank], ChildCount is 3, so -1 inserts at 2 and gives [A, B, new, blank]. A
            // non-negative index is used as given.
            InsertRootNode(iInsertIndex >= 0 ? iInsertIndex : Sentinel.ChildCount - 1,
                new ConversionTableNode(this, newConversion, iIndex));

        }
        /// <summary>
        /// Update a conversion
        /// </summary>
        internal void RefreshConversion(IUnitConversionBase conversion)
        {
            // Matches the row by the conversion's current name. Update then stores a clone of the
            // conversion together with the type index resolved from its type.
            ConversionTableNode found = FindNodeByName(conversion.ConversionName);

            int iIndex = ParentEditor.GetIndexByConversionType(conversion.ConversionType);
            found.Update(conversion, iIndex);
        }
        /// <summary>
        /// Update a conversion name
        /// </summary>
        internal void RefreshConversion(string NodeconversionName, string newName)
        {
            // Matches the row by its old name and changes only the name in place.
            ConversionTableNode found = FindNodeByName(NodeconversionName);
            found.UpdateConversionName(newName);
        }
        /// <summary>
        /// Find a specific node by conversion name
        /// </summary>
        internal ConversionTableNode FindNodeByName(string name)
        {
            // Linear scan comparing names with ==, which is ordinal and case-sensitive. Each
            // node.Conversion read returns a fresh clone. Returns the first match.
            for (int i = 0; i < Sentinel.ChildCount; i++)
            {
                ConversionTableNode node = Sentinel.GetChild(i) as ConversionTableNode;
                if (node != null && node.Conversion.ConversionName == name)
                    return node;
            }
            // Not found: return null
            return null;
        }
        /// <summary>
        /// a new entry has been added
        /// </summary>
        public event ConversionEventHandler ConversionAdded
        {
            // Reads the current delegate, builds the combined one, and lets CompareExchange
            // install it only if the field still holds the value read. If another thread changed
            // the field in between, the loop retries with the value CompareExchange returned.
            add
            {
                ConversionEventHandler oldValue;
                ConversionEventHandler newValue = ConversionAddedCalled;
                do
                {
                    oldValue = newValue;
                    newValue = System.Threading.Interlocked.CompareExchange<ConversionEventHandler>(ref
                        ConversionAddedCalled, (ConversionEventHandler)Delegate.Combine(oldValue, value), oldValue);
                }
                while (newValue != oldValue);
            }
            // Same retry loop as add, using Delegate.Remove.
            remove
            {
                ConversionEventHandler oldValue;
                ConversionEventHandler newValue = ConversionAddedCalled;
                do
                {
                    oldValue = newValue;
                    newValue = System.Threading.Interlocked.CompareExchange<ConversionEventHandler>(ref
                        ConversionAddedCalled, (ConversionEventHandler)Delegate.Remove(oldValue, value), oldValue);
                }
                while (newValue != oldValue);
            }
        }
        /// <summary>
        /// Event raised when a conversion was changed.
        /// </summary>
        public event ConversionNameEventHandler ConversionChanged
        {
            // Same compare-exchange pattern as ConversionAdded.
            add
            {
                ConversionNameEventHandler oldValue;
                ConversionNameEventHandler newValue = ConversionChangedCalled;
                do
                {
                    oldValue = newValue;
                    newValue = System.Threading.Interlocked.CompareExchange<ConversionNameEventHandler>(ref
                        ConversionChangedCalled, (ConversionNameEventHandler)Delegate.Combine(oldValue, value), oldValue);
                }
                while (newValue != oldValue);
            }
            // Same retry loop, using Delegate.Remove.
            remove
            {
                ConversionNameEventHandler oldValue;
                ConversionNameEventHandler newValue = ConversionChangedCalled;
                do
                {
                    oldValue = newValue;
                    newValue = System.Threading.Interlocked.CompareExchange<ConversionNameEventHandler>(ref
                        ConversionChangedCalled, (ConversionNameEventHandler)Delegate.Remove(oldValue, value), oldValue);
                }
                while (newValue != oldValue);
            }
        }

        /// <summary>
        /// Event raised when a conversion was changed into an empty node.
        /// </summary>
        public event ConversionEventHandler ConversionEmptyChanged
        {
            // Same compare-exchange pattern as ConversionAdded.
            add
            {
                ConversionEventHandler oldValue;
                ConversionEventHandler newValue = ConversionEmptyChangedCalled;
                do
                {
                    oldValue = newValue;
                    newValue = System.Threading.Interlocked.CompareExchange<ConversionEventHandler>(ref
                        ConversionEmptyChangedCalled, (ConversionEventHandler)Delegate.Combine(oldValue, value), oldValue);
                }
                while (newValue != oldValue);
            }
            // Same retry loop, using Delegate.Remove.
            remove
            {
                ConversionEventHandler oldValue;
                ConversionEventHandler newValue = ConversionEmptyChangedCalled;
                do
                {
                    oldValue = newValue;
                    newValue = System.Threading.Interlocked.CompareExchange<ConversionEventHandler>(ref
                        ConversionEmptyChangedCalled, (ConversionEventHandler)Delegate.Remove(oldValue, value), oldValue);
                }
                while (newValue != oldValue);
            }
        }
        /// <summary>
        /// a conversion has been deleted
        /// </summary>
        public event ConversionEventHandler ConversionDeleted
        {
            // Same compare-exchange pattern as ConversionAdded.
            add
            {
                ConversionEventHandler oldValue;
                ConversionEventHandler newValue = ConversionDeletedCalled;
                do
                {
                    oldValue = newValue;
                    newValue = System.Threading.Interlocked.CompareExchange<ConversionEventHandler>(ref
                        ConversionDeletedCalled, (ConversionEventHandler)Delegate.Combine(oldValue, value), oldValue);
                }
                while (newValue != oldValue);
            }
            // Same retry loop, using Delegate.Remove.
            remove
            {
                ConversionEventHandler oldValue;
                ConversionEventHandler newValue = ConversionDeletedCalled;
                do
                {
                    oldValue = newValue;
                    newValue = System.Threading.Interlocked.CompareExchange<ConversionEventHandler>(ref
                        ConversionDeletedCalled, (ConversionEventHandler)Delegate.Remove(oldValue, value), oldValue);
                }
                while (newValue != oldValue);
            }
        }

        /// <summary>
        /// Notify viewers about a change of a node.
        /// </summary>
        /// <param name="node">Type ConversionTableNode, node that was changed.</param>
        /// <param name="Oldname">Type string, the previous name of the conversion after a rename,
        /// otherwise an empty string.</param>
        public void RaiseConversionChanged(ConversionTableNode node, string Oldname)
        {
            if (node == null)
                throw new ArgumentNullException("node");

            // The view refresh happens before subscribers are told.
            RaiseChanged(CreateEventArgs(node));
            // A row without a name, such as the blank edit row after its type or condition is
            // changed, goes to ConversionEmptyChanged. Named rows go to ConversionChanged with the
            // old name.
            if (!node.IsEmpty)
                DoRaiseConversionChanged(node, Oldname);
            else
                DoRaiseEmptyConversionChanged(node);
        }
        /// <summary>
        /// Raise the event that a conversion was added.
        /// </summary>
        /// <param name="node">The node that was added</param>
        public void RaiseConversionAdded(ConversionTableNode node)
        {
            if (node == null)
                throw new ArgumentNullException("node");

            // Called when the blank row first gets a name.
            RaiseChanged(CreateEventArgs(node));

            if (ConversionAddedCalled != null)
                ConversionAddedCalled(node);

            // The node that was the blank row is now named, so a new blank row is appended to keep
            // one at the end.
            AddNewEditRow();
        }
        /// <summary>
        /// Raise the event that a conversion was deleted.
        /// </summary>
        /// <param name="node">The node that was deleted</param>
        public void RaiseConversionDeleted(ConversionTableNode node)
        {
            if (node == null)
                throw new ArgumentNullException("node");

            // Only notifies subscribers; the row is neither removed nor redrawn here.
            if (ConversionDeletedCalled != null)
                ConversionDeletedCalled(node);
        }
        /// <summary>
        /// Raise the event that just the view has to be refreshed. for function refreshconversion
        /// </summary>
        /// <param name="node">The node to refresh</param>
        public void RaiseChangedForView(ConversionTableNode node)
        {
            // Redraws the row without raising any conversion event.
            RaiseChanged(CreateEventArgs(node));
        }
        /// <summary>
        /// Raise the event that a conversion was changed.
        /// </summary>
        /// <param name="node">The node that was changed</param>
        /// <param name="Oldname">the previous name of the conversion</param>
        private void DoRaiseConversionChanged(ConversionTableNode node, string Oldname)
        {
            if (node == null)
                throw new ArgumentNullException("node");
            if (ConversionChangedCalled != null)
                ConversionChangedCalled(node, Oldname);
        }
        /// <summary>
        /// Raise the event that a conversion was changed into an empty node.
        /// </summary>
        /// <param name="node">The node that was changed</param>
        private void DoRaiseEmptyConversionChanged(ConversionTableNode node)
        {
            if (node == null)
                throw new ArgumentNullException("node");
            if (ConversionEmptyChangedCalled != null)
                ConversionEmptyChangedCalled(node);
        }
        /// <summary>
        /// Create the event arguments for the given node.
        /// </summary>
        private TreeTableModelEventArgs CreateEventArgs(ConversionTableNode node)
        {
            if (node == null)
                throw new ArgumentNullException("node");
            // The event arguments give Sentinel as parent and the node's current position, so the
            // node must be a Sentinel child for the index to mean anything.
            return new TreeTableModelEventArgs(Sentinel, Sentinel.GetIndex(node), node);

        }
        /// <summary>
        /// Do a search in table getting the requested conversion.
        /// </summary>
        /// <param name="id">Requested ConversionId</param>
        /// <returns>nodes of type TreeTableNode</returns>
        internal ConversionTableNode GetNodeByConversionId(int id)
        {
            // Same scan as FindNodeByName, but matching on ConversionId. Returns null when no row
            // matches.
            for (int i = 0; i < Sentinel.ChildCount; i++)
            {
                ConversionTableNode node = Sentinel.GetChild(i) as ConversionTableNode;
                if (node != null && node.Conversion.ConversionId == id)
                    return node;
            }
            // Not found: return null
            return null;
        }
        /// <summary>
        /// Get the empty node of the table.
        /// </summary>
        /// <returns>node object, type of node name TreeTableNode</returns>
        internal ConversionTableNode GetEmptyNode()
        {
            // The check guarantees a blank last row, which is then returned.
            EnsureEmptyNode();
            return (ConversionTableNode)Sentinel.GetChild(Sentinel.ChildCount - 1);
        }
    }
}
