/*
 * Holds three short settings that the constructor fixes at 10, 20 and 10; __Init only casts the
 * context and changes none of them.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart
{
    using PELTELOR.ElreVia.ConvertedIECCode;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
    using System;
    // totally auto generated file. Do not change it.
    public class Jqg
    {
        public short vmj;
        public short vmk;
        public short vml;
        public Jqg(IGlobalContext GlobalContext)
        {
            this.vmj = System.Convert.ToInt16(10);
            this.vmk = System.Convert.ToInt16(20);
            this.vml = System.Convert.ToInt16(10);
        }
        /// <summary>
        /// Calling __Init does not restore the constructor values, and it throws
        /// InvalidCastException if the context is not a __GlobalContext.
        /// </summary>
        public void __Init(IGlobalContext GlobalContext)
        {
            var g = (__GlobalContext)GlobalContext;
        }
    }

}
