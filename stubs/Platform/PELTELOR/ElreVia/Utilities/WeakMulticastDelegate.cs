// Stand-in for the IDE platform: a multicast delegate that holds its targets weakly, so a listener
// that is no longer referenced elsewhere is dropped instead of kept alive by the event.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace PELTELOR.ElreVia.Utilities
{
    public class WeakMulticastDelegate
    {
        private readonly List<KeyValuePair<WeakReference, MethodInfo>> _entries;

        private WeakMulticastDelegate(IEnumerable<KeyValuePair<WeakReference, MethodInfo>> entries)
        {
            _entries = entries.Where(e => e.Key == null || e.Key.IsAlive).ToList();
        }

        private int IndexOf(Delegate d)
        {
            return _entries.FindIndex(e => e.Value == d.Method && (e.Key == null ? d.Target == null : ReferenceEquals(e.Key.Target, d.Target)));
        }

        public static WeakMulticastDelegate CombineUnique(WeakMulticastDelegate wmd, Delegate value)
        {
            WeakMulticastDelegate result = new WeakMulticastDelegate(wmd == null ? Enumerable.Empty<KeyValuePair<WeakReference, MethodInfo>>() : wmd._entries);
            if (value != null)
            {
                foreach (Delegate d in value.GetInvocationList())
                {
                    if (result.IndexOf(d) < 0)
                        result._entries.Add(new KeyValuePair<WeakReference, MethodInfo>(d.Target == null ? null : new WeakReference(d.Target), d.Method));
                }
            }
            return result;
        }

        public static WeakMulticastDelegate Remove(WeakMulticastDelegate wmd, Delegate value)
        {
            if (wmd == null)
                return null;
            WeakMulticastDelegate result = new WeakMulticastDelegate(wmd._entries);
            if (value != null)
            {
                foreach (Delegate d in value.GetInvocationList())
                {
                    int nIndex = result.IndexOf(d);
                    if (nIndex >= 0)
                        result._entries.RemoveAt(nIndex);
                }
            }
            return result._entries.Count == 0 ? null : result;
        }

        public void Invoke(params object[] arguments)
        {
            foreach (KeyValuePair<WeakReference, MethodInfo> e in _entries.ToList())
            {
                object target = e.Key?.Target;
                if (e.Key != null && target == null)
                    continue;
                try
                {
                    e.Value.Invoke(target, arguments);
                }
                catch (TargetInvocationException ex) when (ex.InnerException != null)
                {
                    System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(ex.InnerException).Throw();
                }
            }
        }
    }
}
