namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols
{
    /// <summary>
    /// Two short constants with the values 0 and 1.
    /// </summary>
    public class Mah
    {
        
        public const short Mai = 0;
        
        public const short Maj = 1;

        /// <summary>
        /// ControlDataHolder holds a Mah as its data record, made and deep-copied with the global context:
        /// the record has no state, so a copy is a new record.
        /// </summary>
        public Mah(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
        }

        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            return new Mah(GlobalContext);
        }
    }
}
