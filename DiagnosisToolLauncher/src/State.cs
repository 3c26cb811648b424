using System.Windows.Forms;

namespace DiagnosisToolLauncher {
    // enumeration of all possible states
    enum State {
        NotRunning,
        WaitingForConnection,
		Running
	}
}
