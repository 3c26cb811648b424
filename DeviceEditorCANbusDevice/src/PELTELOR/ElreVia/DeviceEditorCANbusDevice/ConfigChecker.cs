/*
 * Checks CAN devices for bad variable mappings in their object dictionary and for PDO setup
 * errors. CheckApplication resolves the project and application, then calls GetSlaveErrors for
 * each buffered CAN device whose IO application matches. GetSlaveErrors reads that device's
 * parameters from its connector and passes them to CheckSlaveErrors. CheckSlaveErrors joins the
 * dictionary errors from CheckOD with the PDO errors. CheckOD stores a precompile scope in fields
 * that CheckObject then reads, so CheckObject works only inside a CheckOD pass.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.DeviceEditorCANbusDevice;
using PELTELOR.ElreVia.DeviceEditorCANbusDevice.Errors;
using PELTELOR.ElreVia.DeviceEditorCANbusDevice.Errors.ODErrors;
using PELTELOR.ElreVia.DeviceEditorCANbusDevice.ObjectDictionary;
using PELTELOR.ElreVia.DeviceObject;
using PELTELOR.ElreVia.Utilities;

namespace PELTELOR.ElreVia.DeviceEditorCANbusDevice
{
    /// <summary>
    /// Collects configuration errors for CAN devices: variable mappings in the object dictionary
    /// and the PDO setups.
    /// </summary>
    public class ConfigChecker
    {
        /// <summary>
        /// Each CheckOD call overwrites these two fields, so they always hold the context and scope
        /// of the device checked most recently.
        /// </summary>
        private IPreCompileContext12 _precom;
        private IPrecompileScope6 _precomscope;

        /// <summary>
        /// Dictionary errors come before PDO errors in the result. Nothing is caught here, so
        /// exceptions reach the caller.
        /// </summary>
        public LList<ICANError> CheckSlaveErrors(int nProjectHandle, Guid slaveGuid, CANSlaveParameter slaveParams)
        {
            var lErrors = new LList<ICANError>();

            lErrors.AddRange(CheckOD(nProjectHandle, slaveGuid, slaveParams));
            lErrors.AddRange(CheckPDOConfig(nProjectHandle, slaveGuid, slaveParams));


            return lErrors;
        }

        /// <summary>
        /// A negative handle or empty guid falls back to the primary project and its active
        /// application; with neither it returns no errors. Any exception ends the check with the
        /// errors found so far.
        /// </summary>
        public LList<ICANError> CheckApplication(int nProjectHandle, Guid Application)
        {
            var lErrors = new LList<ICANError>();
            try {
                var nHandle = nProjectHandle;
                var applGuid = Application;
                // The two fallbacks apply separately. For example, handle 5 with an empty guid
                // keeps handle 5 but takes the primary project's active application.
                if (nHandle < 0 && APEnvironment.Engine.Projects.PrimaryProject != null)
                {
                    nHandle = APEnvironment.Engine.Projects.PrimaryProject.Handle;
                }
                if (applGuid == Guid.Empty && APEnvironment.Engine.Projects.PrimaryProject != null)
                {
                    applGuid = APEnvironment.Engine.Projects.PrimaryProject.ActiveApplication;
                }
                if (nHandle < 0 || applGuid == Guid.Empty)
                {
                    return lErrors;
                }
                // The resolved handle, not the one passed in, is given to each device check.
                // Devices bound to another IO application are skipped.
                foreach (var devGuid in APEnvironment.CANDeviceNotification.CANDeviceBuffer.DeviceGuids)
                {
                    IDeviceObject devObj = DeviceHelper.GetPLCDevice(devGuid);
                    var ioAppGuid = DeviceHelper.GetIoApplicationGuid(devObj);
                    if (!ioAppGuid.Equals(applGuid)) { continue; }

                    lErrors.AddRange(GetSlaveErrors(nHandle, devGuid));
                }

            } catch {
            }
            return lErrors;
        }

        public LList<ICANError> GetSlaveErrors(int nProjectHandle, Guid slaveGuid)
        {
            var lErrors = new LList<ICANError>();
            try {
                IMetaObject o = APEnvironment.ObjectMgr.GetObjectToRead(nProjectHandle, slaveGuid);
                IDeviceObject? dev = DeviceHelper.GetDeviceObject(o);
                if (dev != null)
                {
                    Version cfgVersion = ConfigVersionManager.GetConfigVersion(dev);
                    if (cfgVersion != null && cfgVersion >= new Version(3, 5, 4, 0))
                    {
                        // Passing null means no editor, so the parameters are read only from the
                        // device connector.
                        CANSlaveParameter param = new CANSlaveParameter(null);
                        IConnector con = ConfigHelper.GetCANDeviceConnector(dev);
                        // ReadConfig builds the object dictionary that both CheckOD and
                        // CheckPDOConfig read from param.OD.
                        param.ReadConfig(con);
                        lErrors.AddRange(CheckSlaveErrors(nProjectHandle, slaveGuid, param));
                    }
                }

            }
            catch
            {
            }
            return lErrors;
        }

        private LList<ICANError> CheckPDOConfig(int nProjectHandle, Guid slaveGuid, CANSlaveParameter slaveParams)
        {
            var lErrors = new LList<ICANError>();

            // PDOInfo collects the PDOs from the dictionary. Receive PDOs are checked before
            // transmit PDOs, and each PDO reports its own errors for this device.
            var PDOInfo = new PDOInfo(slaveParams.OD);
            PDOInfo.lRxPDOList.Values.ToLList().ForEach(delegate (PDOObject pdo)
            {
                lErrors.AddRange(pdo.GetErrors(nProjectHandle, slaveGuid));
            });

            PDOInfo.lTxPDOList.Values.ToLList().ForEach(delegate (PDOObject pdo)
            {
                lErrors.AddRange(pdo.GetErrors(nProjectHandle, slaveGuid));
            });
            return lErrors;
        }

        /// <summary>
        /// Builds one precompile scope per call and then checks each simple object and every
        /// sub-object of structured objects.
        /// </summary>
        private LList<ICANError> CheckOD(int nProjectHandle, Guid slaveGuid, CANSlaveParameter slaveParams)
        {
            Guid ioApplication = DeviceHelper.GetIoApplicationGuid(DeviceHelper.GetPLCDevice(slaveGuid));
            // If the IO application gives no context, or one that is not IPreCompileContext12,
            // _precom is null and the scope stays null.
            _precom = APEnvironment.LanguageModelMgr.GetPrecompileContext(ioApplication) as IPreCompileContext12;
            // The scope is cleared before use so that a scope left from an earlier device is never
            // reused when no new one can be made.
            _precomscope = null;
            if (_precom != null)
            {
                _precomscope = _precom.CreatePrecompileScope(Guid.Empty) as IPrecompileScope6;
            }

            var lErrors = new LList<ICANError>();

            // With no dictionary or no scope, no mapping errors are reported at all, not even for
            // mapped objects.
            if (slaveParams.OD != null && _precomscope != null)
            {
                foreach (var index in slaveParams.OD)
                {
                    if (index is ISimpleObject obj)
                    {
                        lErrors.AddRange(CheckObject(nProjectHandle, slaveGuid, obj));
                    }
                    else if (index is IStructuredObject)
                    {
                        // Sub-objects are checked one level deep, in the same way as simple
                        // top-level objects.
                        foreach (ISimpleObject subObject in (index as IStructuredObject).SubObjectList)
                        {
                            lErrors.AddRange(CheckObject(nProjectHandle, slaveGuid, subObject));
                        }
                    }
                }
            }
            return lErrors;
        }

        /// <summary>
        /// Needs _precomscope from CheckOD. A name that resolves to no identifier, to several, or
        /// to an unknown type is reported with no variable; a known but incompatible type is
        /// reported with that variable.
        /// </summary>
        private LList<ICANError> CheckObject(int nProjectHandle,
                                             Guid slaveGuid,
                                             ISimpleObject obj)
        {
            var lErrors = new LList<ICANError>();

            // An object with no mapped variable (null, empty or whitespace) produces no error.
            if (!String.IsNullOrWhiteSpace(obj.IECVariable))
            {
                IIdentifierInfo[] infos = _precomscope.GetIdentifierInfo(obj.IECVariable);
                // The Length checks come first, so infos[0] is read only when exactly one
                // identifier matched. A name that matches two identifiers is reported with no
                // variable.
                if (infos.Length == 0 || infos.Length > 1 || infos[0].Variable == null || infos[0].Variable.Type == null || infos[0].Variable.Type.Class == TypeClass.ANY)
                {
                    lErrors.Add(new InvalidVariableMappingError(nProjectHandle, slaveGuid, obj, null));
                }
                else if (!obj.DataType.GetCompatibleTypeClass().ToLList().Contains(infos[0].Variable.Type.Class))
                {
                    lErrors.Add(new InvalidVariableMappingError(nProjectHandle, slaveGuid, obj, infos[0].Variable));
                }
            }

            return lErrors;
        }
    }
}
