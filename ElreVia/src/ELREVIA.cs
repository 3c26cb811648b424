/*
 * Starts the application either as a Windows Forms desktop or as a console session with no
 * windows, chosen by the noUI switch. Both paths initialize the plug-in cache (possibly
 * relaunching the process), apply a culture from the command line or the stored startup setting,
 * select a profile, create the system instances and initialize the engine with this program's
 * switch and option descriptions. The UI path shows a wait form while the plug-in cache loads on a
 * worker thread, shows a splash screen while instances are created, then runs the frame's form as
 * the message loop. The console path attaches or allocates a console, prints engine messages, and
 * exits with code 1 on failure.
 */
using PELTELOR.ElreVia.Utilities;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Messages;
using ELREVIA.Forms;
using PELTELOR.ElreVia.Core.Views;
using PELTELOR.ElreVia.Controls.MessageBoxes;

using PELTELOR.ElreVia.Core.Licensing;
using PELTELOR.ElreVia.Core.Commands;
using PELTELOR.ElreVia.Core;

#region [ Kernel32.dll ]

namespace ElreVia
{
  /// <summary>
  /// Negative values are the Win32 identifiers for the three standard streams, passed to
  /// GetStdHandle and SetStdHandle.
  /// </summary>
  internal enum StdHandleType : int
  {
    STD_INPUT_HANDLE = -10,
    STD_OUTPUT_HANDLE = -11,
    STD_ERROR_HANDLE = -12,
  }

