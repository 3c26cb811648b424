// Stand-in for the IDE platform: an open project, held in memory by the object manager.
namespace PELTELOR.ElreVia.Core
{
    internal class Project : IProject
    {
        internal Project(int nHandle, string stLocation, string stName)
        {
            Handle = nHandle;
            Location = stLocation;
            Name = stName;
            string stProfile = Components.ComponentManager.Singleton?.ActiveProfileName;
            _profile = stProfile == null ? null : System.Linq.Enumerable.FirstOrDefault(Components.ComponentManager.Singleton.Profiles, p => p.Name == stProfile);
        }

        private readonly Components.Profile _profile;

        public int Handle { get; }

        public string Name { get; }

        public string Location { get; }

        public System.Guid ActiveApplication { get; set; }

        public bool GetProfile(out Components.Profile profile, out string stCompileVersion)
        {
            profile = _profile;
            stCompileVersion = _profile?.Name;
            return _profile != null;
        }

        public void Close()
        {
            ((Projects)SystemInstances.Engine.Projects).Remove(this);
        }
    }
}
