namespace PELTELOR.ElreVia.IECTextEditor
{
    /// <summary>Sees each character that the user types; true when it handled the character.</summary>
    public delegate bool UserInputCallback(char c);
}
