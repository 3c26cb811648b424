/*
 * Pairs generator elements with a visitor: Generate hands an element to a visitor, which has one
 * visit overload per element kind.
 */
namespace PELTELOR.ElreVia.VisualObject.CodeGeneration.Utils
{
    public interface IStGeneratorElement
    {
        void Generate(IStGeneratorVisitor visitor);
    }

    public interface IStGeneratorVisitor
    {
        void visit(IStStatement elem);
        void visit(MethodHelper mh);
        void visit(FbHelper fb);
        void visit(DeclarationHelper dh);
    }
}
