/*
 * Sort comparers for alarm lists: each Compare takes two alarms and returns one of the
 * AlarmSortConstants values Less, Equal or Greater. AlarmComparer is the root fallback; it orders
 * alarm instances by duration and then ID, and other alarms by a text key made of group and ID.
 * TimestampComparer orders by a timestamp, which four subclasses read from the last, active,
 * inactive or acknowledge time, and defers to AlarmComparer on a tie. The text, priority and group
 * comparers first compare a text fetched through RequestAlarmText and defer to
 * TimestampComparer.Compare on a tie; as they keep the base ReadTimestamp, both timestamps are
 * zero there and the tie goes straight on to AlarmComparer.Compare.
 */
using IAlarmMetaObjectStub3 = PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IAlarmMetaObjectStub3;
using __ConversionFunctions = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions;
using __IecString = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString;
using System;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.alarmmanagerinterfaces;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm
{
    /// <summary>
    /// Root of the comparer chain: the tie-break of every subclass ends in this Compare. It adds no
    /// fields; its state is the four inherited fields that __MOVE copies.
    /// </summary>
    public class     AlarmComparer : AlarmCallHandler, IAlarmComparer
{
/// <summary>
/// Reset is virtual, so during construction of a subclass it runs the most-derived override, and
/// __init runs once per constructor level in the chain; it only sets defaults, so the repeats leave
/// the same state.
/// </summary>
public         AlarmComparer (ConvertedIECCode.IGlobalContext GlobalContext):base(GlobalContext)
{
   __GlobalContext _G = ( __GlobalContext)GlobalContext;
Reset( false, false, GlobalContext );
}
    
        public override void __init( ConvertedIECCode.IGlobalContext GlobalContext)
{
    base.__init( GlobalContext );
    __GlobalContext _G = ( __GlobalContext)GlobalContext;
}
    
        /// <summary>
        /// Builds a fresh instance and copies this one's fields into it through __MOVE. Fields are
        /// copied by assignment, so where they are reference types the copy shares the same
        /// objects.
        /// </summary>
        public override object __getDeepCopy( ConvertedIECCode.IGlobalContext GlobalContext)
{
   __GlobalContext _G = ( __GlobalContext)GlobalContext;
   AlarmComparer result = new  AlarmComparer( GlobalContext );
   result.__MOVE( this, GlobalContext );
   return  result;

}
    
        /// <summary>
        /// Casts obj to this class, so passing any other type throws InvalidCastException. No base
        /// __MOVE is called, so every class in this file lists all copied fields itself; a field
        /// added to a base class must be added to each __MOVE here.
        /// </summary>
        public override void __MOVE( object obj, ConvertedIECCode.IGlobalContext GlobalContext)
{
   AlarmComparer p = ( AlarmComparer)obj;
   VisualElement = p.VisualElement;
   Visualisation = p.Visualisation;
   ElementCaller = p.ElementCaller;
   AlarmData = p.AlarmData;
}
/// <summary>
/// Both flags are ignored: it only reruns __init and always returns false.
/// </summary>
public override Boolean Reset(Boolean initRetains, Boolean inCopyCode, ConvertedIECCode.IGlobalContext GlobalContext)
{
   __init( GlobalContext );
   Boolean result = false;
   return result;
}
public override  void Refresh(ConvertedIECCode.IGlobalContext GlobalContext)
{

}
/// <summary>
/// Maps the sign of a difference onto the sort constants, e.g. 0 gives Equal, -2 gives Less and 7
/// gives Greater.
/// </summary>
public virtual  Int16 ResultForSign(Int32 difference, ConvertedIECCode.IGlobalContext GlobalContext)
{
   __GlobalContext _G = ( __GlobalContext)GlobalContext;
   Int16 fb_result=0;
   if ( difference == 0) {
fb_result = _G.Visuelemsalarm.AlarmSortConstants.Equal;
}
else if ( difference < 0) {
fb_result = _G.Visuelemsalarm.AlarmSortConstants.Less;
}
else {
fb_result = _G.Visuelemsalarm.AlarmSortConstants.Greater;
};
   return fb_result;
}
/// <summary>
/// Key is the alarm group, a tab, then the ID as decimal text, held in a 255-character string; e.g.
/// group "Pump" with ID 42 gives "Pump\t42". The tab separates group from ID, so the group decides
/// the order before the ID does.
/// </summary>
public virtual  __IecString BuildSortKey(IAlarmMetaObjectStub3 alarm, ConvertedIECCode.IGlobalContext GlobalContext)
{
__IecString result = new __IecString(255);
result.__MOVE(__IecString.__CONCAT(__IecString.__CONCAT(alarm.GetAlarmGroup((ConvertedIECCode.IGlobalContext)GlobalContext),"\t"),__ConversionFunctions.UDINT_TO_STRING(alarm.GetID((ConvertedIECCode.IGlobalContext)GlobalContext)) ) );
return result;
}
/// <summary>
/// Builds both keys with BuildSortKey and returns the result of Stringutils.CompareChars on their
/// values unchanged.
/// </summary>
public virtual  Int16 CompareSortKeys(IAlarmMetaObjectStub3 firstAlarm, IAlarmMetaObjectStub3 secondAlarm, ConvertedIECCode.IGlobalContext GlobalContext)
{
   __GlobalContext _G = ( __GlobalContext)GlobalContext;
   Int16 fb_result=0;
__IecString firstKey = new __IecString(255);
__IecString secondKey = new __IecString(255);
firstKey.__MOVE(BuildSortKey(firstAlarm, GlobalContext) );
secondKey.__MOVE(BuildSortKey(secondAlarm, GlobalContext) );
fb_result = _G.Stringutils.CompareChars(firstKey.value,secondKey.value, GlobalContext);
   return fb_result;
}
/// <summary>
/// The duration path is taken only when both alarms are IAlarmInstance; if either one is not,
/// including a mixed pair, the alarms are ordered by their text keys instead.
/// </summary>
public virtual  Int16 Compare(IAlarmMetaObjectStub3 firstAlarm, IAlarmMetaObjectStub3 secondAlarm, ConvertedIECCode.IGlobalContext GlobalContext)
{
   Int16 result=0;
   IAlarmInstance firstInstance=null;
   IAlarmInstance secondInstance=null;
firstInstance = (Object)(firstAlarm) as IAlarmInstance;
// The second cast sits inside the condition, so && skips it when the first alarm is not an
// instance, and secondInstance then stays null.
if ( firstInstance != null && ( secondInstance = (Object)(secondAlarm) as IAlarmInstance) != null) {
result = CompareByTimeAndId(firstInstance, secondInstance, firstAlarm, secondAlarm, GlobalContext);
}
else {
result = CompareSortKeys(firstAlarm, secondAlarm, GlobalContext);
};
return result;
}
/// <summary>
/// Orders by duration and then by ID, each through ResultForSign, so a longer duration or a higher
/// ID compares as Greater.
/// </summary>
public virtual  Int16 CompareByTimeAndId(IAlarmInstance firstInstance, IAlarmInstance secondInstance, IAlarmMetaObjectStub3 firstAlarm, IAlarmMetaObjectStub3 secondAlarm, ConvertedIECCode.IGlobalContext GlobalContext)
{
   Int16 fb_result=0;
Int64 durationDifference=0;
Int64 idDifference=0;

// The 64-bit difference is masked to 32 bits and then converted to a signed 32-bit value, whose
// sign picks the result. E.g. durations 3 and 5: 3 - 5 = -2, masked to 0xFFFFFFFE, converted back
// to -2, so Less.
durationDifference = ((Int64)(firstInstance.GetDuration((ConvertedIECCode.IGlobalContext)GlobalContext)) - (Int64)(secondInstance.GetDuration((ConvertedIECCode.IGlobalContext)GlobalContext)) & 0xFFFFFFFF) ;
fb_result = ResultForSign( __ConversionFunctions.UDINT_TO_DINT(durationDifference), GlobalContext);
// Only when the duration step yields 0 does the ID decide, with the same mask and conversion;
// equal durations and equal IDs give Equal.
if ( fb_result == 0) {
idDifference = ((Int64)(firstAlarm.GetID((ConvertedIECCode.IGlobalContext)GlobalContext)) - (Int64)(secondAlarm.GetID((ConvertedIECCode.IGlobalContext)GlobalContext)) & 0xFFFFFFFF) ;
fb_result = ResultForSign( __ConversionFunctions.UDINT_TO_DINT(idDifference), GlobalContext);
};
   return fb_result;
}
}
/// <summary>
/// Orders alarms by the value of ReadTimestamp, which subclasses override to choose which time is
/// compared. With the base ReadTimestamp every pair ties and falls through to AlarmComparer.
/// </summary>
public class     TimestampComparer : AlarmComparer, IAlarmComparer
{
public         TimestampComparer (ConvertedIECCode.IGlobalContext GlobalContext):base(GlobalContext)
{
   __GlobalContext _G = ( __GlobalContext)GlobalContext;
Reset( false, false, GlobalContext );
}
    
        public override void __init( ConvertedIECCode.IGlobalContext GlobalContext)
{
    base.__init( GlobalContext );
    __GlobalContext _G = ( __GlobalContext)GlobalContext;
}
    
        public override object __getDeepCopy( ConvertedIECCode.IGlobalContext GlobalContext)
{
   __GlobalContext _G = ( __GlobalContext)GlobalContext;
   TimestampComparer result = new  TimestampComparer( GlobalContext );
   result.__MOVE( this, GlobalContext );
   return  result;

}
    
        public override void __MOVE( object obj, ConvertedIECCode.IGlobalContext GlobalContext)
{
   TimestampComparer p = ( TimestampComparer)obj;
   VisualElement = p.VisualElement;
   Visualisation = p.Visualisation;
   ElementCaller = p.ElementCaller;
   AlarmData = p.AlarmData;
}
public override Boolean Reset(Boolean initRetains, Boolean inCopyCode, ConvertedIECCode.IGlobalContext GlobalContext)
{
   __init( GlobalContext );
   Boolean result = false;
   return result;
}
public override  void Refresh(ConvertedIECCode.IGlobalContext GlobalContext)
{

}
/// <summary>
/// Always returns 0. Subclasses that keep this version therefore see equal timestamps in Compare
/// for every pair.
/// </summary>
public virtual  Int64 ReadTimestamp(IAlarmMetaObjectStub3 alarm, ConvertedIECCode.IGlobalContext GlobalContext)
{
   Int64 fb_result=0;
   return fb_result;
}
/// <summary>
/// A larger timestamp compares as Greater and a smaller one as Less. Equal timestamps call
/// AlarmComparer.Compare, so ties go to duration and ID, or to the group-and-ID key.
/// </summary>
public override  Int16 Compare(IAlarmMetaObjectStub3 firstAlarm, IAlarmMetaObjectStub3 secondAlarm, ConvertedIECCode.IGlobalContext GlobalContext)
{
   __GlobalContext _G = ( __GlobalContext)GlobalContext;
   Int16 fb_result=0;
Int64 firstTimestamp=0;
Int64 secondTimestamp=0;
firstTimestamp = ReadTimestamp(firstAlarm, GlobalContext);
secondTimestamp = ReadTimestamp(secondAlarm, GlobalContext);
// base here is AlarmComparer, so a tie never comes back into a derived Compare and the recursion
// ends.
if ( firstTimestamp == secondTimestamp) {
fb_result = base.Compare(firstAlarm, secondAlarm, GlobalContext);
}
else if ( firstTimestamp > secondTimestamp) {
fb_result = _G.Visuelemsalarm.AlarmSortConstants.Greater;
}
else {
fb_result = _G.Visuelemsalarm.AlarmSortConstants.Less;
};
   return fb_result;
}
}
/// <summary>
/// Orders by the text shown in the column given by ColumnIndex; equal texts fall back to
/// TimestampComparer.Compare, and from there to AlarmComparer because ReadTimestamp stays 0.
/// </summary>
public class     TextAlarmComparer : TimestampComparer, IAlarmComparer
{
/// <summary>
/// Column number passed to RequestAlarmText for both alarms; __init resets it to 0 and __MOVE
/// copies it, so a deep copy sorts by the same column.
/// </summary>
public   Int16 ColumnIndex = 0;
        public         TextAlarmComparer (ConvertedIECCode.IGlobalContext GlobalContext):base(GlobalContext)
{
   __GlobalContext _G = ( __GlobalContext)GlobalContext;
Reset( false, false, GlobalContext );
}
    
        /// <summary>
        /// Base __init runs first, then ColumnIndex is reset, so a Reset on this comparer returns
        /// it to column 0.
        /// </summary>
        public override void __init( ConvertedIECCode.IGlobalContext GlobalContext)
{
    base.__init( GlobalContext );
    __GlobalContext _G = ( __GlobalContext)GlobalContext;
    ColumnIndex = 0;
}
    
        public override object __getDeepCopy( ConvertedIECCode.IGlobalContext GlobalContext)
{
   __GlobalContext _G = ( __GlobalContext)GlobalContext;
   TextAlarmComparer result = new  TextAlarmComparer( GlobalContext );
   result.__MOVE( this, GlobalContext );
   return  result;

}
    
        public override void __MOVE( object obj, ConvertedIECCode.IGlobalContext GlobalContext)
{
   TextAlarmComparer p = ( TextAlarmComparer)obj;
   VisualElement = p.VisualElement;
   Visualisation = p.Visualisation;
   ElementCaller = p.ElementCaller;
   AlarmData = p.AlarmData;
   ColumnIndex = p.ColumnIndex;
}
public override Boolean Reset(Boolean initRetains, Boolean inCopyCode, ConvertedIECCode.IGlobalContext GlobalContext)
{
   __init( GlobalContext );
   Boolean result = false;
   return result;
}
public override  void Refresh(ConvertedIECCode.IGlobalContext GlobalContext)
{

}
/// <summary>
/// Both alarms are read through the same column, and the two texts are compared as strings; only an
/// Equal result goes on to the timestamp and ID chain.
/// </summary>
public override  Int16 Compare(IAlarmMetaObjectStub3 firstAlarm, IAlarmMetaObjectStub3 secondAlarm, ConvertedIECCode.IGlobalContext GlobalContext)
{
   __GlobalContext _G = ( __GlobalContext)GlobalContext;
   Int16 fb_result=0;
__IecString firstText = null;
__IecString secondText = null;
__IecString firstValue = new __IecString(255);
__IecString secondValue = new __IecString(255);
// Each value starts empty, so an alarm whose text is not taken below compares as an empty string.
firstValue.__MOVE(new __IecString(255,"") );
secondValue.__MOVE(new __IecString(255,"") );
firstText = new __IecString(RequestAlarmText(ColumnIndex , firstAlarm, GlobalContext));
// The fetched text is moved into the value only when the wrapped text differs from the NullObject
// constant; otherwise the empty default stays.
if ( ((Object)(firstText) != _G.Visuelembase.Constants2.NullObject))
firstValue.__MOVE(firstText);
secondText = new __IecString(RequestAlarmText(ColumnIndex , secondAlarm, GlobalContext));
if ( ((Object)(secondText) != _G.Visuelembase.Constants2.NullObject))
secondValue.__MOVE(secondText);
// The result is tested against AlarmSortConstants.Equal, so any other result of CompareStrings is
// returned as is.
fb_result = _G.Stringutils.CompareStrings(firstValue.value,secondValue.value, GlobalContext);
if ( fb_result == _G.Visuelemsalarm.AlarmSortConstants.Equal) {
fb_result = base.Compare(firstAlarm, secondAlarm, GlobalContext);
};
   return fb_result;
}
}
/// <summary>
/// Differs from TimestampComparer only in ReadTimestamp, which reads the last timestamp of the
/// alarm.
/// </summary>
public class     LastTimestampComparer : TimestampComparer
{
public         LastTimestampComparer (ConvertedIECCode.IGlobalContext GlobalContext):base(GlobalContext)
{
   __GlobalContext _G = ( __GlobalContext)GlobalContext;
Reset( false, false, GlobalContext );
}
    
        public override void __init( ConvertedIECCode.IGlobalContext GlobalContext)
{
    base.__init( GlobalContext );
    __GlobalContext _G = ( __GlobalContext)GlobalContext;
}
    
        public override object __getDeepCopy( ConvertedIECCode.IGlobalContext GlobalContext)
{
   __GlobalContext _G = ( __GlobalContext)GlobalContext;
   LastTimestampComparer result = new  LastTimestampComparer( GlobalContext );
   result.__MOVE( this, GlobalContext );
   return  result;

}
    
        public override void __MOVE( object obj, ConvertedIECCode.IGlobalContext GlobalContext)
{
   LastTimestampComparer p = ( LastTimestampComparer)obj;
   VisualElement = p.VisualElement;
   Visualisation = p.Visualisation;
   ElementCaller = p.ElementCaller;
   AlarmData = p.AlarmData;
}
public override Boolean Reset(Boolean initRetains, Boolean inCopyCode, ConvertedIECCode.IGlobalContext GlobalContext)
{
   __init( GlobalContext );
   Boolean result = false;
   return result;
}
/// <summary>
/// Value from GetTimestampLast; TimestampComparer.Compare orders by it, with a later value as
/// Greater.
/// </summary>
public override  Int64 ReadTimestamp(IAlarmMetaObjectStub3 alarm, ConvertedIECCode.IGlobalContext GlobalContext)
{
   Int64 fb_result=0;
fb_result = alarm.GetTimestampLast((ConvertedIECCode.IGlobalContext)GlobalContext);
   return fb_result;
}
public override  void Refresh(ConvertedIECCode.IGlobalContext GlobalContext)
{

}
}
/// <summary>
/// Differs from TimestampComparer only in ReadTimestamp, which reads the active timestamp of the
/// alarm.
/// </summary>
public class     ActiveTimestampComparer : TimestampComparer
{
public         ActiveTimestampComparer (ConvertedIECCode.IGlobalContext GlobalContext):base(GlobalContext)
{
   __GlobalContext _G = ( __GlobalContext)GlobalContext;
Reset( false, false, GlobalContext );
}
    
        public override void __init( ConvertedIECCode.IGlobalContext GlobalContext)
{
    base.__init( GlobalContext );
    __GlobalContext _G = ( __GlobalContext)GlobalContext;
}
    
        public override object __getDeepCopy( ConvertedIECCode.IGlobalContext GlobalContext)
{
   __GlobalContext _G = ( __GlobalContext)GlobalContext;
   ActiveTimestampComparer result = new  ActiveTimestampComparer( GlobalContext );
   result.__MOVE( this, GlobalContext );
   return  result;

}
    
        public override void __MOVE( object obj, ConvertedIECCode.IGlobalContext GlobalContext)
{
   ActiveTimestampComparer p = ( ActiveTimestampComparer)obj;
   VisualElement = p.VisualElement;
   Visualisation = p.Visualisation;
   ElementCaller = p.ElementCaller;
   AlarmData = p.AlarmData;
}
public override Boolean Reset(Boolean initRetains, Boolean inCopyCode, ConvertedIECCode.IGlobalContext GlobalContext)
{
   __init( GlobalContext );
   Boolean result = false;
   return result;
}
/// <summary>
/// Value from GetTimestampActive, compared by TimestampComparer.Compare.
/// </summary>
public override  Int64 ReadTimestamp(IAlarmMetaObjectStub3 alarm, ConvertedIECCode.IGlobalContext GlobalContext)
{
   Int64 fb_result=0;
fb_result = alarm.GetTimestampActive((ConvertedIECCode.IGlobalContext)GlobalContext);
   return fb_result;
}
public override  void Refresh(ConvertedIECCode.IGlobalContext GlobalContext)
{

}
}
/// <summary>
/// Differs from TimestampComparer only in ReadTimestamp, which reads the inactive timestamp of the
/// alarm.
/// </summary>
public class     InactiveTimestampComparer : TimestampComparer
{
public         InactiveTimestampComparer (ConvertedIECCode.IGlobalContext GlobalContext):base(GlobalContext)
{
   __GlobalContext _G = ( __GlobalContext)GlobalContext;
Reset( false, false, GlobalContext );
}
    
        public override void __init( ConvertedIECCode.IGlobalContext GlobalContext)
{
    base.__init( GlobalContext );
    __GlobalContext _G = ( __GlobalContext)GlobalContext;
}
    
        public override object __getDeepCopy( ConvertedIECCode.IGlobalContext GlobalContext)
{
   __GlobalContext _G = ( __GlobalContext)GlobalContext;
   InactiveTimestampComparer result = new  InactiveTimestampComparer( GlobalContext );
   result.__MOVE( this, GlobalContext );
   return  result;

}
    
        public override void __MOVE( object obj, ConvertedIECCode.IGlobalContext GlobalContext)
{
   InactiveTimestampComparer p = ( InactiveTimestampComparer)obj;
   VisualElement = p.VisualElement;
   Visualisation = p.Visualisation;
   ElementCaller = p.ElementCaller;
   AlarmData = p.AlarmData;
}
public override Boolean Reset(Boolean initRetains, Boolean inCopyCode, ConvertedIECCode.IGlobalContext GlobalContext)
{
   __init( GlobalContext );
   Boolean result = false;
   return result;
}
/// <summary>
/// Value from GetTimestampInactive, compared by TimestampComparer.Compare.
/// </summary>
public override  Int64 ReadTimestamp(IAlarmMetaObjectStub3 alarm, ConvertedIECCode.IGlobalContext GlobalContext)
{
   Int64 fb_result=0;
fb_result = alarm.GetTimestampInactive((ConvertedIECCode.IGlobalContext)GlobalContext);
   return fb_result;
}
public override  void Refresh(ConvertedIECCode.IGlobalContext GlobalContext)
{

}
}
/// <summary>
/// Differs from TimestampComparer only in ReadTimestamp, which reads the acknowledge timestamp of
/// the alarm.
/// </summary>
public class     AcknowledgeTimestampComparer : TimestampComparer
{
public         AcknowledgeTimestampComparer (ConvertedIECCode.IGlobalContext GlobalContext):base(GlobalContext)
{
   __GlobalContext _G = ( __GlobalContext)GlobalContext;
Reset( false, false, GlobalContext );
}
    
        public override void __init( ConvertedIECCode.IGlobalContext GlobalContext)
{
    base.__init( GlobalContext );
    __GlobalContext _G = ( __GlobalContext)GlobalContext;
}
    
        public override object __getDeepCopy( ConvertedIECCode.IGlobalContext GlobalContext)
{
   __GlobalContext _G = ( __GlobalContext)GlobalContext;
   AcknowledgeTimestampComparer result = new  AcknowledgeTimestampComparer( GlobalContext );
   result.__MOVE( this, GlobalContext );
   return  result;

}
    
        public override void __MOVE( object obj, ConvertedIECCode.IGlobalContext GlobalContext)
{
   AcknowledgeTimestampComparer p = ( AcknowledgeTimestampComparer)obj;
   VisualElement = p.VisualElement;
   Visualisation = p.Visualisation;
   ElementCaller = p.ElementCaller;
   AlarmData = p.AlarmData;
}
public override Boolean Reset(Boolean initRetains, Boolean inCopyCode, ConvertedIECCode.IGlobalContext GlobalContext)
{
   __init( GlobalContext );
   Boolean result = false;
   return result;
}
/// <summary>
/// Value from GetTimestampAcknowledge, compared by TimestampComparer.Compare.
/// </summary>
public override  Int64 ReadTimestamp(IAlarmMetaObjectStub3 alarm, ConvertedIECCode.IGlobalContext GlobalContext)
{
   Int64 fb_result=0;
fb_result = alarm.GetTimestampAcknowledge((ConvertedIECCode.IGlobalContext)GlobalContext);
   return fb_result;
}
public override  void Refresh(ConvertedIECCode.IGlobalContext GlobalContext)
{

}
}
/// <summary>
/// Orders alarms by a priority number read as text through call code vab, comparing the numbers
/// rather than the strings; equal priorities fall back to TimestampComparer and then AlarmComparer.
/// </summary>
public class     PriorityAlarmComparer : TimestampComparer, IAlarmComparer
{
public         PriorityAlarmComparer (ConvertedIECCode.IGlobalContext GlobalContext):base(GlobalContext)
{
   __GlobalContext _G = ( __GlobalContext)GlobalContext;
Reset( false, false, GlobalContext );
}
    
        public override void __init( ConvertedIECCode.IGlobalContext GlobalContext)
{
    base.__init( GlobalContext );
    __GlobalContext _G = ( __GlobalContext)GlobalContext;
}
    
        public override object __getDeepCopy( ConvertedIECCode.IGlobalContext GlobalContext)
{
   __GlobalContext _G = ( __GlobalContext)GlobalContext;
   PriorityAlarmComparer result = new  PriorityAlarmComparer( GlobalContext );
   result.__MOVE( this, GlobalContext );
   return  result;

}
    
        public override void __MOVE( object obj, ConvertedIECCode.IGlobalContext GlobalContext)
{
   PriorityAlarmComparer p = ( PriorityAlarmComparer)obj;
   VisualElement = p.VisualElement;
   Visualisation = p.Visualisation;
   ElementCaller = p.ElementCaller;
   AlarmData = p.AlarmData;
}
public override Boolean Reset(Boolean initRetains, Boolean inCopyCode, ConvertedIECCode.IGlobalContext GlobalContext)
{
   __init( GlobalContext );
   Boolean result = false;
   return result;
}
public override  void Refresh(ConvertedIECCode.IGlobalContext GlobalContext)
{

}
public override  Int16 Compare(IAlarmMetaObjectStub3 firstAlarm, IAlarmMetaObjectStub3 secondAlarm, ConvertedIECCode.IGlobalContext GlobalContext)
{
   __GlobalContext _G = ( __GlobalContext)GlobalContext;
   Int16 fb_result=0;
__IecString firstText = null;
__IecString secondText = null;
// The two values hold at most 3 characters.
__IecString firstValue = new __IecString(3);
__IecString secondValue = new __IecString(3);
Int16 firstPriority=0;
Int16 secondPriority=0;
// Default "0", so an alarm whose text is not taken compares as priority 0.
firstValue.__MOVE(new __IecString(3,"0") );
secondValue.__MOVE(new __IecString(3,"0") );
firstText = new __IecString(RequestAlarmText(_G.Visuelemsalarm.AlarmTableCallCodes.vab, firstAlarm, GlobalContext));
if ( ((Object)(firstText) != _G.Visuelembase.Constants2.NullObject))
firstValue.__MOVE(firstText);
secondText = new __IecString(RequestAlarmText(_G.Visuelemsalarm.AlarmTableCallCodes.vab, secondAlarm, GlobalContext));
if ( ((Object)(secondText) != _G.Visuelembase.Constants2.NullObject))
secondValue.__MOVE(secondText);
// Text is converted to a byte and masked to 0..255 before widening, so the comparison is numeric:
// "2" against "10" gives 2 < 10, Less, where a character comparison would put "10" first.
firstPriority = (Int16) ( __ConversionFunctions.STRING_TO_BYTE(firstValue) & 0xFF );
secondPriority = (Int16) ( __ConversionFunctions.STRING_TO_BYTE(secondValue) & 0xFF );
// A lower number compares as Less; only equal numbers go on to base.Compare.
if ( firstPriority < secondPriority) {
fb_result = _G.Visuelemsalarm.AlarmSortConstants.Less;
}
else if ( firstPriority > secondPriority) {
fb_result = _G.Visuelemsalarm.AlarmSortConstants.Greater;
}
else {
fb_result = base.Compare(firstAlarm, secondAlarm, GlobalContext);
};
   return fb_result;
}
}
/// <summary>
/// Orders alarms by group text fetched through call code vac, with equal groups falling back to
/// TimestampComparer and then AlarmComparer.
/// </summary>
public class     GroupAlarmComparer : TimestampComparer, IAlarmComparer
{
public         GroupAlarmComparer (ConvertedIECCode.IGlobalContext GlobalContext):base(GlobalContext)
{
   __GlobalContext _G = ( __GlobalContext)GlobalContext;
Reset( false, false, GlobalContext );
}
    
        public override void __init( ConvertedIECCode.IGlobalContext GlobalContext)
{
    base.__init( GlobalContext );
    __GlobalContext _G = ( __GlobalContext)GlobalContext;
}
    
        public override object __getDeepCopy( ConvertedIECCode.IGlobalContext GlobalContext)
{
   __GlobalContext _G = ( __GlobalContext)GlobalContext;
   GroupAlarmComparer result = new  GroupAlarmComparer( GlobalContext );
   result.__MOVE( this, GlobalContext );
   return  result;

}
    
        public override void __MOVE( object obj, ConvertedIECCode.IGlobalContext GlobalContext)
{
   GroupAlarmComparer p = ( GroupAlarmComparer)obj;
   VisualElement = p.VisualElement;
   Visualisation = p.Visualisation;
   ElementCaller = p.ElementCaller;
   AlarmData = p.AlarmData;
}
public override Boolean Reset(Boolean initRetains, Boolean inCopyCode, ConvertedIECCode.IGlobalContext GlobalContext)
{
   __init( GlobalContext );
   Boolean result = false;
   return result;
}
public override  void Refresh(ConvertedIECCode.IGlobalContext GlobalContext)
{

}
public override  Int16 Compare(IAlarmMetaObjectStub3 firstAlarm, IAlarmMetaObjectStub3 secondAlarm, ConvertedIECCode.IGlobalContext GlobalContext)
{
   __GlobalContext _G = ( __GlobalContext)GlobalContext;
   Int16 fb_result=0;
__IecString firstText = null;
__IecString secondText = null;
// Uses the default-capacity string constructor, unlike the 255 and 3 used by the other comparers;
// both values start as __GlobalContext.EmptyText.
__IecString firstValue = new __IecString();
__IecString secondValue = new __IecString();
firstValue.__MOVE(__GlobalContext.EmptyText);
secondValue.__MOVE(__GlobalContext.EmptyText);
// Same fetch-and-default pattern as TextAlarmComparer, but with the fixed call code vac instead of
// a column number.
firstText = new __IecString(RequestAlarmText(_G.Visuelemsalarm.AlarmTableCallCodes.vac, firstAlarm, GlobalContext));
if ( ((Object)(firstText) != _G.Visuelembase.Constants2.NullObject))
firstValue.__MOVE(firstText);
secondText = new __IecString(RequestAlarmText(_G.Visuelemsalarm.AlarmTableCallCodes.vac, secondAlarm, GlobalContext));
if ( ((Object)(secondText) != _G.Visuelembase.Constants2.NullObject))
secondValue.__MOVE(secondText);
// Compared with CompareStrings as in TextAlarmComparer; only an Equal result goes on to the
// timestamp and ID chain.
fb_result = _G.Stringutils.CompareStrings(firstValue.value,secondValue.value, GlobalContext);
if ( fb_result == _G.Visuelemsalarm.AlarmSortConstants.Equal) {
fb_result = base.Compare(firstAlarm, secondAlarm, GlobalContext);
};
   return fb_result;
}
}
}
