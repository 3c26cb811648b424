using PELTELOR.ElreVia.ConvertedIECCode;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
    /// <summary>
    /// The data source that the mnvisuelem elements create for their data keys
    /// (CreateAnimationInstances) and then use as the ArrayAnalyzer it is.
    /// </summary>
    public class ArrayDataSource : ArrayAnalyzer
    {
        public ArrayDataSource(IGlobalContext GlobalContext) : base(GlobalContext)
        {
        }
    }
}
