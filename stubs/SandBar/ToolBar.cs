// Stand-in for the SandBar toolbar library: a toolbar; it shows the icons and texts of its items in a
// row, and a click on a button activates it.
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

        /// <summary>
        /// The renderer is only stored, since OnPaint draws every item itself and never reads it,
        /// whereas SandBar draws the bar and its items through the renderer that is set.
        /// </summary>
        public WhidbeyRenderer Renderer { get; set; }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            int x = 4;
            foreach (ToolbarItemBase item in Items)
            {
                ButtonItem button = item as ButtonItem;
                if (button != null && button.BeginGroup)
                    x += 8;
                if (button?.Icon != null)
                {
                    e.Graphics.DrawIcon(button.Icon, new Rectangle(x, 4, 16, 16));
                    if (!button.Enabled)
                        using (Brush veil = new SolidBrush(Color.FromArgb(160, BackColor)))
                            e.Graphics.FillRectangle(veil, x, 4, 16, 16);
                }
                TextRenderer.DrawText(e.Graphics, item.Text, Font, new Point(x + IconWidth(item), 4), button == null || button.Enabled ? ForeColor : SystemColors.GrayText);
                x += Width(item);
            }
        }

        private static int IconWidth(ToolbarItemBase item) => (item as ButtonItem)?.Icon != null ? 20 : 0;

        private int Width(ToolbarItemBase item) => IconWidth(item) + (item.Text.Length == 0 ? 4 : TextRenderer.MeasureText(item.Text, Font).Width + 8);

        /// <summary>A click on a button activates the button.</summary>
        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            int x = 4;
            foreach (ToolbarItemBase item in Items)
            {
                ButtonItem button = item as ButtonItem;
                if (button != null && button.BeginGroup)
                    x += 8;
                if (e.X >= x && e.X < x + Width(item))
                {
                    button?.PerformClick();
                    return;
                }
                x += Width(item);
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
