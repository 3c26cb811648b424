/*
 * Serves alarm stubs from the array held in Stc, addressing a row by the sum of two short indices,
 * and can reorder that array in place with Swap. The bound for lookups and the input for the last
 * visible row are both ste, the value last set through SetCountRows. Callers must keep ste within
 * the length of the array given to SetActiveAlarms. GetLastVisibleRow passes that count to sgq,
 * which clips the visible window against the scrolling helper.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm
{
    public class Stb : Stc, Sgo, PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IAlarmDataBlock2, PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IAlarmDataBlockBase2, PELTELOR.ElreVia.ConvertedIECCode.IGenericSetterProvider
    {
        public Stb(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) : base(GlobalContext)
        {
            __GlobalContext context = (__GlobalContext)GlobalContext;
            arm(false, false, GlobalContext);
        }

        public override void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            base.__init(GlobalContext);
            __GlobalContext context = (__GlobalContext)GlobalContext;
        }

        public override object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext context = (__GlobalContext)GlobalContext;
            Stb copy = new Stb(GlobalContext);
            copy.__MOVE(this, GlobalContext);
            return copy;
        }

        public override void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            Stb source = (Stb)obj;
            // std is an array reference, so the copy and the source share one array, and a Swap on
            // either reorders both.
            std = source.std;
            ste = source.ste;
        }

        public void SetValueGeneric(string key, object value)
        {
            // Only the key conversion runs inside the try. A failure there, such as a null key
            // making ToLowerInvariant throw, is written to the console with the key, value and
            // stack trace and is not propagated.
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

        public override void alb(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
        }

        /// <summary>
        /// Only the upper bound is tested; for example, kwg 3 with ua 5 against ste 10 gives 8 &lt;
        /// 10, so the result is true.
        /// </summary>
        public virtual bool IsValidIndex(short kwg, short ua, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            bool result = false;
            result = kwg + ua < ste;
            return result;
        }

        public virtual bool SetTotalCountRows(int iwh, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            bool result = false;
            return result;
        }

        /// <summary>
        /// Exchanges the two entries in place; both indices must lie within std, and every holder
        /// of this array sees the change.
        /// </summary>
        public virtual void Swap(short stm, short stn, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IAlarmMetaObjectStub3 temp = null;
            temp = std[(int)stm];
            std[(int)stm] = std[(int)stn];
            std[(int)stn] = temp;
        }

        public virtual short GetLastVisibleRow(PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IAlarmScrollingHelper sgr, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            short result = 0;
            short rowCount = 0;
            rowCount = GetCountRows(GlobalContext);
            // The short count is converted to a double integer for sgq, and the result is
            // converted back to a short.
            result = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DINT_TO_INT(sgq((PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IAlarmScrollingHelper3)sgr, PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_DINT(rowCount), GlobalContext));
            return result;
        }

        public virtual PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IAlarmMetaObjectStub3 GetAlarmMetaObjectStub(short kwg, short ua, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IAlarmMetaObjectStub3 stub = null;
            // Uses the same sum as IsValidIndex, so a pair that passed that check reads within the
            // first ste entries.
            stub = std[(int)ua + (int)kwg];
            return stub;
        }

        public virtual int sgp(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            int result = 0;
            // Reports ste, the same count as GetCountRows, as an int.
            result = GetCountRows(GlobalContext);
            return result;
        }

        public virtual int sgq(PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IAlarmScrollingHelper3 sgr, int omo, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            int result = 0;
            int lastRow = 0;
            // Size of the visible window: the smaller of the row count and the helper's visible
            // row count.
            lastRow = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_DINT(System.Math.Min(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DINT_TO_INT(omo), ((PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IAlarmScrollingHelper)sgr).__getCountVisibleRowsForChecksum(GlobalContext)));
            // Adds the first visible row, clips the sum to the row count and subtracts one to get
            // the last row index. For example, 50 rows, 10 visible and first row 45 give
            // min(50,10)=10, then min(50,55)-1=49; with first row 5 the result is 14. With no rows
            // and a non-negative first row the result is -1.
            lastRow = System.Math.Min(omo, lastRow + sgr.__getFirstVisibleRow2(GlobalContext)) - 1;
            result = lastRow;
            return result;
        }
    }
}
