// Stand-in for the IDE platform: the platform's "Build" command category.
using PELTELOR.ElreVia.Core.Commands;
using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.CompilerBackEnd
{
    [TypeGuid("{8F1C3D5E-6B27-4A90-9D4E-2C7A5B3F1E86}")]
    public class BuildCommandCategory : ICommandCategory
    {
        public string Text => "Build";

        public string Description => "Compile the project for its device";
    }
}
