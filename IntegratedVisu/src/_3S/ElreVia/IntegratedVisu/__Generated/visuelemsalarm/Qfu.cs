/*
 * Qfu extends Qfv with row access, row swapping and the last-visible-row calculation over the
 * inherited alarm array qfw and row count ivq. Callers check a position with IsValidIndex against
 * ivq before reading it with GetAlarmMetaObjectStub. GetLastVisibleRow combines GetCountRows with
 * a scrolling helper through puk. A copy from __getDeepCopy shares the same qfw array, because
 * __MOVE assigns the reference.
 */
namespace _3S.ElreVia.IntegratedVisu.__Generated.visuelemsalarm
{
	using System;
	
	
	public class Qfu : _3S.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.Qfv, _3S.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.Pui, _3S.ElreVia.VisuInterfaceExtensions.AlarmTable.IAlarmDataBlock2, _3S.ElreVia.VisuInterfaceExtensions.AlarmTable.IAlarmDataBlockBase2, _3S.ElreVia.ConvertedIECCode.IGenericSetterProvider
	{
		public Qfu(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) : 
				base(GlobalContext)
		{
            __GlobalContext f = ((__GlobalContext)(GlobalContext));
			this.arm(false, false, GlobalContext);
		}
		
		public override void __init(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			base.__init(GlobalContext);
            __GlobalContext f = ((__GlobalContext)(GlobalContext));
		}
		
		public override object __getDeepCopy(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
            __GlobalContext f = ((__GlobalContext)(GlobalContext));
			_3S.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.Qfu i = new _3S.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.Qfu(GlobalContext);
			i.__MOVE(this, GlobalContext);
			return i;
		}
		
		public override void __MOVE(object obj, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
            __GlobalContext f = ((__GlobalContext)(GlobalContext));
			_3S.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.Qfu tmp = ((_3S.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.Qfu)(obj));
			this.qfw = tmp.qfw;
			this.ivq = tmp.ivq;
		}
		
		public void SetValueGeneric(string key, object value)
		{
			try
			{
				// The lowered key is discarded and nothing is assigned. The catch runs only when
				// ToLowerInvariant throws, as for a null key, and then writes the key, the value
				// and the stack trace to the console.
				key.ToLowerInvariant();
			}
			catch (System.Exception exc)
			{
				object[] parts = new object[4];
				parts[0] = "Invalid assignment: key = ";
				parts[1] = key;
				parts[2] = ", value = ";
				parts[3] = value;
				System.Object[] tmp38 = ((object[])(parts));
				System.Console.WriteLine(string.Concat(tmp38));
				System.Console.WriteLine(exc.StackTrace);
			}
		}
		
		public override bool arm(bool cqm, bool baj, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
            __GlobalContext f = ((__GlobalContext)(GlobalContext));
			this.__init(GlobalContext);
			bool ret = false;
			return ret;
		}
		
		public override void alb(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
            __GlobalContext f = ((__GlobalContext)(GlobalContext));
			return;
		}
		
		public virtual int puj(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
            __GlobalContext f = ((__GlobalContext)(GlobalContext));
			int ret = 0;
			ret = this.GetCountRows(GlobalContext);
			return ret;
		}
		
		public virtual int puk(_3S.ElreVia.VisuInterfaceExtensions.AlarmTable.IAlarmScrollingHelper3 pul, int mhb, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
            __GlobalContext f = ((__GlobalContext)(GlobalContext));
			int ret = 0;
			int maxFromScrollingHelper = 0;
			// Takes the smaller of the row count and the helper's count of visible rows, read
			// through the IAlarmScrollingHelper cast.
			maxFromScrollingHelper = _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_DINT(System.Math.Min(_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DINT_TO_INT(mhb), ((_3S.ElreVia.VisuInterfaceExtensions.AlarmTable.IAlarmScrollingHelper)(pul)).__getCountVisibleRowsForChecksum(GlobalContext)));
			// Adds the first visible row, caps the sum at the row count and subtracts one.
			// Example: 20 rows, 8 visible, first visible 5 gives min(20, 13) - 1 = 12. With 10
			// rows it gives 9, and with no rows it gives -1.
			maxFromScrollingHelper = (System.Math.Min(mhb, (maxFromScrollingHelper + pul.__getFirstVisibleRow2(GlobalContext))) - 1);
			ret = maxFromScrollingHelper;
			return ret;
		}
		
		public virtual bool SetTotalCountRows(int hci, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
            __GlobalContext f = ((__GlobalContext)(GlobalContext));
			// hci is not stored and the result is false in every case; ivq changes only through
			// SetCountRows.
			bool ret = false;
			return ret;
		}
		
		public virtual void Swap(short qgd, short qge, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
            __GlobalContext f = ((__GlobalContext)(GlobalContext));
			_3S.ElreVia.VisuInterfaceExtensions.AlarmTable.IAlarmMetaObjectStub3 ams = null;
			// Exchanges the two entries in place through a temporary. Equal indices leave the
			// array unchanged, and an index outside qfw throws IndexOutOfRangeException.
			ams = this.qfw[((int)(qgd))];
			this.qfw[((int)(qgd))] = this.qfw[((int)(qge))];
			this.qfw[((int)(qge))] = ams;
		}
		
		public virtual short GetLastVisibleRow(_3S.ElreVia.VisuInterfaceExtensions.AlarmTable.IAlarmScrollingHelper pul, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
            __GlobalContext f = ((__GlobalContext)(GlobalContext));
			short ret = 0;
			short countRows = 0;
			countRows = this.GetCountRows(GlobalContext);
			// pul must also implement IAlarmScrollingHelper3, or the cast throws. The result of
			// puk is narrowed back to short.
			ret = _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DINT_TO_INT(this.puk(((_3S.ElreVia.VisuInterfaceExtensions.AlarmTable.IAlarmScrollingHelper3)(pul)), _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_DINT(countRows), GlobalContext));
			return ret;
		}
		
		public virtual _3S.ElreVia.VisuInterfaceExtensions.AlarmTable.IAlarmMetaObjectStub3 GetAlarmMetaObjectStub(short jap, short ua, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
            __GlobalContext f = ((__GlobalContext)(GlobalContext));
			_3S.ElreVia.VisuInterfaceExtensions.AlarmTable.IAlarmMetaObjectStub3 ret = null;
			// The short sum is computed as int, and nothing here checks bounds. Example: jap 3 and
			// ua 10 read qfw[13].
			ret = this.qfw[(ua + jap)];
			return ret;
		}
		
		public virtual bool IsValidIndex(short jap, short ua, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
            __GlobalContext f = ((__GlobalContext)(GlobalContext));
			bool ret = false;
			// The limit is ivq, not the array length, so ivq must not exceed qfw's size for a true
			// result to be readable. With 3 and 10, the result is true only when ivq is at least
			// 14.
			ret = (jap + ua) < this.ivq;
			return ret;
		}
	}
}
