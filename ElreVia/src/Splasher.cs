/*
 * Shows a splash form on its own background STA thread with its own message loop, so it keeps
 * painting while the main thread works. Show starts that thread only once. Close waits until the
 * form's Load has set _ready, then invokes Close on the splash thread. SetStatusInfo is ignored
 * until the form exists.
 */
using ELREVIA.Forms;
using System.Threading;
using System.Windows.Forms;

namespace ElreVia
{
  class Splasher
  {
    private static SplashForm _form;
    private static Thread _thread;
    private static readonly ManualResetEvent _ready = new ManualResetEvent(false);

    public static void Show()
    {
      if (_thread != null) return;
      _thread = new Thread(ThreadProc);
      _thread.IsBackground = true;
      _thread.SetApartmentState(ApartmentState.STA);
      _ready.Reset();
      _thread.Start();
    }
    public static void Close()
    {
      if (_thread == null) return;
      _ready.WaitOne();

      try
      {
        _form.Invoke(new MethodInvoker(_form.Close));
      }
      catch { }

      _form = null;
      _thread = null;
    }

    public static void SetStatusInfo(string stProfile, string stCurrentJob, int nCompletedJobs, int nTotalJobs)
    {
      if (_form == null) return;

      _form.SetStatusInfo(stProfile, stCurrentJob, nCompletedJobs, nTotalJobs);
    }

    private static void ThreadProc()
    {
      _form = new SplashForm();
      _form.Load += (s, e) => _ready.Set();
      Application.Run(_form);
    }
  }
}
