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
        }

        public int Handle { get; }

        public string Name { get; }

        public string Location { get; }

        public System.Guid ActiveApplication { get; set; }

        public void Close()
        {
            ((Projects)SystemInstances.Engine.Projects).Remove(this);
        }
    }
}
