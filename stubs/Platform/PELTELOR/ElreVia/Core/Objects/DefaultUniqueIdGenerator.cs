// Stand-in for the IDE platform: hands out ids that are unique within one object and can be stored with it.
namespace PELTELOR.ElreVia.Core.Objects
{
    public class DefaultUniqueIdGenerator
    {
        private readonly System.Collections.Generic.HashSet<long> _used = new System.Collections.Generic.HashSet<long>();

        private long _nLast;

        public void Reset()
        {
            _used.Clear();
            _nLast = 0;
        }

        public long GetNext(bool bUse)
        {
            long nId = _nLast + 1;
            while (_used.Contains(nId))
                nId++;
            if (bUse)
                Use(nId);
            return nId;
        }

        public long GetNext()
        {
            return GetNext(true);
        }

        public void Use(long nId)
        {
            _used.Add(nId);
            if (nId > _nLast)
                _nLast = nId;
        }

        public bool IsUsed(long nId)
        {
            return _used.Contains(nId);
        }

        public void RestoreFromString(string st)
        {
            Reset();
            foreach (string stId in (st ?? string.Empty).Split(new[] { ',' }, System.StringSplitOptions.RemoveEmptyEntries))
                Use(long.Parse(stId, System.Globalization.CultureInfo.InvariantCulture));
        }

        public string StoreToString()
        {
            return string.Join(",", _used);
        }
    }
}
