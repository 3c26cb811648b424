/*
 * Defines the alarm manager's storage settings, a 32-bit budget counter, a text-format record,
 * status and severity code tables, and two alarm record types. The record types share one pattern:
 * the constructor calls Reset, Reset calls __init to give every field its start value, and
 * __getDeepCopy builds a fresh instance and fills it through __MOVE. CountdownTimer keeps state
 * across calls: TryCapture fixes a limit once, Accumulate and Consume move the Elapsed count, and
 * HasRemaining checks a request against the limit. The settings fields and code tables hold values
 * only; no logic in this file reads them.
 */
using System;
using PELTELOR.ElreVia.IntegratedVisu;
using PELTELOR.ElreVia.IntegratedVisu.__Generated;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils;


namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.alarmmanager
{
	
	
	//Konstanten und Funktionen
	public class AlarmStorageConfig
	{
		/// <summary>
		/// The body is empty, so every field keeps its initializer and the context argument is
		/// never touched.
		/// </summary>
		public AlarmStorageConfig(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			
		}
		/// <summary>
		/// Only casts the context and changes no field, so calling it again does not restore values
		/// altered since construction.
		/// </summary>
		public void __Init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			// The cast throws InvalidCastException when the context is another IGlobalContext
			// implementation, so methods that cast, here and in the record types, need a
			// __GlobalContext.
			__GlobalContext Global=(__GlobalContext) GlobalContext;//to convert IGlobalContext inside
		}
		public short DefaultPriority=25;//TYPE CycleTime25ms TIME := T#25ms
		public object Tag;
		/// <summary>max 255 Parametereintraege</summary>
		public int MaxCount=255;//TYPE ParCnt255 UDINT := 255
		/// <summary>erster gueltiger Index der internen Alarmliste</summary>
		public long StartOffset=((long) 0);//LINT := 0
		/// <summary>letzter gueltiger Index der internen Alarmliste</summary>
		public long Step=((long) 1);//LINT := 1
		/// <summary>max 500 Output-Eintraege</summary>
		public int BufferSize=500;//TYPE LaCnt500 UDINT := 500
		/// <summary>max 256 Buffer-Eintraege</summary>
		public int QueueCapacity=256;//TYPE AlarmBufferLen UDINT := 256
		/// <summary>Trennzeichen fuer den AlarmOutputTyp file (concat via '+')</summary>
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ColumnSeparator=new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(1, "\t");//WSTRING(1) := "	" 
		/// <summary>Trennzeichen fuer den AlarmOutputTyp file (concat via '+')</summary>
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString FieldSeparator=new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(1, "|");//WSTRING(1) := "|" 
		public long RetryDelay=((long) 5);//ULINT := 5
		public short MaxRetries=10;//TYPE AlCfgLen10  UINT := 10
		/// <summary>
		/// 65535 is 2^16 - 1 and does not fit in short, whose top is MaxShort = 32767, so the field
		/// is int.
		/// </summary>
		public int MaxUnsignedWord=65535;//TYPE AlarmIndexMax UDINT := 65535
		public long EpochTicks=((long) 116444736000000000L);//LINT := 116444736000000000
		/// <summary>
		/// Ten million ticks per second makes one tick 100 ns; dividing a tick count by this gives
		/// whole seconds.
		/// </summary>
		public long TicksPerSecond=((long) 10000000L);//LINT := 10000000
		
		/// <summary>Alarm In.</summary>
		public short Code0=0;
		/// <summary>
		/// Code0 to Code4 run 0 to 4. The output-mode codes reuse two of these values, with Code5 =
		/// 0 and Code6 = 4, so a bare number cannot show which group it came from.
		/// </summary>
		public short Code1=1;
		public short Code2=2;
		public short Code3=3;
		public short Code4=4;
		
		/// <summary>Binaerer Modus</summary>
		public short Code5=0;
		/// <summary>Textischer Modus: Format \t seperated</summary>
		public short Code6=4;
		/// <summary>Textischer Modus: Format html</summary>
		public short Code7=1;
		/// <summary>Textischer Modus: Format csv</summary>
		public short Code13=13;
		/// <summary>Textischer Modus: Format dvgdata</summary>
		public short Code24=24;
		/// <summary>max 4294967295 Eintraege in der Datenbank bzw 0 -> max. Speicher</summary>
		public long ZeroOffset=((long) 0);//ULINT := 0
		
		/// <summary>
		/// -1 lies outside the range FirstIndex..MaxShort, so it never equals a valid position
		/// counted from FirstIndex.
		/// </summary>
		public short NoneIndex=-1;
		public short FirstIndex=0;
		public short SecondIndex=1;
		public short MaxShort=32767;
		/// <summary>
		/// Adding one to MaxShortMinusOne stays in range. Adding one to MaxShort in an unchecked
		/// short context wraps to -32768.
		/// </summary>
		public short MaxShortMinusOne=32766;
		public short TenSetting=10;
		public short Limit250=250;
		public short Code33=33;
		public short Code34=34;
		public short Code35=35;
		
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString TaskName=new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Visu_AlarmStorageTask");//WSTRING := "Visu_AlarmStorageTask" 
		/// <summary>
		/// Equals the 32-bit mask that CountdownTimer applies. It exceeds int's range, so it is
		/// stored as long.
		/// </summary>
		public long MaxUnsignedDword=((long) 4294967295L);//LINT :=  2^32-1
		
	}
    /// <summary>
    /// Counts within 32 bits against a limit that TryCapture fixes once. Running means Limit
    /// greater than zero. While the timer is not running, Accumulate and Consume do nothing and
    /// HasRemaining always answers true.
    /// </summary>
    public class CountdownTimer
    {
		/// <summary>
		/// Running total, kept within 0..4294967295 by masking after each change.
		/// </summary>
		public long Elapsed;
		/// <summary>
		/// Set by the first TryCapture and cleared only by Reset or __init, so later TryCapture
		/// calls cannot change Limit.
		/// </summary>
		public bool IsCaptured;
		public long Limit;
		public CountdownTimer(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			
			// Reset runs __init, so a new timer starts with Elapsed 0, not captured, and Limit 0,
			// which means not running.
			Reset(false,false, GlobalContext);
		}
        /// <summary>Initialize</summary>
        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext Global=(__GlobalContext) GlobalContext;//to convert IGlobalContext inside
            
            Elapsed=0;//ULINT := 0
            
            IsCaptured=false;//BOOL := FALSE
            
            Limit=0;//ULINT := 0
            
            
        }
        /// <summary>Assign</summary>
        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext Global=(__GlobalContext) GlobalContext;//to convert IGlobalContext inside
            // The constructor has already initialized the new instance; __MOVE then overwrites all
            // three fields.
            CountdownTimer __Res=new CountdownTimer(GlobalContext);
            __Res.__MOVE(this, GlobalContext);
            return __Res;
        }
        public virtual void __MOVE(object __item, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // Throws InvalidCastException if the item is not a CountdownTimer.
            CountdownTimer source=(CountdownTimer) __item;
            this.Elapsed=source.Elapsed;
            this.IsCaptured=source.IsCaptured;
            this.Limit=source.Limit;
        }
        /// <summary>
        /// Neither flag is read, and the result is always false, so a caller cannot use it to tell
        /// whether a reset took place.
        /// </summary>
        public virtual bool Reset(bool firstFlag, bool secondFlag, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __init(GlobalContext);
            bool Reset=false;
            return Reset;
        }
        /// <summary>
        /// Empty; calling it changes no state.
        /// </summary>
        public virtual void Update(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            
        }
        /// <summary>Setze die Anzahl Flachen belegt zum Zeitpunkt des ersten Aufrufs </summary>
        public virtual bool TryCapture(long limit, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            
            // Returns false whether or not the limit was taken.
            bool TryCapture=false;
            if ((! (IsCaptured)))
            {
                // The mask keeps the low 32 bits. A limit of 4294967296 becomes 0, which leaves
                // the timer captured yet not running until Reset.
                Limit=(limit & 4294967295L);
                
                IsCaptured=true;
                
            }
            return TryCapture; 
        }
        /// <summary>Setze die Anzahl Alarmeintraege in einem Buffer</summary>
        public virtual void Accumulate(long Count, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            if ((IsRunning(GlobalContext))) 
            {
                // + binds before &, so the sum is what gets masked. Elapsed 4294967290 plus 10
                // gives 4294967300, masked to 4, so the total wraps rather than stopping at the
                // top.
                Elapsed=(Elapsed + Count & 4294967295L);
            }
        }
        public virtual bool HasRemaining(long amount, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            
            bool HasRemaining=false;
            if ((IsRunning(GlobalContext)))
            {
                // The comparison is strict and the sum is not masked. With Limit 500 and Elapsed
                // 490, amount 9 gives 499 < 500, true; amount 10 gives false, so a request landing
                // exactly on Limit is refused.
                HasRemaining=(((Elapsed + amount)) < (Limit));
                
            }
            else
            {
                // Reached when no limit was captured or the limit masked to 0; every request is
                // allowed.
                HasRemaining=(true);
                
            }
            return HasRemaining; 
        }
        public virtual bool IsRunning(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            
            bool IsRunning=false;
            bool running=false;
            // Depends only on Limit; IsCaptured and Elapsed play no part.
            running=((((bool)((Limit) > (0)))));
            IsRunning=running;
            return IsRunning; 
        }
        /// <summary>Setze die Anzahl Alarmeintraege in einem Buffer</summary>
        public virtual void Consume(long Count, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            if ((IsRunning(GlobalContext)))
            {
                // Clamps at zero instead of wrapping: with Elapsed 5, Count 8 gives 0 and Count 3
                // gives 2. A negative Count fails this test and raises Elapsed.
                if (((Count) > (Elapsed)))
                {
                    Elapsed=0;
                    
                }
                else
                {
                    Elapsed=(Elapsed - Count & 4294967295L);
                    
                }
            }
        }
	}
	
	
    /// <summary>
    /// Holds one text style: a FontSettings, a colour, the text, a bold flag and an alignment.
    /// </summary>
    public class TextFormatState
    {
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.alarmmanager.FontSettings Font;
		public long Color;
		public __IecString Text;
		public bool IsBold;
		public long Alignment;
		public TextFormatState(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			
			Reset(false,false, GlobalContext);
		}
        /// <summary>Initialize</summary>
        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext Global=(__GlobalContext) GlobalContext;//to convert IGlobalContext inside
            // Each __init builds a new FontSettings and a new empty text, so references taken
            // before Reset still point to the old objects.
            this.Font=new PELTELOR.ElreVia.IntegratedVisu.__Generated.alarmmanager.FontSettings(GlobalContext);
            
            // 16#FFFFFF sets all 24 low bits, 255 in each of three 8-bit groups.
            Color=((long) 16777215L);//DWORD := 16#FFFFFF
            
            Text=new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
            
            IsBold=false;//BOOL := FALSE
            
            Alignment=0;
            
            
        }
        /// <summary>Assign</summary>
        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext Global=(__GlobalContext) GlobalContext;//to convert IGlobalContext inside
            TextFormatState __Res=new TextFormatState(GlobalContext);
            __Res.__MOVE(this, GlobalContext);
            return __Res;
        }
        public virtual void __MOVE(object __item, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            TextFormatState source=(TextFormatState) __item;
            // Assigns the result of source.Font.__getDeepCopy, not source.Font itself.
            this.Font=(PELTELOR.ElreVia.IntegratedVisu.__Generated.alarmmanager.FontSettings) source.Font.__getDeepCopy(GlobalContext);
            this.Color=source.Color;
            // Text keeps its own object and receives the source's contents through
            // __IecString.__MOVE, unlike Font, which is replaced.
            this.Text.__MOVE(source.Text);
            this.IsBold=source.IsBold;
            this.Alignment=source.Alignment;
        }
        public virtual bool Reset(bool firstFlag, bool secondFlag, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __init(GlobalContext);
            bool Reset=false;
            return Reset;
        }
	}
	
	/// <summary>
	/// Unspecified and Idle share 0, and Closed and Archived share 11, so a stored value cannot
	/// tell these names apart. Values 1 to 10 each have one name.
	/// </summary>
	public class AlarmStatusCodes
	{
		public const short Unspecified=0;
		public const short Idle=0;
		public const short Pending=1;
		public const short Raised=2;
		public const short Acknowledged=3;
		public const short Returned=4;
		public const short Cleared=5;
		public const short Suppressed=6;
		public const short Disabled=7;
		public const short Shelved=8;
		public const short Escalated=9;
		public const short Expired=10;
		public const short Closed=11;
		public const short Archived=11;
	}
	
}
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.alarmmanagerinternalinterfaces
{
	/// <summary>
	/// Values 0 to 13 are consecutive, and SeverityUnknown at 255 stands apart, so a range check of
	/// 0..13 excludes it.
	/// </summary>
	public class AlarmSeverityCodes
	{
		public const short SeverityNone=0;
		public const short SeverityInfo=1;
		public const short SeverityLow=2;
		public const short SeverityMinor=3;
		public const short SeverityMedium=4;
		public const short SeverityMajor=5;
		public const short SeverityHigh=6;
		public const short SeverityCritical=7;
		public const short SeverityWarning=8;
		public const short SeverityAlert=9;
		public const short SeverityNotice=10;
		public const short SeverityDebug=11;
		public const short SeverityTrace=12;
		public const short SeverityFatal=13;
		
		public const short SeverityUnknown=255; 
	}
	
    /// <summary>
    /// Holds an alarm's status, level, priority, message and flags; all numbers return to 0 on
    /// Reset.
    /// </summary>
    public class AlarmStatusEntry
    {
		public short Status;
		public short Level;
		public short Priority;
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString Message;
		public short Flags;
		public AlarmStatusEntry(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			
			Reset(false,false, GlobalContext);
		}
        /// <summary>Initialize</summary>
        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext Global=(__GlobalContext) GlobalContext;//to convert IGlobalContext inside
            Status=(short)0;
            
            Level=(short)0;
            
            Priority=(short)0;
            
            Message=new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(5);
            
            Flags=(short)0;
            
            
        }
        /// <summary>Assign</summary>
        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext Global=(__GlobalContext) GlobalContext;//to convert IGlobalContext inside
            AlarmStatusEntry __Res=new AlarmStatusEntry(GlobalContext);
            __Res.__MOVE(this, GlobalContext);
            return __Res;
        }
        public virtual void __MOVE(object __item, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            AlarmStatusEntry source=(AlarmStatusEntry) __item;
            this.Status=source.Status;
            this.Level=source.Level;
            this.Priority=source.Priority;
            // Message is filled through its own __MOVE instead of being reassigned, so this entry
            // keeps its own Message object. The other fields are plain value copies.
            this.Message.__MOVE(source.Message);
            this.Flags=source.Flags;
        }
        public virtual bool Reset(bool firstFlag, bool secondFlag, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __init(GlobalContext);
            bool Reset=false;
            return Reset;
        }
    }
    /// <summary>
    /// Both strings are null after construction and after every Reset, so readers must handle a
    /// null Title and Description.
    /// </summary>
    public class AlarmTextPair
    {
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString Title;
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString Description;
		
		public AlarmTextPair(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			
			Reset(false,false, GlobalContext);
		}
        /// <summary>Initialize</summary>
        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext Global=(__GlobalContext) GlobalContext;//to convert IGlobalContext inside
            Title=null;
            Description=null;
            
            
        }
        /// <summary>Assign</summary>
        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext Global=(__GlobalContext) GlobalContext;//to convert IGlobalContext inside
            AlarmTextPair __Res=new AlarmTextPair(GlobalContext);
            __Res.__MOVE(this, GlobalContext);
            return __Res;
        }
        public virtual void __MOVE(object __item, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            AlarmTextPair source=(AlarmTextPair) __item;
            // Assigns references, so a pair made by __getDeepCopy refers to the same Title and
            // Description objects as its source, and a change inside one of those objects shows
            // through both pairs.
            this.Title=source.Title;
            this.Description=source.Description;
        }
        public virtual bool Reset(bool firstFlag, bool secondFlag, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __init(GlobalContext);
            bool Reset=false;
            return Reset;
        }
    }
}
