// Stand-in for the IDE platform: a page of the options dialog, for one area of the option storage.
using System.Windows.Forms;

namespace PELTELOR.ElreVia.Core.Options
{
    public interface IOptionEditor
    {
        OptionRoot OptionRoot { get; }

        /// <summary>The name of the page in the options dialog.</summary>
        string Name { get; }

        /// <summary>A new control of the page.</summary>
        Control CreateControl();

        /// <summary>Applies the page's control; false with a message and the control to fix when it cannot.</summary>
        bool Save(Control control, ref string stMessage, ref Control failedControl);
    }
}
