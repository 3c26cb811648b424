using System;

namespace PELTELOR.ElreVia.NavigatorControl
{
    /// <summary>Names the node that the project model added.</summary>
    public class ObjectNodeEventArgs : EventArgs
    {
        public ObjectNodeEventArgs(ObjectNode objectNode)
        {
            ObjectNode = objectNode;
        }

        public ObjectNode ObjectNode { get; }
    }
}
