namespace PELTELOR.VisualStylesEditor
{
    /// <summary>The editor's message service: the platform's message boxes, under the editor's name.</summary>
    public class MessageService : PELTELOR.ElreVia.Core.MessageService
    {
        protected override string Caption => "Visual Style Editor";
    }
}
