// Stand-in for the IDE platform: the main window seen as a Windows Forms owner.
namespace PELTELOR.ElreVia.Core.Views
{
    public interface IWinFormWrapper : System.Windows.Forms.IWin32Window
    {
    }
}
