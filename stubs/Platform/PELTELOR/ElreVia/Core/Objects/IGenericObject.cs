// Stand-in for the IDE platform: an object whose content the search can read as text.
namespace PELTELOR.ElreVia.Core.Objects
{
    public interface IGenericObject
    {
        string GetContentString(ref long nPosition, ref int nLength, bool bWord);
    }
}
