// Stand-in for the IDE platform: the platform's "Preferences" command category.
using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.Core.Commands
{
    [TypeGuid("{33E1BA0C-8A09-472D-BE08-0565E207ECAD}")]
    public class PreferencesCommandCategory : ICommandCategory
    {
        public string Text => "Preferences";

        public string Description => "Options and settings";
    }
}
