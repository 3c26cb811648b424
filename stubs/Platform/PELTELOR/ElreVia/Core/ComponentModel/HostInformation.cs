// Stand-in for the IDE platform: the profile's name and the main window, as the component model injects them.
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Views;

namespace PELTELOR.ElreVia.Core.ComponentModel
{
    internal class HostInformation : IProfileInformation, IFrameFormProxy
    {
        public string ProfileName => ComponentManager.Singleton.ActiveProfileName;

        public IWinFormWrapper FrameForm => SystemInstances.FrameForm as IWinFormWrapper;
    }
}
