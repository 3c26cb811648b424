// Stand-in for the IDE platform: the category of the messages of the precompile check.
using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.Core.Messages
{
    [TypeGuid("{217bc73e-759b-4a3c-bfa1-991c938a6541}")]
    public class PrecompileMessageCategory : IMessageCategory
    {
        public static readonly PrecompileMessageCategory Instance = new PrecompileMessageCategory();

        public string Text => "Precompile";
    }
}
