/*
 * A toolbar command that adds an empty text entry under a generated, unused key to the style being
 * edited; MainForm redraws the grid after it runs.
 */
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.VisualStyles;

namespace PELTELOR.VisualStylesEditor.Commands
{
    /// <summary>Adds an entry to the style, a text entry under a new key.</summary>
    [TypeGuid("{6D8E0F2A-3B4C-4E97-A1D5-7F9B2C4E6D85}")]
    public class StyleCreateSiblingEntryCommand : StdCommand
    {
        protected override string ResourceName => "StyleCreateSiblingEntry";
        protected override string GroupResourceName => "Styles";
        public override int Ordinal => 30001;

        public override void Execute(MainForm form)
        {
            IVisualizationStyleEntry entry;
            // The search starts at count + 1 and skips keys already taken. For example, with
            // Entry1 and Entry3 (count 2) it tries Entry3, finds it taken, and uses Entry4.
            int n = form.Style.StyleEntries.Count + 1;
            while (form.Style.TryGetEntry("Entry" + n, out entry))
                n++;
            form.Style.SetEntry("Entry" + n, VisualizationStyleEntryType.String, string.Empty);
        }
    }
}
