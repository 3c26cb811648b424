/*
 * Extends IMessage4 with a read-only language model string and a compile-message flag.
 */
namespace PELTELOR.ElreVia.DeviceEditorJ1939.Errors
{
    public interface IJ1939Error:Core.Messages.IMessage4
    {
        string LanguageModel { get;}
        bool CompileMessage { get;}
    }
}
