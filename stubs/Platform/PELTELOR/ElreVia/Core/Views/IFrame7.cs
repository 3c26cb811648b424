// Stand-in for the IDE platform: the main window that can put its layout back to the default.
namespace PELTELOR.ElreVia.Core.Views
{
    public interface IFrame7 : IFrame
    {
        void ResetWindowLayout();
    }
}
