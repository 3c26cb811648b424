// Stand-in for the IDE platform: the model of a property view over a provider's nodes.
namespace PELTELOR.ElreVia.Controls.Controls
{
    public interface IPropertyModel
    {
        IPropertyModelProvider PropertyModelProvider { get; set; }

        /// <summary>Tells the listeners that the user gave the nodes these values (pairwise).</summary>
        void ChangeProperties(IPropertyNode[] nodes, System.Collections.ArrayList values);
    }
}
