using System;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Device;

namespace PELTELOR.ElreVia.DeviceObject
{
    /// <summary>access rights</summary>
    [Flags]
    [TypeGuid("{f7a1fdea-1444-4931-82ab-fdb68bf81bcf}")]
    public enum AccessRight
    {
        /// <summary>no right</summary>
        [ReleasedEnumMember]
        None = 0,
        /// <summary>read access right</summary>
        [ReleasedEnumMember]
        Read = 1,
        /// <summary>write access right</summary>
        [ReleasedEnumMember]
        Write = 2,
        /// <summary>read and write</summary>
        [ReleasedEnumMember]
        ReadWrite = 3,
        /// <summary>read access right (the spelling that 088 uses)</summary>
        read = Read
    }

    /// <summary>channel data type</summary>
    [TypeGuid("{abf9b454-3972-4b82-88a2-feef15a02f10}"), ]
    public enum ChannelType
    {
        /// <summary>type does not apply</summary>
        [ReleasedEnumMember]
        None = 0,
        /// <summary>device reads updated input; IEC program writes input</summary>
        [ReleasedEnumMember]
        Input = 1,
        /// <summary>device calculates updated output; ElreVia transfers updated output to IEC program</summary>
        [ReleasedEnumMember]
        Output = 2,
        /// <summary>device reads updated output; but writable for IEC program; ElreVia ignores updated output</summary>
        [ReleasedEnumMember]
        OutputReadOnly = 3,
        /// <summary>type does not apply (the spelling that 088 uses)</summary>
        none = None
    }

    /// <summary>
    /// Driver compile message type.
    /// </summary>
    public enum CompilerMessage
    {
        /// <summary>
        /// Error
        /// </summary>
        [ReleasedEnumMember]
        Error = 0,
        /// <summary>
        /// Warning
        /// </summary>
        [ReleasedEnumMember]
        Warning = 1
    }

    /// <summary>
    /// Driver compile phase.
    /// </summary>
    public enum CompilerMessageWhen
    {
        /// <summary>
        /// Compile or Precompile
        /// </summary>
        [ReleasedEnumMember]
        Any = 0,
        /// <summary>
        /// Precompile
        /// </summary>
        [ReleasedEnumMember]
        Precompile = 1,
        /// <summary>
        /// Compile
        /// </summary>
        [ReleasedEnumMember]
        Compile = 2,
    }

    /// <summary>device connector role</summary>
    [TypeGuid("{6827a808-5967-49c4-a827-10f6c446e075}")]
    public enum ConnectorRole
    {
        /// <summary>scanner, master</summary>
        [ReleasedEnumMember]
        Parent = 0,
        /// <summary>adapter, slave</summary>
        [ReleasedEnumMember]
        Child = 1
    }

    /// <summary>device event handler</summary>
    public delegate void DeviceEventHandler(object sender, DeviceEventArgs e);

    /// <summary>
    /// Type of DeviceDescriptionMessage severity level
    /// </summary>
    public enum DeviceDescriptionMessageSeverity : uint
    {
        /// <summary>
        /// Message carries pure information: LogLevel Info, no color change
        /// </summary>
        [ReleasedEnumMember]
        Information = 0,
        /// <summary>
        /// Message carries warning: LogLevel Warning, colored yellow
        /// </summary>
        [ReleasedEnumMember]
        Warning = 1,
        /// <summary>
        /// Message carries error: LogLevel Error, colored red
        /// </summary>
        [ReleasedEnumMember]
        Error = 2
    }

    /// <summary>
    /// Device features
    /// </summary>
    public enum DeviceFeatureEnum
    {
        /// <summary>
        /// Online change
        /// </summary>
        [ReleasedEnumMember]
        OnlineChange = 0,
        /// <summary>
        /// Source download
        /// </summary>
        [ReleasedEnumMember]
        SourceDownload = 1
    }

    /// <summary>cancel interruptible device dialog event handler</summary>
    public delegate void DeviceCancelEventHandler(object sender, DeviceCancelEventArgs e);

    /// <summary>show exeption</summary>
    public delegate void DeviceShowExeptionHandler(object sender, DeviceShowExeptionArgs e);

    /// <summary>
    /// indicates the role of a connector with role "Child"
    /// </summary>
    [TypeGuid("{55948f0f-941b-4544-a1c2-3169f7256355}"), ]
    public enum DiagType
    {
        /// <summary>
        /// device does not support diagnosis feature of connector
        /// </summary>
        [ReleasedEnumMember]
        None = 0,
        /// <summary>
        /// device supports connector diagnosis channel
        /// </summary>
        [ReleasedEnumMember]
        Diagnosis = 1,
        /// <summary>
        /// device supports connectors acknowledgment channel
        /// </summary>
        [ReleasedEnumMember]
        Acknowledge = 2
    }

    /// <summary>
    /// Result of a parameter lookup or validation; only Ok means the value may be used.
    /// </summary>
    public enum EParamState
    {
        /// <summary>
        /// valid parameter value
        /// </summary>
        [ReleasedEnumMember]
        Ok = 0,
        /// <summary>
        /// variable is not a ParameterObject
        /// </summary>
        [ReleasedEnumMember]
        NotAParameter = 1,
        /// <summary>
        /// Unknown ParameterSection
        /// </summary>
        [ReleasedEnumMember]
        ParameterNotFound = 2,
        /// <summary>
        /// invalid parameter values
        /// </summary>
        [ReleasedEnumMember]
        InvalidParameter = 3,
        /// <summary>
        /// parameter data does not fit parameter data type
        /// </summary>
        [ReleasedEnumMember]
        InvalidParameterType = 4
    }

    /// <summary>
    /// Handler for the event that supplies a device's language model.
    /// </summary>
    public delegate void DeviceProvidingLanguageModelHandler(object sender, IDeviceLanguageModelEventArgs e);

    /// <summary>
    /// Handler for device repository description events.
    /// </summary>
    public delegate void DescriptionEventHandler(object sender, DeviceRepositoryEventArgs e);

    public delegate void DescriptionCancelEventHandler(object sender, DeviceRepositoryCancelEventArgs e);
}
