// Stand-in for the platform's login service: logs in to applications of the controller stand-in
// (applications of the primary project: without an open project it refuses).
// For each application it compares the project's code with the controller's; when they differ it
// changes the code online or downloads it as the flags say, else as the online-change dialog
// delegate (or, without one, the user's answer to a prompt) chooses. A failure on the controller
// ends the login with a LoginServiceException that carries the online manager's message.
using System;
using System.Collections.Generic;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Online;
using PELTELOR.ElreVia.OnlineCommands;

namespace ElreVia.OnlineStandIn
{
    [TypeGuid("{4B8E2D71-0C6A-4F95-B3E1-7A2C9D5F0E48}")]
    [SystemInterface("PELTELOR.ElreVia.OnlineCommands.ILoginService")]
    public class LoginService : ILoginService
    {
        private object _owner;
        private List<Guid> _applications = new List<Guid>();
        private OnlineChangeDialogDelegate _dlgOnlineChange;
        private PromptDialogDelegate _dlgPrompt;

        public LoginServiceFlags ServiceFlags { get; private set; } = LoginServiceFlags.Regular;

        public event CompoundLoginStartedHandler CompoundLoginStarted;
        public event CompoundLoginAbortedHandler CompoundLoginAborted;
        public event CompoundLoginFinishedHandler CompoundLoginFinished;
        public event CompoundAfterLoginFinishedHandler CompoundAfterLoginFinished;

        public void ConfigureLogin(object owner, List<Guid> guidApplications, LoginServiceFlags flags, OnlineChangeDialogDelegate dlgOnlineChange, PromptDialogDelegate dlgPromptDialog)
        {
            if (_owner != null && _owner != owner)
                throw new LoginServiceException("The login service is configured by another caller.");
            _owner = owner ?? throw new ArgumentNullException(nameof(owner));
            _applications = new List<Guid>(guidApplications ?? new List<Guid>());
            ServiceFlags = flags;
            _dlgOnlineChange = dlgOnlineChange;
            _dlgPrompt = dlgPromptDialog;
        }

        private void CheckOwner(object owner)
        {
            if (_owner == null || _owner != owner)
                throw new LoginServiceException("The login service is not configured by this caller.");
        }

        public bool BeginLogin(object owner)
        {
            CheckOwner(owner);
            CompoundLoginStarted?.Invoke(this, new LoginServiceEventArgs(_applications, string.Empty));
            foreach (Guid app in _applications)
            {
                bool bDone;
                try
                {
                    bDone = Login(app);
                }
                catch (OnlineManagerException e)
                {
                    CompoundLoginAborted?.Invoke(this, new LoginServiceEventArgs(_applications, e.Message));
                    throw new LoginServiceException(e.Message);
                }
                catch (LoginServiceException e)
                {
                    CompoundLoginAborted?.Invoke(this, new LoginServiceEventArgs(_applications, e.Message));
                    throw;
                }
                if (!bDone)
                {
                    CompoundLoginAborted?.Invoke(this, new LoginServiceEventArgs(_applications, string.Empty));
                    return false;
                }
            }
            CompoundLoginFinished?.Invoke(this, new LoginServiceEventArgs(_applications, string.Empty));
            CompoundAfterLoginFinished?.Invoke(this, new LoginServiceEventArgs(_applications, string.Empty));
            return true;
        }

        public void EndLogin(object owner)
        {
            CheckOwner(owner);
            _owner = null;
            _applications = new List<Guid>();
            ServiceFlags = LoginServiceFlags.Regular;
            _dlgOnlineChange = null;
            _dlgPrompt = null;
        }

        private bool Has(LoginServiceFlags flag) => (ServiceFlags & flag) != 0;

