/*
 * Serves rows of alarm stubs from the array ill inherited from Aix. A row is addressed as the sum
 * of two indices, and the count eoy is the bound. IsValidIndex and GetAlarmMetaObjectStub use the
 * same sum, so a caller should test an index pair before fetching with it. GetLastVisibleRow
 * passes the row count to ilo, which clips the scrolling helper's visible window to that count.
 * Because Aix's constructor calls the virtual arm, Aiw's __init already runs during base
 * construction and runs again in Aiw's own constructor.
 */
namespace _3S.ElreVia.IntegratedVisu.__Generated.visuelemsalarm
{
    using System;
    using _3S.ElreVia.Core.Objects;
    using _3S.ElreVia.ConvertedIECCode;
    using _3S.ElreVia.CoreIEC611312;
    using _3S.ElreVia.IntegratedVisu.__Generated;
    using _3S.ElreVia.IntegratedVisu.__Generated.__Predefined;
    using _3S.ElreVia.IntegratedVisu.__Generated.standarddt;
    using _3S.ElreVia.IntegratedVisu.__Generated.standardlib;
    using _3S.ElreVia.IntegratedVisu.__Generated.visuelembase;
    using _3S.ElreVia.IntegratedVisu.__Generated.visuelemscheduler;
    using _3S.ElreVia.IntegratedVisu.__Generated.visuelemsremote;
    using _3S.ElreVia.IntegratedVisu.__Generated.visuelemstags;
    using _3S.ElreVia.VisuInterfaceExtensions;
    using _3S.ElreVia.VisuInterfaceExtensions.AlarmTable;
    public class Aiw : Aix, Aiz, IAlarmDataBlock2, IAlarmDataBlockBase2, IGenericSetterProvider
    {
        public Aiw(IGlobalContext GlobalContext) : 
                base(GlobalContext)
        {
            __GlobalContext _globalContext = ((__GlobalContext)(GlobalContext));
            this.arm(false, false, GlobalContext);
        }
        
        public override void __init(IGlobalContext GlobalContext)
        {
            base.__init(GlobalContext);
            __GlobalContext _globalContext = ((__GlobalContext)(GlobalContext));
        }
        
        public override object __getDeepCopy(IGlobalContext GlobalContext)
        {
            __GlobalContext _globalContext = ((__GlobalContext)(GlobalContext));
            Aiw __cpy = new Aiw(GlobalContext);
            __cpy.__MOVE(this, GlobalContext);
            return __cpy;
        }
        
        public override void __MOVE(object obj, IGlobalContext GlobalContext)
        {
            // Only the two inherited fields are copied. Since ill is an array, copy and source
            // share the same stub array afterwards.
            Aiw __typed_cpy = ((Aiw)(obj));
            this.ill = __typed_cpy.ill;
            this.eoy = __typed_cpy.eoy;
        }
        
        /// <summary>
        /// Only lowercases key and assigns nothing. A null key throws inside the try, and the catch
        /// writes the key, the value and the stack trace to the console instead of rethrowing.
        /// </summary>
        public void SetValueGeneric(string key, object value)
        {
            try
            {
                string k = key.ToLowerInvariant();
            }
            catch (Exception e)
            {
                System.Console.WriteLine((("Invalid assignment: key = " + key) 
                                + (", value = " + value)));
                System.Console.WriteLine(e.StackTrace);
            }
        }
        
        public override bool arm(bool bgo, bool baj, IGlobalContext GlobalContext)
        {
            this.__init(GlobalContext);
            bool result = default(bool);
            return result;
        }
        
        public virtual bool IsValidIndex(short eyp, short ua, IGlobalContext GlobalContext)
        {
            bool result = default(bool);
            // The two shorts are added as int, so the sum cannot wrap before the comparison.
            // Example: eyp 3, ua 5 and eoy 10 give 8 < 10, which is true. eyp 3 with ua 7 gives 10
            // < 10, which is false.
            result = ((eyp + ua) < this.eoy);
            return result;
        }
        
        public virtual bool SetTotalCountRows(int dic, IGlobalContext GlobalContext)
        {
            bool result = default(bool);
            // The total passed in is not stored here, and the method returns false.
            return result;
        }
        
        public virtual void Swap(short ils, short ilt, IGlobalContext GlobalContext)
        {
            IAlarmMetaObjectStub3 meta_od = null;
            // ill must be non-null and both indices must be in range, or the array access throws.
            // Equal indices leave the array unchanged.
            meta_od = this.ill[ils];
            this.ill[ils] = this.ill[ilt];
            this.ill[ilt] = meta_od;
        }
        
        public virtual short GetLastVisibleRow(IAlarmScrollingHelper ilp, IGlobalContext GlobalContext)
        {
            short result = 0;
            short count = 0;
            count = this.GetCountRows(GlobalContext);
            result = this.ilo(ilp, count, GlobalContext);
            return result;
        }
        
        public virtual IAlarmMetaObjectStub3 GetAlarmMetaObjectStub(short eyp, short ua, IGlobalContext GlobalContext)
        {
            IAlarmMetaObjectStub3 result = null;
            // Indexed by ua + eyp, the same sum that IsValidIndex tests. An index at or past
            // ill.Length still throws IndexOutOfRangeException even when it is below eoy, since
            // nothing here links the two.
            result = this.ill[(ua + eyp)];
            return result;
        }
        
        public virtual short iln(IGlobalContext GlobalContext)
        {
            short result = 0;
            result = this.GetCountRows(GlobalContext);
            return result;
        }
        
        public override void alb(IGlobalContext GlobalContext)
        {
        }
        
        public virtual short ilo(IAlarmScrollingHelper ilp, short fgm, IGlobalContext GlobalContext)
        {
            short result = 0;
            short helper1 = 0;
            // First limit: the window width is no more than the rows that exist and no more than
            // the rows the helper shows.
            helper1 = Math.Min(fgm, 
                        ilp.__getCountVisibleRowsForChecksum(GlobalContext));
            // Next, the end of the window (the first visible row plus that width) is clipped to
            // the count and turned into a last index by subtracting 1. Example: fgm 50, 10
            // visible, first 45 gives min(50, 10) = 10, then min(50, 55) = 50, so the result is
            // 49. With fgm 0 the result is -1.
            helper1 = ((short)(Math.Min(fgm, ((short)((helper1 
                                + ilp.__getFirstVisibleRow(GlobalContext))))) 
                        - 1));
            result = helper1;
            return result;
        }
    }
}
