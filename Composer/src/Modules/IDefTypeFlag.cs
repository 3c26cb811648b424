using System.Collections.Generic;

namespace PELTELOR.ElreVia.Composer
{
    /// <summary>A definition type whose value is a combination of named flags.</summary>
    public interface IDefTypeFlag : IDefType
    {
        IEnumerable<string> Flags { get; }
    }
}
