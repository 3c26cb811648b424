using PELTELOR.ElreVia;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase {
    /// <summary>
    /// Kapselt die Informationen über den aktuellen Client der Visualisierung und das aktuell behandelte Ereignis.
    /// </summary>
    public class ClientCursor
    {
/// <summary>
        /// Das aktuell behandelte Ereignis.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent Current;
        
        /// <summary>
        /// Daten des aktuellen Clients.
        /// </summary>
        public ClientData2 Client;
        
        /// <summary>
        /// Handle des aktuellen Clients.
        /// </summary>
        public short ClientHandle;
        
/// <summary>
/// Konstruktor, ruft die Initialisierungsmethode ResetState auf.
/// </summary>
/// <param name="GlobalContext"></param>
public ClientCursor(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
{
    __GlobalContext @__global = (__GlobalContext) GlobalContext;
    ResetState(false, false, GlobalContext);
}

/// <summary>
/// Initialisierungsmethode f√ºr alle Felder.
/// </summary>
/// <param name="GlobalContext"></param>
public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
{
    __GlobalContext @__global = (__GlobalContext)GlobalContext;
    Current = null;
    Client = null;
    ClientHandle = 0;
}

/// <summary>
/// Erstellt eine Tiefkopie der Struktur.
/// </summary>
/// <param name="GlobalContext"></param>
/// <returns></returns>
public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
{
    __GlobalContext __global = (__GlobalContext)GlobalContext;
    ClientCursor __result = new ClientCursor(GlobalContext);
    __result.__MOVE(this, GlobalContext);
    return __result;
}

/// <summary>
/// Kopiert alle Felder von obj in diese Instanz.
/// </summary>
/// <param name="obj"></param>
/// <param name="GlobalContext"></param>
public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
{
    ClientCursor source = (ClientCursor)obj;
    Current = source.Current;
    Client = source.Client;
    ClientHandle = source.ClientHandle;
}

/// <summary>
/// Haupt-Initialisierungsmethode, setzt Felder zur√ºck.
/// </summary>
/// <param name="initRetains"></param>
/// <param name="inCopyCode"></param>
/// <param name="GlobalContext"></param>
/// <returns></returns>
public virtual bool ResetState(bool initRetains, bool inCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
{
    __init(GlobalContext);
    bool __result = false;
    return __result;
}

public virtual void Tick(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
{
}

/// <summary>
/// Aktualisiert die Informationen über den aktuellen Client basierend auf dem aktuellen Ereignis.
/// </summary>
public virtual void RefreshClient(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
{
    __GlobalContext @__global = (__GlobalContext)GlobalContext;
    // When there is no current event, Client is cleared and the handle is set to -1.
    if (!(Current == __global.Visuelembase.Constants2.NullObject))
    {
        ClientHandle = __Predefined.__ConversionFunctions.UDINT_TO_INT(Current.ClientId);
        // The client data is fetched only when hae accepts the handle. Otherwise Client becomes
        // null, but the handle is kept.
        if (__global.Visuelembase.hae(ClientHandle, GlobalContext))
        {
            Client = (ClientData2) ((PELTELOR.ElreVia.VisuGenerated.IClientManager) __global.Visuelembase.Commands.ClientManager).GetClientData(ClientHandle, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext) GlobalContext);
        }
        else
        {
            Client = null;
        }
        
    }
    else
    {
        Client = null;
        ClientHandle = -1;
    }
    
}

/// <summary>
/// Verarbeitet anstehende Ereignisse eines bestimmten Typs und gibt zurück, ob danach ein Ereignis vorliegt.
/// </summary>
public virtual bool ProcessPending(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
{
    __GlobalContext @__global = (__GlobalContext)GlobalContext;
    bool __result = false;
    this.Current = __global.Visuelembase.EventFlags.InputState.GetCurrent(GlobalContext);
    // This loop consumes every leading event whose source is bkv. It hands each one to RenderSettings.HandleInvalidation
    // only when a client was found for it, then advances with ReleaseCurrent.
    while (!(this.Current == __global.Visuelembase.Constants2.NullObject) && this.Current.Source == __global.Cmpvisuhandler.EventKind.bkv)
    {
        RefreshClient(GlobalContext);
        if (!(this.Client == __global.Visuelembase.Constants2.NullObject))
        {
            __global.Visuelembase.EventFlags.RenderSettings.HandleInvalidation(this.Current, this.Client, GlobalContext);
        }
        
        __global.Visuelembase.EventFlags.InputState.ReleaseCurrent(GlobalContext);
        this.Current = __global.Visuelembase.EventFlags.InputState.GetCurrent(GlobalContext);
    }
    
    // The client is refreshed for the first event that was not consumed, or cleared if none is
    // left.
    RefreshClient(GlobalContext);
    // The result is true when an event of another source is waiting after the loop.
    __result = !(this.Current == __global.Visuelembase.Constants2.NullObject);
    return __result;
}
    }
}
