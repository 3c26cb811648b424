// Stand-in for the FDT container (outside code, no package serves it): a project of the FDT frame, in memory.
namespace OEMFDTContainer.Runtime
{
    internal class FrameProject : IFrameProject
    {
        internal FrameProject(string projectID, Callbacks.IDBAdapter dbAdapter, Callbacks.IEnvironment environment)
        {
            Environment = environment;
            ProjectID = projectID;
            ProjectName = projectID;
            DTMs = new DTMList(this);
            DBAdapter = dbAdapter;
        }

        /// <summary>Where the frame keeps its projects' data: the environment's database.</summary>
        internal Callbacks.IDBAdapter DBAdapter { get; }

        /// <summary>What the environment offers the DTMs (its dialogs).</summary>
        internal Callbacks.IEnvironment Environment { get; }

        public string ProjectID { get; }

        public string ProjectName { get; }

        public IDTMList DTMs { get; }

        public ITopology Topology { get; } = new Topology();

        public int SaveCount { get; private set; }

        public void SaveProject(bool bForce)
        {
            SaveCount++;
        }

        public void DisposeRequest(bool bForce)
        {
        }
    }
}
