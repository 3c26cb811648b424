using System;
using System.Drawing;
using PELTELOR.ElreVia.Core.Commands;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Views;

namespace PELTELOR.ElreVia.Trace
{
    /// <summary>
    /// A command of the trace editor, in the "Trace" menu, on the active trace editor. Its batch
    /// command is "trace" and the class's name (e.g. "trace startstop").
    /// </summary>
    public abstract class TraceBaseCommand
    {
        private readonly string _stName;
        private readonly string _stDescription;
        private readonly Icon _smallIcon;
        private readonly Icon _largeIcon;

        protected TraceBaseCommand(string stName, string stDescription, int nSortOrder, Icon smallIcon, Icon largeIcon)
        {
            _stName = stName;
            _stDescription = stDescription;
            _smallIcon = smallIcon;
            _largeIcon = largeIcon;
        }

        /// <summary>The editor of a trace that is active in the window; null when none is.</summary>
        protected static ITraceEditor ActiveTrace => EditorViews.ActiveView as ITraceEditor;

        /// <summary>The icons are not in the tree: none.</summary>
        protected static Icon LoadIcon(string stName) => null;

        public Guid Category => TypeGuidAttribute.FromType(typeof(TraceCommandCategory)).Guid;

        public string Name => _stName;

        public string Description => _stDescription;

        public string ToolTipText => _stDescription;

        public virtual Icon SmallIcon => _smallIcon;

        public virtual Icon LargeIcon => _largeIcon;

        public string[] BatchCommand => new[] { "trace", GetType().Name.ToLowerInvariant() };

        public void AddedToUI()
        {
        }

        public void RemovedFromUI()
        {
        }

        public string[] CreateBatchArguments() => new string[0];

        public void ExecuteBatch(string[] arguments)
        {
            if (ActiveTrace == null)
                throw new InvalidOperationException(Strings.Err_NoTraceEditor);
            DoExecuteBatch(arguments);
        }

        protected abstract void DoExecuteBatch(string[] arguments);
    }
}
