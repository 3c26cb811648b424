namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot
{
    public interface Qkc
    {
        void qkd(global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        /// <summary>
        /// Takes two floats, an int and two Pie values.
        /// </summary>
        void qke(float qex, float qev, int qkf, PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.Pie ppq, PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.Pie qeu, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        void qkg(char[] qez, bool byy, PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.Pie qey, PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.Pie qeu, PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.Pie qdv, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        void qkh(global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        void qki(PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.Pie fqh, PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.Pie pje, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        void qkj(PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.Pie qey, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
    }
}
