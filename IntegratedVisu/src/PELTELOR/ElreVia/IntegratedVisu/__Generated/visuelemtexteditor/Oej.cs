/*
 * Declares five text-editor members. oel returns an untyped object from a LongWrapper, so callers
 * must cast the result.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtexteditor
{
    public interface Oej
    {
        void oek(short jio, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        object oel(global::PELTELOR.ElreVia.ConvertedIECCode.LongWrapper ur, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        /// <summary>
        /// oem takes an IEC string together with a long and a short.
        /// </summary>
        void oem(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString oen, long aeb, short oeo, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        void oep(short oeq, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        void oer(long oes, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
    }
}