        /// <summary>Logs in to one application; false when the user cancelled.</summary>
        private bool Login(Guid app)
        {
            string stApp = OnlineSession.ApplicationName(app);
            if (SystemInstances.Engine.Projects.PrimaryProject == null)
                throw new LoginServiceException("No project is open: open or create the project of the application " + stApp + " first.");
            if ((Has(LoginServiceFlags.CompileCodeBeforeLogin) || Has(LoginServiceFlags.GenerateCodeBeforeLogin)) && OnlineSession.ProjectCode(stApp).Length == 0)
                throw new LoginServiceException("The application " + stApp + " has no code to compile.");
            bool bRunning;
            OnlineSession.DeviceCode(stApp, out bRunning);
            if (bRunning && Has(LoginServiceFlags.AbortOnAnyAppIsRunning))
                throw new LoginServiceException("The application " + stApp + " runs on the controller.");
            OnlineCodeState state = OnlineSession.CodeState(stApp);
            if (state != OnlineCodeState.UNCHANGED && OnlineSession.ProjectCode(stApp).Length > 0)
            {
                if (bRunning && Has(LoginServiceFlags.AbortOnAppForLoginIsRunning))
                    throw new LoginServiceException("The application " + stApp + " runs on the controller and its code differs.");
                PromptOnlineChangeResult choice = Choose(app, stApp, state);
                string stCode = OnlineSession.ProjectCode(stApp);
                switch (choice)
                {
                    case PromptOnlineChangeResult.Cancel:
                        return false;
                    case PromptOnlineChangeResult.LoginWithOnlineChange when state == OnlineCodeState.ONLINECHANGE_NEEDED:
                        OnlineSession.DeviceConnection.Execute("ONLINECHANGE " + stApp + " " + stCode);
                        OnlineSession.OnDownloaded(app);
                        break;
                    case PromptOnlineChangeResult.LoginWithOnlineChange:
                    case PromptOnlineChangeResult.LoginWithDownload:
                        if (bRunning)
                            OnlineSession.DeviceConnection.Execute("STOP " + stApp);
                        OnlineSession.DeviceConnection.Execute("DOWNLOAD " + stApp + " " + stCode);
                        OnlineSession.OnDownloaded(app);
                        break;
                }
            }
            OnlineSession.DeviceConnection.Execute("LOGIN " + stApp);
            OnlineSession.MarkLoggedIn(app);
            return true;
        }

        private PromptOnlineChangeResult Choose(Guid app, string stApp, OnlineCodeState state)
        {
            if (Has(LoginServiceFlags.ForceOnlineChange) && state == OnlineCodeState.ONLINECHANGE_NEEDED)
                return PromptOnlineChangeResult.LoginWithOnlineChange;
            if (Has(LoginServiceFlags.ForceDownload) || (Has(LoginServiceFlags.ForceOnlineChange) && state == OnlineCodeState.DOWNLOAD_NEEDED))
                return PromptOnlineChangeResult.LoginWithDownload;
            if (Has(LoginServiceFlags.SuppressAllDialogs))
                return PromptOnlineChangeResult.Login;
            string[] options = { "LoginWithOnlineChange", "LoginWithDownload", "Login", "Cancel" };
            if (_dlgOnlineChange != null)
                return _dlgOnlineChange(app, stApp, options);
            string stQuestion = state == OnlineCodeState.ONLINECHANGE_NEEDED
                ? "The code of " + stApp + " has changed. Change it online (Yes), log in without change (No)?"
                : "The controller does not hold the code of " + stApp + ". Download it (Yes), log in without it (No)?";
            PromptResult answer = _dlgPrompt != null
                ? _dlgPrompt(app, PromptChoice.YesNoCancel, stApp, options)
                : SystemInstances.MessageService.Prompt(stQuestion, PromptChoice.YesNoCancel, PromptResult.Yes);
            switch (answer)
            {
                case PromptResult.Yes: return state == OnlineCodeState.ONLINECHANGE_NEEDED ? PromptOnlineChangeResult.LoginWithOnlineChange : PromptOnlineChangeResult.LoginWithDownload;
                case PromptResult.No: return PromptOnlineChangeResult.Login;
                default: return PromptOnlineChangeResult.Cancel;
            }
        }
    }
}
