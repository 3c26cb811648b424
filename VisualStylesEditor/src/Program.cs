/*
 * Starts the Visual Styles editor. After UI setup it takes one of two paths: it hands the embedded
 * profile to an externally configured startup method, or it builds the plug-in cache on a worker
 * thread, loads and activates the profile, and creates the system instances behind a splash
 * progress bar. The main form then runs until closed, with its window state restored before and
 * saved after, and the engine is shut down last. If the plug-in cache reports an empty profile,
 * the process relaunches itself with the same command line and exits. Startup failures show a
 * message box and end the process with exit code 1, or with exit code 2 for unreadable
 * configuration.
 */
using System;
using System.Collections.Specialized;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using PELTELOR.ElreVia.Controls.Common;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Utilities;

namespace PELTELOR.VisualStylesEditor
{
    internal static class Program
    {
        // The main entry point for the application.
        [STAThread]
        static void Main()
        {
            // Shadow copying makes the runtime load copies of assemblies, so the files on disk are
            // not held open while the editor runs.
            AppDomain.CurrentDomain.SetShadowCopyFiles();

            TD.SandDock.SandDockManager.ActivateProduct(
                "YOUR-SANDDOCK-LICENSE-KEY");

            // These calls must come before the first window is created, which is why they run
            // before any form is made.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            RunVisualStylesEditor();
        }

        private static void RunVisualStylesEditor()
        {
            // Registered before any startup work, so any exception that escapes unhandled is
            // reported with its message and ends the process with code 1.
            AppDomain.CurrentDomain.UnhandledException +=
                new UnhandledExceptionEventHandler(OnUnhandledException);

            InitalizeStartup();
            RunApplication();

            // Reached only after Application.Run returns in RunApplication, that is, after the
            // main form has closed and its state has been saved.
            SystemInstances.Engine.Shutdown();
        }

        private static void OnUnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            MessageBox.Show(
                String.Format(Properties.Resources.UnhandledExceptionMsg, ((Exception)e.ExceptionObject).Message),
                "Visual Style Editor",
                MessageBoxButtons.OK,
                MessageBoxIcon.Error);
            Environment.Exit(1);
        }


