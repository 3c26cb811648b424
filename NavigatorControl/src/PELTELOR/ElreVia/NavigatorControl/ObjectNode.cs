using System;
using PELTELOR.ElreVia.Controls.Controls;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Objects;

namespace PELTELOR.ElreVia.NavigatorControl
{
    /// <summary>A node of the project navigator: one object of a project. Its value is the object's description.</summary>
    public class ObjectNode : NavigatorNode
    {
        private readonly ITreeTableNode _parent;

        public ObjectNode(ProjectModel model, Guid objectGuid, ITreeTableNode parent) : base(model)
        {
            ObjectGuid = objectGuid;
            _parent = parent;
        }

        public Guid ObjectGuid { get; }

        public override ITreeTableNode Parent => _parent;

        public override int Index => _parent.GetIndex(this);

        private IMetaObjectStub Stub => SystemInstances.ObjectMgr.GetMetaObjectStub(Model.GetEffectiveProjectHandle(), ObjectGuid);

        public Type ObjectType => Stub.ObjectType;

        /// <summary>The name of the object as the project holds it.</summary>
        public string OrgName => Stub.Name;

        public override object GetValue(int nColumnIndex) => Stub;

        public override bool IsEditable(int nColumnIndex) => !Model.ReadOnly;

        /// <summary>Renames the object.</summary>
        public override void SetValue(int nColumnIndex, object value) => SystemInstances.ObjectMgr.RenameObject(Model.GetEffectiveProjectHandle(), ObjectGuid, (string)value);
    }
}
