// Stand-in for the SandBar toolbar library: a menu bar; it holds the menus that its owner shows.
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace TD.SandBar
{
    public class MenuBar : Control
    {
        public Guid Guid { get; set; }

        public Form OwnerForm { get; set; }

        public List<MenuBarItem> Items { get; } = new List<MenuBarItem>();

        public WhidbeyRenderer Renderer { get; set; }
    }
}
