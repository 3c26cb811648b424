// Stand-in for the IDE platform: the common part of the commands of the main menu (no icons, not in
// context menus, enabled and without arguments unless the command says otherwise).
using System;
using System.Drawing;

namespace PELTELOR.ElreVia.Core.Commands
{
    public abstract class MenuCommand : IStandardCommand
    {
        public abstract Guid Category { get; }

        public abstract string[] BatchCommand { get; }

        public abstract string Name { get; }

        public abstract string Description { get; }

        public string ToolTipText => Description;

        public Icon SmallIcon => null;

        public Icon LargeIcon => null;

        public virtual bool Enabled => true;

        public bool IsVisible(bool bContextMenu) => !bContextMenu;

        public void AddedToUI()
        {
        }

        public void RemovedFromUI()
        {
        }

        public virtual string[] CreateBatchArguments() => new string[0];

        public abstract void ExecuteBatch(string[] arguments);
    }
}
