namespace PELTELOR.ElreVia.DeviceScan
{
    /// <summary>The scan dialog as a scanner sees it (the batch command has no dialog).</summary>
    public interface IScanDialogService
    {
    }
}
