// Stand-in for the IDE platform: the main window.
using System.Windows.Forms;

namespace PELTELOR.ElreVia.Core.Views
{
    public interface IFrame
    {
        Form Form { get; }
    }
}
