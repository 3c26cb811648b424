// Stand-in for the IDE platform: one dimension of an array type (lower..upper).
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public interface IArrayDimension
    {
        /// <summary>The count of elements (upper - lower + 1); bError is set when a bound is no integer literal.</summary>
        int Range(ref bool bError, IScope scope);

        IExpression LowerBorder { get; }

        IExpression UpperBorder { get; }
    }
}
