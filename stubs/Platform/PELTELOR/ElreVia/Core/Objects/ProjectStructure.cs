// Stand-in for the IDE platform: the structure of a project: the object manager tells each object added or removed.
using System;
namespace PELTELOR.ElreVia.Core.Objects
{
    public class ProjectStructure : IProjectStructure
    {
        private readonly Func<Guid, IPSNode> _findNode;

        public ProjectStructure(Func<Guid, IPSNode> findNode)
        {
            _findNode = findNode;
        }

        public event EventHandler<PSChangedEventArgs> Changed;

        public IPSNode FindNode(Guid objectGuid, bool bRecursive) => _findNode(objectGuid);

        internal void Raise(PSChange change) => Changed?.Invoke(this, new PSChangedEventArgs(new[] { change }));
    }
}
