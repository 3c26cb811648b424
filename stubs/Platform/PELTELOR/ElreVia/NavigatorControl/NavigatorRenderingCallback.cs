// Stand-in for the IDE platform: changes the text, colours and icons of a navigator node.
using System.Drawing;
using PELTELOR.ElreVia.Core.Objects;

namespace PELTELOR.ElreVia.NavigatorControl
{
    public delegate void NavigatorRenderingCallback(INavigatorControl control, IMetaObjectStub metaObject, object data, ref string stText,
        ref Color foreColor, ref Color backColor, ref FontStyle fontStyle, ref Icon[] decoratingIcons);
}
