// Stand-in for the SandBar toolbar library: an entry of a menu.
using System;
using System.Drawing;

namespace TD.SandBar
{
    public class MenuButtonItem
    {
        public string Text { get; set; } = string.Empty;

        public Icon Icon { get; set; }

        public bool BeginGroup { get; set; }

        public bool Checked { get; set; }

        public event EventHandler Activate;

        public void PerformActivate()
        {
            Activate?.Invoke(this, EventArgs.Empty);
        }
    }
}
