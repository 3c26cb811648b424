/*
 * Formats time values for a trend's time axis as text in the oeg buffer, either as an absolute
 * date and time or as an elapsed duration with unit suffixes. SetTickMarkDistances uses the tick
 * level to pick a fuller part mask (pdq), a shorter mask (pdr) and which part to watch (pds). pio
 * then prints the fuller mask when the watched part changes and the shorter one otherwise.
 * TValueToStr2 turns a raw number into date parts through the Visufplot conversion and passes them
 * to pio. When pdv is false it passes them to piq instead, which builds the text through the pdw
 * and phm formatters. The setter methods store the flags that both paths read.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot {
	using PELTELOR.ElreVia.ConvertedIECCode;
	using System;
	using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
	using PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils;
	using PELTELOR.ElreVia.IntegratedVisu.__Generated.systimertc;
	using PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot;
	using System.Windows.Forms;
    // ===== FUNCTION_BLOCK_START ===== 
    
    public class Pdm : ITrendTimeAxisValueFormatter2, ITrendTimeAxisValueFormatter, IAxisValueFormatter2, IAxisValueFormatter
    {
        /// <summary>
        /// Set by SetMicroseconds. When true, the input value is split at 1000: the remainder is
        /// printed with a us suffix, and the Odf slot becomes the last part that may print.
        /// </summary>
        public bool pad; // VAR
        /// <summary>
        /// True, the default, prints absolute date and time. False prints elapsed amounts: 1970 is
        /// taken from the year and one from month and day, and zero parts are hidden. Set by
        /// SetAbsoluteTimestamps.
        /// </summary>
        public bool pdp; // VAR
        /// <summary>
        /// pbr and pbs keep the two tick levels last passed to SetTickMarkDistances; only the first
        /// of them drives the masks and pds.
        /// </summary>
        public short pbr; // VAR
        public short pbs; // VAR
        /// <summary>
        /// pdq and pdr are eight-entry masks indexed by Year through Odf. pdq is the fuller set of
        /// parts; pdr is the shorter set, used when the watched part has not changed.
        /// </summary>
        public bool[] pdq; // VAR
        public bool[] pdr; // VAR
        /// <summary>
        /// Code of the part whose change pio watches: 17 year, 14 month, 12 day, 10 hour, 7 minute,
        /// 4 second, 2 milliseconds. Any other value, such as the 0 set for level 17, watches
        /// nothing.
        /// </summary>
        public short pds; // VAR
        /// <summary>
        /// Watched part's value from the previous pio call, kept to 16 bits.
        /// </summary>
        public int pdt; // VAR
        /// <summary>
        /// Output text buffer written by pio and piq.
        /// </summary>
        public __IecString oeg; // VAR
        /// <summary>
        /// pdu adds a line break after the date parts; pdv chooses pio when true and piq when
        /// false.
        /// </summary>
        public bool pdu; // VAR
        public bool pdv; // VAR
        /// <summary>
        /// pdw and phm are configured by SetDateTimeFormattingOptions and used only by piq.
        /// </summary>
        public Pdx pdw; // VAR
        public Phn phm; // VAR
        /// <summary>
        /// When true the raw value is converted with VisuFctConvertHighResToUtc, otherwise with
        /// VisuFctConvertHighResToDate.
        /// </summary>
        public bool pid; // VAR
        /// <summary>
        /// Year through Odf are fixed indexes set in __init that name the slots of every
        /// eight-entry array here.
        /// </summary>
        public short Year;
        public short Month;
        public short Day;
        public short Hour;
        public short Minute;
        public short Second;
        public short Millisecond;
        public short Odf;
        public Pdm(IGlobalContext GlobalContext)
        {
            __GlobalContext __globalContext = (__GlobalContext)(GlobalContext);
            arm(false, false, GlobalContext);
        } //Pdm
        public virtual void __init(IGlobalContext GlobalContext)
        {
            __GlobalContext __globalContext = (__GlobalContext)(GlobalContext);
            pad = false;
            pdp = true;
            pbr = ((short)0);
            pbs = ((short)0);
            pdq = __ArrayCopy.__CREATE_4(new int[] { 8 }, GlobalContext);
            pdr = __ArrayCopy.__CREATE_4(new int[] { 8 }, GlobalContext);
            pds = ((short)0);
            pdt = 0;
            oeg = new __IecString();
            pdu = false;
            pdv = false;
            pdw = new Pdx(GlobalContext);
            phm = new Phn(GlobalContext);
            pid = false;
            // These must stay 0 to 7 in this order, because pio trims trailing parts by counting
            // down from Millisecond or Odf and compares slots with >=.
            Year = ((short)0);
            Month = ((short)1);
            Day = ((short)2);
            Hour = ((short)3);
            Minute = ((short)4);
            Second = ((short)5);
            Millisecond = ((short)6);
            Odf = ((short)7);
        } //__init
        public virtual object __getDeepCopy(IGlobalContext GlobalContext)
        {
            __GlobalContext __globalContext = (__GlobalContext)(GlobalContext);
            Pdm Pdm = new Pdm(GlobalContext);
            Pdm.__MOVE(this, GlobalContext);
            return Pdm;
        } //__getDeepCopy
        public virtual void __MOVE(System.Object obj, IGlobalContext GlobalContext)
        {
            Pdm __sourceInstance = (Pdm)obj;
            this.pad = __sourceInstance.pad;
            this.pdp = __sourceInstance.pdp;
            this.pbr = __sourceInstance.pbr;
            this.pbs = __sourceInstance.pbs;
            __ArrayCopy.__MOVE(__sourceInstance.pdq, pdq, GlobalContext);
            __ArrayCopy.__MOVE(__sourceInstance.pdr, pdr, GlobalContext);
            this.pds = __sourceInstance.pds;
            this.pdt = __sourceInstance.pdt;
            this.oeg.__MOVE(__sourceInstance.oeg);
            this.pdu = __sourceInstance.pdu;
            this.pdv = __sourceInstance.pdv;
            this.pid = __sourceInstance.pid;
            this.Year = __sourceInstance.Year;
            this.Month = __sourceInstance.Month;
            this.Day = __sourceInstance.Day;
            this.Hour = __sourceInstance.Hour;
            this.Minute = __sourceInstance.Minute;
            this.Second = __sourceInstance.Second;
            this.Millisecond = __sourceInstance.Millisecond;
            this.Odf = __sourceInstance.Odf;
        } //__MOVE
        public virtual bool arm(bool csv, bool baj, IGlobalContext GlobalContext)
        {
            // arm reruns __init, which resets every field including the masks, and always returns
            // false.
            __init(GlobalContext);
            bool result = false;
            return result;
        } //arm
        /// <summary>
        /// Writes the same eight flags into both masks, so pio's choice between pdq and pdr makes
        /// no difference until SetTickMarkDistances sets them apart again.
        /// </summary>
        public virtual void pig(bool pir, bool pis, bool pit, bool piu, bool piv, bool piw, bool pix, bool piy, IGlobalContext GlobalContext)
        {
            bool[] _tmp;
            _tmp = __ArrayCopy.__CREATE_4(new int[] { 8 }, GlobalContext);
            _tmp[this.Year] = pir;
            _tmp[this.Month] = pis;
            _tmp[this.Day] = pit;
            _tmp[this.Hour] = piu;
            _tmp[this.Minute] = piv;
            _tmp[this.Second] = piw;
            _tmp[this.Millisecond] = pix;
            _tmp[this.Odf] = piy;
            __ArrayCopy.__MOVE(_tmp, pdq, GlobalContext);
            __ArrayCopy.__MOVE(_tmp, pdr, GlobalContext);
        } //pig
        /// <summary>
        /// arn ignores its argument and always returns false.
        /// </summary>
        public virtual bool arn(bool baj, IGlobalContext GlobalContext)
        {
            bool result = false;
            return result;
        } //arn
        public virtual void pih(bool piz, IGlobalContext GlobalContext)
        {
            pid = piz;
        } //pih
        public virtual void SetAbsoluteTimestamps(bool pja, IGlobalContext GlobalContext)
        {
            pdp = pja;
        } //SetAbsoluteTimestamps
        /// <summary>
        /// Always returns null without formatting anything.
        /// </summary>
        public virtual char[] TValueToStr(float dx, float oeq, BoolWrapper byy, IGlobalContext GlobalContext)
        {
            char[] pod = null;
            return pod;
        } //TValueToStr
        /// <summary>
        /// Builds the axis label in oeg from the date parts in csz and the extra value pip; an ls
        /// of 0 forces the fuller mask.
        /// </summary>
        public virtual void pio(SystemTimeDateValues csz, long pip, int ls, IGlobalContext GlobalContext)
        {
            // csz is deep-copied so the caller's date parts are not touched.
            csz = (SystemTimeDateValues)(csz.__getDeepCopy(GlobalContext));
            int piq = 0;
            int[] piv;
            short piw;
            bool pix;
            bool[] piy;
            bool[] piz;
            piv = __ArrayCopy.__CREATE_25(new int[] { 8 }, GlobalContext);
            piw = ((short)0);
            pix = false;
            piy = null;
            piz = __ArrayCopy.__CREATE_4(new int[] { 8 }, GlobalContext);
            pix = true;
            // Reads the watched part named by pds into piq. Any unlisted code clears pix, and a
            // cleared pix later selects the fuller mask.
            if ((pds == ((short)17)))
            {
                piq = ((((int)csz.Year)) & 65535);
            }
            else
            {
                if ((pds == ((short)14)))
                {
                    piq = ((((int)csz.Month)) & 65535);
                }
                else
                {
                    if ((pds == ((short)12)))
                    {
                        piq = ((((int)csz.Day)) & 65535);
                    }
                    else
                    {
                        if ((pds == ((short)10)))
                        {
                            piq = ((((int)csz.Hour)) & 65535);
                        }
                        else
                        {
                            if ((pds == ((short)7)))
                            {
                                piq = ((((int)csz.Minute)) & 65535);
                            }
                            else
                            {
                                if ((pds == ((short)4)))
                                {
                                    piq = ((((int)csz.Second)) & 65535);
                                }
                                else
                                {
                                    if ((pds == ((short)2)))
                                    {
                                        piq = ((((int)csz.Milliseconds)) & 65535);
                                    }
                                    else
                                    {
                                        pix = false;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            if (pix)
            {
                // The fuller mask pdq is used for the first label (ls 0) or when the watched part
                // differs from the last call; otherwise pdr is used. Example: tick level 5 watches
                // the hour, so labels within one hour print only minutes and seconds, and the
                // first label in a new hour prints the full date and time.
                if (((ls == ((int)0)) | ((piq != pdt) == true)))
                {
                    piy = pdq;
                }
                else
                {
                    piy = pdr;
                }
            }
            else
            {
                piy = pdq;
            }
            // Every part is masked to 16 bits. The Odf slot takes pip, which TValueToStr2 fills
            // with the remainder below 1000 when pad is set.
            piv[this.Year] = ((((int)csz.Year)) & 65535);
            piv[this.Month] = ((((int)csz.Month)) & 65535);
            piv[this.Day] = ((((int)csz.Day)) & 65535);
            piv[this.Hour] = ((((int)csz.Hour)) & 65535);
            piv[this.Minute] = ((((int)csz.Minute)) & 65535);
            piv[this.Second] = ((((int)csz.Second)) & 65535);
            piv[this.Millisecond] = ((((int)csz.Milliseconds)) & 65535);
            piv[this.Odf] = ((((int)__ConversionFunctions.LINT_TO_UINT(pip))) & 65535);
            // piw is the last part that may print: Odf when microseconds are on, otherwise
            // Millisecond.
            if (pad == true)
            {
                piw = this.Odf;
            }
            else
            {
                piw = this.Millisecond;
            }
            if (pdp == false)
            {
                // In elapsed mode the epoch base is removed, so year 1970, month 1 and day 2
                // become 0, 0 and 1.
                piv[this.Year] = ((((int)((piv[this.Year] - ((int)1970)))) & 65535) ^ 0)
            & ((int)65535);
                piv[this.Month] = ((((int)((piv[this.Month] - ((int)1)))) & 65535) ^ 0)
            & ((int)65535);
                piv[this.Day] = ((((int)((piv[this.Day] - ((int)1)))) & 65535) ^ 0)
            & ((int)65535);
            }
            // Trailing zero parts are trimmed: piw steps down while its part is zero, stopping at
            // Year. Example: 12 h 30 m 0 s 0 ms leaves piw at Minute, so seconds and milliseconds
            // are not printed.
            while (((piw > this.Year) & (piv[piw] == 0)) == true)
            {
                piw = ((short)((piw - 1) ^ 0));
            }
            // Absolute mode lets every part print, zero or not, within the mask and piw; elapsed
            // mode allows only nonzero parts.
            if (pdp == true)
            {
                piz[this.Year] = true;
                piz[this.Month] = true;
                piz[this.Day] = true;
                piz[this.Hour] = true;
                piz[this.Minute] = true;
                piz[this.Second] = true;
                piz[this.Millisecond] = true;
                piz[this.Odf] = true;
            }
            else
            {
                piz[this.Year] = System.Convert.ToBoolean(((piv[this.Year] == 0)) == false);
                piz[this.Month] = System.Convert.ToBoolean(((piv[this.Month] == 0)) == false);
                piz[this.Day] = System.Convert.ToBoolean(((piv[this.Day] == 0)) == false);
                piz[this.Hour] = System.Convert.ToBoolean(((piv[this.Hour] == 0)) == false);
                piz[this.Minute] = System.Convert.ToBoolean(((piv[this.Minute] == 0)) == false);
                piz[this.Second] = System.Convert.ToBoolean(((piv[this.Second] == 0)) == false);
                piz[this.Millisecond] = System.Convert.ToBoolean(((piv[this.Millisecond] == 0)) == false);
                piz[this.Odf] = System.Convert.ToBoolean(((piv[this.Odf] == 0)) == false);
            }
            // The buffer is reset from __GlobalContext.__lit0 before any part is appended.
            oeg.__MOVE(__GlobalContext.__lit0);
            // An absolute date prints as day, month and year, separated by dots and followed by a
            // space. The Day branch overwrites the buffer rather than appending to it, so it
            // starts the text.
            if (pdp == true)
            {
                if ((piy[this.Day] == true))
                {
                    oeg.__MOVE(__ConversionFunctions.UINT_TO_STRING(piv[this.Day]));
                    oeg.__MOVE(__IecString.__CONCAT(oeg, "."));
                }
                if ((piy[this.Month] == true))
                {
                    oeg.__MOVE(__IecString.__CONCAT(oeg, __ConversionFunctions.UINT_TO_STRING(piv[this.Month])));
                    oeg.__MOVE(__IecString.__CONCAT(oeg, "."));
                }
                if ((piy[this.Year] == true))
                {
                    oeg.__MOVE(__IecString.__CONCAT(oeg, __ConversionFunctions.UINT_TO_STRING(piv[this.Year])));
                    oeg.__MOVE(__IecString.__CONCAT(oeg, " "));
                }
            }
            else
            {
                // Elapsed date parts use y, M and d suffixes, each only when it is in the mask and
                // nonzero. Example: 0 years, 2 months, 3 days gives 2M3d.
                if (((piy[this.Year] == true) & (piz[this.Year] == true)))
                {
                    oeg.__MOVE(__IecString.__CONCAT(oeg, __ConversionFunctions.UINT_TO_STRING(piv[this.Year])));
                    oeg.__MOVE(__IecString.__CONCAT(oeg, "y"));
                }
                if (((piy[this.Month] == true) & (piz[this.Month] == true)))
                {
                    oeg.__MOVE(__IecString.__CONCAT(oeg, __ConversionFunctions.UINT_TO_STRING(piv[this.Month])));
                    oeg.__MOVE(__IecString.__CONCAT(oeg, "M"));
                }
                if (((piy[this.Day] == true) & (piz[this.Day] == true)))
                {
                    oeg.__MOVE(__IecString.__CONCAT(oeg, __ConversionFunctions.UINT_TO_STRING(piv[this.Day])));
                    oeg.__MOVE(__IecString.__CONCAT(oeg, "d"));
                }
            }
            // The line break is added even when no date part was printed.
            if ((pdu == true))
            {
                oeg.__MOVE(__IecString.__CONCAT(oeg, "\r\n"));
            }
            // A time part prints only when its slot is not past piw, it is set in the chosen mask,
            // and piz allows it. The suffixes are h, m, s, ms and, with microseconds on, us.
            // Example: 12 h 30 m with seconds trimmed gives 12h30m.
            if ((((piw >= this.Hour) & (piy[this.Hour] == true)) & (piz[this.Hour] == true)))
            {
                oeg.__MOVE(__IecString.__CONCAT(oeg, __ConversionFunctions.UINT_TO_STRING(piv[this.Hour])));
                oeg.__MOVE(__IecString.__CONCAT(oeg, "h"));
            }
            if ((((piw >= this.Minute) & (piy[this.Minute] == true)) & (piz[this.Minute] == true)))
            {
                oeg.__MOVE(__IecString.__CONCAT(oeg, __ConversionFunctions.UINT_TO_STRING(piv[this.Minute])));
                oeg.__MOVE(__IecString.__CONCAT(oeg, "m"));
            }
            if ((((piw >= this.Second) & (piy[this.Second] == true)) & (piz[this.Second] == true)))
            {
                oeg.__MOVE(__IecString.__CONCAT(oeg, __ConversionFunctions.UINT_TO_STRING(piv[this.Second])));
                oeg.__MOVE(__IecString.__CONCAT(oeg, "s"));
            }
            if ((((piw >= this.Millisecond) & (piy[this.Millisecond] == true)) & (
            piz[this.Millisecond] == true)))
            {
                oeg.__MOVE(__IecString.__CONCAT(oeg, __ConversionFunctions.UINT_TO_STRING(piv[this.Millisecond])));
                oeg.__MOVE(__IecString.__CONCAT(oeg, "ms"));
            }
            if (pad == true)
            {
                if ((((piw >= this.Odf) & (piy[this.Odf] == true)) & (piz[this.Odf] == true)))
                {
                    oeg.__MOVE(__IecString.__CONCAT(oeg, __ConversionFunctions.UINT_TO_STRING(piv[this.Odf])));
                    oeg.__MOVE(__IecString.__CONCAT(oeg, "us"));
                }
            }
            // The watched part's value is stored for the next call's change test; when nothing is
            // watched, piq is 0 and so is pdt.
            pdt = ((((int)piq)) & 65535);
        } //pio
        /// <summary>
        /// Maps the tick level pbx onto the two masks and the watched part. Levels are grouped as
        /// 17, 16 to 12, 11 and 10, 9 to 7, 6 to 4, and 3 to 1; any other level leaves the masks
        /// and pds unchanged. The method always returns 0, and pby is only stored.
        /// </summary>
        public virtual short SetTickMarkDistances(short pbx, short pby, IGlobalContext GlobalContext)
        {
            short result = 0;
            pbr = pbx;
            pbs = pby;
            // Fuller mask: level 17 shows only the year; 12 to 16 add month and day; 10 to 11 add
            // hour; 7 to 9 add minute; 4 to 6 add second; 1 to 3 show every part including
            // milliseconds and Odf.
            if ((pbx == ((short)17)))
            {
                pdq[this.Year] = true;
                pdq[this.Month] = false;
                pdq[this.Day] = false;
                pdq[this.Hour] = false;
                pdq[this.Minute] = false;
                pdq[this.Second] = false;
                pdq[this.Millisecond] = false;
                pdq[this.Odf] = false;
            }
            else
            {
                if (((((pbx == ((short)16)) || (pbx == ((short)15))) || (pbx == ((short)14))) || (pbx == ((short)13))) || (pbx == ((short)12)))
                {
                    pdq[this.Year] = true;
                    pdq[this.Month] = true;
                    pdq[this.Day] = true;
                    pdq[this.Hour] = false;
                    pdq[this.Minute] = false;
                    pdq[this.Second] = false;
                    pdq[this.Millisecond] = false;
                    pdq[this.Odf] = false;
                }
                else
                {
                    if (((pbx == ((short)11)) || (pbx == ((short)10))))
                    {
                        pdq[this.Year] = true;
                        pdq[this.Month] = true;
                        pdq[this.Day] = true;
                        pdq[this.Hour] = true;
                        pdq[this.Minute] = false;
                        pdq[this.Second] = false;
                        pdq[this.Millisecond] = false;
                        pdq[this.Odf] = false;
                    }
                    else
                    {
                        if (((pbx == ((short)9)) || (pbx == ((short)8))) || (pbx == ((short)7)))
                        {
                            pdq[this.Year] = true;
                            pdq[this.Month] = true;
                            pdq[this.Day] = true;
                            pdq[this.Hour] = true;
                            pdq[this.Minute] = true;
                            pdq[this.Second] = false;
                            pdq[this.Millisecond] = false;
                            pdq[this.Odf] = false;
                        }
                        else
                        {
                            if (((pbx == ((short)6)) || (pbx == ((short)5))) || (pbx == ((short)4)))
                            {
                                pdq[this.Year] = true;
                                pdq[this.Month] = true;
                                pdq[this.Day] = true;
                                pdq[this.Hour] = true;
                                pdq[this.Minute] = true;
                                pdq[this.Second] = true;
                                pdq[this.Millisecond] = false;
                                pdq[this.Odf] = false;
                            }
                            else
                            {
                                if (((pbx == ((short)3)) || (pbx == ((short)2))) || (pbx == ((short)1)))
                                {
                                    pdq[this.Year] = true;
                                    pdq[this.Month] = true;
                                    pdq[this.Day] = true;
                                    pdq[this.Hour] = true;
                                    pdq[this.Minute] = true;
                                    pdq[this.Second] = true;
                                    pdq[this.Millisecond] = true;
                                    pdq[this.Odf] = true;
                                }
                            }
                        }
                    }
                }
            }
            // Shorter mask: 17 shows year; 12 to 16 month and day; 10 to 11 hour; 7 to 9 hour and
            // minute; 4 to 6 minute and second; 1 to 3 second, milliseconds and Odf.
            if ((pbx == ((short)17)))
            {
                pdr[this.Year] = true;
                pdr[this.Month] = false;
                pdr[this.Day] = false;
                pdr[this.Hour] = false;
                pdr[this.Minute] = false;
                pdr[this.Second] = false;
                pdr[this.Millisecond] = false;
                pdr[this.Odf] = false;
            }
            else
            {
                if (((((pbx == ((short)16)) || (pbx == ((short)15))) || (pbx == ((short)14))) || (pbx == ((short)13))) || (pbx == ((short)12)))
                {
                    pdr[this.Year] = false;
                    pdr[this.Month] = true;
                    pdr[this.Day] = true;
                    pdr[this.Hour] = false;
                    pdr[this.Minute] = false;
                    pdr[this.Second] = false;
                    pdr[this.Millisecond] = false;
                    pdr[this.Odf] = false;
                }
                else
                {
                    if (((pbx == ((short)11)) || (pbx == ((short)10))))
                    {
                        pdr[this.Year] = false;
                        pdr[this.Month] = false;
                        pdr[this.Day] = false;
                        pdr[this.Hour] = true;
                        pdr[this.Minute] = false;
                        pdr[this.Second] = false;
                        pdr[this.Millisecond] = false;
                        pdr[this.Odf] = false;
                    }
                    else
                    {
                        if (((pbx == ((short)9)) || (pbx == ((short)8))) || (pbx == ((short)7)))
                        {
                            pdr[this.Year] = false;
                            pdr[this.Month] = false;
                            pdr[this.Day] = false;
                            pdr[this.Hour] = true;
                            pdr[this.Minute] = true;
                            pdr[this.Second] = false;
                            pdr[this.Millisecond] = false;
                            pdr[this.Odf] = false;
                        }
                        else
                        {
                            if (((pbx == ((short)6)) || (pbx == ((short)5))) || (pbx == ((short)4)))
                            {
                                pdr[this.Year] = false;
                                pdr[this.Month] = false;
                                pdr[this.Day] = false;
                                pdr[this.Hour] = false;
                                pdr[this.Minute] = true;
                                pdr[this.Second] = true;
                                pdr[this.Millisecond] = false;
                                pdr[this.Odf] = false;
                            }
                            else
                            {
                                if (((pbx == ((short)3)) || (pbx == ((short)2))) || (pbx == ((short)1)))
                                {
                                    pdr[this.Year] = false;
                                    pdr[this.Month] = false;
                                    pdr[this.Day] = false;
                                    pdr[this.Hour] = false;
                                    pdr[this.Minute] = false;
                                    pdr[this.Second] = true;
                                    pdr[this.Millisecond] = true;
                                    pdr[this.Odf] = true;
                                }
                            }
                        }
                    }
                }
            }
            // Watched part: none for 17, month for 12 to 16, day for 7 to 11, hour for 4 to 6,
            // minute for 2 and 3, milliseconds for 1.
            if ((pbx == ((short)17)))
            {
                pds = ((short)0);
            }
            else
            {
                if (((((pbx == ((short)16)) || (pbx == ((short)15))) || (pbx == ((short)14))) || (pbx == ((short)13))) || (pbx == ((short)12)))
                {
                    pds = ((short)14);
                }
                else
                {
                    if (((pbx == ((short)11)) || (pbx == ((short)10))))
                    {
                        pds = ((short)12);
                    }
                    else
                    {
                        if (((pbx == ((short)9)) || (pbx == ((short)8))) || (pbx == ((short)7)))
                        {
                            pds = ((short)12);
                        }
                        else
                        {
                            if (((pbx == ((short)6)) || (pbx == ((short)5))) || (pbx == ((short)4)))
                            {
                                pds = ((short)10);
                            }
                            else
                            {
                                if ((pbx == ((short)3)) || (pbx == ((short)2)))
                                {
                                    pds = ((short)7);
                                }
                                else
                                {
                                    if ((pbx == ((short)1)))
                                    {
                                        pds = ((short)2);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return result;
        } //SetTickMarkDistances
        public virtual char[] TValueToStr2(double cwx, double pdc, int ls, BoolWrapper byy, IGlobalContext GlobalContext)
        {
            __GlobalContext __globalContext = (__GlobalContext)(GlobalContext);
            char[] __function_value = null;
            long ngz = 0;
            SystemTimeDateValues odg = new SystemTimeDateValues(GlobalContext);
            long pne = 0;
            // The raw value is converted to a 64-bit integer before any splitting or date
            // conversion.
            ngz = __ConversionFunctions.LREAL_TO_LINT(cwx);
            __function_value = oeg.value;
            // byy is always set to false here.
            byy.value = false;
            // With microseconds on, the value is split at 1000: 1234567 gives pne 567 and passes
            // 1234 on to the date conversion.
            if (pad == true)
            {
                pne = ngz % 1000;
                ngz = ngz / 1000;
            }
            // Both conversions fill odg through the __out alias, and the chosen formatter then
            // reads it.
            if (pid == true)
            {
                SystemTimeDateValues __out_1 = odg;
                __globalContext.Visufplot.VisuFctConvertHighResToUtc(ngz, __out_1, GlobalContext);
            }
            else
            {
                SystemTimeDateValues __out_5 = odg;
                __globalContext.Visufplot.VisuFctConvertHighResToDate(ngz, __out_5, GlobalContext);
            }
            // Both branches write the resulting text into oeg.
            if (pdv == true)
            {
                pio(odg, pne, ls, GlobalContext);
            }
            else
            {
                piq(odg, pne, ls, GlobalContext);
            }
            return __function_value;
        } //TValueToStr2
        public virtual void SetMicroseconds(bool odr, IGlobalContext GlobalContext)
        {
            pad = odr;
        } //SetMicroseconds
        /// <summary>
        /// Stores the line-break flag and the pio/piq switch, and passes the two strings to pdw and
        /// phm through pgl.
        /// </summary>
        public virtual void SetDateTimeFormattingOptions(bool pjc, bool pjd, System.String pje, System.String pjf, IGlobalContext GlobalContext)
        {
            pdu = pjc;
            pdv = pjd;
            pdw.pgl(new __IecString(pje), GlobalContext);
            phm.pgl(new __IecString(pjf), GlobalContext);
        } //SetDateTimeFormattingOptions
        public virtual void piq(SystemTimeDateValues csz, long pip, int ls, IGlobalContext GlobalContext)
        {
            // csz is deep-copied before it is handed to the formatters.
            csz = (SystemTimeDateValues)(csz.__getDeepCopy(GlobalContext));
            // The label is the date text from pdw, then a line break or a space, then the time
            // text from phm, which is given pip converted with LINT_TO_UINT.
            oeg.__MOVE(pdw.pgh(csz, GlobalContext));
            if (pdu == true)
            {
                oeg.__MOVE(__IecString.__CONCAT(oeg, "\r\n"));
            }
            else
            {
                oeg.__MOVE(__IecString.__CONCAT(oeg, " "));
            }
            oeg.__MOVE(__IecString.__CONCAT(oeg, phm.pgh(csz, __ConversionFunctions.LINT_TO_UINT(pip), GlobalContext)));
        } //piq
        public virtual void alb(IGlobalContext GlobalContext)
        {
        } //alb
    }
}
