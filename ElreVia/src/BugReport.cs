using System;
using System.IO;
using System.Text;
using PELTELOR.ElreVia.Core.Components;

namespace ElreVia
{
  /// <summary>
  /// The report of a crash: the exception, the profile and the loaded plug-ins. It is written to a
  /// temporary file at once; Process keeps it in the bug-report folder, Dispose removes what was not kept.
  /// </summary>
  internal class BugReport : IDisposable
  {
    private readonly string _stTempFile;

    public BugReport(Exception exception, ComponentManager componentManager)
    {
      StringBuilder sb = new StringBuilder();
      sb.AppendLine(Program.application + " bug report, " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
      if (componentManager != null)
      {
        sb.AppendLine("Profile: " + componentManager.ActiveProfileName);
        foreach (object instance in componentManager.SystemInstanceObjects)
          sb.AppendLine("System instance: " + instance.GetType().FullName);
      }
      sb.AppendLine();
      sb.AppendLine(exception != null ? exception.ToString() : "(no exception object)");
      Text = sb.ToString();
      _stTempFile = Path.GetTempFileName();
      File.WriteAllText(_stTempFile, Text);
    }

    public string Text { get; private set; }

    /// <summary>Where the report was kept, once Process ran.</summary>
    public string ReportFile { get; private set; }

    /// <summary>The folder the reports are kept in.</summary>
    public static string ReportFolder
    {
      get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), Program.application, "BugReports"); }
    }

    public void Process()
    {
      Directory.CreateDirectory(ReportFolder);
      string stFile = Path.Combine(ReportFolder, "BugReport_" + DateTime.Now.ToString("yyyyMMdd_HHmmss_fff") + ".txt");
      File.Copy(_stTempFile, stFile);
      ReportFile = stFile;
    }

    public void Dispose()
    {
      if (File.Exists(_stTempFile))
        File.Delete(_stTempFile);
    }
  }
}
