namespace PELTELOR.ElreVia.VisualObject
{
    /// <summary>The user management with the debug setting to return to the start visualisation at logout.</summary>
    public interface IVisuUserManagement2 : IVisuUserManagement
    {
        bool ChangeToStartVisuAtLogout { get; set; }
    }
}
