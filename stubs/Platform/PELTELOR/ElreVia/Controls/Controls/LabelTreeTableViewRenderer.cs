// Stand-in for the IDE platform: shows a cell's value as text.
namespace PELTELOR.ElreVia.Controls.Controls
{
    public class LabelTreeTableViewRenderer
    {
        public static readonly LabelTreeTableViewRenderer NormalString = new LabelTreeTableViewRenderer();

        /// <summary>The text that the view shows for a cell's value.</summary>
        public virtual string GetText(object value) => value?.ToString() ?? string.Empty;
    }
}
