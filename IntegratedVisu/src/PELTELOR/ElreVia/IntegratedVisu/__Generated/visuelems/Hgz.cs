/*
 * Holds two data-source fields, hha and hgy, which the constructor leaves at their defaults and
 * __Init sets to null.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems
{
    using PELTELOR.ElreVia.ConvertedIECCode;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.datasourcesinterfaces;
    
    public class Hgz
    {
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.datasourcesinterfaces.Hhb hha;
        
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.datasourcesinterfaces.Hhg hgy;
        
        public Hgz(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
        }
        
        public void __Init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // The cast throws InvalidCastException if GlobalContext is not a __GlobalContext,
            // before either field is cleared.
            __GlobalContext _localContext = ((__GlobalContext)(GlobalContext));
            this.hha = null;
            this.hgy = null;
        }
    }
}
