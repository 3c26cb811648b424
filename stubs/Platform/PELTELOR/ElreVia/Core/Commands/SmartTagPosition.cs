// Stand-in for the IDE platform: where the caret stands at a smart tag's word.
namespace PELTELOR.ElreVia.Core.Commands
{
    public enum SmartTagPosition
    {
        /// <summary>The caret is in the word.</summary>
        Inside,
        /// <summary>The caret is just behind the word.</summary>
        Tail,
    }
}
