#region Auto Generated Code
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase {
    
    
    #region Datatype 'StringPairElement'
    
    public class StringPairElement : global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IBufferWriter {
        
        #region Members
        
        public global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString Label;
        
        public global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString Content;
        
        #endregion
        
        public StringPairElement(global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext __context = ((__GlobalContext)(GlobalContext));
            this.ResetState(false, false, GlobalContext);
        }
        
        public virtual void __init(global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext __context = ((__GlobalContext)(GlobalContext));
            this.Label = new __Generated.__Predefined.__IecString();
            this.Content = new __Generated.__Predefined.__IecString();
        }
        
        public virtual object __getDeepCopy(global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext __context = ((__GlobalContext)(GlobalContext));
            global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.StringPairElement __temp = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.StringPairElement(GlobalContext);
            __temp.__MOVE(this, GlobalContext);
            return __temp;
        }
        
        public virtual void __MOVE(object obj, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.StringPairElement source = ((global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.StringPairElement)(obj));
            this.Label.__MOVE(source.Label);
            this.Content.__MOVE(source.Content);
        }
        
        public virtual bool ResetState(bool initRetains, bool inCopyCode, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext __context = ((__GlobalContext)(GlobalContext));
            this.__init(GlobalContext);
            bool __result = false;
            return __result;
        }
        
        public virtual void Complete(global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext __context = ((__GlobalContext)(GlobalContext));
        }

        public virtual char[] GetContent(global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext __context = ((__GlobalContext)(GlobalContext));
            char[] content = default(char[]);
            char[] __0tmp_content = default(char[]);
            __0tmp_content = this.Content.value;
            content = __0tmp_content;
            return content;
        }
        
        public virtual void Render(char[] buffer, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext __context = ((__GlobalContext)(GlobalContext));
            __context.Stringutils.CopyStringChars(this.Content.value, 81, buffer, GlobalContext);
        }
    }
    #endregion
    
    #region Datatype 'RealPrintfElement'
    
    public class RealPrintfElement : global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementBase3 {
        
        #region Members
        
        public double RealValue;
        
        #endregion
        
        public RealPrintfElement(global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) : 
                base(GlobalContext) {
            __GlobalContext __context = ((__GlobalContext)(GlobalContext));
            this.Start(false, false, GlobalContext);
        }
        
        public override void __init(global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            base.__init(GlobalContext);
            __GlobalContext __context = ((__GlobalContext)(GlobalContext));
            this.RealValue = 0.0;
        }
        
        public override object __getDeepCopy(global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext __context = ((__GlobalContext)(GlobalContext));
            global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RealPrintfElement __temp = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RealPrintfElement(GlobalContext);
            __temp.__MOVE(this, GlobalContext);
            return __temp;
        }
        
        public override void __MOVE(object obj, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RealPrintfElement source = ((global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RealPrintfElement)(obj));
            this.Characters = source.Characters;
            this.Position = source.Position;
            this.RealValue = source.RealValue;
        }
        
        public override bool Start(bool initRetains, bool inCopyCode, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext __context = ((__GlobalContext)(GlobalContext));
            this.__init(GlobalContext);
            bool __result = false;
            return __result;
        }
        
        public override void Process(global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext __context = ((__GlobalContext)(GlobalContext));
        }

        public override void SetVariable(global::PELTELOR.ElreVia.ConvertedIECCode.DoubleWrapper value, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext __context = ((__GlobalContext)(GlobalContext));
            this.RealValue = value.value;
        }
        
        public override short Evaluate(char[] buffer, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext __context = ((__GlobalContext)(GlobalContext));
            short __result = ((short)(0));
            this.Characters = __context.Visuelembase.Visu_FctBufferPrintf_LRealConverted(buffer, this.RealValue, GlobalContext);
            return __result;
        }
        
        public override short Printf(char[] format, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext __context = ((__GlobalContext)(GlobalContext));
            short __result = ((short)(0));
            this.Characters = __context.Visuelembase.Visu_FctBufferPrintf_LRealConverted(format, this.RealValue, GlobalContext);
            return __result;
        }
    }
    #endregion
    
    #region Datatype 'SysTimeDate'
    
    public class SysTimeDate : global::PELTELOR.ElreVia.VisuGenerated.ISysTimeDate4, global::PELTELOR.ElreVia.VisuGenerated.ISysTimeDate3, global::PELTELOR.ElreVia.VisuGenerated.ISysTimeDate2, global::PELTELOR.ElreVia.VisuGenerated.ISysTimeDate {
        
        #region Members
        
        public int Year;
        
        public int Month;
        
        public int Day;
        
        public int Hour;
        
        public int Minute;
        
        public int Second;
        
        public int Millisecond;
        
        public int Microsecond;
        
        public int Nanosecond;
        
        public int DayOfWeek;
        
        public int DayOfYear;
        
        public short UtcOffset;
        
        #endregion
        
        public SysTimeDate(global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext __context = ((__GlobalContext)(GlobalContext));
            this.ResetState(false, false, GlobalContext);
        }

        public SysTimeDate() {
        }
        
        public virtual void __init(global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext __context = ((__GlobalContext)(GlobalContext));
            this.Year = 0;
            this.Month = 0;
            this.Day = 0;
            this.Hour = 0;
            this.Minute = 0;
            this.Second = 0;
            this.Millisecond = 0;
            this.Microsecond = 0;
            this.Nanosecond = 0;
            this.DayOfWeek = 0;
            this.DayOfYear = 0;
            this.UtcOffset = 0;
        }
        
        public virtual object __getDeepCopy(global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext __context = ((__GlobalContext)(GlobalContext));
            global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.SysTimeDate __temp = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.SysTimeDate();
            __temp.__MOVE(this, GlobalContext);
            return __temp;
        }
        
        public virtual void __MOVE(object obj, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.SysTimeDate source = ((global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.SysTimeDate)(obj));
            this.Year = source.Year;
            this.Month = source.Month;
            this.Day = source.Day;
            this.Hour = source.Hour;
            this.Minute = source.Minute;
            this.Second = source.Second;
            this.Millisecond = source.Millisecond;
            this.Microsecond = source.Microsecond;
            this.Nanosecond = source.Nanosecond;
            this.DayOfWeek = source.DayOfWeek;
            this.DayOfYear = source.DayOfYear;
            this.UtcOffset = source.UtcOffset;
        }
        
        public virtual bool ResetState(bool initRetains, bool inCopyCode, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext __context = ((__GlobalContext)(GlobalContext));
            this.__init(GlobalContext);
            bool __result = false;
            return __result;
        }

        public void Set_wyear(int wyear) {
            Year = wyear;
        }

        public int Get_wyear() {
            return Year;
        }

        public void Set_wmonth(int wmonth) {
            Month = wmonth;
        }

        public int Get_wmonth() {
            return Month;
        }

        public void Set_wday(int wday) {
            Day = wday;
        }

        public int Get_wday() {
            return Day;
        }

        public void Set_whour(int whour) {
            Hour = whour;
        }

        public int Get_whour() {
            return Hour;
        }

        public void Set_wminute(int wminute) {
            Minute = wminute;
        }

        public int Get_wminute() {
            return Minute;
        }

        public void Set_wsecond(int wsecond) {
            Second = wsecond;
        }

        public int Get_wsecond() {
            return Second;
        }

        public void Set_wmilliseconds(int wmilliseconds) {
            Millisecond = wmilliseconds;
        }

        public int Get_wmilliseconds() {
            return Millisecond;
        }

        public void Set_wmicroseconds(int wmicroseconds) {
            Microsecond = wmicroseconds;
        }

        public int Get_wmicroseconds() {
            return Microsecond;
        }

        public void Set_wnanoseconds(int wnanoseconds) {
            Nanosecond = wnanoseconds;
        }

        public int Get_wnanoseconds() {
            return Nanosecond;
        }

        public void Set_wdayofweek(int wdayofweek) {
            DayOfWeek = wdayofweek;
        }

        public int Get_wdayofweek() {
            return DayOfWeek;
        }

        public void Set_wyday(int wyday) {
            DayOfYear = wyday;
        }

        public int Get_wyday() {
            return DayOfYear;
        }

        public void Set_iutcoffset(short iutcoffset) {
            UtcOffset = iutcoffset;
        }

        public short Get_iutcoffset() {
            return UtcOffset;
        }
    }
    #endregion
    
    #region Datatype 'ShortValueHolder'
    
    public class ShortValueHolder {

        #region Members
        
        public short Code;
        
        #endregion
        
        public ShortValueHolder(global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext __context = ((__GlobalContext)(GlobalContext));
            this.ResetState(false, false, GlobalContext);
        }

        public ShortValueHolder() {
        }
        
        public virtual void __init(global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext __context = ((__GlobalContext)(GlobalContext));
            this.Code = 0;
        }
        
        public virtual object __getDeepCopy(global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext __context = ((__GlobalContext)(GlobalContext));
            global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShortValueHolder __temp = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShortValueHolder();
            __temp.__MOVE(this, GlobalContext);
            return __temp;
        }
        
        public virtual void __MOVE(object obj, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShortValueHolder source = ((global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShortValueHolder)(obj));
            this.Code = source.Code;
        }
        
        public virtual bool ResetState(bool initRetains, bool inCopyCode, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext __context = ((__GlobalContext)(GlobalContext));
            this.__init(GlobalContext);
            bool __result = false;
            return __result;
        }
    }
    #endregion
    
    #region Datatype 'BoolFlagElement'
    
    public class BoolFlagElement : global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DateTimeFormatElement {
        
        #region Members
        
        public bool Ready;
        
        public bool Overflow;
        
        #endregion
        
        public BoolFlagElement(global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) : 
                base(GlobalContext) {
            __GlobalContext __context = ((__GlobalContext)(GlobalContext));
            this.Reset(false, false, GlobalContext);
        }
        
        public override void __init(global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            base.__init(GlobalContext);
            __GlobalContext __context = ((__GlobalContext)(GlobalContext));
            this.Ready = false;
            this.Overflow = false;
        }
        
        public override object __getDeepCopy(global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext __context = ((__GlobalContext)(GlobalContext));
            global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.BoolFlagElement __temp = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.BoolFlagElement(GlobalContext);
            __temp.__MOVE(this, GlobalContext);
            return __temp;
        }
        
        public override void __MOVE(object obj, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.BoolFlagElement source = ((global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.BoolFlagElement)(obj));
            this.Kind = source.Kind;
            this.Text = source.Text;
            this.TextLength = source.TextLength;
            this.Active = source.Active;
            this.StartIndex = source.StartIndex;
            this.EndIndex = source.EndIndex;
            __Generated.__Predefined.__ArrayCopy.__MOVE(source.MonthNames, this.MonthNames, GlobalContext);
            __Generated.__Predefined.__ArrayCopy.__MOVE(source.MonthAbbreviations, this.MonthAbbreviations, GlobalContext);
            this.MayThreeLetter.__MOVE(source.MayThreeLetter);
            __Generated.__Predefined.__ArrayCopy.__MOVE(source.WeekdayAbbreviations, this.WeekdayAbbreviations, GlobalContext);
            __Generated.__Predefined.__ArrayCopy.__MOVE(source.WeekdayNames, this.WeekdayNames, GlobalContext);
            this.Ready = source.Ready;
            this.Overflow = source.Overflow;
        }
        
        public override bool Reset(bool initRetains, bool inCopyCode, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext __context = ((__GlobalContext)(GlobalContext));
            this.__init(GlobalContext);
            bool __result = false;
            return __result;
        }

        public virtual void Initialize(char[] format, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            this.SetText(format, GlobalContext);
        }
        
        public virtual bool TakeStatus(global::PELTELOR.ElreVia.ConvertedIECCode.BoolWrapper overflow, global::PELTELOR.ElreVia.ConvertedIECCode.BoolWrapper ready, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext __context = ((__GlobalContext)(GlobalContext));
            bool result = ((bool)(false));
            this.Overflow = false;
            this.Ready = false;
            this.ParseFormat(GlobalContext);
            overflow.value = this.Overflow;
            ready.value = this.Ready;
            return result;
        }
        
        public override void OnCodeParsed(short code, short position, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext __context = ((__GlobalContext)(GlobalContext));
            if ((0 
                        == (code - 19))) {
                this.Ready = true;
            }
            else {
                if ((0 
                            == (code - 20))) {
                    this.Ready = true;
                }
                else {
                    if ((0 == (code - 21))) {
                        this.Overflow = true;
                    }
                    else {
                        if ((0 == (code - 22))) {
                            this.Overflow = true;
                        }
                        else {
                            if ((0 == (code - 23))) {
                                this.Overflow = true;
                            }
                            else {
                                if ((0 == (code - 24))) {
                                    this.Overflow = true;
                                }
                                else {
                                    if ((0 == (code - 25))) {
                                        this.Overflow = true;
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        
        public override void OnReady(global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext __context = ((__GlobalContext)(GlobalContext));
        }
    }
    #endregion
    
    #region Datatype 'TimerElement'
    
    public class TimerElement : global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextWriterElement {
        
        #region Members
        
        #endregion
        
        public TimerElement(global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) : 
                base(GlobalContext) {
            __GlobalContext __context = ((__GlobalContext)(GlobalContext));
            this.Reset(false, false, GlobalContext);
        }
        
        public override void __init(global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            base.__init(GlobalContext);
            __GlobalContext __context = ((__GlobalContext)(GlobalContext));
        }
        
        public override object __getDeepCopy(global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext __context = ((__GlobalContext)(GlobalContext));
            global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TimerElement __temp = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TimerElement(GlobalContext);
            __temp.__MOVE(this, GlobalContext);
            return __temp;
        }
        
        public override void __MOVE(object obj, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TimerElement source = ((global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TimerElement)(obj));
            this.Kind = source.Kind;
            this.Text = source.Text;
            this.TextLength = source.TextLength;
            this.Active = source.Active;
            this.StartIndex = source.StartIndex;
            this.EndIndex = source.EndIndex;
            __Generated.__Predefined.__ArrayCopy.__MOVE(source.MonthNames, this.MonthNames, GlobalContext);
            __Generated.__Predefined.__ArrayCopy.__MOVE(source.MonthAbbreviations, this.MonthAbbreviations, GlobalContext);
            this.MayThreeLetter.__MOVE(source.MayThreeLetter);
            __Generated.__Predefined.__ArrayCopy.__MOVE(source.WeekdayAbbreviations, this.WeekdayAbbreviations, GlobalContext);
            __Generated.__Predefined.__ArrayCopy.__MOVE(source.WeekdayNames, this.WeekdayNames, GlobalContext);
            this.Time = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.SysTimeDate)(source.Time.__getDeepCopy(GlobalContext)));
            this.Buffer = source.Buffer;
            this.Capacity = source.Capacity;
            this.Position = source.Position;
            __Generated.__Predefined.__ArrayCopy.__MOVE(source.Slots, this.Slots, GlobalContext);
            this.EmptyValue = source.EmptyValue;
            this.FillValue = source.FillValue;
        }
        
        public override bool Reset(bool initRetains, bool inCopyCode, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext __context = ((__GlobalContext)(GlobalContext));
            this.__init(GlobalContext);
            bool __result = false;
            return __result;
        }
        
        public virtual void Initialize(char[] format, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext __context = ((__GlobalContext)(GlobalContext));
            __Generated.systimertc.SystemTimeDateValues values = new __Generated.systimertc.SystemTimeDateValues(GlobalContext);
            short __ret = ((short)(0));
            this.SetText(format, GlobalContext);
            __Generated.systimertc.SystemTimeDateValues __0str1temp = values;
            global::PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper __0out1temp = new global::PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(__ret);
            __context.Visuelembase.GetSystemTime(__0str1temp, __0out1temp, GlobalContext);
            __ret = __0out1temp.value;
            __Generated.visuelembase.SysTimeDate __0con2temp = this.Time;
            __Generated.systimertc.SystemTimeDateValues __0str2temp = values;
            global::PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper __0out2temp = new global::PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(__ret);
            __context.Visuelembase.DateTimeFromParts(__0con2temp, __0str2temp, __0out2temp, GlobalContext);
            __ret = __0out2temp.value;
        }
        
        public virtual void WriteTimer(char[] format, global::PELTELOR.ElreVia.IntegratedVisu.__Generated.systimertc.SystemTimeDateValues values, long time, short utcOffset, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext __context = ((__GlobalContext)(GlobalContext));
            values = ((global::PELTELOR.ElreVia.IntegratedVisu.__Generated.systimertc.SystemTimeDateValues)(values.__getDeepCopy(GlobalContext)));
            this.SetText(format, GlobalContext);
            __Generated.systimertc.SystemTimeDateValues input = values;
            global::PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper __0out1temp = new global::PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(utcOffset);
            __context.Visuelembase.DateTimeFromParts(this.Time, input, __0out1temp, GlobalContext);
            utcOffset = __0out1temp.value;
            this.Time.Microsecond = ((int)((time % 1000)));
        }
        
        public override void OnReady(global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext __context = ((__GlobalContext)(GlobalContext));
        }
    }
    #endregion
    
    #region Datatype 'StateCodes4'
    
    public class StateCodes4 {

        #region Members
        
        public const short StateIdle = ((short)(0));
        
        public const short StateRunning = ((short)(1));
        
        public const short StateStopped = ((short)(2));
        #endregion
    }
    #endregion
    
    #region Datatype 'ValueRecord2'
    
    public class ValueRecord2 : global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IScalarAccessor {
        
        #region Members
        
        public long Mask;
        
        public short Start;
        
        public short Anchor;
        
        public short Delta;
        
        public short Length;
        
        #endregion
        
        public ValueRecord2(global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext __context = ((__GlobalContext)(GlobalContext));
            this.ResetState(false, false, GlobalContext);
        }
        
        public virtual void __init(global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext __context = ((__GlobalContext)(GlobalContext));
            this.Mask = ((long)(0));
            this.Start = ((short)(0));
            this.Anchor = ((short)(0));
            this.Delta = ((short)(0));
            this.Length = ((short)(0));
        }
        
        public virtual object __getDeepCopy(global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext __context = ((__GlobalContext)(GlobalContext));
            global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ValueRecord2 __temp = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ValueRecord2(GlobalContext);
            __temp.__MOVE(this, GlobalContext);
            return __temp;
        }
        
        public virtual void __MOVE(object obj, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ValueRecord2 source = ((global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ValueRecord2)(obj));
            this.Mask = source.Mask;
            this.Start = source.Start;
            this.Anchor = source.Anchor;
            this.Delta = source.Delta;
            this.Length = source.Length;
        }
        
        public virtual long __checksum() {
            long __checksumsimple = 0;
            __checksumsimple = (__checksumsimple + __Generated.__Predefined.__Rotate.ror(this.Mask, 2, 32));
            __checksumsimple = __Generated.__Predefined.__Rotate.ror(__checksumsimple, 3, 32);
            __checksumsimple = (__checksumsimple + __Generated.__Predefined.__Rotate.ror(((long)(this.Start)), 2, 32));
            __checksumsimple = __Generated.__Predefined.__Rotate.ror(__checksumsimple, 3, 32);
            __checksumsimple = (__checksumsimple + __Generated.__Predefined.__Rotate.ror(((long)(this.Anchor)), 2, 32));
            __checksumsimple = __Generated.__Predefined.__Rotate.ror(__checksumsimple, 3, 32);
            __checksumsimple = (__checksumsimple + __Generated.__Predefined.__Rotate.ror(((long)(this.Delta)), 2, 32));
            __checksumsimple = __Generated.__Predefined.__Rotate.ror(__checksumsimple, 3, 32);
            __checksumsimple = (__checksumsimple + __Generated.__Predefined.__Rotate.ror(((long)(this.Length)), 2, 32));
            __checksumsimple = __Generated.__Predefined.__Rotate.ror(__checksumsimple, 3, 32);
            return __checksumsimple;
        }
        
        public virtual bool ResetState(bool initRetains, bool inCopyCode, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext __context = ((__GlobalContext)(GlobalContext));
            this.__init(GlobalContext);
            bool __result = false;
            return __result;
        }

        public virtual long GetChecksum(global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext __context = ((__GlobalContext)(GlobalContext));
            return this.__checksum();
        }
        
        public virtual short GetStart(global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext __context = ((__GlobalContext)(GlobalContext));
            short __result = ((short)(0));
            short start = ((short)(0));
            start = this.Start;
            __result = start;
            return __result;
        }
        
        public virtual bool SetStart(short start, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext __context = ((__GlobalContext)(GlobalContext));
            bool __result = false;
            this.Start = start;
            return __result;
        }
        
        public virtual long GetMask(global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext __context = ((__GlobalContext)(GlobalContext));
            long __result = ((long)(0));
            long __0tmp_mask = ((long)(0));
            __0tmp_mask = this.Mask;
            __result = __0tmp_mask;
            return __result;
        }
        
        public virtual bool SetMask(long mask, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext __context = ((__GlobalContext)(GlobalContext));
            bool __result = false;
            this.Mask = mask;
            return __result;
        }
        
        public virtual bool SetLength(short length, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext __context = ((__GlobalContext)(GlobalContext));
            bool __result = false;
            this.Length = length;
            return __result;
        }
        
        public virtual bool SetAnchor(short anchor, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext __context = ((__GlobalContext)(GlobalContext));
            bool __result = false;
            this.Anchor = anchor;
            return __result;
        }
        
        public virtual short GetEnd(global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext __context = ((__GlobalContext)(GlobalContext));
            short __result = ((short)(0));
            short end = ((short)(0));
            end = ((short)((this.Start + this.Length)));
            __result = end;
            return __result;
        }
        
        public virtual short GetLength(global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext __context = ((__GlobalContext)(GlobalContext));
            short __result = ((short)(0));
            short length = ((short)(0));
            length = this.Length;
            __result = length;
            return __result;
        }
        
        public virtual short GetDeltaEnd(global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext __context = ((__GlobalContext)(GlobalContext));
            short __result = ((short)(0));
            short deltaEnd = ((short)(0));
            deltaEnd = ((short)((this.Anchor + this.Delta)));
            __result = deltaEnd;
            return __result;
        }
        
        public virtual bool SetDelta(short delta, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext __context = ((__GlobalContext)(GlobalContext));
            bool __result = false;
            this.Delta = delta;
            return __result;
        }
        
        public virtual bool SetEnd(short end, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext __context = ((__GlobalContext)(GlobalContext));
            bool __result = false;
            this.Length = ((short)((end - this.Start)));
            return __result;
        }
        
        public virtual short GetDelta(global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext __context = ((__GlobalContext)(GlobalContext));
            short __result = ((short)(0));
            short delta = ((short)(0));
            delta = this.Delta;
            __result = delta;
            return __result;
        }
        
        public virtual void Complete(global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext __context = ((__GlobalContext)(GlobalContext));
        }
        
        public virtual short GetAnchor(global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext __context = ((__GlobalContext)(GlobalContext));
            short __result = ((short)(0));
            short anchor = ((short)(0));
            anchor = this.Anchor;
            __result = anchor;
            return __result;
        }
        
        public virtual bool SetDeltaTo(short deltaEnd, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext __context = ((__GlobalContext)(GlobalContext));
            bool __result = false;
            this.Delta = ((short)(deltaEnd - this.Anchor));
            return __result;
        }
    }
    #endregion
}
#endregion
