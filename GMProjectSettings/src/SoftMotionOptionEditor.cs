/*
 * Supplies the project-level soft-motion options page: the host gets the page from CreateControl
 * and later passes that same control to Save.
 */
namespace Lorvolin.GMProgrammer.GMProjectSettings.SoftMotionOptionEditor
{
    using System.Windows.Forms;
    using PELTELOR.ElreVia.Core.Components;
    using PELTELOR.ElreVia.Core.Options;
    using GMCommon;

    /// <summary>
    /// The project options page of the soft-motion version (SoftMotionSetting).
    /// </summary>
    [TypeGuid("{4A6D2E98-1F3B-4C75-9E60-D8B2A7C51F34}")]
    public class SoftMotionOptionEditor : IOptionEditor
    {
        public OptionRoot OptionRoot => OptionRoot.Project;

        public string Name => GMCommon.Properties.Resources.SettingsSoftMotionPageName;

        public Control CreateControl()
        {
            return new SoftMotionSetting();
        }

        public bool Save(Control control, ref string stMessage, ref Control failedControl)
        {
            // Save succeeds only if the page's Validate does, and Validate fills in the message
            // and the failing control; any other control type fails the cast.
            return ((SoftMotionSetting)control).Validate(ref stMessage, ref failedControl);
        }
    }
}
