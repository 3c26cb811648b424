// Stand-in for the IDE platform: a command of a category, also run as a batch command.
using System;

namespace PELTELOR.ElreVia.Core.Commands
{
    public interface ICommand : IUIElement
    {
        Guid Category { get; }

        /// <summary>The words that name the command in batch mode, for example { "file", "projectinfo" }.</summary>
        string[] BatchCommand { get; }

        void ExecuteBatch(string[] arguments);
    }
}
