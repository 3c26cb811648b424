// Stand-in for the IDE platform: the main window, handed to a plug-in as the owner of its dialogs.
using PELTELOR.ElreVia.Core.Views;

namespace PELTELOR.ElreVia.Core.ComponentModel
{
    public interface IFrameFormProxy
    {
        IWinFormWrapper FrameForm { get; }
    }
}
