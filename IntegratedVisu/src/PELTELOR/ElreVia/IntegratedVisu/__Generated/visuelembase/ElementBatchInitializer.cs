/*
 * Initializes a batch of visualisations: NotifyVisualisationsChanged walks the first Count entries
 * of the given array and calls Initialize with a null first argument and then SetStaticState on
 * each. The class holds no fields, so construction, __init, __MOVE, __getDeepCopy and ResetState
 * only cast the context and return, and Tick does nothing.
 */
using PELTELOR.ElreVia;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
    public class ElementBatchInitializer : IVisualisationArrayNotifier
    {
        public ElementBatchInitializer(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // The cast throws InvalidCastException when GlobalContext is another IGlobalContext
            // implementation, and the same holds for each cast of the context below.
            __GlobalContext __global = (__GlobalContext) GlobalContext;
            ResetState(false, false, GlobalContext);
        }
        
        /// <summary>
        /// Initialisierungsmethode f√ºr alle Felder.
        /// </summary>
        /// <param name="GlobalContext"></param>
        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __global = (__GlobalContext)GlobalContext;
        }
        
        /// <summary>
        /// Erstellt eine Tiefkopie der Struktur.
        /// </summary>
        /// <param name="GlobalContext"></param>
        /// <returns></returns>
        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __global = (__GlobalContext)GlobalContext;
            ElementBatchInitializer __result = new ElementBatchInitializer(GlobalContext);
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
            ElementBatchInitializer source = (ElementBatchInitializer) obj;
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
            // ResetState always returns false and ignores both initRetains and inCopyCode.
            bool __result = false;
            return __result;
        }
        
        public virtual void Tick(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
        }
        
        /// <summary>
        /// Initialisiert die angegebenen Visualisierungen und setzt ihren statischen Zustand.
        /// </summary>
        public virtual void NotifyVisualisationsChanged(PELTELOR.ElreVia.VisuGenerated.IVisualisationIEC[] visualisations, short Count, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __global = (__GlobalContext)GlobalContext;
            short index = 0;
            index = 0;
            // The loop runs while index <= Count - 1. With Count 3 it visits indices 0, 1 and 2,
            // and with Count 0 or below it runs no iteration. A Count above the array length
            // throws IndexOutOfRangeException.
            while (!(index > Count - 1))
            {
                // For each element, Initialize runs before SetStaticState, and each element
                // finishes both calls before the next one starts.
                visualisations[index].Initialize(null, GlobalContext);
                visualisations[index].SetStaticState(GlobalContext);
                index++;
            }
        }
    }
}
