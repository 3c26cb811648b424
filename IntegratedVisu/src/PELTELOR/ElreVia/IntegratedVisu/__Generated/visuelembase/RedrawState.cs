namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
    using PELTELOR.ElreVia.ConvertedIECCode;

    /// <summary>
    /// The client's redraw flags (GlobalData.RedrawState): the dialog
    /// manager clears BindPending and FocusChanged when a dialog is bound, sets FocusChanged when one closes, and sets
    /// ForceRedraw around the dialogs it repaints.
    /// </summary>
    public class RedrawState
    {
        public bool BindPending;
        public bool ForceRedraw;
        public bool FocusChanged;

        public RedrawState(IGlobalContext GlobalContext)
        {
            this.__init(GlobalContext);
        }

        public virtual void __init(IGlobalContext GlobalContext)
        {
            BindPending = false;
            ForceRedraw = false;
            FocusChanged = false;
        }

        public virtual object __getDeepCopy(IGlobalContext GlobalContext)
        {
            RedrawState copy = new RedrawState(GlobalContext);
            copy.__MOVE(this, GlobalContext);
            return copy;
        }

        public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
        {
            RedrawState source = (RedrawState)obj;
            BindPending = source.BindPending;
            ForceRedraw = source.ForceRedraw;
            FocusChanged = source.FocusChanged;
        }
    }
}
