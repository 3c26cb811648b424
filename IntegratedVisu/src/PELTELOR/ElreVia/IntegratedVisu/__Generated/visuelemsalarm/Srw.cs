/*
 * Declares a standalone contract of eighteen alarm-namespace methods, each taking the shared
 * global context as its last argument and returning a short, int or bool. Thirteen of them take no
 * other input. Four take one short: sse, mhp, ssk and ssm. sso takes two ints. Nothing here ties
 * the members to one another, so any call order comes from the implementer.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm
{
    public interface Srw
    {
        short ssd(global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        short mdx(global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        bool sse(short sry, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        bool mdj(global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        short ssf(global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        bool mic(global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        short ssg(global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        bool mfk(global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        /// <summary>
        /// mhp is the only member that takes a short and also returns a short.
        /// </summary>
        short mhp(short lyr, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        int ssh(global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        short ssi(global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        bool ssj(global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        bool ssk(short ssa, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        short lyq(global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        short ssl(global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        bool ssm(short ssc, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        int ssn(global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        /// <summary>
        /// sso is the only member with two arguments besides the context. Both are int, yet the
        /// result is a short, so callers get a narrower type than they pass in.
        /// </summary>
        short sso(int ssp, int jqc, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
    }
}
