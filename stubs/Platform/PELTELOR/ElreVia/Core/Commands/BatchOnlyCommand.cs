// Stand-in for the IDE platform: the common part of the commands that are reached by batch commands
// only (shown in no menu, no icons; category File unless the command says otherwise).
using System;
using System.Drawing;
using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.Core.Commands
{
    public abstract class BatchOnlyCommand : ICommand
    {
        public virtual Guid Category => TypeGuidAttribute.FromType(typeof(FileCommandCategory)).Guid;

        public abstract string[] BatchCommand { get; }

        public abstract string Name { get; }

        public abstract string Description { get; }

        public string ToolTipText => Description;

        public Icon SmallIcon => null;

        public Icon LargeIcon => null;

        public bool Enabled => true;

        public bool IsVisible(bool bContextMenu) => false;

        public void AddedToUI()
        {
        }

        public void RemovedFromUI()
        {
        }

        public abstract void ExecuteBatch(string[] arguments);
    }
}
