namespace PELTELOR.ElreVia.DeviceEditor
{
    /// <summary>
    /// Tells the generic parameter page which parameters of a connector to leave out (true: hidden).
    /// </summary>
    public delegate bool HideParameterDelegate(long lParameterId, string[] componentPath);
}
