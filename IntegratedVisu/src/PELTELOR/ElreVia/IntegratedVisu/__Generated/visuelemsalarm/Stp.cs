/*
 * Serves alarm stubs from the Stc array and keeps two extra values beside ste: a total row count
 * stv and a short stw. Rows are addressed by kwg alone and bounded by ste. sgp and the last
 * visible row are computed from stv, so scrolling follows the total while lookups stay within the
 * ste entries. SetTotalCountRows and sts store stv and stw; stt reads stw back.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm
{
    public class Stp : Stc, Sgo, PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IAlarmDataBlock2, PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IAlarmDataBlockBase2, Stq, PELTELOR.ElreVia.ConvertedIECCode.IGenericSetterProvider
    {
        /// <summary>
        /// Total row count; SetTotalCountRows sets it, sgp returns it, and sgq uses it.
        /// </summary>
        public int stv;
        /// <summary>
        /// sts stores this value and stt returns it; nothing else here reads it.
        /// </summary>
        public short stw;
        public Stp(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) : base(GlobalContext)
        {
            __GlobalContext context = (__GlobalContext)GlobalContext;
            arm(false, false, GlobalContext);
        }

        public override void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            base.__init(GlobalContext);
            __GlobalContext context = (__GlobalContext)GlobalContext;
            stv = 0;
            stw = 0;
        }

        public override object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext context = (__GlobalContext)GlobalContext;
            Stp copy = new Stp(GlobalContext);
            copy.__MOVE(this, GlobalContext);
            return copy;
        }

        public override void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            Stp source = (Stp)obj;
            std = source.std;
            // std is shared by reference with the source, while the three counts are copied by
            // value.
            ste = source.ste;
            stv = source.stv;
            stw = source.stw;
        }

        public void SetValueGeneric(string key, object value)
        {
            try
            {
                string lowerKey = key.ToLowerInvariant();
            }
            catch (System.Exception ex)
            {
                object[] parts = new object[4];
                parts[0] = "Invalid assignment: key = ";
                parts[1] = key;
                parts[2] = ", value = ";
                parts[3] = value;
                System.Console.WriteLine(string.Concat(parts));
                System.Console.WriteLine(ex.StackTrace);
            }
        }

        public override bool arm(bool dbd, bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __init(GlobalContext);
            bool result = false;
            return result;
        }

        public virtual void Swap(short stm, short stn, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
        }

        public virtual bool IsValidIndex(short kwg, short ua, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            bool result = false;
            // ua plays no part here, unlike in Stb; for example, kwg 7 with ste 8 is valid
            // whatever ua is.
            result = kwg < ste;
            return result;
        }

        public virtual int sgp(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            int result = 0;
            result = stv;
            return result;
        }

        public virtual PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IAlarmMetaObjectStub3 GetAlarmMetaObjectStub(short kwg, short ua, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IAlarmMetaObjectStub3 stub = null;
            // The index is kwg alone, which matches the check in IsValidIndex.
            stub = std[(int)kwg];
            return stub;
        }

        public virtual short GetLastVisibleRow(PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IAlarmScrollingHelper sgr, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            short result = 0;
            short rowCount = 0;
            // stv is converted to a short and passed on, but sgq replaces its count argument with
            // stv anyway.
            rowCount = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DINT_TO_INT(stv);
            result = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DINT_TO_INT(sgq((PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IAlarmScrollingHelper3)sgr, rowCount, GlobalContext));
            return result;
        }

        public virtual int sgq(PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IAlarmScrollingHelper3 sgr, int omo, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            int result = 0;
            int lastRow = 0;
            // Because omo is overwritten, every caller gets a result based on stv. For example,
            // stv 200, 20 visible rows and first row 190 give min(200,20)=20, then
            // min(200,210)-1=199. With stv 0 and a non-negative first row the result is -1.
            omo = stv;
            lastRow = System.Math.Min(omo, (int)((PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IAlarmScrollingHelper)sgr).__getCountVisibleRowsForChecksum(GlobalContext));
            lastRow = System.Math.Min(omo, lastRow + sgr.__getFirstVisibleRow2(GlobalContext)) - 1;
            result = lastRow;
            return result;
        }

        public virtual bool sts(short str, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            bool result = false;
            stw = str;
            return result;
        }

        public virtual short stt(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            short result = 0;
            short value = 0;
            value = stw;
            result = value;
            return result;
        }

        public override void alb(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
        }

        public virtual bool SetTotalCountRows(int iwh, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            bool result = false;
            // Returns false; its only effect is storing the total in stv, which sgp and sgq then
            // use.
            stv = iwh;
            return result;
        }
    }
}
