namespace PELTELOR.ElreVia.VisualObject
{
    /// <summary>
    /// The versions of the source-position contract that 138's <see cref="VisualSourcePosition"/>
    /// implements (a position in a visualisation behind a piece of generated code), a position of
    /// the language model; each later version extends the one before.
    /// </summary>
    public interface IVisualSourcePosition : Core.LanguageModel.IExprementPosition { }

    public interface IVisualSourcePosition2 : IVisualSourcePosition { }

    public interface IVisualSourcePosition3 : IVisualSourcePosition2 { }

    public interface IVisualSourcePosition4 : IVisualSourcePosition3 { }

    public interface IVisualSourcePosition5 : IVisualSourcePosition4 { }

    public interface IVisualSourcePosition6 : IVisualSourcePosition5 { }

    public interface IVisualSourcePosition7 : IVisualSourcePosition6 { }

    public interface IVisualSourcePosition8 : IVisualSourcePosition7 { }

    public interface IVisualSourcePosition9 : IVisualSourcePosition8 { }

    public interface IVisualSourcePosition10 : IVisualSourcePosition9 { }
}
