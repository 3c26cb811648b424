// Stand-in for the IDE platform: a list of the platform's collection library.
using System.Collections.Generic;

namespace PELTELOR.ElreVia.Utilities
{
    public class LList<T> : List<T>
    {
        public LList()
        {
        }

        public LList(int capacity)
            : base(capacity)
        {
        }

        public LList(IEnumerable<T> collection)
            : base(collection)
        {
        }

        public new LList<TOutput> ConvertAll<TOutput>(System.Converter<T, TOutput> converter)
        {
            return new LList<TOutput>(base.ConvertAll(converter));
        }
    }
}
