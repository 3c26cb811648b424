/*
 * Holds a calendar date and time as nine integer fields, written and read through paired Set_/Get_
 * methods. The context constructor calls Initialize, which runs __init to zero every field. The
 * parameterless constructor skips that, but the fields still start at the integer default of 0.
 * __getDeepCopy builds a blank instance and fills it through __MOVE. No field is range-checked, so
 * a month of 13 or a negative year is stored exactly as given.
 */
using System;
using System.Windows.Forms;
using PELTELOR.ElreVia.VisuGenerated;
using BinaryGeneratedInformation = System.Int32;
using TypeForUserRights = System.UInt32;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.systimertc
{
    public class SysTimeDate : PELTELOR.ElreVia.VisuGenerated.ISysTimeDate3, PELTELOR.ElreVia.VisuGenerated.ISysTimeDate2, PELTELOR.ElreVia.VisuGenerated.ISysTimeDate
    {
        /// <summary>
        /// All nine fields are public, so callers can write them directly without the Set_ methods.
        /// __init and __MOVE each list all nine fields, and both lists must be kept in step for a
        /// reset and a copy to stay complete.
        /// </summary>
        public System.Int32 wYear;
        public System.Int32 wMonth;
        public System.Int32 wDay;
        public System.Int32 wHour;
        public System.Int32 wMinute;
        public System.Int32 wSecond;
        public System.Int32 wMilliSeconds;
        public System.Int32 wDayOfWeek;
        public System.Int32 wYday;
        
        /// <summary>
        /// The cast throws InvalidCastException when the context is some other IGlobalContext
        /// implementation, while a null context passes it. Initialize then resets every field.
        /// </summary>
        public SysTimeDate(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext f = (__GlobalContext)GlobalContext;
            Initialize(false, false, GlobalContext);
        }
        
        public SysTimeDate()
        {
        }
        
        /// <summary>
        /// Sets all nine fields to 0, so a later Initialize call wipes any date stored through the
        /// setters.
        /// </summary>
        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext f = (__GlobalContext)GlobalContext;
            wYear = 0; /*wYear*/
            wMonth = 0; /*wMonth*/
            wDay = 0; /*wDay*/
            wHour = 0; /*wHour*/
            wMinute = 0; /*wMinute*/
            wSecond = 0; /*wSecond*/
            wMilliSeconds = 0; /*wMilliSeconds*/
            wDayOfWeek = 0; /*wDayofWeek*/
            wYday = 0; /*wYday*/
        }
        
        /// <summary>
        /// The new instance comes from the parameterless constructor, so it never runs Initialize
        /// before __MOVE overwrites all nine fields. Because the fields are value-type integers, a
        /// later change to either object leaves the other untouched.
        /// </summary>
        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
        	__GlobalContext f1RealGC = (__GlobalContext)GlobalContext;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.systimertc.SysTimeDate t = new PELTELOR.ElreVia.IntegratedVisu.__Generated.systimertc.SysTimeDate();
            t.__MOVE(this, GlobalContext);
            return t;
        }
        
        /// <summary>
        /// Copies the nine fields from obj into this instance. If obj is not a SysTimeDate, the
        /// cast throws InvalidCastException. A null obj throws NullReferenceException at the first
        /// field read.
        /// </summary>
        public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.systimertc.SysTimeDate o = (PELTELOR.ElreVia.IntegratedVisu.__Generated.systimertc.SysTimeDate)obj;
            wYear = o.wYear; /*wYear*/
            wMonth = o.wMonth; /*wMonth*/
            wDay = o.wDay; /*wDay*/
            wHour = o.wHour; /*wHour*/
            wMinute = o.wMinute; /*wMinute*/
            wSecond = o.wSecond; /*wSecond*/
            wMilliSeconds = o.wMilliSeconds; /*wMilliSeconds*/
            wDayOfWeek = o.wDayOfWeek; /*wDayofWeek*/
            wYday = o.wYday; /*wYday*/
        }
        
        /// <summary>
        /// Resets all fields through __init and returns false on every call.
        /// </summary>
        public virtual System.Boolean Initialize(System.Boolean bRetain, System.Boolean bCopy, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __init(GlobalContext);
            System.Boolean db = false;
            return db;
        }
        
        public void Set_wyear(System.Int32 wyear)
        {
            wYear = wyear;
        }
        
        public System.Int32 Get_wyear()
        {
            return wYear;
        }
        
        public void Set_wmonth(System.Int32 wmonth)
        {
            wMonth = wmonth;
        }
        
        public System.Int32 Get_wmonth()
        {
            return wMonth;
        }
        
        public void Set_wday(System.Int32 wday)
        {
            wDay = wday;
        }
        
        public System.Int32 Get_wday()
        {
            return wDay;
        }
        
        public void Set_whour(System.Int32 whour)
        {
            wHour = whour;
        }
        
        public System.Int32 Get_whour()
        {
            return wHour;
        }
        
        public void Set_wminute(System.Int32 wminute)
        {
            wMinute = wminute;
        }
        
        public System.Int32 Get_wminute()
        {
            return wMinute;
        }
        
        public void Set_wsecond(System.Int32 wsecond)
        {
            wSecond = wsecond;
        }
        
        public System.Int32 Get_wsecond()
        {
            return wSecond;
        }
        
        public void Set_wmilliseconds(System.Int32 wmilliseconds)
        {
            wMilliSeconds = wmilliseconds;
        }
        
        public System.Int32 Get_wmilliseconds()
        {
            return wMilliSeconds;
        }
        
        public void Set_wdayofweek(System.Int32 wdayofweek)
        {
            wDayOfWeek = wdayofweek;
        }
        
        public void Set_wyday(System.Int32 wyday)
        {
            wYday = wyday;
        }
    }
}
