// Stand-in for the IDE platform: a node of a property tree, holding one property.
namespace PELTELOR.ElreVia.Controls.Controls
{
    public interface IPropertyNode : ITreeTableNode
    {
        IPropertyItem PropertyItem { get; set; }

        void AppendChild(IPropertyNode node);
    }
}
