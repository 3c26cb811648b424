// Stand-in for the IDE platform: a pair of two values (a value type, as its callers copy and
// change it).
namespace PELTELOR.ElreVia.Utilities
{
    public struct Pair<T1, T2>
    {
        public T1 first;

        public T2 second;

        public Pair(T1 first, T2 second)
        {
            this.first = first;
            this.second = second;
        }
    }
}
