using PELTELOR.ElreVia;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
    /// <summary>
    /// Hält drei Zählerwerte eines Elements.
    /// </summary>
    public class ElementCounters
    {

        /// <summary>
        /// Row, Column and Layer all start at 0 and are copied by value.
        /// </summary>
        public short Row;
        
        public short Column;
        
        public short Layer;
        
/// <summary>
/// Konstruktor mit GlobalContext, initialisiert alle Felder.
/// </summary>
/// <param name="GlobalContext"></param>
public ElementCounters(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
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
    Row = 0;
    Column = 0;
    Layer = 0;
}

/// <summary>
/// Erstellt eine Tiefkopie der Struktur.
/// </summary>
/// <param name="GlobalContext"></param>
/// <returns></returns>
public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
{
    __GlobalContext __global = (__GlobalContext)GlobalContext;
    ElementCounters __result = new ElementCounters(GlobalContext);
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
    ElementCounters source = (ElementCounters)obj;
    Row = source.Row;
    Column = source.Column;
    Layer = source.Layer;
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
    }
}
