/*
 * Builds plain specification records for the sections and definitions of module declarations. A
 * section's entries are copied to a list when it is created, so later changes to the passed
 * sequence are not seen. CreateDefSpecFBVar uses DefTypes' instance-path type for the definition's
 * value.
 */
using System.Collections.Generic;
using System.Linq;

namespace PELTELOR.ElreVia.Composer
{
    /// <summary>Makes the specifications of the sections and definitions of module declarations.</summary>
    public class DefSpecs : IDefSpecFactory3
    {
        private class SecSpec : ISecSpec
        {
            public string Name { get; set; }

            public bool Required { get; set; }

            public bool Multiple { get; set; }

            public IEnumerable<IEntrySpec> Entries { get; set; }

            public SecCheck Check { get; set; }
        }

        private class DefSpec : IDefSpec
        {
            public string Name { get; set; }

            public bool Required { get; set; }

            public IDefType Type { get; set; }
        }

        public ISecSpec CreateSecSpec(string stName, bool bRequired, IEnumerable<string> flags, bool bMultiple, IEnumerable<IEntrySpec> entries, SecCheck check)
        {
            // ToList copies the entries here, so the spec keeps the entries as they were at this
            // call.
            return new SecSpec { Name = stName, Required = bRequired, Multiple = bMultiple, Entries = entries.ToList(), Check = check };
        }

        public IDefSpec CreateDefSpec(string stName, bool bRequired, List<string> aliases, IDefType type)
        {
            return new DefSpec { Name = stName, Required = bRequired, Type = type };
        }

        public IDefSpec CreateDefSpecFBVar(string stName, bool bRequired, List<string> aliases)
        {
            // The value type is the instance-path type, which reads a variable of the function
            // block such as "fb.arr[2]".
            return new DefSpec { Name = stName, Required = bRequired, Type = new DefTypes().GetDefTypeInstancePath() };
        }

        public IParserArgs CreateParserArgs(string stText) => new ParserArgs(stText);
    }
}
