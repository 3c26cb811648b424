/*
 * Non-generic equality comparer that treats two AbsoluteAddressInfo objects as equal when their
 * area, offset and bit offset all match.
 */
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Collections;

namespace PELTELOR.ElreVia.OnlineManager
{
    class AbsoluteAddressInfoComparer : IEqualityComparer
    {

        #region IEqualityComparer Members

        public bool Equals(object a, object b)
        {
			// Any other input, including null or another type on either side, compares unequal,
			// even when both arguments are null.
			bool isEqual = false;
            var aa = a as AbsoluteAddressInfo;
			var ab = b as AbsoluteAddressInfo;
			if (aa != null && ab != null)
				isEqual = (aa.Area == ab.Area && aa.BitOffset == ab.BitOffset && aa.Offset == ab.Offset);
			return isEqual;
		}

		public int GetHashCode(object obj)
        {
            var absolueteAddressInfo = obj as AbsoluteAddressInfo;
			// Null objects and objects of other types all hash to 0.
			var result = 0;
			if(absolueteAddressInfo != null)
				result = absolueteAddressInfo.GetHashCode();
			return result;

		}
        #endregion
	}
}
