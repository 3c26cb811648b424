using System.Collections;

namespace PELTELOR.ElreVia.DeviceEditorSercos3
{
    /// <summary>Orders the IDN tree as the device numbers it: S- before P-parameters, then parameter set, number, SI and SE.</summary>
    public class IDNSourceComparer : IComparer
    {
        public int Compare(object x, object y)
        {
            EIDN a = ((IDNSelectNode)x).ItemData.EIDN;
            EIDN b = ((IDNSelectNode)y).ItemData.EIDN;
            if (a.bPParameter != b.bPParameter)
            {
                return a.bPParameter ? 1 : -1;
            }
            if (a.usParamSet != b.usParamSet)
            {
                return a.usParamSet.CompareTo(b.usParamSet);
            }
            if (a.uiIDN != b.uiIDN)
            {
                return a.uiIDN.CompareTo(b.uiIDN);
            }
            if (a.uiSI != b.uiSI)
            {
                return a.uiSI.CompareTo(b.uiSI);
            }
            return a.uiSE.CompareTo(b.uiSE);
        }
    }
}
