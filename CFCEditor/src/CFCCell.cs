using System;
using System.Collections.Generic;
using System.Drawing;
using PELTELOR.ElreVia.CFCObject;
using PELTELOR.ElreVia.Controls.Controls;
using PELTELOR.ElreVia.InputAssistant;
using PELTELOR.ElreVia.Utilities;

namespace PELTELOR.ElreVia.CFCEditor
{
    /// <summary>
    /// The base of the editor's cells: a cell that shows one item of the chart, found by its id.
    /// Its input assistant works on its target text cell (an element's name text, a pin's text).
    /// </summary>
    internal abstract class CFCCell : GfxCell
    {
        protected CFCCell(GfxEdAdapter adapter, long nItemId)
        {
            Adapter = adapter;
            ItemId = nItemId;
        }

        internal GfxEdAdapter Adapter { get; }

        public long ItemId { get; }

        /// <summary>The item of the chart that the cell shows, or null when it is gone.</summary>
        public ICFCItem ItemInCFC
        {
            get { return Adapter.Host.ImplementationObject.Find(ItemId); }
        }

        /// <summary>The text cell that the input assistant fills in for this cell, or null.</summary>
        protected virtual CFCTextCell GetInputAssistantTargetCell()
        {
            return null;
        }

        public IInputAssistantCategory[] InputAssistantCategories
        {
            get
            {
                CFCTextCell target = GetInputAssistantTargetCell();
                ICFCItem item = target != null ? target.ItemInCFC : null;
                return item != null ? item.InputAssistantCategories : null;
            }
        }

        /// <summary>Puts the text that the input assistant chose into the target text cell.</summary>
        public void InputAssistantCompleted(string stText)
        {
            CFCTextCell target = GetInputAssistantTargetCell();
            if (target != null)
                target.DoEdit(stText);
        }

        /// <summary>The range of the cell's text as a source position (the item's id and the offset 0); false for a cell without text.</summary>
        public bool GetBeginEndFBDRange(out long position, out short length)
        {
            ICFCText text = ItemInCFC as ICFCText;
            position = PositionHelper.CombinePosition(ItemId, 0);
            length = text != null ? (short)Math.Min(text.Text.Length, short.MaxValue) : (short)0;
            return text != null;
        }
    }
}