        /// <summary>
        /// Reads the profile embedded in this assembly and runs one of the two startup paths. An
        /// exception from either path is shown and ends the process with code 1.
        /// </summary>
        private static void InitalizeStartup()
        {
            Stream profileStream = null;
            try
            {
                // retrieve the "Profile.xml" as embedded resource...
                profileStream = Assembly.GetExecutingAssembly().GetManifestResourceStream("PELTELOR.VisualStylesEditor.Resources.Visual Styles Editor.profile.xml");

                // When the configuration names an external startup assembly, that code receives
                // the profile stream in place of the built-in initialization below.
                if (SpecificStartup.ExternalAssemblyExists())
                {
                    // execute externally defined code ...
                    SpecificStartup.ExecuteExternalStartupCode(profileStream);
                }
                else
                {
                    // ... OR execute Visual Style Editor startup code:
                    //
                    InitComponentManager();
                    if (!InitProfileAndSystemInstances(profileStream))
                    {
                        return;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(
                    String.Format(Properties.Resources.CannotStartVisualStylesEditor, ex.Message),
                    "Visual Style Editor",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
                Environment.Exit(1);
            }
            finally
            {
                if (profileStream != null)
                {
                    profileStream.Close();
                }
            }
        }

        /// <param name="profileStream">stream to initializing profile, must not be null</param>
        /// <returns><c>true</c> if successfully initialized</returns>
        static bool InitProfileAndSystemInstances(Stream profileStream)
        {
            SplashForm splashForm = null;
            // Either returns true or lets exceptions propagate to the catch in InitalizeStartup,
            // which reports them and exits.
            try
            {
                if (!ComponentManager.Singleton.SameStartupCultureAsOS)
                {
                    // set the thread culture to something that is also existing in 
                    // the resource dll; since the plug-ins only exists in one language,
                    // maybe they didn't create a resource assembly containing the startup 
                    // culture => unknown culture exception
                    //
                    Thread.CurrentThread.CurrentUICulture = ComponentManager.Singleton.SpecificStartupCulture;
                }

                // load and activate the profile stored as resource as the active profile...
                Profile profile = Profile.FromStream(profileStream);

                // Applied before SetActiveProfile, so the app.config version pins are already part
                // of the profile when it becomes active.
                MergeAdditionalVersionConstraintsFromAppConfig(profile);

                ComponentManager.Singleton.SetActiveProfile("Visual Style Editor", profile);

                // ... and create an instance of our plug-ins with a progress bar 
                //     displayed in a splash window:
                //
                splashForm = new SplashForm();
                splashForm.Show();
                // Each created instance is reported to the splash form through this callback;
                // ShowProgress itself marshals to the UI thread if it is called from another one.
                ComponentManager.Singleton.CreateSystemInstances(new CreateSystemInstancesCallback(splashForm.ShowProgress));

                // By default the services IServiceProgress, IMessageService will be set to the standard implementation.
                // However we customize the IMessageService in this run-time environment:
                //
                IEngine2 engine2 = SystemInstances.Engine as IEngine2;
                // Engines that do not implement IEngine2 keep their default message service.
                if (engine2 != null)
                {
                    engine2.SetMessageService(new MessageService());
                }

                // Runs after the message service swap, so the custom service is in place before
                // the engine initializes.
                SystemInstances.Engine.Initialize();

                return true;
            }
            finally
            {
                // The splash form is hidden rather than closed, whether instance creation
                // succeeded or threw.
                if (splashForm != null)
                {
                    splashForm.Hide();
                }
            }
        }

        /// <param name="profile">must not be null</param>
        private static void MergeAdditionalVersionConstraintsFromAppConfig(Profile profile)
        {
            Debug.Assert(profile != null, "profile != null");

            try
            {
                NameValueCollection versionConstraints = ConfigurationManager.GetSection("VisualStylesAdditionalPlugins") as NameValueCollection;
                // A missing section, or one not returned as a NameValueCollection, leaves the
                // profile unchanged.
                if (versionConstraints != null)
                {
                    foreach (string plugInGuidStr in versionConstraints.AllKeys)
                    {
                        // A malformed Guid or version throws here and, like any other failure in
                        // this block, shows the configuration error and exits with code 2.
                        Guid plugInGuid = Guid.Parse(plugInGuidStr);
                        Version version = Version.Parse(versionConstraints[plugInGuidStr]);
                        profile.SetVersionConstraint(plugInGuid, new ExactVersionConstraint(version));
                    }
                }
            }
            catch (Exception exc)
            {
                MessageBox.Show(
                    String.Format(Properties.Resources.StartupImpossibleDueToInconsistentAppConfig, exc.Message),
                    "Visual Style Editor",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
                Environment.Exit(2);
            }
        }

        /// <summary>
        /// Keeps a please-wait window responsive while the slow plug-in cache initialization runs
        /// on a separate thread.
        /// </summary>
        private static void InitComponentManager()
        {
            PleaseWaitForm pleaseWaitForm = null;
            try
            {
                pleaseWaitForm = new PleaseWaitForm();
                pleaseWaitForm.Show();

                Thread initComponentManagerThread = new Thread(new ThreadStart(InitializeComponentManager));
                initComponentManagerThread.Name = "Initialize Component Manager";
                initComponentManagerThread.Start();

                // Busy loop on the UI thread: DoEvents pumps window messages so the form repaints,
                // until the worker thread ends.
                while (initComponentManagerThread.IsAlive)
                {
                    Application.DoEvents();
                }
            }
            finally
            {
                if (pleaseWaitForm != null)
                {
                    pleaseWaitForm.Close();
                }
            }
        }

        /// <summary>
        /// The form is created and its saved position restored before Application.Run, which blocks
        /// until the form closes. The state is then stored under the same Guid and written out.
        /// </summary>
        private static void RunApplication()
        {
            MainForm visualStylesEditorForm = new MainForm();

            OptionsHelper.LoadDialogStates();

            // Fixed key for the main form's stored position; restore would not find state saved
            // under a different key.
            Guid dialogDataStoreId = new Guid("{DBFCEE75-B0B9-4f77-AF1B-E2E61D244832}");
            DialogHelper.RestoreStateWithPosition(visualStylesEditorForm, dialogDataStoreId);

            visualStylesEditorForm.Activate();
            visualStylesEditorForm.BringToFront();

            Application.Run(visualStylesEditorForm);

            DialogHelper.StoreState(visualStylesEditorForm, dialogDataStoreId);
            OptionsHelper.SaveDialogStates();
        }

        /// <summary>
        /// Initializes the ComponentManager's plug-in cache.
        /// </summary>
        private static void InitializeComponentManager()
        {
            // The new instance is not kept in a local; the code after it reaches the manager only
            // through ComponentManager.Singleton.
            new ComponentManager();

            // set active profile, if not done already by a command line option
            bool bProfileWasEmpty;
            // bProfileWasEmpty reports whether the profile was empty; in that case the process
            // relaunches itself below instead of continuing startup.
            ComponentManager.Singleton.InitializePlugInCache(null, out bProfileWasEmpty); // this might be slow, so make it asynchronous

            if (bProfileWasEmpty)
            {
                // Rebuilds the command line from its parsed parts: options as --name="value",
                // switches as --name, and subjects quoted. For example, option mode=fast, switch
                // debug and subject a.xml give: --mode="fast" --debug "a.xml".
                StringBuilder strBuilder = new StringBuilder();
                try
                {
                    // If parsing throws, the empty catch keeps whatever arguments were appended so
                    // far, and the relaunch still happens.
                    CommandLine commandLineParams = new CommandLine();

                    // Append Options
                    if (commandLineParams.Options != null)
                        foreach (String optionName in commandLineParams.Options)
                            strBuilder.AppendFormat(" --{0}=\"{1}\"", optionName, commandLineParams.GetOptionValue(optionName));

                    // Append Switches
                    if (commandLineParams.Switches != null)
                        foreach (String switchName in commandLineParams.Switches)
                            strBuilder.AppendFormat(" --{0}", switchName);

                    // Append Subjects
                    if (commandLineParams.Subjects != null)
                        foreach (String subject in commandLineParams.Subjects)
                            strBuilder.AppendFormat(" \"{0}\"", subject);
                }
                catch
                {
                }

                // relaunch the Visual Styles Editor and close this instance
                Process.Start(Application.ExecutablePath, strBuilder.ToString());
                // Environment.Exit ends the whole process from this worker thread, including the
                // UI thread still waiting in InitComponentManager.
                Environment.Exit(0);
            }
        }

    }
}
