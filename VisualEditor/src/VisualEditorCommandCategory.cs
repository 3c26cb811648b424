/*
 * Defines the menu category of the visual editor's commands. The static Guid repeats the value in
 * the TypeGuid attribute, so the two must be changed together.
 */
using PELTELOR.ElreVia.Core.Commands;
using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.VisualEditor
{
    /// <summary>The menu of the visual editor's commands.</summary>
    [TypeGuid("{4B1E6D20-93A7-4C5F-8E2D-07F6A1C9B384}")]
    public class VisualEditorCommandCategory : ICommandCategory
    {
        public static readonly System.Guid Guid = new System.Guid("{4B1E6D20-93A7-4C5F-8E2D-07F6A1C9B384}");

        public string Text => Strings.VisualEditorCommandCategory_Text;

        public string Description => Strings.VisualEditorCommandCategory_Text;
    }
}
