// Stand-in for the IDE platform: where the data of a variable or POU lies: an area and an offset.
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public interface IDataLocation
    {
        int Area { get; }
        int Offset { get; }
        /// <summary>Whether the offset is relative to the frame of the POU instead of the area.</summary>
        bool IsRelativ { get; }
    }
}
