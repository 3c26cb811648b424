namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems
{
    using PELTELOR.ElreVia.ConvertedIECCode;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.COMLIBRARY.DataExchange;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.COMLIBRARY.VisuElements.VectorGraphics3D;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.COMLIBRARY.VisuElements.VectorGraphics2D;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.COMLIBRARY.VisuElements.ValueControl;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelements;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.datasourcesinterfaces;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.COMLIBRARY.VisuElements.Common;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.SYSTEM.VISUSYSTEM;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.SYSTEM.SM3_Basic;
    
    /// <summary>
    /// Holds two links to data-source state. The constructor never sets them, so they stay null
    /// until __Init runs or a caller assigns them.
    /// </summary>
    public class Hgz
    {
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.datasourcesinterfaces.Hhb hha;
        
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.datasourcesinterfaces.Hhg hgy;
        
        public Hgz(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
        }
        
        public void __Init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // The cast throws InvalidCastException unless the context is a __GlobalContext, and it
            // does so before either field is cleared.
            __GlobalContext _localContext = ((__GlobalContext)(GlobalContext));
            this.hha = null;
            this.hgy = null;
        }
    }
}
