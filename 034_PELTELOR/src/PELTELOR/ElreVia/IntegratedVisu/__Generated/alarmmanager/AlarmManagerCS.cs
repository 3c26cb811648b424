using System;
using PELTELOR.ElreVia.IntegratedVisu;
using PELTELOR.ElreVia.IntegratedVisu.__Generated;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils;


namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.alarmmanager
{
	/// <summary>
	/// Holds the alarm manager's working data. The constructor leaves every field at its default
	/// (null, false or 0), so __Init must run before any field is read.
	/// </summary>
	public class AlarmManagerData
	{
		public __IecString DateFormat;
		public __IecString TimeFormat;
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.DateFormatter Converter;
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.TimeFormatter Buffer;
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.alarmmanager.AlarmTextFormatter Config;
		public __IecString StatusTypeName;
		public __IecString ManagerName;
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString AlarmField01;
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString AlarmField02;
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString AlarmField03;
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString AlarmField04;
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString AlarmField05;
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString AlarmField06;
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString AlarmField07;
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString AlarmField08;
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString AlarmField09;
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString AlarmField10;
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString AlarmField11;
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString AlarmField12;
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString AlarmField13;
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString AlarmField14;
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString AlarmField15;
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString AlarmField16;
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString AlarmField17;
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString AlarmField18;
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString AlarmField19;
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString AlarmField20;
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString AlarmField21;
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString AlarmField22;
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString AlarmField23;
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString AlarmField24;
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString AlarmField25;
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString AlarmField26;
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString AlarmField27;
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString AlarmField28;
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString AlarmField29;
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString AlarmField30;
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString AlarmField31;
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString AlarmField32;
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString AlarmField33;
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString AlarmField34;
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString AlarmField35;
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString AlarmField36;
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString AlarmField37;
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString AlarmField38;
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString AlarmField39;
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString AlarmField40;
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString AlarmField41;
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString AlarmField42;
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString AlarmField43;
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString AlarmField44;
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString AlarmField45;
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString AlarmField46;
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString AlarmField47;
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString AlarmField48;
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString[] AlarmFieldArray1;
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString[] AlarmFieldArray2;
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString[] AlarmFieldArray3;
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString[] AlarmFieldArray4;
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.alarmmanager.AlarmStatusTable StatusTable;
		public bool IsEnabled;
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.alarmmanager.CountdownTimer Timer;
		public bool IsReady;
		public bool IsActive;
		public long Period;
		public short Index;
		/// <summary>
		/// This constructor does nothing. Callers must call __Init afterwards, or every object
		/// field stays null.
		/// </summary>
		public AlarmManagerData(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			
		}
		public void __Init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext Global=(__GlobalContext) GlobalContext;//to convert IGlobalContext inside
			// The date and time patterns are plain strings here. They only take effect through the
			// code that reads them.
			DateFormat=new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("dd.MM.yyyy");
			TimeFormat=new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("HH:mm:ss");
			Converter=new PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.DateFormatter(GlobalContext);
			Buffer=new PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.TimeFormatter(GlobalContext);
			Config=new PELTELOR.ElreVia.IntegratedVisu.__Generated.alarmmanager.AlarmTextFormatter(GlobalContext);
			StatusTypeName=new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("AlarmManager.TL_AlarmStatus");
			ManagerName=new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("AlarmManager");
			// The first argument differs from field to field. The second is 16 for AlarmField01 to
			// AlarmField24 and 17 for AlarmField25 to AlarmField48, so the fields fall into two
			// groups of 24.
			AlarmField01=new PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString(5,16L,GlobalContext);
			AlarmField02=new PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString(7,16L,GlobalContext);
			AlarmField03=new PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString(11,16L,GlobalContext);
			AlarmField04=new PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString(8,16L,GlobalContext);
			AlarmField05=new PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString(5,16L,GlobalContext);
			AlarmField06=new PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString(7,16L,GlobalContext);
			AlarmField07=new PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString(6,16L,GlobalContext);
			AlarmField08=new PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString(8,16L,GlobalContext);
			AlarmField09=new PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString(11,16L,GlobalContext);
			AlarmField10=new PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString(13,16L,GlobalContext);
			AlarmField11=new PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString(9,16L,GlobalContext);
			AlarmField12=new PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString(11,16L,GlobalContext);
			AlarmField13=new PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString(6,16L,GlobalContext);
			AlarmField14=new PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString(8,16L,GlobalContext);
			AlarmField15=new PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString(8,16L,GlobalContext);
			AlarmField16=new PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString(10,16L,GlobalContext);
			AlarmField17=new PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString(13,16L,GlobalContext);
			AlarmField18=new PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString(14,16L,GlobalContext);
			AlarmField19=new PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString(13,16L,GlobalContext);
			AlarmField20=new PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString(14,16L,GlobalContext);
			AlarmField21=new PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString(6,16L,GlobalContext);
			AlarmField22=new PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString(7,16L,GlobalContext);
			AlarmField23=new PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString(6,16L,GlobalContext);
			AlarmField24=new PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString(8,16L,GlobalContext);
			AlarmField25=new PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString(10,17L,GlobalContext);
			AlarmField26=new PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString(14,17L,GlobalContext);
			AlarmField27=new PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString(22,17L,GlobalContext);
			AlarmField28=new PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString(16,17L,GlobalContext);
			AlarmField29=new PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString(10,17L,GlobalContext);
			AlarmField30=new PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString(14,17L,GlobalContext);
			AlarmField31=new PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString(12,17L,GlobalContext);
			AlarmField32=new PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString(16,17L,GlobalContext);
			AlarmField33=new PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString(22,17L,GlobalContext);
			AlarmField34=new PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString(26,17L,GlobalContext);
			AlarmField35=new PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString(18,17L,GlobalContext);
			AlarmField36=new PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString(22,17L,GlobalContext);
			AlarmField37=new PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString(12,17L,GlobalContext);
			AlarmField38=new PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString(16,17L,GlobalContext);
			AlarmField39=new PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString(16,17L,GlobalContext);
			AlarmField40=new PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString(20,17L,GlobalContext);
			AlarmField41=new PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString(26,17L,GlobalContext);
			AlarmField42=new PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString(28,17L,GlobalContext);
			AlarmField43=new PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString(26,17L,GlobalContext);
			AlarmField44=new PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString(28,17L,GlobalContext);
			AlarmField45=new PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString(12,17L,GlobalContext);
			AlarmField46=new PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString(14,17L,GlobalContext);
			AlarmField47=new PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString(12,17L,GlobalContext);
			AlarmField48=new PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString(16,17L,GlobalContext);
			// Each of the four arrays is created with 13 elements, and each call gets its own
			// freshly built sizes array.
			int[] __ARRAY_INIT_SIZES = {13};
			this.AlarmFieldArray1 = __Predefined.__ArrayCopy.__CREATE_55(__ARRAY_INIT_SIZES, GlobalContext);
			__ARRAY_INIT_SIZES = new int[] {13};
			this.AlarmFieldArray2 = __Predefined.__ArrayCopy.__CREATE_55(__ARRAY_INIT_SIZES, GlobalContext);
			__ARRAY_INIT_SIZES = new int[] {13};
			this.AlarmFieldArray3 = __Predefined.__ArrayCopy.__CREATE_55(__ARRAY_INIT_SIZES, GlobalContext);
			__ARRAY_INIT_SIZES = new int[] {13};
			this.AlarmFieldArray4 = __Predefined.__ArrayCopy.__CREATE_55(__ARRAY_INIT_SIZES, GlobalContext);
			StatusTable=new PELTELOR.ElreVia.IntegratedVisu.__Generated.alarmmanager.AlarmStatusTable(GlobalContext);
			IsEnabled=false;//BOOL := FALSE
			Timer=new PELTELOR.ElreVia.IntegratedVisu.__Generated.alarmmanager.CountdownTimer(GlobalContext);
			IsActive=true;//BOOL := TRUE
			// This 25 matches DefaultPriority in AlarmStorageConfig, whose comment also reads
			// T#25ms. If one changes, check the other.
			Period=25;//TIME := T#25ms
			// Index is a short but carries a UINT initial value, so values above 32767 cannot be
			// held here.
			Index=0;//UINT := 0
		}
	}
	
	
	//Konstanten und Funktionen
	public class AlarmStorageConfig
	{
		public AlarmStorageConfig(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			
		}
		public void __Init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext Global=(__GlobalContext) GlobalContext;//to convert IGlobalContext inside
		}
		/// <summary>
		/// This value is 25, the same number used for Period in AlarmManagerData.
		/// </summary>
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
		/// <summary>
		/// RetryDelay and MaxRetries are stored as numbers only; the unit of the delay is not set
		/// here.
		/// </summary>
		public long RetryDelay=((long) 5);//ULINT := 5
		public short MaxRetries=10;//TYPE AlCfgLen10  UINT := 10
		public int MaxUnsignedWord=65535;//TYPE AlarmIndexMax UDINT := 65535
		/// <summary>
		/// Dividing EpochTicks by TicksPerSecond gives 116444736000000000 / 10000000 = 11644473600
		/// whole seconds. Change both together or the conversion shifts.
		/// </summary>
		public long EpochTicks=((long) 116444736000000000L);//LINT := 116444736000000000
		public long TicksPerSecond=((long) 10000000L);//LINT := 10000000
		
		/// <summary>Alarm In.</summary>
		public short Code0=0;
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
		/// NoneIndex is -1, which lies below any index the status table accepts.
		/// </summary>
		public short NoneIndex=-1;
		public short FirstIndex=0;
		public short SecondIndex=1;
		/// <summary>
		/// MaxShort is the largest short value. MaxShortMinusOne leaves one step of headroom below
		/// it.
		/// </summary>
		public short MaxShort=32767;
		public short MaxShortMinusOne=32766;
		public short TenSetting=10;
		public short Limit250=250;
		public short Code33=33;
		public short Code34=34;
		public short Code35=35;
		
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString TaskName=new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Visu_AlarmStorageTask");//WSTRING := "Visu_AlarmStorageTask" 
		/// <summary>
		/// This equals 4294967295, the same 32-bit mask that CountdownTimer applies to Limit and
		/// Elapsed.
		/// </summary>
		public long MaxUnsignedDword=((long) 4294967295L);//LINT :=  2^32-1
		
	}
	
	//Alarmmanager internals
	public class AlarmStatusTable : PELTELOR.ElreVia.IntegratedVisu.__Generated.alarmmanagerinternalinterfaces.IAlarmStateBase
	{
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.alarmmanagerinternalinterfaces.AlarmStatusEntry[] Entries;
		public short LowIndex;
		public short HighIndex;
		public AlarmStatusTable(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			
			// Reset calls __init first, so every construction allocates both entries before
			// filling in their values.
			Reset(false,false, GlobalContext);
		}
		/// <summary>Initialize</summary>
		public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext Global=(__GlobalContext) GlobalContext;//to convert IGlobalContext inside
			int[] __ARRAY_INIT_SIZES = {2};
			// The array is sized 2, matching the LowIndex and HighIndex bounds set below. Growing
			// one without the other breaks FindState's range check.
			this.Entries = __Predefined.__ArrayCopy.__CREATE_56(__ARRAY_INIT_SIZES, GlobalContext);
			this.Entries[0]=new PELTELOR.ElreVia.IntegratedVisu.__Generated.alarmmanagerinternalinterfaces.AlarmStatusEntry(GlobalContext);
			this.Entries[1]=new PELTELOR.ElreVia.IntegratedVisu.__Generated.alarmmanagerinternalinterfaces.AlarmStatusEntry(GlobalContext);
			LowIndex=0;
			
			HighIndex=1;
			
		}
		/// <summary>Assign</summary>
		public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext Global=(__GlobalContext) GlobalContext;//to convert IGlobalContext inside
			AlarmStatusTable __Res=new AlarmStatusTable(GlobalContext);
			__Res.__MOVE(this, GlobalContext);
			return __Res;
		}
		/// <summary>
		/// Entries are moved into this table's existing array rather than by reference, then the
		/// bounds are copied. The target must already hold its two entries, as the constructor
		/// ensures.
		/// </summary>
		public virtual void __MOVE(object __item, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			AlarmStatusTable source=(AlarmStatusTable) __item;
			__Predefined.__ArrayCopy.__MOVE(source.Entries, this.Entries, GlobalContext);//-- Source
			this.LowIndex=source.LowIndex;
			this.HighIndex=source.HighIndex;
		}
		/// <summary>
		/// Both flags are ignored. Every call discards the current entries and sets the fixed
		/// values: entry 0 gets Status 6, Level 1, Priority 4, and entry 1 gets Status 12, Level 6,
		/// Priority 4.
		/// </summary>
		public virtual bool Reset(bool firstFlag, bool secondFlag, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__init(GlobalContext);
			bool Reset=false;
			Entries[LowIndex].Status=(short)6;
			Entries[LowIndex].Level=(short)1;
			Entries[LowIndex].Priority=(short)4;
			Entries[HighIndex].Status=(short)12;
			Entries[HighIndex].Level=(short)6;
			Entries[HighIndex].Priority=(short)4;
			
			return Reset;
		}                                     
		public virtual void ResetTimestamp(long timestamp, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			
		}                         
		/// <summary>
		/// For an index from LowIndex to HighIndex this returns a deep copy, so changes by the
		/// caller do not reach the table. Any other index, including a negative one, returns a new
		/// default entry with all fields 0. It never returns null.
		/// </summary>
		public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.alarmmanagerinternalinterfaces.AlarmStatusEntry FindState(sbyte stateIndex, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			PELTELOR.ElreVia.IntegratedVisu.__Generated.alarmmanagerinternalinterfaces.AlarmStatusEntry FindState=new PELTELOR.ElreVia.IntegratedVisu.__Generated.alarmmanagerinternalinterfaces.AlarmStatusEntry(GlobalContext);
			if ((((LowIndex) <= (stateIndex)) && ((stateIndex) <= (HighIndex))))
			{
				FindState=(PELTELOR.ElreVia.IntegratedVisu.__Generated.alarmmanagerinternalinterfaces.AlarmStatusEntry) Entries[stateIndex].__getDeepCopy(GlobalContext); 
			}
			return FindState;
		}
		/// <summary>
		/// HasValue returns true on every call.
		/// </summary>
		public virtual bool HasValue(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			
			bool HasValue=false;
			HasValue= true;
			
			return HasValue; 
			
		}
		/// <summary>
		/// GetKind returns 2 on every call.
		/// </summary>
		public virtual sbyte GetKind(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			sbyte GetKind=0;
			GetKind= (sbyte) 2;
			
			return GetKind; 
			
		}
		public virtual void Update(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			
		}
		/// <summary>
		/// IsDirty returns true on every call.
		/// </summary>
		public virtual bool IsDirty(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			
			bool IsDirty=false;
			IsDirty= true;
			
			return IsDirty; 
			
		}
		/// <summary>
		/// IsSet returns false on every call.
		/// </summary>
		public virtual bool IsSet(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			
			bool IsSet=false;
			IsSet= false;
			
			return IsSet;
		}
		
	}
    /// <summary>
    /// Tracks used buffer capacity (Elapsed) against a captured Limit. Both are kept to 32 bits by
    /// masking with 4294967295. Counting only happens while Limit is above 0.
    /// </summary>
    public class CountdownTimer
    {
		public long Elapsed;
		public bool IsCaptured;
		public long Limit;
		public CountdownTimer(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			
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
            CountdownTimer __Res=new CountdownTimer(GlobalContext);
            __Res.__MOVE(this, GlobalContext);
            return __Res;
        }
        public virtual void __MOVE(object __item, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            CountdownTimer source=(CountdownTimer) __item;
            this.Elapsed=source.Elapsed;
            this.IsCaptured=source.IsCaptured;
            this.Limit=source.Limit;
        }
        public virtual bool Reset(bool firstFlag, bool secondFlag, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __init(GlobalContext);
            bool Reset=false;
            return Reset;
        }
        public virtual void Update(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            
        }
        /// <summary>Setze die Anzahl Flachen belegt zum Zeitpunkt des ersten Aufrufs </summary>
        public virtual bool TryCapture(long limit, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            
            bool TryCapture=false;
            if ((! (IsCaptured)))
            {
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
                Elapsed=(Elapsed + Count & 4294967295L);
            }
        }
        /// <summary>
        /// This uses a strict less-than. With Elapsed 250 and Limit 256, an amount of 5 gives 255
        /// &lt; 256, true, while an amount of 6 gives 256 &lt; 256, false. With no limit set it is
        /// always true.
        /// </summary>
        public virtual bool HasRemaining(long amount, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            
            bool HasRemaining=false;
            if ((IsRunning(GlobalContext)))
            {
                HasRemaining=(((Elapsed + amount)) < (Limit));
                
            }
            else
            {
                HasRemaining=(true);
                
            }
            return HasRemaining; 
        }
        /// <summary>
        /// Running means only that Limit is greater than 0. IsCaptured plays no part here.
        /// </summary>
        public virtual bool IsRunning(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            
            bool IsRunning=false;
            bool running=false;
            running=((((bool)((Limit) > (0)))));
            IsRunning=running;
            return IsRunning; 
        }
        /// <summary>Setze die Anzahl Alarmeintraege in einem Buffer</summary>
        public virtual void Consume(long Count, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            if ((IsRunning(GlobalContext)))
            {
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
    /// Text style state. Reset rebuilds Font and Text as new objects, so references held elsewhere
    /// no longer point at the live values.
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
            this.Font=new PELTELOR.ElreVia.IntegratedVisu.__Generated.alarmmanager.FontSettings(GlobalContext);
            
            // 16777215 is 0xFFFFFF, which sets all 24 low bits and leaves the upper bits clear.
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
            // Font is deep-copied and Text is moved into the existing string, so source and target
            // never share either object.
            this.Font=(PELTELOR.ElreVia.IntegratedVisu.__Generated.alarmmanager.FontSettings) source.Font.__getDeepCopy(GlobalContext);
            this.Color=source.Color;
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
    /// Font defaults: Arial at size 12, with Style, Offset and Spacing at 0.
    /// </summary>
    public class FontSettings
    {
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString FontName;
		public short FontSize;
		public long Style;
		public long Offset;
		public long Spacing;
		public FontSettings(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			
			Reset(false,false, GlobalContext);
		}
        /// <summary>Initialize</summary>
        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext Global=(__GlobalContext) GlobalContext;//to convert IGlobalContext inside
            FontName=new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Arial");
            
            FontSize=((short) 12);//UINT := 12
            
            Style=((long) 0L);//ULINT := 0
            
            Offset=((long) 0L);//ULINT := 0
            
            Spacing=((long) 0L);//ULINT := 0
            
            
        }
        /// <summary>Assign</summary>
        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext Global=(__GlobalContext) GlobalContext;//to convert IGlobalContext inside
            FontSettings __Res=new FontSettings(GlobalContext);
            __Res.__MOVE(this, GlobalContext);
            return __Res;
        }
        public virtual void __MOVE(object __item, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            FontSettings source=(FontSettings) __item;
            this.FontName.__MOVE(source.FontName);
            this.FontSize=source.FontSize;
            this.Style=source.Style;
            this.Offset=source.Offset;
            this.Spacing=source.Spacing;
        }
        public virtual bool Reset(bool firstFlag, bool secondFlag, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __init(GlobalContext);
            bool Reset=false;
            return Reset;
        }
	}
	
	/// <summary>
	/// Unspecified and Idle share the value 0, and Closed and Archived share the value 11, so code
	/// reading a status cannot tell either pair apart. A switch cannot list both names of a pair as
	/// case labels.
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
	/// Values 0 to 13 are consecutive, and SeverityUnknown stands apart at 255. Numeric order does
	/// not follow the names, for example SeverityWarning=8 lies above SeverityCritical=7.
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
    /// Entry of the status table. __init creates a new Message string built with argument 5, and
    /// all numbers start at 0.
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
            // Message is moved into this entry's own string rather than replaced, so the two
            // entries stay independent.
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
    /// Title and Description start as null after construction or Reset, so readers must allow for
    /// null.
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
        /// <summary>
        /// These are reference assignments, so the copy shares the same Title and Description
        /// strings with the source. A later __MOVE into either string affects both pairs.
        /// </summary>
        public virtual void __MOVE(object __item, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            AlarmTextPair source=(AlarmTextPair) __item;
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
