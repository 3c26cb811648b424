/*
 * Tracks which applications are logged in and keeps the navigator's task marks current. The
 * handlers are attached only when ComponentManager raises AllSystemInstancesCreated, so the
 * constructor touches no online service. A login adds the application to the set and starts the
 * observer's monitoring, a logout undoes both, and each then redraws the navigator. The query
 * methods answer from the set and the observer.
 */
using System;
using System.Collections.Generic;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Online;
using PELTELOR.ElreVia.OnlineUI;

namespace PELTELOR.ElreVia.TaskConfigEditor
{
    /// <summary>
    /// Follows the logins to applications: while one is logged in, the status words of its tasks are
    /// watched and the navigator draws the tasks anew when they change, with a run, stop or
    /// breakpoint mark (TaskObjectIconDecorator).
    /// </summary>
    [TypeGuid("{0F7A3C21-9D54-4B8E-A6C2-5E1B8D4F7A39}")]
    [SystemInterface("PELTELOR.ElreVia.TaskConfigEditor.EventListener")]
    public class EventListener
    {
        /// <summary>
        /// The applications between login and logout; a repeated login is stored once, and a logout
        /// of an unknown application changes nothing.
        /// </summary>
        private readonly HashSet<Guid> _loggedIn = new HashSet<Guid>();
        private readonly TaskObjectOnlineStateObserver _observer = new TaskObjectOnlineStateObserver();

        public EventListener()
        {
            ComponentManager.Singleton.AllSystemInstancesCreated += (s, e) =>
            {
                APEnvironment.OnlineUIMgr.AfterLogin += OnAfterLogin;
                APEnvironment.OnlineUIMgr.AfterLogout += OnAfterLogout;
                // Only IOnlineManager5 offers OperatingStateChanged; without it the navigator is
                // redrawn on login and logout alone.
                IOnlineManager5 om = APEnvironment.OnlineMgr as IOnlineManager5;
                if (om != null)
                    om.OperatingStateChanged += (sender, args) => _observer.UpdateNagivator(args.GuidObject);
            };
        }

        private void OnAfterLogin(object sender, OnlineUIServicesEventArgs e)
        {
            _loggedIn.Add(e.OnlineApplicationGuid);
            _observer.StartMonitoring(e.OnlineApplicationGuid);
            _observer.UpdateNagivator(e.OnlineApplicationGuid);
        }

        private void OnAfterLogout(object sender, OnlineUIServicesEventArgs e)
        {
            _loggedIn.Remove(e.OnlineApplicationGuid);
            _observer.StopMonitoring(e.OnlineApplicationGuid);
            _observer.UpdateNagivator(e.OnlineApplicationGuid);
        }

        public bool IsLoggedIn(Guid gdApplication) => _loggedIn.Contains(gdApplication);

        public ApplicationState GetOnlineApplicationState(Guid gdApplication)
        {
            // An application missing from the set gives None even if the online manager knows it.
            // Every operating state other than RUNNING counts as Stop.
            IOnlineApplication app = _loggedIn.Contains(gdApplication) ? APEnvironment.OnlineMgr.GetApplication(gdApplication) : null;
            if (app == null)
                return ApplicationState.None;
            return app.OperatingState == OperatingState.RUNNING ? ApplicationState.Run : ApplicationState.Stop;
        }

        /// <summary>
        /// The observer's value is passed on as it is, without checking the login set.
        /// </summary>
        public int GetTaskState(Guid gdTask, Guid gdApplication) => _observer.GetTaskState(gdTask, gdApplication);
    }
}
