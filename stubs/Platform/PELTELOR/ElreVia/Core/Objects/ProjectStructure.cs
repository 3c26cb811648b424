// Stand-in for the IDE platform: the structure of a project: the object manager tells each object added or removed.
using System;
namespace PELTELOR.ElreVia.Core.Objects
{
    public class ProjectStructure : IProjectStructure
    {
        public event EventHandler<PSChangedEventArgs> Changed;

        internal void Raise(PSChange change) => Changed?.Invoke(this, new PSChangedEventArgs(new[] { change }));
    }
}
