// Stand-in for the IDE platform: the keys of the attributes that every cell of the graphics editor has.
namespace PELTELOR.ElreVia.Controls.Controls
{
    public static class StandardCellAttributes
    {
        public const string FORE_COLOR = "ForeColor";

        public const string BACK_COLOR = "BackColor";

        public const string FONT = "Font";
    }
}
