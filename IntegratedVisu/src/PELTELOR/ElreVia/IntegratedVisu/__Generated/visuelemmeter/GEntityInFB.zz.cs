/*
 * Holds two public short constants, 6 and 7, for other code to use.
 */
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemmeter;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemmeter
{
    public class GEntityInFB
    {
        /// <summary>
        /// Callers compile these values in, so changes need dependents rebuilt.
        /// </summary>
        public const short CLASS_FBEntity_ = 6;
        public const short CLASS_VISUELEMMETERFB = 7;
    }

}
