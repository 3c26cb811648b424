// Stand-in for the IDE platform: a change of property values.
namespace PELTELOR.ElreVia.Controls.Controls
{
    public delegate void PropertyModelEventHandler(object sender, PropertyModelEventArgs e);
}
