/*
 * Formats alarm time stamps and alarm values as text, and supplies a fixed two-column layout. Anf
 * parses a time pattern from the global alarm manager into column descriptors when it is built.
 * jpf then walks those descriptors for a given time, copying literal text and writing digit fields
 * or an AM/PM marker. Ang keeps printf-style default formats in narrow and wide tables indexed by
 * the alarm state codes, and jpv picks one by the value's type code before printing into the
 * caller's buffer. Anh holds two preset column descriptors and hands them out by index through
 * bounds-checked copies. All three types run __init from arm in their constructor, so their tables
 * exist before any other call.
 */
using System;
using System.Text;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.VisuInterfaceExtensions.StringUtils;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.alarmmanager
{
    /// <summary>
    /// Holds a parsed time pattern: jno fills jnf with up to jpb descriptors and sets jng to how
    /// many are valid, and jfg keeps the pattern text whose literal characters jpf copies between
    /// fields.
    /// </summary>
    public class Anf
    {
		/// <summary>
		/// Filled by SplitAlarmTimePattern; jpf reads jfd as a field code from 60 to 65, jfe as the
		/// 1-based start in the pattern and jff as its length.
		/// </summary>
		public Akm[] jnf;
		/// <summary>
		/// Count of valid entries in jnf; it is -1 until jno runs, and with -1 or 0 jpf writes only
		/// the terminator.
		/// </summary>
		public sbyte jng; /* SINT */
		/// <summary>
		/// Status returned by SplitAlarmTimePattern in the last jno call.
		/// </summary>
		public short jnh; /* USINT */
		/// <summary>
		/// Copy of the last parsed pattern; jpf reads its literal characters by zero-based index.
		/// </summary>
		public __IecString jfg;
		/// <summary>
		/// Specifier texts; in jno the i-th of these six shares a spec slot with code 60 + i.
		/// </summary>
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString jov;
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString jow;
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString jox;
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString joy;
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString joz;
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString jpa;
		/// <summary>
		/// Capacity handed to SplitAlarmTimePattern; it matches the six entries of jnf.
		/// </summary>
		public short jpb; /* USINT */
		/// <summary>
		/// Length in characters of the working buffer that jno builds the format string in.
		/// </summary>
		public sbyte jnn; /* SINT */
		public sbyte jjv; /* SINT */

        /// <summary>
        /// Construction runs arm, so g.Alarmmanager.Messages.TimeFormat is parsed at once; a later
        /// change to that text only takes effect when arm or jno runs again.
        /// </summary>
        public Anf(IGlobalContext GlobalContext) { __GlobalContext g = (__GlobalContext)GlobalContext; arm(false, false, GlobalContext); }
        public virtual void __init (IGlobalContext GlobalContext)
        {
            // Resets all state: jng goes back to -1, so jpf outputs nothing until jno has run, and
            // the six specifier buffers are rebuilt empty.
            __GlobalContext g = (__GlobalContext)GlobalContext; jnf = new Akm[6]; this.jnf[0] = new Akm(GlobalContext);this.jnf[1] = new Akm(GlobalContext);this.jnf[2] = new Akm(GlobalContext);this.jnf[3] = new Akm(GlobalContext);this.jnf[4] = new Akm(GlobalContext);this.jnf[5] = new Akm(GlobalContext); jng = -1; jnh = (short)(0); jfg = new __IecString(jnn); jov = new PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString(3, 16, GlobalContext); jow = new PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString(3, 16, GlobalContext); jox = new PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString(3, 16, GlobalContext); joy = new PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString(3, 16, GlobalContext); joz = new PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString(3, 16, GlobalContext); jpa = new PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString(3, 16, GlobalContext); jpb = (short)(6); jnn = (sbyte)(50); jjv = (sbyte)(3);
        }

        public virtual bool arm (bool biy, bool baj, IGlobalContext GlobalContext)
        {
            // __init must come first because the FromString calls below write into buffers it
            // creates.
            __GlobalContext g = (__GlobalContext)GlobalContext;__init(GlobalContext);
           bool Result = false;
			/* * 
			 * Define and initialize the string objects for the time stamp format specifiers
			 * */
			jov.FromString("HH", GlobalContext)/* Time Hour                          */;
			jow.FromString("hh", GlobalContext)/* Time Hour, 12 hour clock           */;
			jox.FromString("mm", GlobalContext)/* Time Minutes                       */;
			joy.FromString("ss", GlobalContext)/* Time Seconds                       */;
			joz.FromString("ms", GlobalContext)/* Time Milliseconds                  */;
			jpa.FromString("tt", GlobalContext)/* Time AM/PM Indicator ("AM" or "PM") */;
			// Parsing comes last so that the specifier strings above are set when jno places them
			// in its spec table.
			jno(g.Alarmmanager.Messages.TimeFormat, GlobalContext);
			return Result;
        }

        public virtual void alb (IGlobalContext GlobalContext)
        {
        }

        /// <summary>
        /// Clears the six specifier texts only when baj is false; with baj true nothing changes.
        /// The result is always false.
        /// </summary>
        public virtual bool arn (bool baj, IGlobalContext GlobalContext)
        {
            bool Result = false;
            if (!baj)
            {
				jov.ClearText(baj, GlobalContext)/* Time Hour                          */;
				jow.ClearText(baj, GlobalContext)/* Time Hour, 12 hour clock           */;
				jox.ClearText(baj, GlobalContext)/* Time Minutes                       */;
				joy.ClearText(baj, GlobalContext)/* Time Seconds                       */;
				joz.ClearText(baj, GlobalContext)/* Time Milliseconds                  */;
				jpa.ClearText(baj, GlobalContext)/* Time AM/PM Indicator ("AM" or "PM") */;
			};
            return Result;
        }

        /// <summary>
        /// Builds the time text by walking jnf in order: for each field it copies the literal
        /// characters since the previous field, then writes the field's digits. Example with
        /// pattern "HH:mm" at 17:05: HH writes '1','7'; for mm, gap = 4 - 1 - 2 = 1, so ':' at
        /// index 2 is copied, then '0','5', giving "17:05". Characters after the last field are not
        /// part of the output.
        /// </summary>
        public virtual __IecString jpf (PELTELOR.ElreVia.IntegratedVisu.__Generated.systimertc.SystemTimeDateValues dgc, IGlobalContext GlobalContext)
        {
			dgc = (PELTELOR.ElreVia.IntegratedVisu.__Generated.systimertc.SystemTimeDateValues)dgc.__getDeepCopy(GlobalContext);
			__IecString Result = new __IecString();
			sbyte colIndex = (sbyte)(0);
			Akm prevCol = new Akm(GlobalContext);
			Akm col = new Akm(GlobalContext);
			short srcPos = (short)(0);
			short destPos = (short)(0);
			short gap = (short)(0);
			int number = (int)(0);
			short copyIndex = (short)(0);
			int hour24 = (int)(0);
			bool addSecondDigit = (bool)(false);
			short charZero = (short)(48);
			short charA = (short)(65);
			short charM = (short)(77);
			short charP = (short)(80);
			/* * 
			 * Format the  date/time as a string
			 * *
			 * Initialize pointers */
			prevCol.jfe = (short)(1);
			colIndex = (sbyte)(0);
			/* * 
			 * Replace the format specifiers with values */
			while (!(colIndex > jng - 1))
			{
				col = (Akm)jnf[colIndex].__getDeepCopy(GlobalContext);
				// gap counts the literal characters between the end of the previous field (its
				// start plus its length) and the start of this one.
				gap = (short)(col.jfe - prevCol.jfe - prevCol.jff);
				// Steps back gap characters from this field's 1-based start, giving the zero-based
				// index of the first literal character.
				srcPos = (short)(col.jfe - gap - 1);
				if (gap > 0)
				{
					/* move String chars till specifier */
					copyIndex = (short)(0);
					while (!(copyIndex > gap - 1))
					{
						Result.setCharacter(destPos, jfg.getCharacter(srcPos + copyIndex));
						destPos++;
						copyIndex++;
					}
				}
				// Numeric fields write their last digit in the shared step below; only AM/PM turns
				// this off.
				addSecondDigit = (bool)(true);
				if (col.jfd == (short)60)
				{
					/* Hour */
					number = (int)(dgc.Hour & 0xffff);
					if (number < 10)
					{
						/* add 0 instead of lost left 0 */
						Result.setCharacter(destPos, charZero);
					}
					else
					{
						Result.setCharacter(destPos, charZero + __ConversionFunctions.WORD_TO_BYTE(number / (int)10));
					}
				}
				else if (col.jfd == (short)61)
				{
					/* Hour 12 */
					number = (int)(dgc.Hour % (int)12 & 0xffff);
					hour24 = (int)(dgc.Hour % (int)24 & 0xffff);
					if (hour24 == 12)
					{
						/* noon is shown as 12 */
						number = (int)(12);
					}
					if (number < 10)
					{
						/* add 0 instead of lost left 0 */
						Result.setCharacter(destPos, charZero);
					}
					else
					{
						Result.setCharacter(destPos, charZero + __ConversionFunctions.WORD_TO_BYTE(number / (int)10));
					}
				}
				else if (col.jfd == (short)62)
				{
					/* minute */
					number = (int)(dgc.Minute & 0xffff);
					if (number < 10)
					{
						/* add 0 instead of lost left 0 */
						Result.setCharacter(destPos, charZero);
					}
					else
					{
						Result.setCharacter(destPos, charZero + __ConversionFunctions.WORD_TO_BYTE(number / (int)10));
					}
				}
				else if (col.jfd == (short)63)
				{
					/* Second */
					number = (int)(dgc.Second & 0xffff);
					if (number < 10)
					{
						/* add 0 instead of lost left 0 */
						Result.setCharacter(destPos, charZero);
					}
					else
					{
						Result.setCharacter(destPos, charZero + __ConversionFunctions.WORD_TO_BYTE(number / (int)10));
					}
				}
				else if (col.jfd == (short)64)
				{
					/* Millisecond */
					number = (int)(dgc.Milliseconds & 0xffff);
					if (number < 100)
					{
						/* add 0 instead of lost left 0 */
						Result.setCharacter(destPos, charZero);
					}
					else
					{
						Result.setCharacter(destPos, charZero + __ConversionFunctions.WORD_TO_BYTE(number / (int)100));
					}
					destPos++;
					number = (int)(number % (int)100 & 0xffff);
					if (number < 10)
					{
						/* add 0 instead of lost left 0 */
						Result.setCharacter(destPos, charZero);
					}
					else
					{
						Result.setCharacter(destPos, charZero + __ConversionFunctions.WORD_TO_BYTE(number / (int)10));
					}
				}
				else if (col.jfd == (short)65)
				{
					/* AM PM Indicator */
					if (dgc.Hour < 12)
					{
						Result.setCharacter(destPos, charA);
					}
					else
					{
						Result.setCharacter(destPos, charP);
					}
					destPos++;
					Result.setCharacter(destPos, charM);
					destPos++;
					/* no further digit for AM PM */
					addSecondDigit = (bool)(false);
				}
				// Moves past the tens digit and writes the units digit from number, which each
				// numeric branch left holding its value (the millisecond branch its remainder
				// below 100).
				if (addSecondDigit)
				{
					destPos++;
					number = (int)(number % (int)10 & 0xffff);
					Result.setCharacter(destPos, charZero + __ConversionFunctions.WORD_TO_BYTE(number));
					destPos++;
				};
				// This field becomes the reference point for the next gap.
				prevCol = (Akm)col.__getDeepCopy(GlobalContext);
				colIndex++;
			}
			/* end while        */
			/* * 
			 * String terminator */
			Result.setCharacter(destPos, 0);
			return Result;
        }

        /* end function jpf   */
        public virtual void jno (__IecString ihq, IGlobalContext GlobalContext)
        {
			// Parses ihq into jnf: it pairs each specifier string with a code, lets
			// SplitAlarmTimePattern locate them in the text, then stores the count, the status and
			// the pattern for jpf.
			ihq = ihq.__getDeepCopy();
            __GlobalContext g = (__GlobalContext)GlobalContext;
			Amz[] specs = new Amz[6];
			specs[0] = new Amz(GlobalContext);specs[1] = new Amz(GlobalContext);specs[2] = new Amz(GlobalContext);specs[3] = new Amz(GlobalContext);specs[4] = new Amz(GlobalContext);specs[5] = new Amz(GlobalContext);
			short column = (short)(0);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString formatString = new PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString(0, 16, GlobalContext);
			char[] buffer = __ArrayCopy.__CREATE_29(new[]{50}, GlobalContext);
			SbyteWrapper specCount = new SbyteWrapper((sbyte)(0));
			short status = (short)(0);
			/* * 
			 * Assign the format specifier strings */
			specs[0].jns = jov/* Time Hour                          */;
			specs[1].jns = jow/* Time Hour, 12 hour clock           */;
			specs[2].jns = jox/* Time Minutes                       */;
			specs[3].jns = joy/* Time Seconds                       */;
			specs[4].jns = joz/* Time Milliseconds                  */;
			specs[5].jns = jpa/* Time AM/PM Indicator ("AM" or "PM") */;
			column = g.Alarmmanager.Ama.jkr;
			// Writes codes Ama.jkr through Ama.jks to slot code - 60, so that range must lie
			// within 60 to 65 to stay inside the six slots; only slots in the range get jnw set.
			while (!(column > g.Alarmmanager.Ama.jks))
			{
				specs[column - 60].jfd = column;
				specs[column - 60].jnw = (bool)(true);
				column++;
			}
			/* * 
			 * Create a format string */
			formatString.SetBuffer(buffer, __ConversionFunctions.INT_TO_UINT(jnn), 16, GlobalContext);
			formatString.FromString(ihq.GetString(), GlobalContext);
			specCount = new SbyteWrapper((sbyte)(0));
			// The spec count passed is jks - jkr + 1, the number of slots flagged above; found
			// fields go into jnf, up to jpb of them, and their number into specCount.
			status = g.Alarmmanager.SplitAlarmTimePattern(formatString, specs, (short)(1 + g.Alarmmanager.Ama.jks - g.Alarmmanager.Ama.jkr), jnf, __ConversionFunctions.INT_TO_SINT(jpb), specCount, GlobalContext);
			jng = specCount.value;
			jnh = status;
			// jpf copies literals from this text by the positions in jnf, so it must be the same
			// text that was split.
			jfg.__MOVE(ihq);
        }

    }

    /// <summary>
    /// Keeps printf-style default formats for alarm values: a narrow and a wide set, each reached
    /// through a three-slot table indexed by the alarm state codes.
    /// </summary>
    public class Ang
    {
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString jph;
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString jpi;
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString jpj;
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString jpk;
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString jpl;
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString jpm;
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString[] jpn;
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString[] jpo;

        public Ang(IGlobalContext GlobalContext) { __GlobalContext g = (__GlobalContext)GlobalContext; arm(false, false, GlobalContext); }
        public virtual void __init (IGlobalContext GlobalContext)
        {
            // Narrow buffers are made with 16 and wide ones with 17 as second argument; jpv picks
            // the wide table when the target's string type is 17.
            __GlobalContext g = (__GlobalContext)GlobalContext; jph = new PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString(3, 16, GlobalContext); jpi = new PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString(4, 16, GlobalContext); jpj = new PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString(6, 16, GlobalContext); jpk = new PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString(6, 17, GlobalContext); jpl = new PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString(8, 17, GlobalContext); jpm = new PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString(12, 17, GlobalContext); jpn = __ArrayCopy.__CREATE_55(new[]{3}, GlobalContext); jpo = __ArrayCopy.__CREATE_55(new[]{3}, GlobalContext);
        }

        public virtual bool arm (bool biy, bool baj, IGlobalContext GlobalContext)
        {
            __GlobalContext g = (__GlobalContext)GlobalContext;__init(GlobalContext);
           bool Result = false;
			// The length arguments match each literal: 2, 3 and 5 characters.
			__IecString formatInt = new __IecString(2, "%d");
			__IecString formatLong = new __IecString(3, "%ld");
			__IecString formatReal = new __IecString(5, "%5.2f");
			/* * 
			 * Default formats */
			jph.FromString(formatInt.GetString(), GlobalContext);
			jpi.FromString(formatLong.GetString(), GlobalContext);
			jpj.FromString(formatReal.GetString(), GlobalContext);
			jpk.FromString(formatInt.GetString(), GlobalContext);
			jpl.FromString(formatLong.GetString(), GlobalContext);
			jpm.FromString(formatReal.GetString(), GlobalContext);
			// Code0, Code1 and Code2 are indices into the three-slot tables, so these must stay below 3.
			jpn[g.Alarmmanager.AlarmState.Code0] = jph;
			jpn[g.Alarmmanager.AlarmState.Code1] = jpi;
			jpn[g.Alarmmanager.AlarmState.Code2] = jpj;
			/* * 
			 * default formats as wide strings */
			jpo[g.Alarmmanager.AlarmState.Code0] = jpk;
			jpo[g.Alarmmanager.AlarmState.Code1] = jpl;
			jpo[g.Alarmmanager.AlarmState.Code2] = jpm;
			return Result;
        }

        public virtual void alb (IGlobalContext GlobalContext)
        {
        }

        /// <summary>
        /// Like Anf.arn: the six format texts are cleared only when baj is false, and the result is
        /// always false.
        /// </summary>
        public virtual bool arn (bool baj, IGlobalContext GlobalContext)
        {
            bool Result = false;
            if (!baj)
            {
				jph.ClearText(baj, GlobalContext);
				jpi.ClearText(baj, GlobalContext);
				jpj.ClearText(baj, GlobalContext);
				jpk.ClearText(baj, GlobalContext);
				jpl.ClearText(baj, GlobalContext);
				jpm.ClearText(baj, GlobalContext);
			};
            return Result;
        }

        /// <summary>
        /// Prints jpw into iiz and returns iiz's content as a wide string. With the defaults from
        /// arm, type codes 1–4, 6–8 and 10–12 use "%d" (Code0), codes 5, 9 and 13 use "%ld"
        /// (Code1), and codes 14 and 15 use "%5.2f" (Code2).
        /// </summary>
        public virtual char[] jpv (PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.ITypedValue jpw, PELTELOR.ElreVia.VisuInterfaceExtensions.StringUtils.ICharBufferString iiz, IGlobalContext GlobalContext)
        {
            __GlobalContext g = (__GlobalContext)GlobalContext;
			char[] Result = null;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString[] formats = null;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString format = null;
			Result = null;
			// An input equal to AlarmState.Tag returns null and the target is left unchanged.
			if (!((object)jpw == g.Alarmmanager.AlarmState.Tag))
			{
				// Type 0 skips printing, so the result is whatever iiz already holds.
				if (jpw.GetType(GlobalContext) != 0)
				{
					if (iiz.__getStringType(GlobalContext) == 17)
					{
						formats = jpo/* wide format strings */;
					}
					else
					{
						formats = jpn;
					}
					if (jpw.GetType(GlobalContext) == 1 || jpw.GetType(GlobalContext) == 6 || jpw.GetType(GlobalContext) == 7 || jpw.GetType(GlobalContext) == 8 || jpw.GetType(GlobalContext) == 2 || jpw.GetType(GlobalContext) == 10 || jpw.GetType(GlobalContext) == 3 || jpw.GetType(GlobalContext) == 11 || jpw.GetType(GlobalContext) == 4 || jpw.GetType(GlobalContext) == 12)
					{
						format = formats[g.Alarmmanager.AlarmState.Code0];
					}
					else if (jpw.GetType(GlobalContext) == 5 || jpw.GetType(GlobalContext) == 9 || jpw.GetType(GlobalContext) == 13)
					{
						format = formats[g.Alarmmanager.AlarmState.Code1];
					}
					else if (jpw.GetType(GlobalContext) == 14 || jpw.GetType(GlobalContext) == 15)
					{
						format = formats[g.Alarmmanager.AlarmState.Code2];
					}
					else if (jpw.GetType(GlobalContext) == 29)
					{
						// Result is still null here, so this case returns null even though iiz now
						// holds "???".
						iiz.FromString("???", GlobalContext);
						return Result;
					}
					g.Stringutils.Printf((PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString)iiz, format, jpw.GetValue(GlobalContext), jpw.GetType(GlobalContext), GlobalContext);
				}
				Result = iiz.AsWString(GlobalContext);
			};
            return Result;
        }

    }

    /// <summary>
    /// A fixed layout of two column descriptors, handed out by index through jfc and counted by
    /// jfi.
    /// </summary>
    public class Anh: Akl
    {
		public Akm[] jnf;
		/// <summary>
		/// jsb and jsc are the first and last valid indexes into jnf, 0 and 1 after __init.
		/// </summary>
		public short jsb;
		public short jsc;

        public Anh(IGlobalContext GlobalContext) { __GlobalContext g = (__GlobalContext)GlobalContext; arm(false, false, GlobalContext); }
        public virtual void __init (IGlobalContext GlobalContext)
        {
            __GlobalContext g = (__GlobalContext)GlobalContext; jnf = new Akm[2]; this.jnf[0] = new Akm(GlobalContext);this.jnf[1] = new Akm(GlobalContext); jsb = (short)(0); jsc = (short)(1);
        }

        /// <summary>
        /// The new instance runs arm and gets its defaults, then __MOVE overwrites them with this
        /// instance's descriptors and bounds.
        /// </summary>
        public virtual object __getDeepCopy(IGlobalContext GlobalContext)
        {
            __GlobalContext g = (__GlobalContext)GlobalContext;
            Anh Result = new Anh(GlobalContext);
            Result.__MOVE(this, GlobalContext);
            return Result;
        }

        public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
        {
            var orig = (Anh)obj;
            __ArrayCopy.__MOVE(orig.jnf, this.jnf, GlobalContext);jsb = (short)(orig.jsb);jsc = (short)(orig.jsc);
        }

        public virtual bool arm (bool biy, bool baj, IGlobalContext GlobalContext)
        {
            __init(GlobalContext);
           bool Result = false;
			/* * 
			 * Column descriptions */
			jnf[jsb].jfd = (short)6;
			jnf[jsb].jfe = (short)1;
			jnf[jsb].jff = (short)4;
			jnf[jsc].jfd = (short)13;
			jnf[jsc].jfe = (short)6;
			jnf[jsc].jff = (short)4;
			return Result;
        }

        public virtual void jfb (long iht, IGlobalContext GlobalContext)
        {
        }

        /// <summary>
        /// Returns a copy of descriptor jfh when it lies between jsb and jsc; any other index,
        /// negatives included, yields a new default Akm rather than an exception.
        /// </summary>
        public virtual Akm jfc (sbyte jfh, IGlobalContext GlobalContext)
        {
            Akm Result = new Akm(GlobalContext);
            if (jsb <= jfh && jfh <= jsc)
            {
				Result = (Akm)jnf[jfh].__getDeepCopy(GlobalContext);
            };
            return Result;
        }

        public virtual void alb (IGlobalContext GlobalContext)
        {
        }

        public virtual sbyte jfi (IGlobalContext GlobalContext)
        {
            sbyte Result = (sbyte)(0);
            // Must match the length of jnf set in __init.
            Result = (sbyte)(2/* number of elements in jnf        */);
            return Result;
        }

        /// <summary>
        /// Constant for this layout: jfj and jfl always return true, and jfk always returns false.
        /// </summary>
        public virtual bool jfj (IGlobalContext GlobalContext)
        {
            bool Result = (bool)(false);
            Result = (bool)(true);
            return Result;
        }

        public virtual bool jfk (IGlobalContext GlobalContext)
        {
            bool Result = (bool)(false);
            Result = (bool)(false);
            return Result;
        }

        public virtual bool jfl (IGlobalContext GlobalContext)
        {
            bool Result = (bool)(false);
            Result = (bool)(true);
            return Result;
        }

    }

}
