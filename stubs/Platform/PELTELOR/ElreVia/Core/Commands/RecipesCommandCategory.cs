// Stand-in for the IDE platform: the platform's "Recipes" command category.
using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.Core.Commands
{
    [TypeGuid("{AE4096C0-0BDA-4A09-A262-63C52E5FE1C9}")]
    public class RecipesCommandCategory : ICommandCategory
    {
        public string Text => "Recipes";

        public string Description => "Recipe management";
    }
}
