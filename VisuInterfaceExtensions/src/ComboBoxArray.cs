namespace PELTELOR.ElreVia.VisuInterfaceExtensions.ComboBoxArray
{
    /// <summary>
    /// The call record that the table and the combo box array hand to the call handler
    /// (visuelemswincontrols.TableCallParam: call type, method, column, row, cells); nothing calls
    /// a member through the interface.
    /// </summary>
    public interface IVisuStructElementCallParam { }
}
