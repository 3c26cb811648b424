// Stand-in for the IDE platform: the nodes whose values changed and their new values (pairwise).
namespace PELTELOR.ElreVia.Controls.Controls
{
    public class PropertyModelEventArgs : System.EventArgs
    {
        public PropertyModelEventArgs(IPropertyNode[] nodes, System.Collections.ArrayList values)
        {
            PropertyNodes = nodes;
            Values = values;
        }

        public IPropertyNode[] PropertyNodes { get; }

        public System.Collections.ArrayList Values { get; }
    }
}
