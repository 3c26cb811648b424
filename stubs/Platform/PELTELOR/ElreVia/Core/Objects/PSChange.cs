// Stand-in for the IDE platform: one change of a project's structure.
namespace PELTELOR.ElreVia.Core.Objects
{
    public class PSChange
    {
        public PSChange(PSChangeAction action, IPSNode affectedNode)
        {
            Action = action;
            AffectedNode = affectedNode;
        }

        public PSChangeAction Action { get; }

        public IPSNode AffectedNode { get; }
    }
}
