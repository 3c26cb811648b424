// Stand-in for the IDE platform: knows the command-line switches and options and checks the command line.
using System.Collections.Generic;

namespace PELTELOR.ElreVia.Core.Commands
{
    public interface ICommandLineManager
    {
        /// <summary>One message for each switch or option of the command line that nobody understands.</summary>
        List<string> CreateCommandLineInfoCache();
    }
}
