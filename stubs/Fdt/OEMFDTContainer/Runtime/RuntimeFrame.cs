// Stand-in for the FDT container (outside code, no package serves it): the FDT frame application that
// hosts the DTMs. Its catalogue holds the one stand-in DTM; its projects, DTM lists and topologies live
// in memory.
using System.Collections.Generic;
using OEMFDTContainer.Runtime.Callbacks;

namespace OEMFDTContainer.Runtime
{
    public class RuntimeFrame
    {
        private readonly Dictionary<string, FrameProject> _projects = new Dictionary<string, FrameProject>();

        public RuntimeFrame(string configuration)
        {
            Configuration = configuration;
        }

        public string Configuration { get; }

        public UserInformation UserInfo { get; set; }

        public bool Started { get; private set; }

        public void Start(IEnvironment environment, UserInformation userInfo, ILogEventListener logEventListener)
        {
            UserInfo = userInfo;
            Started = true;
            StandInDtmControl.Register();
        }

        public IDTMCatalog GetDTMCatalog(DataAccessModeEnum dataAccessMode, UserInformation userInfo, ILogEventListener logEventListener)
        {
            return new DTMCatalog();
        }

        public IDTMCatalog GetDTMCatalog(DataAccessModeEnum dataAccessMode, ILogEventListener logEventListener)
        {
            return new DTMCatalog();
        }

        public IFrameProject CreateProject(string projectID, IEnvironment environment, IDBAdapter dbAdapter)
        {
            FrameProject project = new FrameProject(projectID, dbAdapter, environment);
            _projects[projectID] = project;
            return project;
        }

        /// <summary>A project of this frame by its ID; one that is not known yet is made.</summary>
        public IFrameProject OpenProject(string projectID, IEnvironment environment, DataAccessModeEnum dataAccessMode, out UserInformation[] competitiveUsers, IDBAdapter dbAdapter)
        {
            competitiveUsers = new UserInformation[0];
            FrameProject project;
            if (!_projects.TryGetValue(projectID, out project))
                return CreateProject(projectID, environment, dbAdapter);
            return project;
        }

        public void DisposeRequest(bool bForce)
        {
            _projects.Clear();
            Started = false;
        }
    }
}
