// Stand-in for the IDE platform: which part of a tree table cell a bounds request means.
namespace PELTELOR.ElreVia.Controls.Controls
{
    public enum CellBoundsPortion
    {
        Whole,
        CELL_CONTENT_AND_EDITOR_AND_LABEL,
        All,
        EntireCell,
        Largest,
        Cell,
        /// <summary>The part of the cell where its editor shows the value.</summary>
        EditorValueBounds,
        /// <summary>The cell's column in the row.</summary>
        Column,
        /// <summary>The part of the cell that shows its text.</summary>
        Text,
        /// <summary>Where an editor control of the cell goes.</summary>
        Editor,
    }
}
