/*
 * Holds a calendar date and time of day as nine public int fields. The constructor that takes a
 * context zeroes every field through FbInit, which calls __init. __getDeepCopy builds a fresh
 * instance with the parameterless constructor and fills it through __MOVE, so the copy shares no
 * state with the original. Each Set_ or Get_ method writes or reads a single field, with no range
 * checks.
 */
using PELTELOR.ElreVia.VisuGenerated;
using PELTELOR.ElreVia.ConvertedIECCode;
using System.Windows.Forms;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.systimertc
{
public class SysTimeDate : ISysTimeDate3, ISysTimeDate2, ISysTimeDate
{
	public SysTimeDate(IGlobalContext GlobalContext)
{
// The cast needs the passed context to be a __GlobalContext; any other implementation throws
// InvalidCastException before the fields are zeroed.
__GlobalContext globalContext=(__GlobalContext)GlobalContext;
this.FbInit(false,false, GlobalContext);
}
/// <summary>
/// Skips FbInit and leaves every field at the int default of zero, which is enough for
/// __getDeepCopy because __MOVE then overwrites all nine fields.
/// </summary>
public SysTimeDate(){
}

public int wYear; 
public int wMonth; 
public int wDay; 
public int wHour; 
public int wMinute; 
public int wSecond; 
public int wMilliseconds; 
public int wDayOfWeek; 
public int wYday; 
public virtual void __init(IGlobalContext GlobalContext){
__GlobalContext globalContext=(__GlobalContext)GlobalContext;
this.wYear=0;
this.wMonth=0;
this.wDay=0;
this.wHour=0;
this.wMinute=0;
this.wSecond=0;
this.wMilliseconds=0;
this.wDayOfWeek=0;
this.wYday=0;
}
public virtual object __getDeepCopy(IGlobalContext GlobalContext){
__GlobalContext globalContext=(__GlobalContext)GlobalContext;
SysTimeDate copy=new SysTimeDate();
copy.__MOVE(this, GlobalContext);
return (object)copy;
}
public virtual void __MOVE(object obj, IGlobalContext GlobalContext){
// obj must be a SysTimeDate, or the cast throws InvalidCastException; a null obj throws
// NullReferenceException at the first field read.
SysTimeDate source=(SysTimeDate)obj;
this.wYear=source.wYear;
this.wMonth=source.wMonth;
this.wDay=source.wDay;
this.wHour=source.wHour;
this.wMinute=source.wMinute;
this.wSecond=source.wSecond;
this.wMilliseconds=source.wMilliseconds;
this.wDayOfWeek=source.wDayOfWeek;
this.wYday=source.wYday;
}
/// <summary>
/// Ignores both flags and always returns false after zeroing every field via __init.
/// </summary>
public virtual bool FbInit(bool initRetains, bool inCopyCode, IGlobalContext GlobalContext){
__init( GlobalContext);
bool result=false;
return result;
}

public void Set_wyear(int wyear){
this.wYear=wyear;
}

public int Get_wyear(){
return this.wYear;
}

public void Set_wmonth(int wmonth){
this.wMonth=wmonth;
}

public int Get_wmonth(){
return this.wMonth;
}

public void Set_wday(int wday){
this.wDay=wday;
}

public int Get_wday(){
return this.wDay;
}

public void Set_whour(int whour){
this.wHour=whour;
}

public int Get_whour(){
return this.wHour;
}

public void Set_wminute(int wminute){
this.wMinute=wminute;
}

public int Get_wminute(){
return this.wMinute;
}

public void Set_wsecond(int wsecond){
this.wSecond=wsecond;
}

public int Get_wsecond(){
return this.wSecond;
}

public void Set_wmilliseconds(int wmilliseconds){
this.wMilliseconds=wmilliseconds;
}

public int Get_wmilliseconds(){
return this.wMilliseconds;
}

public void Set_wdayofweek(int wdayofweek){
this.wDayOfWeek=wdayofweek;
}

public void Set_wyday(int wyday){
this.wYday=wyday;
}
}




}
