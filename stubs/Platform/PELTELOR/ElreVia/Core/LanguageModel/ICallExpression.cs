// Stand-in for the IDE platform: a call expression of the IEC compiler's language model.
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public interface ICallExpression : IExpression
    {
        /// <summary>The assignments of the arguments to the inputs, before the call.</summary>
        IAssignmentExpression[] InputAssigns { get; }
        /// <summary>The assignments of the outputs, after the call.</summary>
        IAssignmentExpression[] OutputAssigns { get; }
        /// <summary>The condition of a conditional call; null for others.</summary>
        IExpression Condition { get; }
        /// <summary>Where the call's result lies in the scratch area of the caller.</summary>
        int ScratchOffset { get; }
    }
}
