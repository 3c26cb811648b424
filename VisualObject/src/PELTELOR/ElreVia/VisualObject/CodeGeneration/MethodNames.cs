/*
 * Holds the method name constant that code generation refers to.
 */
namespace PELTELOR.ElreVia.VisualObject.CodeGeneration
{
    internal static class MethodNames
    {
        public const string InitializeInterface = "InitializeInterface";
    }
}
