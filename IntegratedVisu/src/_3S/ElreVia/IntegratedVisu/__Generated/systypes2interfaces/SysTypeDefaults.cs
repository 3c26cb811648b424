/*
 * Holds the invalidHandle default, which the constructor sets once; __Init only casts the context
 * and leaves the field unchanged.
 */
namespace _3S.ElreVia.IntegratedVisu.__Generated.systypes2interfaces
{
    using System;
    using _3S.ElreVia.ConvertedIECCode;
    using _3S.ElreVia.ConvertedIECCode.Library;
    using _3S.ElreVia.ConvertedIECCode.LibSysTypes;
    using _3S.ElreVia.VisuInterfaceExtensions;
    using _3S.ElreVia.VisuInterfaceExtensions.Dll;
    using _3S.ElreVia.VisuInterfaceExtensions.Trace;

    public class SysTypeDefaults
    {

        public System.Int64 invalidHandle;

        public SysTypeDefaults(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // 4294967295 is the largest unsigned 32-bit value, so it fits in this Int64 field but
            // would overflow an Int32.
            this.invalidHandle = 4294967295;
        }

        public void __Init(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext _GlobalContext = (__GlobalContext)GlobalContext;
        }



    }
}
