using System;
using System.Drawing;
using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.VisualStylesEditor.Commands
{
    /// <summary>
    /// A command whose name and tooltip are the resources "&lt;ResourceName&gt;_Name" and
    /// "&lt;ResourceName&gt;_Tooltip", and whose icon shows the first letter of its name.
    /// </summary>
    public abstract class StdCommand : ICommand
    {
        private class CommandGroup : ICommandGroup
        {
            public CommandGroup(string stName)
            {
                Name = stName;
            }

            public string Name { get; }
        }

        private Icon _icon;

        protected abstract string ResourceName { get; }

        /// <summary>The resource that names the command's group ("File", "Styles", ...).</summary>
        protected abstract string GroupResourceName { get; }

        /// <summary>The type Guid of the command, its own unless it stands for another one.</summary>
        protected virtual Guid CommandTypeGuid => TypeGuidAttribute.FromType(GetType())?.Guid ?? Guid.Empty;

        public string Name => Properties.Resources.ResourceManager.GetString(ResourceName + "_Name").Replace("&", "");

        public string Tooltip => Properties.Resources.ResourceManager.GetString(ResourceName + "_Tooltip");

        public ICommandGroup Group => new CommandGroup(Properties.Resources.ResourceManager.GetString(GroupResourceName));

        public abstract int Ordinal { get; }

        public Icon OptionalIcon
        {
            get
            {
                if (_icon == null)
                    using (Bitmap bitmap = new Bitmap(16, 16))
                    {
                        using (Graphics g = Graphics.FromImage(bitmap))
                        using (Font font = new Font(FontFamily.GenericSansSerif, 9f))
                            g.DrawString(Name.Substring(0, 1), font, Brushes.Black, 1, 1);
                        _icon = Icon.FromHandle(bitmap.GetHicon());
                    }
                return _icon;
            }
        }

        public virtual bool Enabled(MainForm form) => form.Style != null;

        public abstract void Execute(MainForm form);
    }
}
