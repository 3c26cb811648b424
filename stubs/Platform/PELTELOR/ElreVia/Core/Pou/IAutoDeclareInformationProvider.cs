// Stand-in for the IDE platform: an object that tells auto declare its application and POU.
namespace PELTELOR.ElreVia.Core.Pou
{
    public interface IAutoDeclareInformationProvider
    {
        IAutoDeclareContext GetAutoDeclareContext();
    }
}
