// Stand-in for the IDE platform: a plug-in class that changes a command of the platform; each member
// gets the original command and answers in its place.
using System;
using System.Drawing;

namespace PELTELOR.ElreVia.Core.Commands
{
    public interface ICustomizedCommand
    {
        Guid GetCategory(ICommand originalCommand);

        string GetName(ICommand originalCommand);

        string GetDescription(ICommand originalCommand);

        string GetToolTipText(ICommand originalCommand);

        Icon GetSmallIcon(ICommand originalCommand);

        Icon GetLargeIcon(ICommand originalCommand);

        bool GetEnabled(ICommand originalCommand);

        string[] GetBatchCommand(ICommand originalCommand);

        bool IsVisible(bool bContextMenu, ICommand originalCommand);

        void AddedToUI(ICommand originalCommand);

        void RemovedFromUI(ICommand originalCommand);

        void ExecuteBatch(string[] arguments, ICommand originalCommand);
    }
}
