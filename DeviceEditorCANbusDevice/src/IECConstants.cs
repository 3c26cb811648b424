/*
 * Holds fixed IEC type names for object dictionary objects, sub-objects, RPDO, TPDO and heartbeat
 * consumer contexts. Alongside them is a plain container that pairs IEC type names with value text
 * or value lists for each part of an object dictionary.
 */
using System.Collections.Generic;

public static class IECConstants
{
    public static readonly string OBJECT_STRUCT_TYPE = "OD_OBJECT_DATA";
    public static readonly string OBJECT_FB_TYPE     = "OD_Object";
    public static readonly string SUBOBJECT_STRUCT_TYPE = "OD_SUBOBJECT_DATA";
    public static readonly string SUBOBJECT_FB_TYPE     = "OD_SubObject";
    public static readonly string RPDO_CTX_TYPE         = "RPDO_CTX";
    public static readonly string TPDO_CTX_TYPE         = "TPDO_CTX";
    public static readonly string HEARTBEATCONSUMER_CTX = "HEARTBEAT_CONSUMER_CTX";
}

/// <summary>
/// Has no behaviour, so whatever fills it decides which pairs are set, and any field left unset
/// stays null.
/// </summary>
public class OD_IEC_Definition
{
    public string   stObjectFBArray_Type;
    public string   stObjectArray_Type;
    public List<string> lObjectArray_Values;

    public string   stSubObjectFBArray_Type;
    public string   stSubObjectArray_Type;
    public List<string> lSubObjectArray_Values;

    public string   stLWORDObjectDataImage_Type;

    public string   stLWORDObjectDefaultDataImage_Type;
    public List<string> lLWORDObjectDefaultDataImage_Values;

    public string   stRPDOCtx_Type;
    public string   stRPDOCtx_Values;
    public string   stTPDOCtx_Type;
    public string   stTPDOCtx_Values;
    public string   stHeartbeatConsumerCtx_Type;
    public string   stHeartbeatConsumerCtx_Values;

    public string   stODData_Type;
    public string   stODData_Values;
}
