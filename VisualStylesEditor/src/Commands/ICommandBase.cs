using System.Drawing;

namespace PELTELOR.VisualStylesEditor.Commands
{
    /// <summary>A group of commands; the toolbar leaves a gap between groups.</summary>
    public interface ICommandGroup
    {
        string Name { get; }
    }

    /// <summary>A command of the editor's main window.</summary>
    public interface ICommandBase
    {
        string Name { get; }

        string Tooltip { get; }

        /// <summary>The toolbar shows only commands with an icon.</summary>
        Icon OptionalIcon { get; }

        ICommandGroup Group { get; }

        /// <summary>The place of the command; the toolbar lists commands by it.</summary>
        int Ordinal { get; }

        bool Enabled(MainForm form);
    }

    public interface ICommand : ICommandBase
    {
        void Execute(MainForm form);
    }

    /// <summary>A command that takes arguments; run from the toolbar, it gets none.</summary>
    public interface ICommandBatchCallable : ICommandBase
    {
        void ExecuteBatch(MainForm form, string[] arguments);
    }
}
