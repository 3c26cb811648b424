namespace _3S.ElreVia.DeviceEditorCANbusDevice.Controls.PropertyGridHelper
{
    /// <summary>
    /// Validation hook for string input; the null-or-error contract is stated on CheckString.
    /// </summary>
    public interface IStringValidator
    {
        //
        // Summary:
        //     Checks a string.
        //
        // Parameters:
        //   stInput:
        //     string which is to be checked.
        //
        // Returns:
        //     string stating the error or null if everything is ok.
        string CheckString(string stInput);
    }
}
