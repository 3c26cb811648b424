// Stand-in for the IDE platform: the command that the command manager puts in place of an original
// command that a plug-in customises; every member asks the customisation with the original.
using System;
using System.Drawing;

namespace PELTELOR.ElreVia.Core.Commands
{
    public class CustomizedStandardCommand : IStandardCommand
    {
        public CustomizedStandardCommand(ICustomizedStandardCommand customization, IStandardCommand original)
        {
            Customization = customization;
            Original = original;
        }

        public ICustomizedStandardCommand Customization { get; }

        public IStandardCommand Original { get; }

        public Guid Category => Customization.GetCategory(Original);

        public string[] BatchCommand => Customization.GetBatchCommand(Original);

        public string Name => Customization.GetName(Original);

        public string Description => Customization.GetDescription(Original);

        public string ToolTipText => Customization.GetToolTipText(Original);

        public Icon SmallIcon => Customization.GetSmallIcon(Original);

        public Icon LargeIcon => Customization.GetLargeIcon(Original);

        public bool Enabled => Customization.GetEnabled(Original);

        public bool IsVisible(bool bContextMenu) => Customization.IsVisible(bContextMenu, Original);

        public void AddedToUI() => Customization.AddedToUI(Original);

        public void RemovedFromUI() => Customization.RemovedFromUI(Original);

        public string[] CreateBatchArguments() => Customization.CreateBatchArguments(false, Original);

        public void ExecuteBatch(string[] arguments) => Customization.ExecuteBatch(arguments, Original);
    }
}
