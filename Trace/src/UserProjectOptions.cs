/*
 * Stores, per trace in the user-project option root, whether instance paths are hidden. The value
 * lives under the key path Trace, then the trace's GUID, then HideInstancePaths. Keys are created
 * on first access, so even a read can add empty subkeys. Toggling writes the negated value and
 * raises a change notice that listeners can recognise with IsHideInstancePathsKey.
 */
using System;
using PELTELOR.ElreVia.Core.Options;

namespace PELTELOR.ElreVia.Trace
{
    /// <summary>The user's options of a project's traces: per trace, whether instance paths are hidden.</summary>
    internal static class UserProjectOptions
    {
        private const string TRACE_KEY = "Trace";
        private const string HIDE_INSTANCE_PATHS = "HideInstancePaths";

        private static IOptionKey GetKey(Guid gdTrace)
        {
            // Null when there is no option storage or no root key. Callers then read "not hidden"
            // or do nothing.
            IOptionKey root = APEnvironment.OptionStorage?.GetRootKey(OptionRoot.UserProject);
            if (root == null)
                return null;
            IOptionKey traces = root.HasSubKey(TRACE_KEY) ? root.OpenSubKey(TRACE_KEY) : root.CreateSubKey(TRACE_KEY);
            string stTrace = gdTrace.ToString();
            return traces.HasSubKey(stTrace) ? traces.OpenSubKey(stTrace) : traces.CreateSubKey(stTrace);
        }

        internal static bool IsHideInstancePathsKey(IOptionKey key, string stValue)
        {
            // Matches only when the value name is HideInstancePaths and the key's parent is named
            // "Trace", meaning the key is a per-trace subkey.
            return stValue == HIDE_INSTANCE_PATHS && key?.ParentKey?.Name == TRACE_KEY;
        }

        internal static bool GetHideInstancePaths(Guid gdTrace)
        {
            IOptionKey key = GetKey(gdTrace);
            // A missing value, or one that is not a bool, reads as false.
            return key != null && key.HasValue(HIDE_INSTANCE_PATHS, typeof(bool)) && (bool)key[HIDE_INSTANCE_PATHS];
        }

        internal static void ToggleHideInstancePaths(Guid gdTrace)
        {
            IOptionKey key = GetKey(gdTrace);
            if (key == null)
                return;
            // The current value is read through the same key path. On the first toggle a missing
            // value counts as false, so it becomes true.
            key[HIDE_INSTANCE_PATHS] = !GetHideInstancePaths(gdTrace);
            APEnvironment.OptionStorage.RaiseChanged(key, HIDE_INSTANCE_PATHS);
        }
    }
}
