/*
 * Compares two arrays element by element for value equality.
 */
using System;

namespace RalraVan {
    public class ArrayHelper {
        /// <summary>
        /// Two nulls are equal and a single null is not. Otherwise the lengths must match and each
        /// pair must satisfy Object.Equals, so boxed ints 1 and 1 compare equal even though
        /// GetValue boxes them separately.
        /// </summary>
        public static bool Equals(Array array1, Array array2) {
            if(array1 == null)
                return array2 == null;

            if(array2 == null)
                return array1 == null;

            if(array1.Length == array2.Length) {
                for(int i = 0; i < array1.Length; i++) {
                    object value1 = array1.GetValue(i);
                    object value2 = array2.GetValue(i);

                    if(!Object.Equals(value1, value2))
                        return false;
                }

                return true;
            }

            return false;
        }
    }
}
