namespace PELTELOR.ElreVia.DeviceObject
{
    /// <summary>parameter value changed event handler</summary>
    public delegate void ParameterChangedEventHandler(object sender, ParameterChangedEventArgs e);
}
