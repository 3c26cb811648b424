/*
 * Reads single bytes, unsigned 16- and 32-bit values and null-terminated strings in sequence from
 * an array of shorts in which each element carries one byte. Initialize must run first: it
 * attaches the array, sets the readable limit cnh, resets the read position cng to zero and picks
 * the byte order dnu. Each numeric read checks that its bytes fit below cnh and then advances cng;
 * on failure it sets the caller's BoolWrapper and leaves cng where it was. Seek moves cng
 * directly. The two string readers advance it by the characters they took, counting the terminator
 * when one is found.
 */
using System;
using System.Text;
using System.Windows.Forms;
using PELTELOR.ElreVia.ConvertedIECCode;

using PELTELOR.ElreVia.VisuGenerated;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase {
	public class ByteBuffer {
		/// <summary>
		/// The source data, one byte value per element; the numeric readers index it by cng, and
		/// cnc pairs neighbouring elements into chars.
		/// </summary>
		public short[] cnf;
		/// <summary>
		/// The read position, advanced by every successful read and set directly by Seek and
		/// Initialize.
		/// </summary>
		public int cng;
		public int cnh;
		/// <summary>
		/// True means the least significant byte comes first in ReadInt and ReadLong; false means
		/// the most significant byte comes first.
		/// </summary>
		public bool dnu;
	
		/// <summary>
		/// Through arm and __init a new buffer has a null cnf and cnh 0, so until Initialize runs,
		/// dny, ReadInt and ReadLong fail through ddc without touching cnf.
		/// </summary>
		public ByteBuffer(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			var __local__ = (__GlobalContext)GlobalContext;
			this.arm(false, false, GlobalContext);
		}
		public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			var __local__ = (__GlobalContext)GlobalContext;
			this.cnf = null;
			this.cng = (int)0;
			this.cnh = (int)0;
			this.dnu = false;
		}
		public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			var __local__ = (__GlobalContext)GlobalContext;
			var copy = new ByteBuffer(GlobalContext);
			copy.__MOVE(this, GlobalContext);
			return copy;
		}
		/// <summary>
		/// Only the array reference is assigned, so the source and the copy read the same cnf while
		/// keeping separate positions and limits.
		/// </summary>
		public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			var __local__ = (__GlobalContext)GlobalContext;
			var __source__ = (ByteBuffer)obj;
			this.cnf = __source__.cnf;
			this.cng = __source__.cng;
			this.cnh = __source__.cnh;
			this.dnu = __source__.dnu;
		}
		public virtual bool arm(bool csv, bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			var __local__ = (__GlobalContext)GlobalContext;
			__init(GlobalContext);
			bool result = false;
			return result;
		}
		//METH ReadString
		public virtual void cnc(char[] cnd, int cne, BoolWrapper ddc, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			var __local__ = (__GlobalContext)GlobalContext;
			// Each char is built from two consecutive elements, low byte first, so 0x41, 0x00 give
			// 'A'. The integer division drops an odd last element.
			int charCount = (int)this.cnf.Length / 2;
			var chars = new char[charCount];
			int byteIndex = (int)0;
			int charIndex = (int)0;
			for ( ; charIndex < charCount; charIndex++) {
				chars[charIndex] = (char)((int)this.cnf[byteIndex] | (int)this.cnf[byteIndex + 1] << 8);
				byteIndex += (int)2;
			}
			// Here cng is an index into chars. The scan counts up to and including the first '\0',
			// so chars "AB\0C" with cng 0 give length 3; with no terminator the length runs to the
			// end of chars.
			int position = (int)this.cng;
			int length = (int)0;
			bool terminated = false;
			while (position < chars.Length && !terminated) {
				terminated = (bool)('\0' == chars[position]);
				++length;
				++position;
			}
			System.Array.Copy(chars, (int)this.cng, cnd, (int)0, Math.Min((int)length, (int)cnd.Length));
			// When the string is longer than cnd, only cnd.Length chars are copied and the last
			// one is overwritten with '\0'. Even then, cng still advances by the full length.
			if (length > (int)cnd.Length) {
				cnd[(int)cnd.Length - 1] = '\0';
			}
			this.cng += (int)length;
		}
		//METH ReadStringAnsi
		public virtual void AppendChars(char[] cnd, int cne, BoolWrapper ddc, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			var __local__ = (__GlobalContext)GlobalContext;
			byte[]  bytes;
			int     index;
			
			bytes = new byte[this.cnf.Length];
			// The byte cast keeps only the low 8 bits of each element.
			for (index = 0; index < this.cnf.Length; index++) bytes[index] = (byte)this.cnf[index];
			var encoding = Encoding.Default;
			// Decodes everything from cng to the end of the array with the platform default
			// encoding.
			var text = encoding.GetString(bytes, (int)this.cng, (int)bytes.Length - this.cng);
			// length starts at 1 so that it counts the terminator: "Hi\0x" gives 3. Text "Hi" with
			// no terminator also gives 3, and the Math.Min below cuts that to 2.
			int length = (int)1;
			char ch;
			var scanText = text;
			int scanIndex = 0;
			while (scanIndex < scanText.Length) {
				ch = scanText[scanIndex];
				if (ch != 0) length++; else break;
				scanIndex++;
			}
			var copyText = (string)text;
			char[]  textChars = copyText.ToCharArray();
			length = Math.Min(length, textChars.Length);
			System.Array.Copy(textChars, (int)0, cnd, (int)0, Math.Min((int)length, (int)cnd.Length));
			if (length > (int)cnd.Length) {
				cnd[(int)cnd.Length - 1] = '\0';
			}
			this.cng += (int)length;
		}
		//ACTION .Initialize
		public virtual void Initialize(short[] nd, long doc, short ayk, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			var __local__ = (__GlobalContext)GlobalContext;
			this.cnf = nd;
			// cnh is the readable limit that dny, ReadInt and ReadLong check against. It is independent of
			// cnf.Length.
			this.cnh = (int)__ConversionFunctions.UDINT_TO_DINT(doc);
			this.cng = (int)0;
			// IsHostLowByteFirst is evaluated once and cached in the shared context. Every later Initialize reuses
			// that answer.
			if (!__local__.Visuelembase.ByteOrderChecked) {
				__local__.Visuelembase.HostLittleEndian = __local__.Visuelembase.IsHostLowByteFirst(GlobalContext);
				__local__.Visuelembase.ByteOrderChecked = true;
			}
			// Byte-order flag: a value of 1 forces the first mode, and 0 takes the cached result
			// of IsHostLowByteFirst. Any other value selects the second mode. The flag picks the branch in ReadInt and
			// ReadLong.
			this.dnu = (bool)(ayk == (short)1 | ayk == (short)0 & __local__.Visuelembase.HostLittleEndian);
		}
		//METH .DataSetOffset
		public virtual bool Seek(int ua, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			var __local__ = (__GlobalContext)GlobalContext;
			bool result = false;
				// There is no check against cnh here. A position at or past cnh makes the next
				// dny, ReadInt or ReadLong fail through ddc.
				this.cng = (int)ua;
			return result;
		}
		//METH .ReadByte
		public virtual short dny(BoolWrapper ddc, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			var __local__ = (__GlobalContext)GlobalContext;
			short value = 0;
			// A failed read only ever sets ddc.value to true and never clears it, so a caller can
			// run several reads and test the flag once. On failure cng stays put and 0 is
			// returned. With cnh 4, a read at cng 3 succeeds and a read at cng 4 fails.
			if (this.cng + (int)1 > this.cnh) {
				ddc.value = true;
			}
			else {
				value = (short)((int)this.cnf[this.cng] & (int)255);
				++this.cng;
			}
			return value;
		}
		//METH .ReadWord
		public virtual int ReadInt(BoolWrapper ddc, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			var __local__ = (__GlobalContext)GlobalContext;
			int             value = 0;
			int part;
			if (this.cng + (int)2 > this.cnh) {
				ddc.value = true;
			}
			else {
				// With dnu set, the first element is the low byte, so 0x34, 0x12 give 0x1234;
				// otherwise the same pair gives 0x3412. The result lies in 0..65535.
				if (this.dnu) {
					part = (int)(this.cnf[this.cng] & 0xFFFF);
					value = (int)(part & 0xFFFF);
					part = (int)(this.cnf[this.cng + 1] & 0xFFFF);
					part = (int)(part << 8 & 0xFFFF);
					value = (int)((value | part) & 0xFFFF);
				}
				else {
					part = (int)(this.cnf[this.cng] & 0xFFFF);
					part = (int)(part << 8 & 0xFFFF);
					value = (int)(part & 0xFFFF);
					part = (int)(this.cnf[this.cng + 1] & 0xFFFF);
					value = (int)((value | part) & 0xFFFF);
				}
				this.cng += (int)2;
			}
			return value;
		}
		public virtual void alb(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
		}
		//METH .ReadDword
		public virtual long ReadLong(BoolWrapper ddc, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			var __local__ = (__GlobalContext)GlobalContext;
			long            value = 0;
			long part;
			// This uses the same bounds rule as ReadInt: all four bytes must lie below cnh, or nothing
			// is consumed and ddc is set.
			if (this.cng + (int)4 > this.cnh) {
				ddc.value = true;
			}
			else {
				// With dnu set, the elements 0x01, 0x02, 0x03, 0x04 give 0x04030201; otherwise
				// they give 0x01020304. The masks keep the result within 0..0xFFFFFFFF inside the
				// long.
				if (this.dnu) {
					part = (long)(this.cnf[this.cng] & 0xFFFFFFFF);
					value = (long)(part & 0xFFFFFFFF);
					part = (long)(this.cnf[this.cng + 1] & 0xFFFFFFFF);
					part = (long)(part << 8 & 0xFFFFFFFF);
					value = (long)((value | part) & 0xFFFFFFFF);
					part = (long)(this.cnf[this.cng + 2] & 0xFFFFFFFF);
					part = (long)(part << 16 & 0xFFFFFFFF);
					value = (long)((value | part) & 0xFFFFFFFF);
					part = (long)(this.cnf[this.cng + 3] & 0xFFFFFFFF);
					part = (long)(part << 24 & 0xFFFFFFFF);
					value = (long)((value | part) & 0xFFFFFFFF);
				}
				else {
					part = (long)(this.cnf[this.cng] & 0xFFFFFFFF);
					part = (long)(part << 24 & 0xFFFFFFFF);
					value = (long)(part & 0xFFFFFFFF);
					part = (long)(this.cnf[this.cng + 1] & 0xFFFFFFFF);
					part = (long)(part << 16 & 0xFFFFFFFF);
					value = (long)((value | part) & 0xFFFFFFFF);
					part = (long)(this.cnf[this.cng + 2] & 0xFFFFFFFF);
					part = (long)(part << 8 & 0xFFFFFFFF);
					value = (long)((value | part) & 0xFFFFFFFF);
					part = (long)(this.cnf[this.cng + 3] & 0xFFFFFFFF);
					value = (long)((value | part) & 0xFFFFFFFF);
				}
				this.cng += (int)4;
			}
			return value;
		}
		//METH .ReadBytes
		public virtual object ReadBytes(int dod, int dep, bool doe, BoolWrapper ddc, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			var __local__ = (__GlobalContext)GlobalContext;
			object result = null;
			return result;
		}
	}
}
