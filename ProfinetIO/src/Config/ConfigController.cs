using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.Core.Messages;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.DeviceObject;
using PELTELOR.ElreVia.ProfinetIO.Data;
using PELTELOR.ElreVia.TextDocument;

namespace PELTELOR.ElreVia.ProfinetIO.Config
{
    /// <summary>
    /// The PROFINET IO configurations of the project: builds a controller's configuration from its
    /// device and the IO devices below it, and at each compile checks the topology of the
    /// controllers below the compiled application's device; what the checks find comes as errors
    /// of the compile.
    /// </summary>
    [TypeGuid("{6E1B3C57-A2D4-4F08-9C6E-53B7D0A1E294}")]
    [SystemInterface("PELTELOR.ElreVia.ProfinetIO.Config.ConfigController")]
    public class ConfigController : DeviceObjectManager, ILanguageModelProvider
    {
        /// <summary>Module types of the PROFINET connectors: the controller's (parent) and an IO device's.</summary>
        internal const int ControllerModuleType = 80;
        internal const int DeviceModuleType = 81;

        private readonly List<CompileError> _compileErrors = new List<CompileError>();
        private Guid _applicationGuid;
        private uint _nRefreshCount;

        /// <summary>Raised when an object of the project changed, so a configuration built before is old.</summary>
        internal event EventHandler PNConfigReloaded;

        /// <summary>The manager of the configurations: this controller.</summary>
        internal ConfigController ConfigManager => this;

        internal ManufacturerID ManufacturerID { get; } = new ManufacturerID();

        protected override void RegisterObjectEvents()
        {
            SystemInstances.LanguageModelMgr.BeforeCompile += OnCompile;
            SystemInstances.ObjectMgr.ObjectModified += (sender, e) =>
            {
                _nRefreshCount++;
                PNConfigReloaded?.Invoke(this, EventArgs.Empty);
            };
        }

        /// <summary>The configuration of the controller device; null when it is none.</summary>
        internal PNIOConfig FindPNConfigByDevice(int nProjectHandle, Guid deviceGuid)
        {
            IDeviceObject controller = SystemInstances.ObjectMgr.GetObjectToRead(nProjectHandle, deviceGuid).Object as IDeviceObject;
            IConnector connector = FindConnector(controller, ControllerModuleType);
            if (connector == null)
                return null;
            PNIOConfig config = new PNIOConfig(controller, connector) { refreshCount = _nRefreshCount };
            foreach (Guid child in controller.MetaObject.SubObjectGuids)
            {
                IDeviceObject device = SystemInstances.ObjectMgr.GetObjectToRead(nProjectHandle, child).Object as IDeviceObject;
                IConnector deviceConnector = FindConnector(device, DeviceModuleType);
                if (deviceConnector != null)
                    config.slaveDevices.Add(new SlaveConfig(device, deviceConnector));
            }
            return config;
        }

        private static IConnector FindConnector(IDeviceObject device, int nModuleType)
        {
            return device?.Connectors.Cast<IConnector>().FirstOrDefault(c => c.ModuleType == nModuleType);
        }

        private void OnCompile(object sender, CompileEventArgs e)
        {
            _compileErrors.Clear();
            _applicationGuid = e.ApplicationGuid;
            int nProjectHandle = SystemInstances.Engine.Projects.PrimaryProject.Handle;
            IObjectManager om = SystemInstances.ObjectMgr;
            Guid plcGuid = GetPLCGuid(nProjectHandle, e.ApplicationGuid);
            foreach (Guid guid in om.GetAllObjects(nProjectHandle).Where(g => GetPLCGuid(nProjectHandle, g) == plcGuid))
            {
                if (!typeof(IDeviceObject).IsAssignableFrom(om.GetMetaObjectStub(nProjectHandle, guid).ObjectType))
                    continue;
                PNIOConfig config = FindPNConfigByDevice(nProjectHandle, guid);
                if (config == null)
                    continue;
                List<ValidationResult> results = new List<ValidationResult>();
                new TopologyValidator().Validate(config, results);
                new IRTConfigValidator().Validate(config, results);
                foreach (ValidationResult result in results)
                    _compileErrors.Add(new CompileError(config.guid, om.GetMetaObjectStub(nProjectHandle, result.objectGuid).Name + ": " + result.message, Severity.Error, result.objectGuid, result.subslot));
            }
            if (_compileErrors.Count > 0)
                SystemInstances.LanguageModelMgr.PutLanguageModel(this, true);
        }

        /// <summary>The configuration of the IO device below its PROFINET controller; null, reported, when it stands below none.</summary>
        internal SlaveConfig FindSlaveConfig(IDeviceObject device)
        {
            PNIOConfig config = FindPNConfigByDevice(device.MetaObject.ProjectHandle, device.MetaObject.ParentObjectGuid);
            SlaveConfig slave = config?.slaveDevices.Find(s => s.guid == device.MetaObject.ObjectGuid);
            if (slave == null)
                APEnvironment.MessageService.Error(device.MetaObject.Name + " stands below no PROFINET controller");
            return slave;
        }

        /// <summary>The top device above the object.</summary>
        internal static Guid GetPLCGuid(int nProjectHandle, Guid objectGuid)
        {
            IMetaObjectStub stub = SystemInstances.ObjectMgr.GetMetaObjectStub(nProjectHandle, objectGuid);
            while (stub.ParentObjectGuid != Guid.Empty)
                stub = SystemInstances.ObjectMgr.GetMetaObjectStub(nProjectHandle, stub.ParentObjectGuid);
            return stub.ObjectGuid;
        }

        /// <summary>The POU of the errors of the last compile (CompileErrorXML), its interface and body.</summary>
        public ITextDocument[] GetSourceDocuments()
        {
            XmlDocument lm = new XmlDocument();
            lm.LoadXml(CompileErrorXML.CreateLanguageModel(_applicationGuid, _compileErrors));
            return lm.SelectNodes("//interface|//body").Cast<XmlElement>()
                .Select(element => (ITextDocument)new TextDocument.TextDocument(new UniqueIdGenerator(), element.InnerText.Trim('\r', '\n'))).ToArray();
        }
    }
}
