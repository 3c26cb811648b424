// Stand-in for the IDE platform: the choice of the feature settings profile. Batch words "features":
// no arguments list the profiles (the one in use marked *); "use NAME" chooses one; "get GROUP
// FEATURE" tells whether a feature is on or off in the profile in use.
using System;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Messages;
using PELTELOR.ElreVia.Core.Options;

namespace PELTELOR.ElreVia.Core.Commands
{
    [TypeGuid("{C3A8E0D2-5B19-4F7E-A64C-0D2B9E8F1A75}")]
    public class FeaturesCommand : MenuCommand
    {
        public override Guid Category => new Guid("{8F1C2A57-4D3E-4B6A-9E07-C5D8A1B2F364}");

        public override string[] BatchCommand => new[] { "features" };

        public override string Name => "Feature sets";

        public override string Description => "Lists and chooses the feature settings profiles";

        public override void ExecuteBatch(string[] arguments)
        {
            FeatureSettingsManager manager = (FeatureSettingsManager)ComponentManager.Singleton.GetSystemInstance(typeof(IFeatureSettingsManager).FullName);
            if (arguments.Length >= 2 && arguments[0] == "use")
            {
                manager.SetActiveProfile(arguments[1]);
            }
            else if (arguments.Length >= 3 && arguments[0] == "get")
            {
                bool? value = manager.ActiveProfile?.InitializeFeatureSettingValue(arguments[1], arguments[2]);
                Output(arguments[1] + "/" + arguments[2] + ": " + (value == null ? "not set" : value.Value ? "on" : "off"));
                return;
            }
            else if (arguments.Length > 0)
            {
                throw new ArgumentException("Usage: features [use NAME | get GROUP FEATURE]");
            }
            IFeatureSettingsProfile active = manager.ActiveProfile;
            foreach (IFeatureSettingsProfile profile in manager.Profiles)
                Output((profile.Name == active?.Name ? "* " : "  ") + profile.Name + (profile.Recommended ? " (recommended)" : "") + ": " + profile.Description);
        }

        private static void Output(string stText)
        {
            SystemInstances.MessageStorage?.AddMessage(ScriptMessageCategory.Instance, new Message(stText, Severity.Information));
        }
    }
}
