// Stand-in for the IDE platform: where the data of a variable or POU lies: an area and an offset.
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public interface IDataLocation
    {
        int Area { get; }
        long Offset { get; }
    }
}
