using PELTELOR.ElreVia.Controls.Controls;
using PELTELOR.ElreVia.Core.Objects;

namespace PELTELOR.ElreVia.NavigatorControl
{
    /// <summary>Shows a node of the project model by its object's name (the project's node by the project's name).</summary>
    class ObjectNodeRenderer : LabelTreeTableViewRenderer
    {
        public static readonly ObjectNodeRenderer Singleton = new ObjectNodeRenderer();

        public override string GetText(object value) => value is IMetaObjectStub ? ((IMetaObjectStub)value).Name : base.GetText(value);
    }
}
