using PELTELOR.ElreVia.Core.LanguageModel;

namespace PELTELOR.ElreVia.LanguageModelUtilities
{
    /// <summary>A piece of a declaration as text: plain text, an expression or a user-defined type.</summary>
    public interface IAttributedString
    {
        string Text { get; }
    }

    public interface IPlainTextAttributedString : IAttributedString
    {
    }

    /// <summary>An expression of a declaration; Available: it names a declaration of the precompile set.</summary>
    public interface IExpressionAttributedString : IAttributedString
    {
        IExpression Expression { get; }

        bool Available { get; }
    }

    public interface IUserdefTypeAttributedString : IAttributedString
    {
        IUserdefType UserdefType { get; }

        bool Available { get; }
    }
}
