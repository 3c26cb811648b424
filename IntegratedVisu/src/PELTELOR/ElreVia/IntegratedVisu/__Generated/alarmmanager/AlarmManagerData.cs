/*
 * Builds the alarm manager's working data in two steps: the constructor makes an empty object, and
 * __Init then fills every field. __Init sets the date and time patterns and two fixed names, and
 * builds three formatter objects and 48 CharBufferString fields. It then makes four 13-slot
 * CharBufferString arrays through __ArrayCopy.__CREATE_55 and creates the status table and the
 * countdown timer. All fields are public, so other code reads and writes them directly after
 * __Init. Every constructed member receives the same global context that __Init was given.
 */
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
		/// <summary>
		/// Set to dd.MM.yyyy in __Init, with TimeFormat set to HH:mm:ss; this class only stores the
		/// patterns.
		/// </summary>
		public __IecString DateFormat;
		public __IecString TimeFormat;
		/// <summary>
		/// Converter holds a DateFormatter and Buffer holds a TimeFormatter, both built in __Init
		/// with the global context.
		/// </summary>
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.DateFormatter Converter;
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.TimeFormatter Buffer;
		/// <summary>
		/// Config holds an AlarmTextFormatter, constructed right after the two formatter fields.
		/// </summary>
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.alarmmanager.AlarmTextFormatter Config;
		/// <summary>
		/// StatusTypeName and ManagerName are fixed text values set once in __Init, and nothing in
		/// this class changes them later.
		/// </summary>
		public __IecString StatusTypeName;
		public __IecString ManagerName;
		/// <summary>
		/// Each of the 48 fields gets its own CharBufferString in __Init, built with a first
		/// argument specific to that field and one of two second arguments.
		/// </summary>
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
		/// <summary>
		/// Four arrays of 13 CharBufferString slots each, allocated by __CREATE_55 in __Init.
		/// __Init stores nothing into their slots, so each element must be assigned by other code
		/// before it is used.
		/// </summary>
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString[] AlarmFieldArray1;
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString[] AlarmFieldArray2;
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString[] AlarmFieldArray3;
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString[] AlarmFieldArray4;
		/// <summary>
		/// Created in __Init after the CharBufferString arrays, with the global context as its only
		/// argument.
		/// </summary>
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.alarmmanager.AlarmStatusTable StatusTable;
		/// <summary>
		/// IsEnabled holds false and IsActive holds true after __Init. IsReady is never assigned
		/// there, so it keeps the default false.
		/// </summary>
		public bool IsEnabled;
		/// <summary>
		/// A CountdownTimer created in __Init after IsEnabled is set.
		/// </summary>
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.alarmmanager.CountdownTimer Timer;
		public bool IsReady;
		public bool IsActive;
		/// <summary>
		/// Period holds 25 after __Init. The initializer marks it as an IEC time value, so code
		/// that reads it should treat the number as milliseconds.
		/// </summary>
		public long Period;
		/// <summary>
		/// Index holds 0 after __Init.
		/// </summary>
		public short Index;
		/// <summary>
		/// This constructor does nothing. Callers must call __Init afterwards, or every object
		/// field stays null.
		/// </summary>
		public AlarmManagerData(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			
		}
		/// <summary>
		/// Creates new objects for every object field each time it runs. A second call therefore
		/// drops earlier contents, including anything stored in the CharBufferString arrays, while
		/// code that kept a reference to an old object still sees the old one.
		/// </summary>
		public void __Init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			// The cast runs before any field is assigned, so a GlobalContext of another type
			// throws InvalidCastException and leaves the object unchanged.
			__GlobalContext Global=(__GlobalContext) GlobalContext;//to convert IGlobalContext inside
			// The date and time patterns are plain strings here. They only take effect through the
			// code that reads them.
			DateFormat=new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("dd.MM.yyyy");
			TimeFormat=new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("HH:mm:ss");
			// The three formatter objects are built in this order, and each constructor receives
			// GlobalContext directly rather than the cast value.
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
			// __CREATE_55 reads only __ARRAY_INIT_SIZES[0], so {13} gives a 13-slot array. Reusing
			// the variable only swaps which sizes array it points to; arrays already created keep
			// their length.
			this.AlarmFieldArray1 = __Predefined.__ArrayCopy.__CREATE_55(__ARRAY_INIT_SIZES, GlobalContext);
			__ARRAY_INIT_SIZES = new int[] {13};
			this.AlarmFieldArray2 = __Predefined.__ArrayCopy.__CREATE_55(__ARRAY_INIT_SIZES, GlobalContext);
			__ARRAY_INIT_SIZES = new int[] {13};
			this.AlarmFieldArray3 = __Predefined.__ArrayCopy.__CREATE_55(__ARRAY_INIT_SIZES, GlobalContext);
			__ARRAY_INIT_SIZES = new int[] {13};
			this.AlarmFieldArray4 = __Predefined.__ArrayCopy.__CREATE_55(__ARRAY_INIT_SIZES, GlobalContext);
			// StatusTable and Timer are created after all string fields, and both constructors
			// receive GlobalContext.
			StatusTable=new PELTELOR.ElreVia.IntegratedVisu.__Generated.alarmmanager.AlarmStatusTable(GlobalContext);
			// Explicitly false, the same value the field had before __Init ran.
			IsEnabled=false;//BOOL := FALSE
			Timer=new PELTELOR.ElreVia.IntegratedVisu.__Generated.alarmmanager.CountdownTimer(GlobalContext);
			// IsActive is true after __Init even though IsEnabled is false, and this method does
			// not tie the two values together.
			IsActive=true;//BOOL := TRUE
			// This 25 matches DefaultPriority in AlarmStorageConfig, whose comment also reads
			// T#25ms. If one changes, check the other.
			Period=25;//TIME := T#25ms
			// Index is a short but carries a UINT initial value, so values above 32767 cannot be
			// held here.
			Index=0;//UINT := 0
		}
	}
}
