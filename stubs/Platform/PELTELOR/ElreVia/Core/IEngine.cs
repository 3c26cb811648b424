// Stand-in for the IDE platform: the engine, the platform's central system instance.
using System;
using PELTELOR.ElreVia.Core.Commands;
using PELTELOR.ElreVia.Core.Views;

namespace PELTELOR.ElreVia.Core
{
    public interface IEngine
    {
        void Initialize();

        IFrame Frame { get; set; }

        IMessageService MessageService { get; }

        ICommandManager CommandManager { get; }

        IProjects Projects { get; }

        Resources.IResourceManager ResourceManager { get; }

        /// <summary>The open editors.</summary>
        Views.IEditorManager EditorManager { get; }

        object InvokeInPrimaryThread(Delegate method, object[] arguments, bool bAsynchronous);

        void Shutdown();

        /// <summary>The engine is shutting down.</summary>
        event EngineStateHandler Exiting;

        /// <summary>The main window is shown and the user can work in it.</summary>
        event EngineStateHandler UIReady;

        /// <summary>From now on the options of this session are not written back (another process changed them).</summary>
        void EnterOptionProtectionMode();

        ITemporaryFileService TemporaryFileService { get; }

        IOEMCustomization OEMCustomization { get; }

        /// <summary>Whether changes of objects update the language model now (never suppressed here).</summary>
        bool IsUpdateLanguageModelSuppressed { get; }

        /// <summary>Begins a long job whose progress is shown (and may be aborted where allowed).</summary>
        IProgressCallback StartLengthyOperation();

        /// <summary>Makes the references to external files (library files).</summary>
        External.IFileReferenceManager FileReferenceManager { get; }

        /// <summary>Tells that the language model of the object is to be built anew.</summary>
        void UpdateLanguageModel(int nProjectHandle, System.Guid objectGuid);
    }
}
