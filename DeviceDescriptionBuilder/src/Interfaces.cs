/*
 * Declares the builder contract that an import uses to describe one device. Namespaces and
 * references are set or created first, then passed into CreateDeviceInfo and CreateDevice2, and
 * BuildDeviceDescription writes the result to a stream. The reference, identification, info,
 * adapter and connector interfaces have no members; they are handles that only the builder that
 * made them can read back.
 */
using System;
using System.IO;
using PELTELOR.ElreVia.DeviceObject;

namespace PELTELOR.ElreVia.DeviceDescriptionBuilder
{
    /// <summary>Builds one device description and writes it as the device repository reads it.</summary>
    public interface IBuilder2
    {
        void SetStringsNamespace(string stNamespace);

        void SetTypesNamespace(string stNamespace);

        void SetFilesNamespace(string stNamespace);

        IBuilderDeviceIdentification CreateDeviceIdentification(int nType, string stId, string stVersion);

        /// <summary>
        /// Returns a handle to pass on to CreateDeviceInfo as a name, description or vendor.
        /// </summary>
        IBuilderStringRef AddStringRef(string stLanguage, string stId, string stText);

        IBuilderFileRef AddFileRef(string stLanguage, string stNamespace, string stId, string stPath);

        IBuilderDeviceInfo CreateDeviceInfo(IBuilderStringRef name, IBuilderStringRef description, IBuilderStringRef vendor, string stOrderNumber, IBuilderFileRef image, IBuilderFileRef icon);

        /// <summary>
        /// The returned device takes adapters, connectors and attributes before
        /// BuildDeviceDescription is called.
        /// </summary>
        IBuilderDevice2 CreateDevice2(bool bShowParamsInDevDescOrder, IBuilderDeviceIdentification identification, IBuilderDeviceInfo info);

        /// <summary>
        /// Writes to the given stream and must be called after CreateDevice2.
        /// </summary>
        void BuildDeviceDescription(Stream stream);
    }

    /// <summary>A builder that records the version of the import plug-in that made the description.</summary>
    public interface IBuilder5 : IBuilder2
    {
        void SetImportPluginVersion(Version version);
    }

    /// <summary>
    /// Empty handle interfaces: callers only create them and pass them back, never read them.
    /// </summary>
    public interface IBuilderDeviceIdentification
    {
    }

    public interface IBuilderStringRef
    {
    }

    public interface IBuilderFileRef
    {
    }

    public interface IBuilderDeviceInfo
    {
    }

    /// <summary>How a connector takes its I/O: variables (a bus interface) or slots for child devices.</summary>
    public interface IBuilderAdapter
    {
    }

    public interface IBuilderVarAdapter : IBuilderAdapter
    {
    }

    public interface IBuilderSlotAdapter : IBuilderAdapter
    {
    }

    public interface IBuilderDevice2
    {
        IBuilderVarAdapter CreateVarAdapter();

        IBuilderSlotAdapter CreateSlotAdapter(int nSlots, bool bAllowEmpty);

        /// <summary>
        /// The result offers no setters of its own; id, role, host path and similar settings need
        /// IBuilderConnector3.
        /// </summary>
        IBuilderConnector AddConnector(int nModuleType, string stInterface, IBuilderAdapter adapter);

        void AddFunctionalAttribute(string stName, string stValue);
    }

    public interface IBuilderConnector
    {
    }

    public interface IBuilderConnector3 : IBuilderConnector
    {
        void SetConnectorRole(ConnectorRole role);

        void SetExplicit(bool bExplicit);

        void SetConnectorId(int nId);

        void SetHostPath(int nHostPath);

        void AddShowEditor(string stEditor);

        void AddAdditionalInterface(string stInterface);
    }
}
