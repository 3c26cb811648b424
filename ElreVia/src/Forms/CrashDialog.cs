using System.Drawing;
using System.Windows.Forms;
using ElreVia;

namespace ELREVIA.Forms
{
  /// <summary>
  /// Tells the user that the IDE crashed and shows the bug report. OK keeps the report; the check box
  /// asks for a new start of the IDE.
  /// </summary>
  internal class CrashDialog : Form
  {
    private readonly TextBox _report = new TextBox { Dock = DockStyle.Fill, Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, WordWrap = false };
    private readonly CheckBox _restart = new CheckBox { Text = "Restart " + Program.application, Dock = DockStyle.Left, Width = 200 };

    public CrashDialog()
    {
      Text = Program.application + " - unexpected error";
      StartPosition = FormStartPosition.CenterScreen;
      ClientSize = new Size(600, 400);

      Button ok = new Button { Text = "Keep report", DialogResult = DialogResult.OK, Width = 100 };
      Button close = new Button { Text = "Close", DialogResult = DialogResult.Cancel };
      FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.RightToLeft };
      buttons.Controls.Add(close);
      buttons.Controls.Add(ok);
      Panel bottom = new Panel { Dock = DockStyle.Bottom, Height = 36 };
      bottom.Controls.Add(buttons);
      bottom.Controls.Add(_restart);
      Controls.Add(_report);
      Controls.Add(new Label { Text = "An unexpected error occurred. The report below can be kept in " + BugReport.ReportFolder + ".", Dock = DockStyle.Top, Height = 36 });
      Controls.Add(bottom);
      AcceptButton = ok;
      CancelButton = close;
    }

    public void SetBugReport(BugReport bugReport)
    {
      _report.Text = bugReport.Text.Replace("\r\n", "\n").Replace("\n", "\r\n");
    }

    /// <summary>True when the user asked for a new start.</summary>
    public bool Restart { get { return _restart.Checked; } }
  }
}
