/*
 * Serves alarm stubs from ill like Aiw does, but indexes with eyp alone, ignores ua, and keeps a
 * separate total ilv set by SetTotalCountRows. IsValidIndex bounds eyp by eoy. GetLastVisibleRow
 * and iln instead work from ilv narrowed to 16 bits by DINT_TO_INT, so the total drives the scroll
 * range while eoy bounds the rows held. Swap does nothing, so reordering requests leave ill
 * untouched. ilo ignores its count argument and reuses GetLastVisibleRow.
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
    public class Aja : Aix, Aiz, IAlarmDataBlock2, IAlarmDataBlockBase2, IGenericSetterProvider
    {
        
        /// <summary>
        /// Total row count. __init resets it to 0, and __init runs twice during construction
        /// because Aix's constructor already dispatches to this class's arm.
        /// </summary>
        public int ilv;
        
        public Aja(IGlobalContext GlobalContext) : 
                base(GlobalContext)
        {
            __GlobalContext _globalContext = ((__GlobalContext)(GlobalContext));
            this.arm(false, false, GlobalContext);
        }
        
        public override void __init(IGlobalContext GlobalContext)
        {
            base.__init(GlobalContext);
            __GlobalContext _globalContext = ((__GlobalContext)(GlobalContext));
            this.ilv = 0;
        }
        
        public override object __getDeepCopy(IGlobalContext GlobalContext)
        {
            __GlobalContext _globalContext = ((__GlobalContext)(GlobalContext));
            Aja __cpy = new Aja(GlobalContext);
            __cpy.__MOVE(this, GlobalContext);
            return __cpy;
        }
        
        public override void __MOVE(object obj, IGlobalContext GlobalContext)
        {
            Aja __typed_cpy = ((Aja)(obj));
            this.ill = __typed_cpy.ill;
            this.eoy = __typed_cpy.eoy;
            // All three fields are assigned directly, so the stub array is shared with the source
            // while eoy and ilv are copied as values.
            this.ilv = __typed_cpy.ilv;
        }
        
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
            // ua plays no part here. Example: with eoy 5, eyp 4 is valid and eyp 5 is not,
            // whatever ua holds.
            result = (eyp < this.eoy);
            return result;
        }
        
        public virtual bool SetTotalCountRows(int dic, IGlobalContext GlobalContext)
        {
            bool result = default(bool);
            // Unlike Aiw, this class keeps the total. The return value is still false.
            this.ilv = dic;
            return result;
        }
        
        public virtual void Swap(short ils, short ilt, IGlobalContext GlobalContext)
        {
        }
        
        public virtual short GetLastVisibleRow(IAlarmScrollingHelper ilp, IGlobalContext GlobalContext)
        {
            short result = 0;
            short helper1 = 0;
            short d = 0;
            // Example: ilv 120, 10 visible rows and first visible row 115 give d = 120, min(120,
            // 10) = 10 and min(120, 125) = 120, so the last row is 119. With ilv 0 the result is
            // -1.
            d = __ConversionFunctions.DINT_TO_INT(this.ilv);
            helper1 = Math.Min(d, ilp.__getCountVisibleRowsForChecksum(GlobalContext));
            helper1 = ((short)(Math.Min(d, ((short)((helper1 + ilp.__getFirstVisibleRow(GlobalContext))))) 
                        - 1));
            result = helper1;
            return result;
        }
        
        public virtual IAlarmMetaObjectStub3 GetAlarmMetaObjectStub(short eyp, short ua, IGlobalContext GlobalContext)
        {
            IAlarmMetaObjectStub3 result = null;
            // Only eyp selects the element, matching IsValidIndex. An eyp past ill.Length throws
            // even if IsValidIndex accepted it against eoy.
            result = this.ill[eyp];
            return result;
        }
        
        public virtual short iln(IGlobalContext GlobalContext)
        {
            short result = 0;
            result = __ConversionFunctions.DINT_TO_INT(this.ilv);
            return result;
        }
        
        public override void alb(IGlobalContext GlobalContext)
        {
        }
        
        public virtual short ilo(IAlarmScrollingHelper ilp, short fgm, IGlobalContext GlobalContext)
        {
            short result = 0;
            // fgm is not used, so the result always comes from ilv through GetLastVisibleRow.
            result = this.GetLastVisibleRow(ilp, GlobalContext);
            return result;
        }
    }
}
