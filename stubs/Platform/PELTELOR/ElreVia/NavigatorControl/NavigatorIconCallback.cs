// Stand-in for the IDE platform: gives another icon for a navigator node.
using System.Drawing;
using PELTELOR.ElreVia.Core.Objects;

namespace PELTELOR.ElreVia.NavigatorControl
{
    public delegate Icon NavigatorIconCallback(INavigatorControl control, IMetaObjectStub metaObject);
}
