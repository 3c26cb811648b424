/*
 * A borderless, centred splash that shows a profile title, the current job text and a progress
 * bar. SetStatusInfo updates all three and may be called from any thread, because it moves itself
 * onto the UI thread. The read-only properties return what is currently shown.
 */
using System.Drawing;
using System.Windows.Forms;

namespace ELREVIA.Forms
{
  /// <summary>The splash: the profile being started and the progress of the system instances.</summary>
  internal class SplashForm : Form
  {
    private readonly Label _profile = new Label { Dock = DockStyle.Top, Height = 30, Font = new Font(FontFamily.GenericSansSerif, 12f, FontStyle.Bold) };
    private readonly Label _job = new Label { Dock = DockStyle.Top, Height = 24 };
    private readonly ProgressBar _progress = new ProgressBar { Dock = DockStyle.Bottom, Height = 20 };

    public SplashForm()
    {
      Text = ElreVia.Program.application;
      FormBorderStyle = FormBorderStyle.None;
      StartPosition = FormStartPosition.CenterScreen;
      ClientSize = new Size(400, 100);
      Padding = new Padding(10);
      BackColor = Color.White;
      Controls.Add(_job);
      // Of the controls docked to Top, the one added later takes the edge, so _profile sits above
      // _job.
      Controls.Add(_profile);
      Controls.Add(_progress);
      _profile.Text = ElreVia.Program.application;
    }

    public string ProfileText { get { return _profile.Text; } }

    public string JobText { get { return _job.Text; } }

    public int ProgressValue { get { return _progress.Value; } }

    /// <summary>May be called from any thread.</summary>
    public void SetStatusInfo(string stProfile, string stCurrentJob, int nCompletedJobs, int nTotalJobs)
    {
      if (InvokeRequired)
      {
        // BeginInvoke queues the call and returns at once, so the calling thread does not wait;
        // the form's handle must already exist.
        BeginInvoke(new MethodInvoker(() => SetStatusInfo(stProfile, stCurrentJob, nCompletedJobs, nTotalJobs)));
        return;
      }
      _profile.Text = stProfile;
      _job.Text = stCurrentJob;
      // The maximum is at least 1, so a total of zero or less still gives a valid bar.
      _progress.Maximum = nTotalJobs > 0 ? nTotalJobs : 1;
      // The completed count is clamped into 0 to Maximum, since ProgressBar throws for values
      // outside that range; 7 of 5 shows 5, and -1 shows 0.
      _progress.Value = nCompletedJobs < 0 ? 0 : nCompletedJobs > _progress.Maximum ? _progress.Maximum : nCompletedJobs;
    }
  }
}
