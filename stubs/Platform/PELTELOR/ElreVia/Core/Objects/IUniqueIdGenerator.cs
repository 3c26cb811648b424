// Stand-in for the IDE platform: hands out the ids of the lines of an object's text documents.
namespace PELTELOR.ElreVia.Core.Objects
{
    public interface IUniqueIdGenerator
    {
        long GetNext();

        void Reset();

        long GetNext(bool bUse);

        void Use(long nId);

        bool IsUsed(long nId);

        void RestoreFromString(string st);

        string StoreToString();
    }
}
