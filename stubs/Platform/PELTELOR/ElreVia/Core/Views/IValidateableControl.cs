// Stand-in for the IDE platform: a wizard page that checks its input before the wizard goes on.
namespace PELTELOR.ElreVia.Core.Views
{
    public interface IValidateableControl
    {
        bool Validate(ref string stMessage, ref System.Windows.Forms.Control failedControl);
    }
}
