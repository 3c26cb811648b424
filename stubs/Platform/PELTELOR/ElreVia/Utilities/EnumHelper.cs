// Stand-in for the IDE platform: helpers over enumerations.
using System;
using System.Collections.Generic;

namespace PELTELOR.ElreVia.Utilities
{
    public static class EnumHelper
    {
        /// <summary>The single-bit flags that are set in the value.</summary>
        public static IEnumerable<Enum> GetFlags(Enum value)
        {
            long nValue = Convert.ToInt64(value);
            foreach (Enum flag in Enum.GetValues(value.GetType()))
            {
                long nFlag = Convert.ToInt64(flag);
                if (nFlag != 0 && (nFlag & (nFlag - 1)) == 0 && (nValue & nFlag) == nFlag)
                    yield return flag;
            }
        }
    }
}
