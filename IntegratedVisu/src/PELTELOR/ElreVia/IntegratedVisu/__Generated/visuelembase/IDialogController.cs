namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
    /// <summary>
    /// An interface of the dialog host (FbDialogManager and the VisuAccess.cs interfaces name it as a base). It stood
    /// nowhere; no caller reads a member through it.
    /// </summary>
    public interface IDialogController
    {
    }
}
