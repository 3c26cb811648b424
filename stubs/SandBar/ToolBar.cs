// Stand-in for the SandBar toolbar library: a toolbar; it shows the texts of its items in a row.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace TD.SandBar
{
    public class ToolBar : Control
    {
        public ToolBar()
        {
            Items = new ItemCollection(this);
            Height = 24;
        }

        public Guid Guid { get; set; }

        public ItemCollection Items { get; }

        public WhidbeyRenderer Renderer { get; set; }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            float x = 4;
            foreach (ToolbarItemBase item in Items)
            {
                TextRenderer.DrawText(e.Graphics, item.Text, Font, new Point((int)x, 4), ForeColor);
                x += TextRenderer.MeasureText(item.Text, Font).Width + 8;
            }
        }

        public class ItemCollection : List<ToolbarItemBase>
        {
            private readonly ToolBar _owner;

            internal ItemCollection(ToolBar owner)
            {
                _owner = owner;
            }

            public void AddRange(ToolbarItemBase[] items)
            {
                base.AddRange(items);
                _owner.Invalidate();
            }
        }
    }
}
