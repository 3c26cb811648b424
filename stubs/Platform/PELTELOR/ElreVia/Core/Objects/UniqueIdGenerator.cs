// Stand-in for the IDE platform: hands out line ids; one counter for the whole process, so the ids
// of all texts of an object differ; an id that the object already uses is skipped.
namespace PELTELOR.ElreVia.Core.Objects
{
    public class UniqueIdGenerator : DefaultUniqueIdGenerator, IUniqueIdGenerator
    {
        private static long s_nLast;

        public new long GetNext()
        {
            long nId;
            do
                nId = System.Threading.Interlocked.Increment(ref s_nLast);
            while (IsUsed(nId));
            Use(nId);
            return nId;
        }
    }
}
