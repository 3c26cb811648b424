// Stand-in for the IDE platform: creates each command class of the loaded plug-ins once, finds a
// command by its batch words and runs it. A plug-in's ICustomizedStandardCommand wraps the original
// command that it names.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.Core.Commands
{
    public class CommandManager : ICommandManager7, ICommandManager5
    {
        private readonly Dictionary<Guid, ICommand> _commands = new Dictionary<Guid, ICommand>();

        internal void Load()
        {
            ComponentManager cm = ComponentManager.Singleton;
            foreach (Guid typeGuid in cm.GetTypeGuids(typeof(ICommand)))
            {
                if (_commands.ContainsKey(typeGuid))
                    continue;
                ICommand command = cm.CreateInstance<ICommand>(typeGuid);
                _commands[typeGuid] = command;
            }
            // A plug-in's customisation takes the place of the original command it names.
            foreach (Guid typeGuid in cm.GetTypeGuids(typeof(ICustomizedStandardCommand)))
            {
                ICustomizedStandardCommand customization = cm.CreateInstance<ICustomizedStandardCommand>(typeGuid);
                IStandardCommand original = GetCommand(customization.OriginalCommandGuid) as IStandardCommand;
                if (original != null && !(original is CustomizedStandardCommand))
                    _commands[customization.OriginalCommandGuid] = new CustomizedStandardCommand(customization, original);
            }
        }

        public IList<ICommand> Commands => _commands.Values.ToList();

        public ICommand GetCommand(Guid typeGuid)
        {
            ICommand command;
            return _commands.TryGetValue(typeGuid, out command) ? command : null;
        }

        public event EventHandler<CommandExceptionEventArgs> CommandRaisedException;

        public void ExecuteCommand(Guid commandGuid, string[] batchArguments)
        {
            ICommand command = GetCommand(commandGuid);
            if (command == null)
                throw new ArgumentException("No command has the type GUID " + commandGuid.ToString("B") + ".");
            try
            {
                Execute(commandGuid, command, batchArguments ?? new string[0]);
            }
            catch (Exception e)
            {
                CommandExceptionEventArgs args = new CommandExceptionEventArgs(commandGuid, e);
                CommandRaisedException?.Invoke(this, args);
                if (!args.MessageSuppressed)
                    SystemInstances.MessageService?.Error(e.Message);
            }
        }

        public string[] CreateStandardCommandBatchArguments(Guid commandGuid, bool bContextMenu)
        {
            return (GetCommand(commandGuid) as IStandardCommand)?.CreateBatchArguments();
        }

        public bool IsCommandVisible(Guid commandGuid, bool bContextMenu)
        {
            return GetCommand(commandGuid)?.IsVisible(bContextMenu) == true;
        }

        public bool GetCommandEnabled(Guid commandGuid)
        {
            return GetCommand(commandGuid)?.Enabled == true;
        }

        public string GetCommandContextlessName(Guid commandGuid)
        {
            return GetCommand(commandGuid)?.Name;
        }

        public ICommandCategory GetCategory(Guid category)
        {
            Type type = ComponentManager.Singleton.GetType(category);
            if (type != null && typeof(ICommandCategory).IsAssignableFrom(type))
                return ComponentManager.Singleton.CreateInstance<ICommandCategory>(category);
            return null;
        }

        public void ExecuteBatchLine(string stLine)
        {
            string[] words = Split(stLine);
            ICommand best = null;
            foreach (ICommand command in _commands.Values)
            {
                string[] batch = command.BatchCommand;
                if (batch == null || batch.Length == 0 || batch.Length > words.Length)
                    continue;
                bool bMatch = true;
                for (int i = 0; i < batch.Length && bMatch; i++)
                    bMatch = string.Equals(batch[i], words[i], StringComparison.OrdinalIgnoreCase);
                if (bMatch && (best == null || batch.Length > best.BatchCommand.Length))
                    best = command;
            }
            if (best == null)
                throw new ArgumentException("Unknown batch command: " + stLine);
            // Asked as a menu asks before a click: a command reads its context (the selected object, ...) there,
            // a list command its items; one that cannot answer without the window runs as it did.
            try
            {
                _ = best.Enabled;
                _ = (best as IListCommand)?.Subcommands;
            }
            catch (Exception)
            {
            }
            Execute(GuidOf(best), best, words.Skip(best.BatchCommand.Length).ToArray());
        }

        public event EventHandler<CommandExecutingEventArgs> CommandExecuting;

        public event EventHandler<CommandExecutedEventArgs> CommandExecuted;

        /// <summary>Runs the command between CommandExecuting and CommandExecuted (cancelled after an exception or without arguments); an exception is passed on.</summary>
        internal void Execute(Guid commandGuid, ICommand command, string[] arguments)
        {
            CommandExecuting?.Invoke(this, new CommandExecutingEventArgs(commandGuid));
            bool bCancelled = true;
            try
            {
                command.ExecuteBatch(arguments);
                // No arguments: the user cancelled the command's dialog.
                bCancelled = arguments == null;
            }
            finally
            {
                CommandExecuted?.Invoke(this, new CommandExecutedEventArgs(commandGuid, bCancelled));
            }
        }

        /// <summary>The type GUID under which the command is held.</summary>
        internal Guid GuidOf(ICommand command)
        {
            return _commands.FirstOrDefault(pair => pair.Value == command).Key;
        }

        /// <summary>Splits a batch line into words; a word in double quotes may hold blanks.</summary>
        public static string[] Split(string stLine)
        {
            List<string> words = new List<string>();
            StringBuilder word = null;
            bool bQuoted = false;
            foreach (char c in stLine ?? string.Empty)
            {
                if (c == '"')
                {
                    bQuoted = !bQuoted;
                    word = word ?? new StringBuilder();
                }
                else if (char.IsWhiteSpace(c) && !bQuoted)
                {
                    if (word != null) words.Add(word.ToString());
                    word = null;
                }
                else
                {
                    (word = word ?? new StringBuilder()).Append(c);
                }
            }
            if (word != null) words.Add(word.ToString());
            return words.ToArray();
        }
    }
}
