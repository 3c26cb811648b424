/*
 * Tracks the disposable online objects of each script run, keyed by the run's event arguments;
 * every access locks the shared dictionary.
 */
using System;
using System.Collections.Generic;
using PELTELOR.ElreVia.ScriptEngine;

namespace PELTELOR.ElreVia.ScriptDriverOnline
{
    /// <summary>
    /// The online objects that each script run has connected.
    /// </summary>
    static class OnlineInstanceRegister
    {
        private static readonly Dictionary<ScriptExecutionEventArgs, List<IDisposable>> s_instances = new Dictionary<ScriptExecutionEventArgs, List<IDisposable>>();

        internal static void Register(ScriptExecutionEventArgs args, IDisposable instance)
        {
            lock (s_instances)
            {
                List<IDisposable> list;
                if (!s_instances.TryGetValue(args, out list))
                    s_instances[args] = list = new List<IDisposable>();
                list.Add(instance);
            }
        }

        internal static void Unregister(ScriptExecutionEventArgs args, IDisposable instance)
        {
            lock (s_instances)
            {
                List<IDisposable> list;
                // An empty list drops its run's key, so the dictionary holds no empty entries; an
                // unknown run or instance changes nothing.
                if (s_instances.TryGetValue(args, out list) && list.Remove(instance) && list.Count == 0)
                    s_instances.Remove(args);
            }
        }
    }
}
