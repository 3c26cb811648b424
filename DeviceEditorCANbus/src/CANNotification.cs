using System;
using System.Collections.Generic;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.TextDocument;

namespace PELTELOR.ElreVia.DeviceEditorCANbus
{
    /// <summary>The PDOs that the automatic mapping made for a device; a client may change the list.</summary>
    public class AutoPDOMappingEventArgs : EventArgs
    {
        public AutoPDOMappingEventArgs(IMetaObject device, List<PDO> pdos, PDOType type)
        {
            Device = device;
            PDOs = pdos;
            Type = type;
        }

        public IMetaObject Device { get; }

        public List<PDO> PDOs { get; }

        public PDOType Type { get; }
    }

    /// <summary>
    /// The CANbus master's part in a build: before an application compiles, the CAN configuration
    /// of the project is checked (CheckCANbusSettings.CheckData: node ids, COB-IDs, baud rates,
    /// timing); its errors go to the message view and into the compile, and the CANOPEN_ compiler
    /// defines of the application follow the features that the configuration uses.
    /// </summary>
    [TypeGuid("{5C0E2B1D-7A43-4F8E-9B16-D3A2E4C8F071}")]
    [SystemInterface("PELTELOR.ElreVia.DeviceEditorCANbus.CANNotification")]
    public class CANNotification : ISystemInstanceRequiresInitialization
    {
        /// <summary>The object whose language model carries the CAN configuration's errors.</summary>
        private static readonly Guid s_errorObjectGuid = new Guid("{8E4B2F61-0C9D-4A57-B3E1-6F2D7A90C4B8}");

        public static CANNotification SystemInstance =>
            (CANNotification)ComponentManager.Singleton.GetSystemInstance(typeof(CANNotification).FullName);

        /// <summary>Raised when the automatic PDO mapping has made the PDOs of a device.</summary>
        public event EventHandler<AutoPDOMappingEventArgs> AutoPDOMappingGenerated;

        public void OnAllSystemInstancesAvailable()
        {
            APEnvironment.LanguageModelMgr.BeforeCompile += OnBeforeCompile;
        }

        private void OnBeforeCompile(object sender, CompileEventArgs e)
        {
            IProject project = APEnvironment.Engine.Projects.PrimaryProject;
            if (project == null)
                return;
            CheckCANbusSettings check = new CheckCANbusSettings();
            check.CheckData(project.Handle, e.ApplicationGuid, false);
            ICompilerVersionManager6 versions = ComponentManager.Singleton.GetSystemInstance("PELTELOR.ElreVia.Core.LanguageModel.ICompilerVersionManager") as ICompilerVersionManager6;
            if (versions != null && check.Features != null)
                new CANCompilerHelper(versions, project.Handle, e.ApplicationGuid).UpdateCompilerDefines(check.Features);
        }

        public void OnAutoPDOMappingGeneration(IMetaObject device, List<PDO> pdos, PDOType type)
        {
            AutoPDOMappingGenerated?.Invoke(this, new AutoPDOMappingEventArgs(device, pdos, type));
        }

        /// <summary>Puts the errors' {error ...} pragmas into the compile of the application; none removes them.</summary>
        public void UpdateLanguageModel(int nProjectHandle, Guid applicationGuid, string stErrors)
        {
            if (string.IsNullOrEmpty(stErrors))
                APEnvironment.LanguageModelMgr.RemoveLanguageModelOfObject(nProjectHandle, s_errorObjectGuid);
            else
                APEnvironment.LanguageModelMgr.PutLanguageModel(new ErrorLanguageModel(stErrors), true);
        }

        private class ErrorLanguageModel : ILanguageModelProvider
        {
            private readonly string _stText;

            public ErrorLanguageModel(string stText)
            {
                _stText = stText;
            }

            public ITextDocument[] GetSourceDocuments()
            {
                string[] lines = ("PROGRAM __CANbusErrors\n" + _stText).Split('\n');
                long[] ids = new long[lines.Length];
                for (int i = 0; i < ids.Length; i++)
                    ids[i] = i + 1;
                return new ITextDocument[] { new TextDocument.TextDocument(ids, lines) };
            }
        }
    }
}
