namespace PELTELOR.ElreVia.DeviceEditorASInterface
{
    /// <summary>
    /// The master profile (parameter 300 of the master device): M0 knows single transactions only,
    /// M4 also combined transactions.
    /// </summary>
    public enum MasterProfile
    {
        M0,
        M4
    }
}
