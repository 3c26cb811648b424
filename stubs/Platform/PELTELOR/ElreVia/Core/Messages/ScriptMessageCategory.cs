// Stand-in for the IDE platform: the category of what scripts and batch commands print as plain text.
using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.Core.Messages
{
    [TypeGuid("{194B48A9-AB51-43ae-B9A9-51D3EDAADDF3}")]
    public class ScriptMessageCategory : IMessageCategory
    {
        public static readonly ScriptMessageCategory Instance = new ScriptMessageCategory();

        public string Text => "Script";
    }
}
