// Stand-in for the IDE platform: writes real values as IEC literals (always with a decimal point).
using System.Globalization;

namespace PELTELOR.ElreVia.Core.LanguageModel
{
    internal class ConverterToIEC : IConverterToIEC
    {
        public string GetReal(double dValue, TypeClass typeClass)
        {
            string st = (typeClass == TypeClass.Real ? ((float)dValue).ToString("R", CultureInfo.InvariantCulture) : dValue.ToString("R", CultureInfo.InvariantCulture));
            if (st.IndexOf('.') >= 0 || double.IsNaN(dValue) || double.IsInfinity(dValue))
                return st;
            int nExp = st.IndexOf('E');
            return nExp < 0 ? st + ".0" : st.Substring(0, nExp) + ".0" + st.Substring(nExp);
        }
    }
}
