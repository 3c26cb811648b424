// Stand-in for the IDE platform: a wizard that makes a new project ("project wizard").
namespace PELTELOR.ElreVia.Core
{
    public interface IProjectWizard
    {
        /// <summary>Makes the project; null when the user cancelled or it failed.</summary>
        IProject Execute(string stProjectName, string stProjectLocation);
    }
}
