using PELTELOR.ElreVia.Controls.Controls;

namespace PELTELOR.ElreVia.DeviceEditorCIP
{
    /// <summary>
    /// Shows the text of a parameter's cell.
    /// </summary>
    internal class MyLabelTreeTableViewRenderer : LabelTreeTableViewRenderer
    {
        public static readonly ITreeTableViewRenderer NormalString = new MyLabelTreeTableViewRenderer();
    }
}
