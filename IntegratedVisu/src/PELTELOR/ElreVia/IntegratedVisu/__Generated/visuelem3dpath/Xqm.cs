namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath
{
    using System;
    using PELTELOR.ElreVia.ConvertedIECCode;
    
    /// <summary>
    /// Where the last clipped walk of the second path stopped (a node index).
    /// </summary>
    public class Xqm
    {
        public int xqn;
        
        public Xqm(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            this.xqn = 0;
        }
    }
}
