// Stand-in for the IDE platform: a group box whose content folds away (the stand-in shows it unfolded).
namespace PELTELOR.ElreVia.Controls.Controls
{
    public class ExpandableGroupBox : System.Windows.Forms.GroupBox
    {
        /// <summary>Whether the user may fold it (the stand-in keeps it unfolded).</summary>
        public bool Collapsible { get; set; }

        /// <summary>The height when unfolded.</summary>
        public int ExpandedHeight { get; set; }

        /// <summary>Whether it is folded (the stand-in keeps showing its content).</summary>
        public bool Collapsed { get; set; }

        /// <summary>The font of the header (the group box's text).</summary>
        public System.Drawing.Font HeaderFont { get; set; }

        public string HeaderTooltip { get; set; }
    }
}
