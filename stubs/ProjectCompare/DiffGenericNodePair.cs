// Stand-in for the IDE platform: a pair of compare nodes, one of each side.
namespace PELTELOR.ElreVia.ProjectCompare.Contents.Impl
{
    public class DiffGenericNodePair : IDiffGenericNodePair
    {
        public DiffGenericNodePair(IDiffGenericNode left, IDiffGenericNode right)
        {
            Left = left;
            Right = right;
        }

        public IDiffGenericNode Left { get; }

        public IDiffGenericNode Right { get; }
    }
}
