/*
 * Event data holding the ids of the items selected now, fixed at construction.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using PELTELOR.ElreVia.CFCObject;
using PELTELOR.ElreVia.Controls.Controls;
using PELTELOR.ElreVia.InputAssistant;
using PELTELOR.ElreVia.Utilities;

namespace PELTELOR.ElreVia.CFCEditor
{
    /// <summary>The items that are selected in the editor now.</summary>
    public class CFCSelectionChangedEventArgs : EventArgs
    {
        public CFCSelectionChangedEventArgs(long[] selectedItemIds)
        {
            // A null array becomes an empty one, so handlers can always enumerate SelectedItemIds
            // without a null check.
            SelectedItemIds = selectedItemIds ?? new long[0];
        }

        public long[] SelectedItemIds { get; }
    }
}
