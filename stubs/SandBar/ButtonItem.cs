// Stand-in for the SandBar toolbar library: a toolbar button that raises Activate when clicked.
using System;
using System.Drawing;

namespace TD.SandBar
{
    public class ButtonItem : ToolbarItemBase
    {
        public event EventHandler Activate;

        public string ToolTipText { get; set; }

        public Icon Icon { get; set; }

        public bool Enabled { get; set; } = true;

        /// <summary>The button starts a new group: a gap is left before it.</summary>
        public bool BeginGroup { get; set; }

        public void PerformClick()
        {
            if (Enabled)
                Activate?.Invoke(this, EventArgs.Empty);
        }
    }
}
