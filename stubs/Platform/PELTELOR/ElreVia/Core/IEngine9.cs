// Stand-in for the IDE platform: an engine told about the launcher's command-line switches and options.
using System.Collections.Generic;
using PELTELOR.ElreVia.Core.Commands;
using PELTELOR.ElreVia.Utilities;

namespace PELTELOR.ElreVia.Core
{
    public interface IEngine9 : IEngine7
    {
        /// <param name="commandLine">The command line to check; null means the one of this process.</param>
        void Initialize(IList<ICommandLineSwitchDescription> switches, IList<ICommandLineOptionDescription> options, CommandLine commandLine);

        ICommandLineManager CommandLineManager { get; }
    }
}
