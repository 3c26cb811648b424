// Stand-in for the platform's online code state: whether the code of the application logged in last
// is the project's (UNCHANGED), needs an online change or a download; UNKNOWN while none is logged in.
using System;
using System.Drawing;
using System.Linq;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.OnlineCommands;

namespace ElreVia.OnlineStandIn
{
    [TypeGuid("{9D1F6A23-8B4C-4E07-A5D2-3C7E0B9F1A64}")]
    [SystemInterface("PELTELOR.ElreVia.OnlineCommands.IOnlineCodeStateProvider")]
    public class OnlineCodeStateProvider : IOnlineCodeStateProvider
    {
        private OnlineCodeState _state = OnlineCodeState.UNKNOWN;

        public OnlineCodeStateProvider()
        {
            OnlineSession.LoggedIn += (s, app) => Update(true);
            OnlineSession.LoggedOut += (s, app) => Update(false);
            OnlineSession.CodeChanged += (s, e) => Update(false);
        }

        public event OnlineCodeStateChangedHandler OnlineCodeStateChanged;
        public event LoginWithOutdatedCodeHandler LoginWithOutdatedCodeDetected;

        public OnlineCodeState CodeState => _state;

        public Color ChangedCodeText { get; private set; } = Color.White;
        public Color ChangedCodeBackground { get; private set; } = Color.Red;
        public Color UnchangedCodeText { get; private set; } = Color.Black;
        public Color UnchangedCodeBackground { get; private set; } = Color.LightGreen;

        public void SetCodeStatusFieldColors(Color changedCodeText, Color changedCodeBackground, Color unchangedCodeText, Color unchangedCodeBackground)
        {
            ChangedCodeText = changedCodeText;
            ChangedCodeBackground = changedCodeBackground;
            UnchangedCodeText = unchangedCodeText;
            UnchangedCodeBackground = unchangedCodeBackground;
        }

        private void Update(bool bLogin)
        {
            Guid app = OnlineSession.LoggedInApplications.LastOrDefault();
            OnlineCodeState state = app == Guid.Empty ? OnlineCodeState.UNKNOWN : OnlineSession.CodeState(OnlineSession.ApplicationName(app));
            if (bLogin && state != OnlineCodeState.UNCHANGED && state != OnlineCodeState.UNKNOWN)
                LoginWithOutdatedCodeDetected?.Invoke(this, EventArgs.Empty);
            if (state == _state)
                return;
            _state = state;
            OnlineCodeStateChanged?.Invoke(this, new OnlineCodeStateEventArgs(state));
        }
    }
}
