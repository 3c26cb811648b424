namespace PELTELOR.ElreVia.NavigatorControl
{
    /// <summary>A hit of a search in the project navigator.</summary>
    class FindResultObjectNode
    {
        public FindResultObjectNode(ObjectNode objectNode)
        {
            ObjectNode = objectNode;
        }

        public ObjectNode ObjectNode { get; }
    }
}
