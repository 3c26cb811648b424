using System.Collections.Generic;
using System.Linq;

namespace PELTELOR.ElreVia.Composer
{
    /// <summary>A path of names (module instances, objects), written with a separator.</summary>
    public class DPath
    {
        private readonly List<string> _names;

        public DPath(IEnumerable<string> names)
        {
            _names = names.ToList();
        }

        public override string ToString() => ToString(".");

        public string ToString(string stSeparator) => string.Join(stSeparator, _names);
    }
}
