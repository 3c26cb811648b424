/*
 * Declares four members. one and ong share an identical BoolWrapper-taking signature. onh returns
 * a long and oni accepts one, so the two match in type.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtexteditor
{
    public interface Ond
    {
        bool one(global::PELTELOR.ElreVia.ConvertedIECCode.BoolWrapper onf, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        bool ong(global::PELTELOR.ElreVia.ConvertedIECCode.BoolWrapper onf, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        long onh(global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        void oni(long onj, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
    }
}
