/*
 * Groups the trace commands under one command category; its text and its description are the same
 * localized string.
 */
using PELTELOR.ElreVia.Core.Commands;
using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.Trace
{
    /// <summary>The "Trace" menu.</summary>
    [TypeGuid("{7E2B5C90-3A41-4F8D-B6E2-91C0D4A7F358}")]
    public class TraceCommandCategory : ICommandCategory
    {
        public string Text => Strings.TraceMenu;

        public string Description => Strings.TraceMenu;
    }
}
