using System;
using PELTELOR.ElreVia;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
    /// <summary>
    /// Ereigniseintrag der Warteschlange mit zusätzlicher Versionsnummer.
    /// </summary>
    public class QueuedEvent : PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent
    {
/// <summary>
        /// Versionsnummer des Ereignisses.
        /// </summary>
        public long Version;
        
/// <summary>
/// Konstruktor mit GlobalContext, initialisiert alle Felder.
/// </summary>
/// <param name="GlobalContext"></param>
public QueuedEvent(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) : base (GlobalContext)
{
    __GlobalContext @__global = (__GlobalContext) GlobalContext;
    // ResetState calls __init, so a fresh instance has its base fields initialised and Version set
    // to 0.
    ResetState(false, false, GlobalContext);
}

/// <summary>
/// Initialisierungsmethode f√ºr alle Felder.
/// </summary>
/// <param name="GlobalContext"></param>
public  override void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
{
    // The base fields are initialised first, and Version is reset only after that.
    base.__init(GlobalContext);
    __GlobalContext @__global = (__GlobalContext) GlobalContext;
    Version = 0;
}

/// <summary>
/// Erstellt eine Tiefkopie der Struktur.
/// </summary>
/// <param name="GlobalContext"></param>
/// <returns></returns>
public  override object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
{
    __GlobalContext @__global = (__GlobalContext)GlobalContext;
    // The new instance is built through the constructor, so its fields are initialised before
    // __MOVE overwrites them.
    QueuedEvent __result = new QueuedEvent(GlobalContext);
    __result.__MOVE(this, GlobalContext);
    return __result;
}

/// <summary>
/// Kopiert alle Felder von obj in diese Instanz.
/// </summary>
/// <param name="obj"></param>
/// <param name="GlobalContext"></param>
public  override void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
{
    QueuedEvent source = (QueuedEvent)obj;
    Source = source.Source;
    Flags = source.Flags;
    __Flags = source.__Flags;
    Sequence = source.Sequence;
    ClientId = source.ClientId;
    Count = source.Count;
    // Data is copied as a reference, so the copy and the source share the same array.
    Data = source.Data;
    IsActive = source.IsActive;
    // Area is deep-copied, so changing the copy's rectangle does not affect the source.
    Area = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle) source.Area.__getDeepCopy(GlobalContext);
    Version = source.Version;
}

/// <summary>
/// Haupt-Initialisierungsmethode, setzt Felder zur√ºck.
/// </summary>
/// <param name="initRetains"></param>
/// <param name="inCopyCode"></param>
/// <param name="GlobalContext"></param>
/// <returns></returns>
public  virtual bool ResetState(bool initRetains, bool inCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
{
    __init(GlobalContext);
    bool __result = false;
    return __result;
}
    }
}