  /// <summary>
  /// SetLastError keeps the Win32 error code readable through Marshal.GetLastWin32Error after each
  /// call.
  /// </summary>
  internal static class Kernel32
  {
    [DllImport("kernel32.dll", SetLastError = true), System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern bool AttachConsole(int dwProcessId);

    [DllImport("kernel32.dll", SetLastError = true), System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern bool AllocConsole();

    [DllImport("kernel32.dll", SetLastError = true), System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern Microsoft.Win32.SafeHandles.SafeFileHandle
      GetStdHandle(StdHandleType nStdHandle);

    [DllImport("kernel32.dll", SetLastError = true), System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern bool SetStdHandle(
        StdHandleType nStdHandle,
        Microsoft.Win32.SafeHandles.SafeFileHandle hHandle);

    [DllImport("Kernel32.dll", SetLastError = true), System.Security.SuppressUnmanagedCodeSecurity]
    public static extern int GetLongPathName(string lpszShortPath,
        System.Text.StringBuilder lpszLongPath,
        uint cchBuffer);
  }
}

#endregion [ Kernel32.dll ]

namespace ElreVia
{
  internal class Program
  {
    public static readonly string application = "ELREVIA";
    /// <summary>
    /// Type GUID of the frame component, created through the component manager only after the
    /// engine has been initialized.
    /// </summary>
    private static readonly Guid GUID_FRAME = new Guid("{F9E83065-701C-4cb4-90D4-DDC4C1FB8EB6}");
    /// <summary>
    /// Text-severity messages whose category carries this type GUID go to standard output; all
    /// other messages go to standard error.
    /// </summary>
    private static readonly Guid GUID_SCRIPTMESSAGECATEGORY = new Guid("{194B48A9-AB51-43ae-B9A9-51D3EDAADDF3}");
    /// <summary>
    /// Option names take a value (--name=value), while switch names such as noUI and textPrompts
    /// are only present or absent.
    /// </summary>
    private static readonly string CMDLINE_OPTION_PROFILE = "profile";
    private static readonly string CMDLINE_OPTION_CULTURE = "culture";
    private static readonly string CMDLINE_OPTION_NOUI = "noUI";
    private static readonly string CMDLINE_OPTION_TEXTPROMPTS = "textPrompts";

    /// <summary>
    /// Standard handles captured before a console is attached, so that redirected streams can be
    /// reinstated afterwards.
    /// </summary>
    private static Microsoft.Win32.SafeHandles.SafeFileHandle _stdIn;
    private static Microsoft.Win32.SafeHandles.SafeFileHandle _stdOut;
    private static Microsoft.Win32.SafeHandles.SafeFileHandle _stdErr;

    /// <summary>
    /// The args array is not read; CommandLine is constructed without arguments.
    /// </summary>
    private void Run(string[] args)
    {
      CommandLine cmdLine = new CommandLine();
      if (cmdLine.ContainsSwitch(CMDLINE_OPTION_NOUI))
        RunNoUI(cmdLine);
      else
        RunUI(cmdLine);
    }

    private void RunUI(CommandLine cmdLine)
    {
      // Registered before any startup work, so failures while loading plug-ins or creating the
      // frame also reach the crash dialog.
      AppDomain.CurrentDomain.UnhandledException +=
        new UnhandledExceptionEventHandler(OnUnhandledException);
      Application.ThreadException += OnThreadException;

      AppDomain.CurrentDomain.AssemblyLoad += CurrentDomainOnAssemblyLoad;

      ELREVIA.Forms.PleaseWaitForm pleaseWaitForm = null;
      try
      {
        pleaseWaitForm = new ELREVIA.Forms.PleaseWaitForm();
        pleaseWaitForm.Show();

        // The UI thread spins on DoEvents until the worker ends, keeping the wait form painted; if
        // a restart is needed, the worker exits the whole process.
        Thread initializerThread = new Thread(new ThreadStart(InitializeComponentManager));
        initializerThread.Name = "Initialize Component Manager";
        initializerThread.Start();

        while (initializerThread.IsAlive)
        {
          Application.DoEvents();
        }
      }
      finally
      {
        // Closing in finally removes the wait form even when showing it or starting the thread
        // throws.
        if (pleaseWaitForm != null) pleaseWaitForm.Close();
      }

      // An explicit culture option wins and is also stored as CultureOverride; otherwise the
      // stored startup culture applies only when it differs from the OS one. An unknown culture
      // name makes CultureInfo throw, which ends the run.
      string stCulture = cmdLine.GetOptionValue(CMDLINE_OPTION_CULTURE);
      if (stCulture != null)
      {
        try
        {
          Thread.CurrentThread.CurrentUICulture = new CultureInfo(stCulture);
          ComponentManager.Singleton.CultureOverride = Thread.CurrentThread.CurrentUICulture;
        }
        catch (Exception e)
        {
          MessageBox.Show(e.Message, application, MessageBoxButtons.OK, MessageBoxIcon.Error);
          return;
        }
      }
      else if (!ComponentManager.Singleton.SameStartupCultureAsOS)
        Thread.CurrentThread.CurrentUICulture = ComponentManager.Singleton.SpecificStartupCulture;

      string stProfile = cmdLine.GetOptionValue(CMDLINE_OPTION_PROFILE);
      // Without a profile option the user picks one; cancelling the dialog ends the run before any
      // system instances exist.
      if (stProfile == null)
      {
        SelectProfileDialog profileDlg = new SelectProfileDialog();
        if (profileDlg.ShowDialog() == DialogResult.OK)
          stProfile = profileDlg.Profile;
        else
          return;
      }

      try
      {
        // The setter throws for a profile it cannot use; the message shows the requested name.
        ComponentManager.Singleton.ActiveProfileName = stProfile;
      }
      catch
      {
        MessageBox.Show(string.Format(ElreVia.Properties.Resources.InvalidProfile, stProfile), application, MessageBoxButtons.OK, MessageBoxIcon.Error);
        return;
      }

      // OnCreateSystemInstances receives progress for each created type and forwards it to the
      // splash screen.
      Splasher.Show();
      ComponentManager.Singleton.CreateSystemInstances(new CreateSystemInstancesCallback(OnCreateSystemInstances));
      // The finally shuts the engine down on every exit from here on, including after
      // Application.Run returns.
      try
      {
        Form frame = null;

        try
        {
          // Engines implementing IEngine9 receive this program's switch and option descriptions;
          // other engines get the parameterless Initialize.
          IEngine9 engineEx = SystemInstances.Engine as IEngine9;
          if (engineEx != null)
          {
            List<ICommandLineSwitchDescription> switchDesc = new List<ICommandLineSwitchDescription>()
            {
              new ElreViaSwitchNoUI()
            };
            List<ICommandLineOptionDescription> optionDesc = new List<ICommandLineOptionDescription>()
            {
               new ElreViaOptionCulture(),
               new ElreViaOptionProfile()
            };

            engineEx.Initialize(switchDesc, optionDesc, null);
          }
          else
          {
            SystemInstances.Engine.Initialize();
          }
          SystemInstances.Engine.Frame =
            ComponentManager.Singleton.CreateInstance<IFrame>(GUID_FRAME);


          // Messages from the command-line manager are joined one per line, e.g. "a" and "b" give
          // "a\nb\n", and reported as a single error on the primary thread.
          string stCommandLineCache = "";
          if (engineEx != null)
          {
            List<string> pList = engineEx.CommandLineManager.CreateCommandLineInfoCache();
            if (pList != null)
            {
              foreach (string stMessage in pList)
              {
                stCommandLineCache += stMessage + "\n";
              }
            }
          }

          if (!string.IsNullOrEmpty(stCommandLineCache))
          {
            SystemInstances.Engine.InvokeInPrimaryThread(
              new ReportErrorDelegate(ReportError),
              new object[] { stCommandLineCache },
              true);
          }

          // The splash closes before activation so that the frame ends up in front.
          Splasher.Close();
          frame = SystemInstances.Engine.Frame.Form;
          frame.Activate();
          frame.Focus();
          frame.BringToFront();
        }
        catch (Exception e)
        {
          DisplayMessage.Error(string.Format(Properties.Resources.FrameInstantiationFailed, e.Message));
          SystemInstances.Engine.Shutdown();
          return;
        }
        // Application.Run blocks until the frame's form closes.
        if (frame != null)
          Application.Run(frame);
      }
      finally
      {
        SystemInstances.Engine.Shutdown();
      }
    }

    private static void CurrentDomainOnAssemblyLoad(object sender, AssemblyLoadEventArgs args)
    {
      // Writes to the console whenever an assembly whose full name contains "Zallevia" is loaded.
      if (args.LoadedAssembly.FullName.Contains("Zallevia"))
      {
        Console.WriteLine("Zallevia Assembly loaded " + args.LoadedAssembly.FullName);

      }
    }

    private void RunNoUI(CommandLine cmdLine)
    {
      // Must run before anything is written through Console, so that output reaches the attached
      // console or the redirected streams.
      InitializeConsoleHandles();

      AppDomain.CurrentDomain.UnhandledException +=
        new UnhandledExceptionEventHandler(OnUnhandledExceptionNoUI);

      // Runs synchronously on the main thread and uses the no-UI licensing reporter.
      InitializeComponentManager(true);

      string stCulture = cmdLine.GetOptionValue(CMDLINE_OPTION_CULTURE);
      if (stCulture != null)
      {
        try
        {
          Thread.CurrentThread.CurrentUICulture = new CultureInfo(stCulture);
        }
        catch (Exception e)
        {
          Console.Error.WriteLine(e.Message);
          Environment.Exit(1);
        }
      }
      else if (!ComponentManager.Singleton.SameStartupCultureAsOS)
      {
        Thread.CurrentThread.CurrentUICulture = ComponentManager.Singleton.SpecificStartupCulture;
      }

      string stProfile = cmdLine.GetOptionValue(CMDLINE_OPTION_PROFILE);
      // In console mode the profile is mandatory because no dialog can ask for it.
      if (stProfile == null)
      {
        Console.Error.WriteLine(Properties.Resources.PleaseSpecifyAProfile);
        Environment.Exit(1);
      }

      try
      {
        ComponentManager.Singleton.ActiveProfileName = stProfile;
      }
      catch
      {
        string stError = string.Format(Properties.Resources.InvalidProfile, stProfile);
        Console.Error.WriteLine(stError);
        Environment.Exit(1);
        return;
      }

      ComponentManager.Singleton.CreateSystemInstances(null);

      try
      {
        ((IEngine2)SystemInstances.Engine).SetMessageService(new ConsoleMessageService(!cmdLine.ContainsSwitch(CMDLINE_OPTION_TEXTPROMPTS)));
        // OnMessageAdded prints each message added to the message storage.
        SystemInstances.MessageStorage.MessageAdded += new MessageEventHandler(OnMessageAdded);

        IEngine9 engineEx = SystemInstances.Engine as IEngine9;
        if (engineEx != null)
        {
          List<ICommandLineSwitchDescription> switchDesc = new List<ICommandLineSwitchDescription>()
          {
            new ElreViaSwitchNoUI()
          };
          List<ICommandLineOptionDescription> optionDesc = new List<ICommandLineOptionDescription>()
          {
             new ElreViaOptionCulture(),
             new ElreViaOptionProfile()
          };
          engineEx.Initialize(switchDesc, optionDesc, null);
        }
        else
        {
          SystemInstances.Engine.Initialize();
        }

        // With TreatControlCAsInput false, Ctrl+C raises CancelKeyPress instead of being read as
        // input; setting it can throw when there is no console input, hence the empty catch.
        Console.CancelKeyPress += Console_CancelKeyPress;
        try
        {
          Console.TreatControlCAsInput = false;
        }
        catch { }

        ((IEngine7)SystemInstances.Engine).ReportConsoleReady();
      }
      catch (Exception e)
      {
        string stError = string.Format(Properties.Resources.FrameInstantiationFailed, e.Message);
        Console.Error.WriteLine(stError);
        SystemInstances.Engine.Shutdown();
        Environment.Exit(1);
        return;
      }
      finally
      {
        SystemInstances.Engine.Shutdown();
      }
    }

    /// <summary>
    /// Lets ReportError be passed to InvokeInPrimaryThread.
    /// </summary>
    private delegate void ReportErrorDelegate(string stError);
    private void ReportError(string stErrorMessage)
    {
      SystemInstances.Engine.MessageService.Error(stErrorMessage);
    }

    /// <summary>
    /// The handler throws instead of setting e.Cancel; this event runs on a separate thread, so the
    /// exception reaches OnUnhandledExceptionNoUI, which exits with code 1.
    /// </summary>
    void Console_CancelKeyPress(object sender, ConsoleCancelEventArgs e)
    {
      Console.Error.WriteLine("User pressed CTRC-C, shutting down...");
      throw new Exception("User pressed CTRC-C");
    }

    /// <summary>
    /// Handles are read first because attaching or allocating a console replaces them. Only valid
    /// ones are restored, so output redirected to a file keeps its target. AttachConsole(-1)
    /// attaches to the parent process's console; a new console is allocated only when that fails.
    /// </summary>
    private static void InitializeConsoleHandles()
    {
      _stdIn = Kernel32.GetStdHandle(StdHandleType.STD_INPUT_HANDLE);
      _stdOut = Kernel32.GetStdHandle(StdHandleType.STD_OUTPUT_HANDLE);
      _stdErr = Kernel32.GetStdHandle(StdHandleType.STD_ERROR_HANDLE);

      if (!Kernel32.AttachConsole(-1))
        Kernel32.AllocConsole();

      if (!_stdIn.IsInvalid)
        Kernel32.SetStdHandle(StdHandleType.STD_INPUT_HANDLE, _stdIn);

      if (!_stdOut.IsInvalid)
        Kernel32.SetStdHandle(StdHandleType.STD_OUTPUT_HANDLE, _stdOut);

      if (!_stdErr.IsInvalid)
        Kernel32.SetStdHandle(StdHandleType.STD_ERROR_HANDLE, _stdErr);
    }

    /// <summary>
    /// Parameterless overload matching ThreadStart for the UI's worker thread.
    /// </summary>
    private void InitializeComponentManager() { InitializeComponentManager(false); }
    private void InitializeComponentManager(bool bNoUi)
    {
      ComponentManager cm = new ComponentManager5();
      ILicensingInitializationReporter reporter = bNoUi ?
        (ILicensingInitializationReporter) new NoUiLicensingInitializationReporter() : new LicensingInitializationReporter();
      bool bRestartRequired;
      // A requested restart starts a new copy of the executable with the rebuilt command line,
      // then exits this process with code 0.
      ComponentManager.Singleton.InitializePlugInCache(null, reporter, out bRestartRequired);

      if (bRestartRequired)
      {
        // Options come first, then switches, then subjects, e.g. profile=Default, switch noUI and
        // subject x gives ` --profile="Default" --noUI "x"`. A parsing failure is swallowed,
        // keeping whatever was appended so far.
        StringBuilder sbArgs = new StringBuilder();

        try
        {
          CommandLine cmdLine = new CommandLine();
          if (cmdLine.Options != null)
            foreach (string stOption in cmdLine.Options)
              sbArgs.AppendFormat(" --{0}=\"{1}\"", stOption, cmdLine.GetOptionValue(stOption));
          if (cmdLine.Switches != null)
            foreach (string stSwitch in cmdLine.Switches)
              sbArgs.AppendFormat(" --{0}", stSwitch);
          if (cmdLine.Subjects != null)
            foreach (string stSubject in cmdLine.Subjects)
              sbArgs.AppendFormat(" \"{0}\"", stSubject);
        }
        catch { }

        Process.Start(Application.ExecutablePath, sbArgs.ToString());
        Environment.Exit(0);
      }
    }

    private void OnCreateSystemInstances(PlugInName name, Guid typeGuid, int nCurrentType, int nTotalTypes)
    {
      string stCurrentJob = string.Empty;
      // A null plug-in name leaves the job text empty.
      if (name != null)
        stCurrentJob = ComponentManager.Singleton.PlugInCache.GetPlugInInformation(name).Title;

      Splasher.SetStatusInfo(ComponentManager.Singleton.ActiveProfileName, stCurrentJob, nCurrentType, nTotalTypes);
    }

    /// <summary>
    /// Console crash handling: notify the plug-ins, then exit with code 1 without any dialog.
    /// </summary>
    private void OnUnhandledExceptionNoUI(Object sender, UnhandledExceptionEventArgs e)
    {
      ComponentManager.Singleton.NotifyUnhandledException(e);
      Environment.Exit(1);
    }

    /// <summary>An error in a window's handler: the crash dialog, then the IDE goes on unless a restart was asked for.</summary>
    private void OnThreadException(Object sender, ThreadExceptionEventArgs e)
    {
      if (ShowCrashDialog(new UnhandledExceptionEventArgs(e.Exception, false)))
        Environment.Exit(1);
    }

    private void OnUnhandledException(Object sender, UnhandledExceptionEventArgs e)
    {
      // Terminating exceptions always end the process with code 1, whether or not a restart was
      // chosen.
      ShowCrashDialog(e);
      Environment.Exit(1);
    }

    /// <summary>Tells the plug-ins and the user of the error; true when the user started a new instance.</summary>
    private bool ShowCrashDialog(UnhandledExceptionEventArgs e)
    {
      ComponentManager.Singleton.NotifyUnhandledException(e);

      // Stops in an attached debugger before the dialog appears.
      if (Debugger.IsAttached)
        Debugger.Break();

      // The report is disposed at the end. Processing runs only when the dialog returns OK, and
      // its failure does not prevent a restart.
      BugReport bugReport = new BugReport((Exception)e.ExceptionObject, ComponentManager.Singleton);
      CrashDialog dialog = new CrashDialog();
      dialog.SetBugReport(bugReport);

      if (dialog.ShowDialog() == DialogResult.OK)
      {
        // Versendung des Fehlerberichtes
        try
        {
          bugReport.Process();
        }
        catch (Exception ex)
        {
          MessageBox.Show(ex.Message, application, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
      }

      if (dialog.Restart)
      {
        // Neustart der Anwendung
        try
        {
          // The restart passes no arguments, so the new instance starts without the original
          // options.
          Process.Start(new ProcessStartInfo(Assembly.GetExecutingAssembly().Location) { WindowStyle = ProcessWindowStyle.Normal });
        }
        catch (Exception ex)
        {
          MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
      }

      bugReport.Dispose();
      return dialog.Restart;
    }

    private static void OnMessageAdded(IMessageCategory category, IMessage message)
    {
      string stMessageText = message.Text;
      IMessage4 exMessage = message as IMessage4;
      if (exMessage != null)
      {
        if (exMessage.Prefix != null || exMessage.Number.HasValue)
        {
          // Prefix and number are prepended when either one is present, e.g. prefix "E", number 12
          // and text "Bad" give "E12: Bad"; a missing prefix becomes empty and a missing number
          // becomes 0.
          stMessageText = string.Format("{0}{1}: {2}", exMessage.Prefix ?? "", exMessage.Number ?? 0, stMessageText);
        }
      }
      if (message.Severity == Severity.Text)
      {
        TypeGuidAttribute td = TypeGuidAttribute.FromObject(category);
        if (td != null && GUID_SCRIPTMESSAGECATEGORY.Equals(td.Guid))
        {
          Console.WriteLine(stMessageText);
          return;
        }
      }
      // Written as "category: severity: text".
      Console.Error.WriteLine("{0}: {1}: {2}", category.Text, message.Severity, stMessageText);
    }

    /// <summary>
    /// Windows Forms dialogs need a single-threaded apartment on the main thread.
    /// </summary>
    [STAThread]
    private static void Main(string[] args)
    {
      Application.EnableVisualStyles();
      Application.DoEvents();

      Program program = new Program();
      program.Run(args);

      // Exits explicitly once Run returns, so that leftover foreground threads cannot keep the
      // process alive.
      Environment.Exit(0);
    }
  }
}
