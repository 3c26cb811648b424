using PELTELOR.ElreVia;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase {
    
    /// <summary>
    /// Initialisiert Dialoge stapelweise.
    /// </summary>
    public class DialogBatchInitializer : IDialogArrayNotifier
    {
        /// <summary>
        /// This class has no state. Construction and reset have no effect beyond the calls
        /// themselves.
        /// </summary>
        public DialogBatchInitializer(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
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
            DialogBatchInitializer __result = new DialogBatchInitializer(GlobalContext);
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
            DialogBatchInitializer source = (DialogBatchInitializer)obj;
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
        /// Setzt die initialen Statuswerte f√ºr die angegebenen Dialogelemente.
        /// </summary>
        public virtual void NotifyDialogsChanged(PELTELOR.ElreVia.VisuGenerated.IVisualisationDialogIEC[] dialogs, short Count, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __global = (__GlobalContext)GlobalContext;
            short index = 0;
            index = 0;
            // Only the first Count dialogs are processed, so Count must not exceed the array
            // length. A Count of 0 or less does nothing.
            while (!(index > Count - 1))
            {
                // Each dialog is initialised with null before its static state is set, and this
                // order is kept for every entry.
                dialogs[index].Initialize(null, GlobalContext);
                dialogs[index].SetStaticState(GlobalContext);
                index++;
            }
        }
    }
}
