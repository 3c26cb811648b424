using PELTELOR.ElreVia.Core.LanguageModel;

namespace PELTELOR.ElreVia.LanguageModelUtilities
{
    /// <summary>Where constant expressions and initial values are evaluated: the precompiled declarations of an application, seen from a scope.</summary>
    public interface IEvaluationContext
    {
        /// <summary>The declarations of the application; null when there is no application.</summary>
        IPreCompileContext9 PreCompileContext { get; }

        /// <summary>The signature whose declarations are seen first (a POU, a type, a variable list); null: the application's globals only.</summary>
        ISignature Scope { get; }
    }
}
