namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
    /// <summary>
    /// The mark of a dialog that the dialog manager counts in GlobalData.RestorableCount while it is open
    /// (OpenPendingDialogs raises the count, the close lowers it while it is positive). The
    /// manager only tests a dialog against it, so it has no members. No dialog of this tree
    /// implements it.
    /// </summary>
    public interface RestorableDialog
    {
    }
}
