/*
 * Toggle command that switches the active trace editor's pointer interaction to scroll mode, and
 * shows itself checked whenever that editor is already in scroll mode. With no active trace it
 * reads as unchecked, and running it changes nothing.
 */
using PELTELOR.ElreVia.Trace.Plotter;
using PELTELOR.ElreVia.Core.Commands;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.OnlineUI;

namespace PELTELOR.ElreVia.Trace
{
    /// <summary>
    /// Command for setting the pointer tool to scroll sample values in trace window
    /// </summary>
    [TypeGuid("{58AEB177-7DB0-45de-8915-1139D7A86AE8}")]
    [PELTELOR.ElreVia.Core.OnlineHelp.AssociatedOnlineHelpTopic("core.traceeditor.trace.chm::/mouse_scrolling.htm")]
    public sealed class ScrollByMouse : TraceBaseCommand, IToggleCommand
    {
        #region Constructor
        /// <summary>
        /// The same localized string serves as both texts, and the small and large icons are loaded
        /// from named icon resources.
        /// </summary>
        public ScrollByMouse()
            : base(Strings.ScrollByMouse, Strings.ScrollByMouse, 0, 
                LoadIcon("ScrollByMouseSmall.ico"),
                    LoadIcon("ScrollByMouseLarge.ico"))
        {
        }
        #endregion

        #region IToggleCommand Interface Members

        public bool RadioCheck
        {
            get { return true; }
        }

        public bool Checked
        {
            get 
            {
                ITraceEditor trc = ActiveTrace;
                // No active trace means unchecked rather than an error.
                if (trc == null)
                    return false;

                // The check state is read live from the editor, so picking another mode elsewhere
                // clears it.
                return trc.InteractionMode == Plotter.EMode.Scroll;
            }
        }

        #endregion

        #region ICommand Interface Members
        public bool Enabled
        {
            get { return true; }
        }
        public bool IsVisible(bool bContextMenu)
        {
			// The visibility decision depends on whether a context menu is asking.
			return CH.TraceInFrontOrActiveForContextMenu(bContextMenu);
        }

        #endregion
        #region Execution
        /// <summary>
        /// The arguments are ignored.
        /// </summary>
        protected override void DoExecuteBatch(string[] arguments)
        {
            ITraceEditor trc = ActiveTrace;
            if (trc != null)
            {
                trc.InteractionMode = EMode.Scroll;
            }
        }

        #endregion
    }
}
