// Stand-in for the IDE platform: the engine. It loads the commands, keeps the frame and the message
// service, and in console mode runs the batch commands read from standard input.
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using PELTELOR.ElreVia.Core.Commands;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Messages;
using PELTELOR.ElreVia.Core.Options;
using PELTELOR.ElreVia.Core.Views;
using PELTELOR.ElreVia.Utilities;

namespace PELTELOR.ElreVia.Core
{
    [TypeGuid("{6A0B2C7E-1F44-4C5B-9D2A-7E3F8B1C0D21}")]
    [SystemInterface("PELTELOR.ElreVia.Core.IEngine")]
    public class Engine : IEngine9, IEngine8
    {
        private readonly CommandManager _commandManager = new CommandManager();
        private readonly CommandLineManager _commandLineManager = new CommandLineManager();
        private IMessageService _messageService = new MessageService();
        private bool _bShutDown;

        public IFrame Frame { get; set; }

        public IProgressCallback StartLengthyOperation() => new LengthyOperation();

        /// <summary>Whether EnterOptionProtectionMode was called.</summary>
        public bool OptionProtectionMode { get; private set; }

        public void EnterOptionProtectionMode()
        {
            OptionProtectionMode = true;
        }

        public IMessageService MessageService => _messageService;

        public ICommandManager CommandManager => _commandManager;

        public IProjects Projects { get; } = new Projects();

        public Resources.IResourceManager ResourceManager { get; } = new Resources.ResourceManager();

        public Views.IEditorManager EditorManager { get; } = new Views.EditorManager();

        public ICommandLineManager CommandLineManager => _commandLineManager;

        public event EngineStateHandler Exiting;

        public event EngineStateHandler UIReady;

        internal void ReportUIReady()
        {
            UIReady?.Invoke();
        }

        public ITemporaryFileService TemporaryFileService { get; } = new TemporaryFileService();

        public IOEMCustomization OEMCustomization { get; } = new OEMCustomization();

        public bool IsUpdateLanguageModelSuppressed => false;

        public External.IFileReferenceManager FileReferenceManager { get; } = new External.FileReferenceManager();

        /// <summary>The stand-in builds language models when they are asked for, from the objects as they are: there is no model kept to rebuild.</summary>
        public void UpdateLanguageModel(int nProjectHandle, System.Guid objectGuid)
        {
        }

        /// <summary>Where console mode reads its batch commands; standard input unless set.</summary>
        public TextReader BatchInput { get; set; }

        public void Initialize()
        {
            Initialize(null, null, null);
        }

        public void Initialize(IList<ICommandLineSwitchDescription> switches, IList<ICommandLineOptionDescription> options, CommandLine commandLine)
        {
            _commandLineManager.Set(switches, options, commandLine);
            _commandManager.Load();
            LoadOptions();
        }

        /// <summary>
        /// The machine and user options, kept in Machine.opt and User.opt of the folder that the
        /// setting "OptionsFolder" names (else "ElreVia" in the user's application data).
        /// </summary>
        private static string OptionsFile(OptionRoot root)
        {
            string stFolder = System.Configuration.ConfigurationManager.AppSettings["OptionsFolder"];
            if (string.IsNullOrEmpty(stFolder))
                stFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "ElreVia");
            return Path.Combine(stFolder, root + ".opt");
        }

        private static void LoadOptions()
        {
            IOptionStorage storage = SystemInstances.OptionStorage;
            foreach (OptionRoot root in new[] { OptionRoot.Machine, OptionRoot.User })
            {
                if (storage == null || !File.Exists(OptionsFile(root)))
                    continue;
                try
                {
                    using (Stream stream = File.OpenRead(OptionsFile(root)))
                        storage.Load(root, stream);
                }
                catch (Exception e)
                {
                    SystemInstances.MessageStorage?.AddMessage(BatchMessageCategory.Instance, new Messages.Message(e.Message, Severity.Warning));
                }
            }
        }

        private static void SaveOptions()
        {
            IOptionStorage storage = SystemInstances.OptionStorage;
            if (storage == null)
                return;
            (storage as IOptionStorage3)?.UnregisterLiveOptionHandler();
            foreach (OptionRoot root in new[] { OptionRoot.Machine, OptionRoot.User })
            {
                try
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(OptionsFile(root)));
                    using (Stream stream = File.Create(OptionsFile(root)))
                        storage.Save(root, stream);
                }
                catch (Exception e)
                {
                    SystemInstances.MessageStorage?.AddMessage(BatchMessageCategory.Instance, new Messages.Message(e.Message, Severity.Warning));
                }
            }
        }

        public void SetMessageService(IMessageService messageService)
        {
            _messageService = messageService ?? throw new ArgumentNullException(nameof(messageService));
        }

        public object InvokeInPrimaryThread(Delegate method, object[] arguments, bool bAsynchronous)
        {
            Form form = Frame?.Form;
            if (form != null && form.IsHandleCreated && form.InvokeRequired)
            {
                if (bAsynchronous)
                {
                    form.BeginInvoke(method, arguments);
                    return null;
                }
                return form.Invoke(method, arguments);
            }
            return method.DynamicInvoke(arguments);
        }

        /// <summary>
        /// Runs each line of the batch input as a batch command until the input ends or a line says
        /// "exit"; an empty line or one starting with '#' is skipped. A command that fails is reported
        /// as an error message, and the next line runs.
        /// </summary>
        public void ReportConsoleReady()
        {
            TextReader input = BatchInput ?? Console.In;
            string stLine;
            while ((stLine = input.ReadLine()) != null)
            {
                stLine = stLine.Trim();
                if (stLine.Length == 0 || stLine.StartsWith("#"))
                    continue;
                if (string.Equals(stLine, "exit", StringComparison.OrdinalIgnoreCase))
                    break;
                try
                {
                    _commandManager.ExecuteBatchLine(stLine);
                }
                catch (Exception e)
                {
                    Exception inner = e is System.Reflection.TargetInvocationException && e.InnerException != null ? e.InnerException : e;
                    SystemInstances.MessageStorage?.AddMessage(BatchMessageCategory.Instance, new Messages.Message(inner.Message, Severity.Error));
                }
            }
        }

        public void Shutdown()
        {
            if (_bShutDown)
                return;
            _bShutDown = true;
            Exiting?.Invoke();
            SaveOptions();
            foreach (ICommand command in _commandManager.Commands)
                if (Frame != null)
                    command.RemovedFromUI();
        }
    }
}
