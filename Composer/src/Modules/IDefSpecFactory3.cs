using System.Collections.Generic;

namespace PELTELOR.ElreVia.Composer
{
    /// <summary>Makes the specifications of sections and definitions that extensions add to module declarations.</summary>
    public interface IDefSpecFactory3
    {
        ISecSpec CreateSecSpec(string stName, bool bRequired, IEnumerable<string> flags, bool bMultiple, IEnumerable<IEntrySpec> entries, SecCheck check);

        IDefSpec CreateDefSpec(string stName, bool bRequired, List<string> aliases, IDefType type);

        /// <summary>A definition whose value is a variable of the module's function block.</summary>
        IDefSpec CreateDefSpecFBVar(string stName, bool bRequired, List<string> aliases);

        IParserArgs CreateParserArgs(string stText);
    }
}
