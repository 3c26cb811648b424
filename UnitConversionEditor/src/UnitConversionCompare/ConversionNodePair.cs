using PELTELOR.ElreVia.ProjectCompare;

namespace PELTELOR.ElreVia.UnitConversionEditor.UnitConversionCompare
{
    /// <summary>Two nodes of this compare view that the content provider takes over together.</summary>
    internal class ConversionNodePair : IDiffGenericNodePair
    {
        internal ConversionNodePair(IDiffGenericNode left, IDiffGenericNode right)
        {
            Left = left;
            Right = right;
        }

        public IDiffGenericNode Left { get; }

        public IDiffGenericNode Right { get; }
    }
}
