// Stand-in for the IDE platform: a list command that knows whether a context menu invoked it.
namespace PELTELOR.ElreVia.Core.Commands
{
    public interface IListCommand2 : IListCommand
    {
        string[] CreateBatchArguments(int nIndex, bool bInvokedByContextMenu);
    }
}
