// Stand-in for the SandBar toolbar library: an item of a toolbar.
using System.ComponentModel;

namespace TD.SandBar
{
    public abstract class ToolbarItemBase : Component
    {
        public string Text { get; set; } = string.Empty;
    }
}
