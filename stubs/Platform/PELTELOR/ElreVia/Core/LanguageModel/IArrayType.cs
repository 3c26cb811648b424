// Stand-in for the IDE platform: an array type with its dimensions.
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public interface IArrayType : IType
    {
        IArrayDimension[] Dimensions { get; }

        /// <summary>The type of the elements.</summary>
        IType Base { get; }
    }
}
