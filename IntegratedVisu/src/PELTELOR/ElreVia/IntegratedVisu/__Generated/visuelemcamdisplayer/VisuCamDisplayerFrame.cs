/*
 * Holds a single Scale value that the constructor sets to 100; __Init only casts the context and
 * leaves Scale unchanged.
 */
using PELTELOR.ElreVia.ConvertedIECCode;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemcamdisplayer
{
    /// <summary>
    ///  [[ignore]]
    /// </summary>
    public class VisuCamDisplayerFrame
    {
        public short Scale;

        public VisuCamDisplayerFrame(IGlobalContext GlobalContext)
        {
            Scale = 100;
        }

        public void __Init(IGlobalContext GlobalContext)
        {
            __GlobalContext __Global;
            __Global = (__GlobalContext)GlobalContext;
        }
    }
}
