// Stand-in for the IDE platform: the option storage with live option files shared by IDE instances.
namespace PELTELOR.ElreVia.Core.Options
{
    public interface IOptionStorage3 : IOptionStorage2
    {
        void InitLiveOptionHandler();

        void UnregisterLiveOptionHandler();
    }
}
