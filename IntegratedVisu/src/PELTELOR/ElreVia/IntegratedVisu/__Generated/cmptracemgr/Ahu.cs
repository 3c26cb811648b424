/*
 * Implements ICharBufferString over the char array got, with a capacity ihu and a string type eyv;
 * iie treats type 17 as wide text. A buffer either allocates its own array (the constructor
 * through arm, with one slot beyond the capacity) or adopts a caller's array in cmd, InitConverted
 * or Initialize, which also wrap that array in the ihv and ihw views. Character reads and writes
 * in iia and iie work on got directly, while most other text operations forward this buffer and
 * their arguments to the global context's Stringutils helpers.
 */
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.VisuInterfaceExtensions.StringUtils;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils
{
    public class Ahu: PELTELOR.ElreVia.VisuInterfaceExtensions.StringUtils.ICharBufferString
    {
		public int ihu;
		public char[] got;
		public long eyv;
		public __IecString ihv;
		public __IecString ihw;
		public bool ihx;

        /// <summary>
        /// The constructor leaves all setup to arm, so a new buffer always owns an array of (bis
        /// &amp; 0xffff) + 1 characters.
        /// </summary>
        public Ahu(int bis, long iht, IGlobalContext GlobalContext) { __GlobalContext g = (__GlobalContext)GlobalContext; arm(false, false, bis, iht, GlobalContext); }

        public virtual void __init (IGlobalContext GlobalContext)
        {
            // got is left as it is here; arm replaces it right after this call, and cmd and
            // Initialize never call __init.
            __GlobalContext g = (__GlobalContext)GlobalContext; ihu = 0; eyv = 0L; ihv = null; ihw = null; ihx = false;
        }

        public virtual bool arm (bool biy, bool baj, int bis, long iht, IGlobalContext GlobalContext)
        {
            __init(GlobalContext);
            bool Result = false;
			// Only the low 16 bits of the length are kept, so the capacity is bis modulo 65536; the
			// array holds one more slot for the terminator.
			ihu = bis & 0xffff;
			eyv = iht;
			got = new char[ihu + 1];
            return Result;
        }

        /// <summary>
        /// Adopts ew itself rather than a copy, so writes through this buffer change the caller's
        /// array. The capacity is bis masked to 16 bits, as in arm.
        /// </summary>
        public virtual bool cmd (char[] ew, int bis, long iht, IGlobalContext GlobalContext)
        {
            bool Result = false;
			got = ew;
			ihu = bis & 0xffff;
			eyv = iht;
			ihv = new __IecString(got);
			ihw = new __IecString(got);
            return Result;
        }

        public virtual void arn (bool baj, IGlobalContext GlobalContext)
        {
        }

        /// <summary>
        /// iij must be an Ahu; the cast throws InvalidCastException for any other
        /// ICharBufferString.
        /// </summary>
        public virtual void cfg (ICharBufferString iij, int iik, int iil, int iim, IGlobalContext GlobalContext)
        {
            __GlobalContext g = (__GlobalContext)GlobalContext;
			g.Stringutils.iin(this, (Ahu)iij, iik, iil, iim, GlobalContext);
        }

        /// <summary>
        /// This method and ihz both return got itself, not a copy, so changes to the returned array
        /// appear in the buffer.
        /// </summary>
        public virtual char[] AsWString (IGlobalContext GlobalContext)
        {
            char[] Result = null;
			Result = got;
            return Result;
        }

        public virtual char[] ihz (IGlobalContext GlobalContext)
        {
            char[] Result = null;
			Result = got;
            return Result;
        }

        public virtual bool FromString (string iiu, IGlobalContext GlobalContext)
        {
            __GlobalContext g = (__GlobalContext)GlobalContext;
            bool Result = false;
			Result = g.Stringutils.iiv(new __IecString(255, iiu), this, GlobalContext);
            return Result;
        }

        /// <summary>
        /// gsm is 1-based: gsm 1 reads got[0], and gsm 0 or below returns 0. Only the low 8 bits of
        /// the character come back, and a position past the end of got throws
        /// IndexOutOfRangeException.
        /// </summary>
        public virtual short iia (short gsm, IGlobalContext GlobalContext)
        {
            short Result = (short)(0);
			gsm--;
			if (!(0 > gsm))
			{
				Result = (short)(got[gsm] & 0xff);
			}
            return Result;
        }

        public virtual void je (Ahu iji, short gsm, IGlobalContext GlobalContext)
        {
            __GlobalContext g = (__GlobalContext)GlobalContext;
			// je passes gsm + 1, so ijj receives a position one higher than the one its caller
			// gave.
			g.Stringutils.ijj(this, iji, (short)(gsm + 1), GlobalContext);
        }

        public virtual long __getStringType (IGlobalContext GlobalContext)
        {
            long Result = 0L;
			Result = eyv;
            return Result;
        }

        /// <summary>
        /// Adopts ija as cmd does, but sets the capacity ihu to 0, so bgd reports 0 for a buffer
        /// set up this way.
        /// </summary>
        public virtual bool Initialize (char[] ija, long iht, IGlobalContext GlobalContext)
        {
            bool Result = false;
			ihu = 0;
			got = ija;
			eyv = iht;
			ihv = new __IecString(got);
			ihw = new __IecString(got);
            return Result;
        }

        /// <summary>
        /// Always tags the adopted array as type 17.
        /// </summary>
        public virtual bool InitConverted (char[] ew, int bis, IGlobalContext GlobalContext)
        {
            bool Result = false;
			cmd(ew, bis, 17L, GlobalContext);
            return Result;
        }

        /// <summary>
        /// Copies ikd into got starting at the 1-based position iil and returns how many characters
        /// were copied before the stop.
        /// </summary>
        public virtual int iie (__IecString ikd, int iil, IGlobalContext GlobalContext)
        {
            int Result = 0;
			__IecString wide = new __IecString();
			short index = (short)(0);
			iil--;
			// For type 17 the text goes through STRING_TO_WSTRING and each character keeps 16
			// bits; for any other type each character keeps only its low 8 bits.
			if (eyv == 17)
			{
				wide.__MOVE(__ConversionFunctions.STRING_TO_WSTRING(ikd));
				char[] source = wide.value;
				while (true)
				{
					got[iil + index] = (char)(source[index] & 0xffff);
					// Each character, the terminator included, is written before the check, so the
					// copy ends after a 0 or after writing got[ihu], the extra slot that arm adds.
					// Example: with ihu of 2 or more, "ab" at iil 1 writes 'a', 'b' and 0 into
					// got[0] to got[2] and returns 2.
					if (source[index] == 0 || iil + index == ihu)
					{
						break;
					}
					index++;
				}
			}
			else
			{
				while (true)
				{
					got[iil + index] = (char)(ikd.getCharacter(index) & 0xff);
					if (ikd.getCharacter(index) == 0 || iil + index == ihu)
					{
						break;
					}
					index++;
				}
			}
			Result = index;
            return Result;
        }

        public virtual int iif (IGlobalContext GlobalContext)
        {
            __GlobalContext g = (__GlobalContext)GlobalContext;
            int Result = 0;
			Result = g.Stringutils.ike(this, GlobalContext);
            return Result;
        }

        public virtual void iig (short fey, short gsm, Ahu iiz, IGlobalContext GlobalContext)
        {
            __GlobalContext g = (__GlobalContext)GlobalContext;
			g.Stringutils.ikf(this, fey, gsm, iiz, GlobalContext);
        }

        public virtual bool iih (short gsm, __IecString ikl, IGlobalContext GlobalContext)
        {
            __GlobalContext g = (__GlobalContext)GlobalContext;
			// ikm receives the object that __getDeepCopy returns, not the caller's __IecString.
			ikl = ikl.__getDeepCopy();
            bool Result = false;
			Result = g.Stringutils.ikm(this, gsm, ikl, GlobalContext);
            return Result;
        }

        public virtual void alb (IGlobalContext GlobalContext)
        {
        }

        /// <summary>
        /// The result is always 0, whatever ikp does.
        /// </summary>
        public virtual int jf (short fey, short gsm, IGlobalContext GlobalContext)
        {
            __GlobalContext g = (__GlobalContext)GlobalContext;
            int Result = 0;
			g.Stringutils.ikp(this, fey, gsm, GlobalContext);
            return Result;
        }

        public virtual short fvz (Ahu ikv, IGlobalContext GlobalContext)
        {
            short Result = (short)(0);
			// Same as iii with ikw set to 0.
			Result = iii(ikv, 0, GlobalContext);
            return Result;
        }

        public virtual short iii (Ahu ikv, int ikw, IGlobalContext GlobalContext)
        {
            __GlobalContext g = (__GlobalContext)GlobalContext;
            short Result = (short)(0);
			Result = g.Stringutils.ikx(this, ikv, ikw, GlobalContext);
            return Result;
        }

        public virtual void fwa (Ahu ijo, short ijp, short gsm, IGlobalContext GlobalContext)
        {
            __GlobalContext g = (__GlobalContext)GlobalContext;
			g.Stringutils.ijl(this, ijo, ijp, gsm, GlobalContext);
        }

        /// <summary>
        /// Returns the capacity, masked to 16 bits as in arm and cmd.
        /// </summary>
        public virtual int bgd (IGlobalContext GlobalContext)
        {
            int Result = 0;
			Result = ihu & 0xffff;
            return Result;
        }

        /// <summary>
        /// iix must be an Ahu, as in cfg; the count returned is whatever ijb returns.
        /// </summary>
        public virtual int Copy (ICharBufferString iix, IGlobalContext GlobalContext)
        {
            __GlobalContext g = (__GlobalContext)GlobalContext;
            int Result = 0;
			Result = g.Stringutils.ijb(this, (Ahu)iix, GlobalContext);
            return Result;
        }
    }
}
