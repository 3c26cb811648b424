using System.Windows.Forms;

using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Commands;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Device;
using PELTELOR.ElreVia.Core.Online;
using PELTELOR.ElreVia.Core.OnlineHelp;

using PELTELOR.ElreVia.DeviceObject;


namespace PELTELOR.ElreVia.Trace
{
    #region standard commands

    /// <summary>
    /// The command class to start the trace.
    /// </summary>
    [TypeGuid("{32F81DC9-4D2D-4059-AA2F-FA56E4A0E3AB}")]
    [AssociatedOnlineHelpTopic("core.ITraceEditor.Trace.chm::/start_stop_trace.htm")]
    public sealed class StartStop : TraceBaseCommand, IStandardCommand
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public StartStop() :
            base(Strings.StartStop, Strings.StartStop, 0, LoadIcon("PauseSmall.ico"), LoadIcon("PauseSmall.ico"))
        {
        }

        #region ICommand members

        /// <summary>
        /// A shared or small icon value
        /// </summary>
        public override System.Drawing.Icon SmallIcon
        {
            get
            {
                ITraceEditor te = ActiveTrace;
                // A missing trace shows the pause icon, the same one the constructor passes. Only
                // a trace that exists and is not running shows the start icon, so the icon names
                // the state the trace is in.
                if (te == null || te.IsRunning())
                    return LoadIcon("PauseSmall.ico");
                return LoadIcon("StartStopSmall.ico");
            }
        }

        /// <summary>
        /// A normal or large icon value
        /// </summary>
        public override System.Drawing.Icon LargeIcon
        {
            get
            {
                // The large icon always matches the small one, so both track the trace state on
                // every read.
                return SmallIcon;
            }
        }

        /// <summary>
        /// Gets whether the command is enabled
        /// </summary>
        public bool Enabled
        {
            get
            {
                ITraceEditor activeTrace = ActiveTrace;
                // Enabled needs all three checks: an active trace, a logged-in trace, and a
                // trigger state other than CAN_NOT_CONNECT, so the toggle is offered only when the
                // trace can reach the controller.
                return activeTrace != null && activeTrace.IsLoggedIn() && (activeTrace.Record.Status.tsTriggerState != TriggerState.CAN_NOT_CONNECT);
            }
        }

        /// <summary>
        /// Determines whether the command is visible
        /// </summary>
        /// <param name="bContextMenu">the caller is a context menu</param>
        /// <returns>whether the command is visible</returns>
        public bool IsVisible(bool bContextMenu)
        {
            // Visibility goes through CH with the context-menu flag. It does not depend on whether
            // the trace is online; that is left to Enabled.
            return CH.TraceInFrontOrActiveForContextMenu(bContextMenu);
        }

        /// <summary>
        /// Executes the command in batch mode
        /// </summary>
        /// <param name="arguments">array of string arguments</param>
        protected override void DoExecuteBatch(string[] arguments)
        {
            ITraceEditor activeTrace = ActiveTrace;
            if (activeTrace != null)
            {
                // The same command toggles: a running trace is stopped and any other trace is
                // started. With no active trace the call does nothing.
                if (activeTrace.IsRunning())
                    activeTrace.Stop();
                else
                    activeTrace.Start();
            }
        }

        #endregion
    }

    #endregion
}
