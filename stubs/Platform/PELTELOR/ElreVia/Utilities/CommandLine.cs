// Stand-in for the IDE platform: the parsed command line. "--name=value" is an option, "--name" a
// switch, anything else a subject. Names are compared without regard to case.
using System;
using System.Collections.Generic;
using System.Linq;

namespace PELTELOR.ElreVia.Utilities
{
    public class CommandLine
    {
        private readonly Dictionary<string, string> _options = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        private readonly List<string> _switches = new List<string>();
        private readonly List<string> _subjects = new List<string>();

        public CommandLine()
            : this(Environment.GetCommandLineArgs().Skip(1).ToArray())
        {
        }

        public CommandLine(string[] args)
        {
            foreach (string arg in args)
            {
                if (arg.StartsWith("--") && arg.Length > 2)
                {
                    int nEquals = arg.IndexOf('=');
                    if (nEquals > 2)
                        _options[arg.Substring(2, nEquals - 2)] = arg.Substring(nEquals + 1).Trim('"');
                    else if (!ContainsSwitch(arg.Substring(2)))
                        _switches.Add(arg.Substring(2));
                }
                else
                {
                    _subjects.Add(arg);
                }
            }
        }

        public string[] Options => _options.Keys.ToArray();

        public string[] Switches => _switches.ToArray();

        public string[] Subjects => _subjects.ToArray();

        public bool ContainsSwitch(string stSwitch)
        {
            return _switches.Any(s => string.Equals(s, stSwitch, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>The value of the option, or null when the command line does not hold it.</summary>
        public string GetOptionValue(string stOption)
        {
            string stValue;
            return _options.TryGetValue(stOption, out stValue) ? stValue : null;
        }
    }
}
