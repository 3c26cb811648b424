// Stand-in for the IDE platform: a later version of the signature interface.
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public interface ISignature2 : ISignature
    {
        /// <summary>The block that it EXTENDS, or null.</summary>
        IExpression BaseExpression { get; }

        /// <summary>The interfaces that it IMPLEMENTS, or null.</summary>
        IExpression[] InterfaceExpressions { get; }
    }
}
