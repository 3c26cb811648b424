// Stand-in for the IDE platform: checks the command line against the switches and options described to it.
using System;
using System.Collections.Generic;
using System.Linq;
using PELTELOR.ElreVia.Utilities;

namespace PELTELOR.ElreVia.Core.Commands
{
    public class CommandLineManager : ICommandLineManager
    {
        private readonly List<ICommandLineSwitchDescription> _switches = new List<ICommandLineSwitchDescription>();
        private readonly List<ICommandLineOptionDescription> _options = new List<ICommandLineOptionDescription>();
        private CommandLine _commandLine;

        internal void Set(IEnumerable<ICommandLineSwitchDescription> switches, IEnumerable<ICommandLineOptionDescription> options, CommandLine commandLine)
        {
            _switches.Clear();
            _options.Clear();
            if (switches != null) _switches.AddRange(switches);
            if (options != null) _options.AddRange(options);
            _commandLine = commandLine ?? new CommandLine();
        }

        public List<string> CreateCommandLineInfoCache()
        {
            List<string> messages = new List<string>();
            if (_commandLine == null)
                return messages;
            foreach (string stSwitch in _commandLine.Switches)
                if (!_switches.Any(d => string.Equals(d.Name, stSwitch, StringComparison.OrdinalIgnoreCase)))
                    messages.Add(string.Format("Unknown command-line switch '--{0}'.", stSwitch));
            foreach (string stOption in _commandLine.Options)
                if (!_options.Any(d => string.Equals(d.Name, stOption, StringComparison.OrdinalIgnoreCase)))
                    messages.Add(string.Format("Unknown command-line option '--{0}'.", stOption));
            return messages;
        }
    }
}
