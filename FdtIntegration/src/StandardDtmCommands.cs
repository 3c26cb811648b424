/*
 * Names the commands a DTM instance can run, from parameter XML and parameter transfers to
 * instance data, DTM functions and forced disposal.
 */
namespace PELTELOR.ElreVia.FdtIntegration
{
    /// <summary>The standard commands that a DTM instance executes.</summary>
    public enum StandardDtmCommands
    {
        /// <summary>
        /// The members take the values 0 to 13 in this order, so inserting one shifts the value of
        /// every member after it.
        /// </summary>
        GetParameterXml,
        SetParameterXml,
        ParameterDownload,
        ParameterDownloadAndReinit,
        ParameterUpload,
        ParameterUploadAndReinit,
        GetDtmInstanceData,
        SetDtmInstanceData,
        SaveDtmInstanceData,
        DtmSetInstanceDataDirty,
        DtmFunctionCheckConsistency,
        DtmFunctionGetDeviceIdentification,
        DtmFunctionShowUserInterface,
        ForceDisposingOfDtmInstance
    }
}
