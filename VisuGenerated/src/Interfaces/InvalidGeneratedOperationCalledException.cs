// The error that generated code raises when the host calls an operation that it does not support (VisuClientManager.AddClient).
namespace PELTELOR.ElreVia.VisuGenerated
{
    public class InvalidGeneratedOperationCalledException : System.InvalidOperationException
    {
        /// <summary>operation names the call that is not supported, as the thrower passes it ("Visufbclientmanager.AddClient").</summary>
        public InvalidGeneratedOperationCalledException(string operation)
            : base(operation)
        {
        }
    }
}
