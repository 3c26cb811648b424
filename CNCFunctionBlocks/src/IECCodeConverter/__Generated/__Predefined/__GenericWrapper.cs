#if INTEGRATED_VISU
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined
#else
namespace PELTELOR.ElreVia.IECCodeConverter.__Generated.__Predefined
#endif
{
    /// <summary>
    /// Boxes any value in a reference so that it can be passed and reassigned in place.
    /// </summary>
    public class __GenericWrapper
    {
        public object value;

        public __GenericWrapper() { }

        public __GenericWrapper(object value) { this.value = value; }
    }
}
