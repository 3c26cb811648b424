using System;
using System.Text;

using PELTELOR.ElreVia;
using PELTELOR.ElreVia.ConvertedIECCode;

#if INTEGRATED_VISU
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined
#else
namespace PELTELOR.ElreVia.IECCodeConverter.__Generated.__Predefined
#endif
{
    /// <summary>
    /// Fixed-capacity PLC string. value holds length+1 chars, and the content ends at the first
    /// '\0'.
    /// </summary>
    public sealed class __IecString
    {
        private const int DEFAULT_LENGTH = 80;

        public char[] value;

        /// <summary>
        /// Initializes a new instance of the <see cref="__IecString"/> class.
        /// </summary>
        /// <param name="globalContext">The global context.</param>
        public __IecString(IGlobalContext globalContext) { Initialize(DEFAULT_LENGTH, null); }

        /// <summary>
        /// Initializes a new instance of the <see cref="__IecString"/> class.
        /// </summary>
        public __IecString() { Initialize(DEFAULT_LENGTH, null); }

        public __IecString(int length) { Initialize(length, null); }

        /// <summary>
        /// An initial text longer than 80 chars widens the capacity so that it is not cut off.
        /// </summary>
        public __IecString(string initValue)
        {
            int length = DEFAULT_LENGTH;
            if (initValue != null && initValue.Length > DEFAULT_LENGTH)
                length = initValue.Length;
            Initialize(length, initValue);
        }

        public __IecString(int length, string initValue) { Initialize(length, initValue); }

        private void Initialize(int length, string initValue)
        {
            // The extra slot keeps a terminator even when the string is full.
            value = new char[length + 1];
            if (initValue != null)
                __MOVE(initValue);
            value[length] = '\0';
        }

        public __IecString(char[] initValue)
        {
            if (initValue == null)
            {
                Initialize(DEFAULT_LENGTH, null);
                return;
            }

            Initialize(Math.Max(DEFAULT_LENGTH, initValue.Length), new string(initValue));
        }

        public int getLength() { return value.Length - 1; }

        /// <summary>
        /// value.Length already includes the terminator slot, so the copy gets one more slot of
        /// capacity than the source.
        /// </summary>
        public __IecString __getDeepCopy() { __IecString retVal = new __IecString(value.Length); retVal.__MOVE(this); return retVal; }

        public static char[] __toCharArray(string csharpstr)
        {
            int length = 1;
            if (csharpstr != null)
                length = csharpstr.Length + 1;
            char[] retVal = new char[length];
            if (csharpstr != null)
                Array.Copy(csharpstr.ToCharArray(), retVal, csharpstr.Length);
            retVal[length - 1] = '\0';
            return retVal;
        }

        /// <summary>
        /// Writes outside 0..capacity-1 are silently ignored, and such reads return 0. The string
        /// operations below rely on this to stay in bounds.
        /// </summary>
        public void setCharacter(int iPos, int value)
        {
            if (0 <= iPos && iPos < this.value.Length - 1)
                this.value[iPos] = (char)value;
        }

        public int getCharacter(int iPos)
        {
            int retVal = 0;
            if (0 <= iPos && iPos < value.Length - 1)
                retVal = value[iPos];
            return retVal;
        }

        #region __MOVE
        /// <summary>
        /// Clears the buffer first so that no old characters remain past the new end. A literal
        /// longer than the buffer is cut at the capacity, keeping the terminator slot.
        /// </summary>
        public void __MOVE(string literal)
        {
            char[] charrep = literal.ToCharArray();
            int mlength = Math.Min(value.Length - 1, charrep.Length);
            Array.Clear(value, 0, value.Length);
            Array.Copy(charrep, value, mlength);
        }

        public void __MOVE(__IecString source)
        {
            int mlength = Math.Min(value.Length - 1, source.value.Length);
            Array.Clear(value, 0, value.Length);
            Array.Copy(source.value, value, mlength);
        }

        public void __MOVE(__IecString source, IGlobalContext globalContext) { __MOVE(source); }

        public void __MOVE(string literal, IGlobalContext globalContext) { __MOVE(literal); }
        #endregion

        #region __CONCAT
        public static __IecString __CONCAT(string csharpstr1, __IecString iecstr2)
        {
            return __CONCAT(new __IecString(csharpstr1), iecstr2);
        }

        public static __IecString __CONCAT(string csharpstr1, string csharpstr2)
        {
            return __CONCAT(new __IecString(csharpstr1), new __IecString(csharpstr2));
        }

        public static __IecString __CONCAT(__IecString iecstr1, string csharpstr2)
        {
            return __CONCAT(iecstr1, new __IecString(csharpstr2));
        }

        public static __IecString __CONCAT(__IecString iecstr1, __IecString iecstr2)
        {
            __IecString retVal;
            string retStr1;
            string retStr2;

            retStr1 = iecstr1.GetString();
            retStr2 = iecstr2.GetString();
            StringBuilder stRetVal = new StringBuilder();
            stRetVal.Append(retStr1).Append(retStr2);
            retVal = new __IecString(stRetVal.ToString());
            return retVal;
        }
        #endregion

        #region __LEN
        /// <summary>
        /// The length is cast to short, so strings over 32767 chars wrap around.
        /// </summary>
        public static short __LEN(__IecString iecstr)
        {
            return __LEN(iecstr.GetString());
        }

        public static short __LEN(string csharpstr)
        {
            return (short)csharpstr.Length;
        }
        #endregion

        #region __FIND
        public static short __FIND(__IecString iecstr1, __IecString iecstr2)
        {
            return __FIND(iecstr1.GetString(), iecstr2.GetString());
        }

        public static short __FIND(string csharpstr1, __IecString iecstr2)
        {
            return __FIND(csharpstr1, iecstr2.GetString());
        }

        public static short __FIND(__IecString iecstr1, string csharpstr2)
        {
            return __FIND(iecstr1.GetString(), csharpstr2);
        }

        /// <summary>
        /// Positions are one-based and 0 means not found, from IndexOf's -1.
        /// </summary>
        public static short __FIND(string csharpstr1, string csharpstr2)
        {
            return (short)(1 + csharpstr1.IndexOf(csharpstr2));
        }
        #endregion

        #region __REPLACE
        /// <summary>
        /// Replaces l chars of str1 at one-based position p with str2. p = 0 is treated as p = 1
        /// with one char less removed. The result has the default capacity of 80, and characters
        /// beyond it are dropped.
        /// </summary>
        public static __IecString __REPLACE(__IecString str1, __IecString str2, int l, int p)
        {
            __IecString retVal = new __IecString();

            int i;
            int j = 0;

            if (p == 0)
            {
                l--;
                p = 1;
            }

            i = 1;
            for (; i < p; i++)
            {
                retVal.setCharacter(i - 1, str1.getCharacter(i - 1));
                if (retVal.getCharacter(i - 1) == 0)
                {
                    return retVal;
                }
            }

            j = 0;

            i = p;
            for (; i <= 255; i++)
            {
                retVal.setCharacter(i - 1, str2.getCharacter(j));
                if (retVal.getCharacter(i - 1) == 0)
                {
                    break;
                }
                j++;
            }

            // If str1 ends within the replaced range, nothing of it follows str2.
            if (l > 0)
            {
                j = p;
                for (; j <= p + l; j++)
                {
                    if (str1.getCharacter(j - 1) == 0)
                    {
                        return retVal;
                    }
                }
            }

            j = p + l;
            for (; j <= 255; j++)
            {
                retVal.setCharacter(i - 1, str1.getCharacter(j - 1));
                if (retVal.getCharacter(i - 1) == 0)
                {
                    return retVal;
                }
                i++;
            }
            return retVal;
        }

        public static __IecString __REPLACE(string csharpstr1, __IecString str2, int l, int p)
        {
            __IecString str1 = new __IecString(csharpstr1);
            return __REPLACE(str1, str2, l, p);
        }

        public static __IecString __REPLACE(__IecString str1, string csharpstr2, int l, int p)
        {
            __IecString str2 = new __IecString(csharpstr2);
            return __REPLACE(str1, str2, l, p);
        }

        public static __IecString __REPLACE(string csharpstr1, string csharpstr2, int l, int p)
        {
            __IecString str1 = new __IecString(csharpstr1);
            __IecString str2 = new __IecString(csharpstr2);
            return __REPLACE(str1, str2, l, p);
        }
        #endregion

        #region __LEFT

        /// <summary>
        /// Copies the first size chars. The explicit terminator cuts the result when str is longer.
        /// </summary>
        public static __IecString __LEFT(__IecString str, int size)
        {
            __IecString retVal = new __IecString();

            for (int i = 0; i < size; i++)
            {
                retVal.setCharacter(i, str.getCharacter(i));
                if (retVal.getCharacter(i) == 0)
                {
                    break;
                }
            }
            retVal.setCharacter(size, 0);
            return retVal;
        }

        public static __IecString __LEFT(string csharpstr, int size)
        {
            return __LEFT(new __IecString(csharpstr), size);
        }

        #endregion

        #region __MID

        /// <summary>
        /// Takes len chars from one-based position pos. A pos of 0 or less gives an empty string.
        /// </summary>
        public static __IecString __MID(__IecString str, int len, int pos)
        {
            __IecString retVal = new __IecString();

            if (pos <= 0)
            {
                return retVal;
            }

            for (int i = 0; i < len; i++)
            {
                retVal.setCharacter(i, str.getCharacter(i + pos - 1));
                if (retVal.getCharacter(i) == 0)
                {
                    break;
                }
            }
            retVal.setCharacter(len, 0);
            return retVal;
        }

        public static __IecString __MID(string csharpstr, int len, int pos)
        {
            return __MID(new __IecString(csharpstr), len, pos);
        }

        #endregion

        #region __RIGHT

        /// <summary>
        /// Takes the last size chars; a size beyond the length gives the whole string.
        /// </summary>
        public static __IecString __RIGHT(__IecString str, int size)
        {
            int len = __LEN(str);
            if (size > len)
                size = len;
            if (size <= 0)
                return new __IecString();
            return __MID(str, size, len - size + 1);
        }

        #endregion

        #region __DELETE

        /// <summary>
        /// Removes len chars from one-based position pos. A pos outside the string leaves it as it is.
        /// </summary>
        public static __IecString __DELETE(__IecString str, int len, int pos)
        {
            int length = __LEN(str);
            if (pos <= 0 || pos > length || len <= 0)
                return __MID(str, length, 1);
            __IecString retVal = __LEFT(str, pos - 1);
            if (pos - 1 + len < length)
                retVal = __CONCAT(retVal, __MID(str, length - (pos - 1 + len), pos + len));
            return retVal;
        }

        #endregion

        #region __INSERT

        /// <summary>
        /// Inserts str2 after the first pos chars of str1 and returns an 80-char result.
        /// </summary>
        public static __IecString __INSERT(__IecString str1, __IecString str2, int pos)
        {
            __IecString retVal = new __IecString();
            int j = 0;

            int i = 0;
            for (; i < pos; i++)
            {
                retVal.setCharacter(i, str1.getCharacter(i));
                if (retVal.getCharacter(i) == 0)
                {
                    return retVal;
                }
            }

            j = 0;

            i = pos;
            for (; i <= 255; i++)
            {
                retVal.setCharacter(i, str2.getCharacter(j));
                if (retVal.getCharacter(i) == 0)
                {
                    break;
                }
                j++;
            }

            j = pos;
            for (; j <= 255; j++)
            {
                retVal.setCharacter(i, str1.getCharacter(j));
                if (retVal.getCharacter(i) == 0)
                {
                    break;
                }
                i++;
            }
            return retVal;
        }

        public static __IecString __INSERT(string csharpstr1, __IecString str2, int pos)
        {
            __IecString str1 = new __IecString(csharpstr1);
            return __INSERT(str1, str2, pos);
        }

        public static __IecString __INSERT(__IecString str1, string csharpstr2, int pos)
        {
            __IecString str2 = new __IecString(csharpstr2);
            return __INSERT(str1, str2, pos);
        }

        public static __IecString __INSERT(string csharpstr1, string csharpstr2, int pos)
        {
            __IecString str1 = new __IecString(csharpstr1);
            __IecString str2 = new __IecString(csharpstr2);
            return __INSERT(str1, str2, pos);
        }

        #endregion

        /// <summary>
        /// Returns the text up to the first '\0', or the whole buffer if it has none.
        /// </summary>
        public string GetString()
        {
            string retVal = string.Empty;
            if (value != null)
            {
                retVal = new string(value);
                int pos = retVal.IndexOf('\0');
                if (0 <= pos)
                    retVal = retVal.Substring(0, pos);
            }

            return retVal;
        }

        public long __checksum() { return GetString().GetHashCode(); }

        /// <summary>
        /// Compares only the common prefix of both buffers, including data past the terminator. A
        /// string is wrapped at its own length first.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj is __IecString)
            {
                __IecString to = (__IecString)obj;

                int length = Math.Min(this.value.Length, to.value.Length);
                bool eq = true;
                int i = 0;
                while (eq && i < length)
                    if (this.value[i] != to.value[i]) eq = false; else ++i;
                return eq;
            }
            else if (obj is string)
            {
                string tos = (string)obj;
                __IecString to = new __IecString(tos.Length, tos);
                return Equals(to);
            }
            else
                return base.Equals(obj);
        }

        public override int GetHashCode()
        {
            return GetString().GetHashCode();
        }
    }


}
