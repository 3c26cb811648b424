// Stand-in for the IDE platform: the structure of a project: the object manager tells each object added or removed.
using System;
namespace PELTELOR.ElreVia.Core.Objects
{
    public class ProjectStructure : IProjectStructure
    {
        public event EventHandler<PSChangedEventArgs> Changed;

        /// <summary>Gives the node of an object of the project; set by the object manager.</summary>
        internal Func<Guid, IPSNode> Find { get; set; }

        public IPSNode FindNode(Guid objectGuid, bool bRecursive) => Find?.Invoke(objectGuid);

        internal void Raise(PSChange change) => Changed?.Invoke(this, new PSChangedEventArgs(new[] { change }));
    }
}
