using PELTELOR.ElreVia.Controls.Controls;
using PELTELOR.ElreVia.Core;

namespace PELTELOR.ElreVia.NavigatorControl
{
    /// <summary>The project's node at the top of the navigator, above the objects at the top of the project. Its value is the project's name.</summary>
    class TopLevelNode : NavigatorNode
    {
        public TopLevelNode(ProjectModel model) : base(model)
        {
        }

        public override ITreeTableNode Parent => null;

        public override int Index => Model.UnderlyingModel.Sentinel.GetIndex(this);

        public override object GetValue(int nColumnIndex) => SystemInstances.Engine.Projects.GetProjectByHandle(Model.GetEffectiveProjectHandle())?.Name;

        public override bool IsEditable(int nColumnIndex) => false;

        public override void SetValue(int nColumnIndex, object value)
        {
        }
    }
}
