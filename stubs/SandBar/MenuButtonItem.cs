// Stand-in for the SandBar toolbar library: an entry of a menu.
using System;
using System.Drawing;

namespace TD.SandBar
{
    public class MenuButtonItem
    {
        public MenuButtonItem()
        {
        }

        public MenuButtonItem(string stText, EventHandler activate)
        {
            Text = stText;
            Activate += activate;
        }

        public string Text { get; set; } = string.Empty;

        public Icon Icon { get; set; }

        public bool BeginGroup { get; set; }

        public bool Checked { get; set; }

        public bool Enabled { get; set; } = true;

        public event EventHandler Activate;

        public void PerformActivate()
        {
            Activate?.Invoke(this, EventArgs.Empty);
        }
    }
}
