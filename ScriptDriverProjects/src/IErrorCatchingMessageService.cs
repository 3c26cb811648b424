namespace PELTELOR.ElreVia.ScriptDriverProjects
{
    /// <summary>
    /// Catches the error that a project operation of a script reports, instead of showing it;
    /// disposing it ends the catching.
    /// </summary>
    interface IErrorCatchingMessageService
    {
        /// <summary>
        /// The error caught, or null.
        /// </summary>
        string ErrorMessage { get; }
    }
}
