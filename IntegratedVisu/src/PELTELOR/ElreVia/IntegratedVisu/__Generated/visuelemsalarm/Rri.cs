/*
 * Runs an alarm table element. Each Update cycle reads user input, pages and scrolls a row view
 * held in rvb, and keeps selection and scroll state in the hvc record. It talks to an element-call
 * target through the single bff parameter block: bff.CallType is set before every ElementCall, and
 * the results are read back from the same object. Construction calls Activate, which calls __init
 * to build every member. __getDeepCopy builds a fresh instance and then overwrites it with __MOVE.
 * shl compares current values with the snapshot in hvc.nqw to pick a repaint kind, and stores that
 * kind in hvc.nqw.rxe, where the next shl call reads it.
 */
using System.Drawing.Imaging;
using System.Windows.Forms;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.VisuGenerated;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
using PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable;
using Fe = PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle;
using V = PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm
{
	public partial class Rri
		: PositionedVisualElement, IVisualElementIEC, IVisualElementIEC2, Cqb, IElementLayoutHandler, Rvp, Ix, IClientManagerListener, IElementHost, Hqh
	{
		/// <summary>
		/// Shared parameter block for every ElementCall in this class. Its CallType, Index and
		/// pending flags are set just before each call, and its outputs are read straight after.
		/// </summary>
		public AlarmTableElementCallParam bff;
		public Rvc rvb;
		public Rzj hxq;
		public long sbs;
		public Rwh hvc;
		public int hwv;
		public short qbh;
		public int qbi;
		/// <summary>
		/// Eleven cell configurations. Update indexes them directly by hvc.rwi when rwi is in
		/// neither of the other two ranges it checks.
		/// </summary>
		public Scf[] sbt;
		public Sbv sbu;
		/// <summary>
		/// Nine cell configurations. Update indexes them by hvc.rwi minus 102 when rwi lies between
		/// Qfk.rtw and Qfk.rtx.
		/// </summary>
		public Sbv[] sdm;
		public Sdo sdn;
		public Sdq sdp;
		public Sds sdr;
		public Sdu sdt;
		public Sdw sdv;
		public Sea sdz;
		public Sec seb;
		public Seg lac;
		public bool kzz;
		public ChildSlots kwe;
		public short sek;
		public int sel;
		public __IecString sem;
		public bool sen;
		/// <summary>
		/// 201-element char buffer sized in __init.
		/// </summary>
		public char[] seo;
		public Rvp sep;
		public IClientManagerListener mgg;
		public short kvr;
		public ElementText seq;
		/// <summary>
		/// Ten rectangles, each created individually in __init after the array is made.
		/// </summary>
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle[] ser;
		public ElementLayer2 lbt;
		public ElementLayer2 lbu;
		public ElementLayer2 lbv;
		public ElementLayer2 ses;
		public ElementLayer2 iex;
		public ElementLayer2 lca;
		/// <summary>
		/// Six layers, filled from the __getDeepCopy results of lbt, lbu, lbv, ses, iex and lca in
		/// that order, not from the layer fields themselves.
		/// </summary>
		public IPaintable[] set;
		public Cqe iew;
		public ScrollValueProvider idy;
		public Hxw iet;
		/// <summary>
		/// One-entry array holding the __getDeepCopy result of iet.
		/// </summary>
		public Euy[] seu;
		/// <summary>
		/// Starts true in __init and is set to false at the end of every Update.
		/// </summary>
		public bool sev;
		/// <summary>
		/// Countdown used by shl. It is decremented on each running call and floored at 0, and shl
		/// can only choose a partial repaint kind while it is 0 or below.
		/// </summary>
		public short sew;
		public short sex;
		public long sey;
		/// <summary>
		/// Together with sfa, receives FlagShortB and IsFlagC from bff after the kwv element call
		/// in Update.
		/// </summary>
		public short sez;
		public bool sfa;
		public int sfb;
		public int sfc;
		public __IecString qjl;
		public __IecString qjm;
		public Sfx sfw;
		public short ldl;
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint hfe;
		public TextStyle hfl;
		public ElementTransform hfm;
		public DualElement hfv;
		
		/// <summary>
		/// Calling Activate from the constructor means every field is built by __init before the
		/// constructor returns.
		/// </summary>
		public Rri (IGlobalContext GlobalContext)
			: base(GlobalContext)
		{
			__GlobalContext ___globalContext = (__GlobalContext)GlobalContext;
			Activate(false, false, GlobalContext);
		}
		
		/// <summary>
		/// Calls base.__init first, so the inherited state exists before this class's members are
		/// built. Then each field gets its starting value: -1 marks "none" for hwv and qbi, for
		/// example.
		/// </summary>
		public override void __init(IGlobalContext GlobalContext)
		{
			base.__init(GlobalContext);
			__GlobalContext ___globalContext = (__GlobalContext)GlobalContext;
			
			bff = new AlarmTableElementCallParam(GlobalContext);
			
			rvb = new Rvc(GlobalContext);
			
			hxq = new Rzj(GlobalContext);
			
			sbs = (long)(16);
			
			hvc = new Rwh(GlobalContext);
			
			hwv = (int)(-1);
			
			qbh = (short)(0);
			
			qbi = (int)(-1);
			
			#region Init array sbt
			// Every array is built the same way: a one-entry lengths array gives the single
			// dimension, and __ArrayCopy creates the array from it.
			int[] sbt_arrayLengths = new int[1];
			sbt_arrayLengths[0] = (int)(11);
			sbt = __ArrayCopy.__CREATE_45(sbt_arrayLengths, GlobalContext);
			#endregion
			
			sbu = new Sbv(GlobalContext);
			
			#region Init array sdm
			int[] sdm_arrayLengths = new int[1];
			sdm_arrayLengths[0] = (int)(9);
			sdm = __ArrayCopy.__CREATE_46(sdm_arrayLengths, GlobalContext);
			// The loop bound of 9 must match the length given to __CREATE_46, because each slot is
			// filled with its own Sbv instance.
			for(int il_8=0;il_8<9;il_8++)
			{
				sdm[il_8] = new Sbv(GlobalContext);
			}
			#endregion
			
			sdn = new Sdo(GlobalContext);
			
			sdp = new Sdq(GlobalContext);
			
			sdr = new Sds(GlobalContext);
			
			sdt = new Sdu(GlobalContext);
			
			sdv = new Sdw(GlobalContext);
			
			sdz = new Sea(GlobalContext);
			
			seb = new Sec(GlobalContext);
			
			lac = new Seg(GlobalContext);
			
			kzz = (bool)(false);
			
			kwe = new ChildSlots(GlobalContext);
			
			sek = (short)(0);
			
			sel = (int)(0);
			
			#region Init STRING sem
			sem = new __IecString();
			#endregion
			
			sen = (bool)(false);
			
			#region Init array seo
			int[] seo_arrayLengths = new int[1];
			seo_arrayLengths[0] = (int)(201);
			seo = __ArrayCopy.__CREATE_23(seo_arrayLengths, GlobalContext);
			#endregion
			
			// Both interface-typed fields point back to this instance.
			sep = this;
			
			mgg = this;
			
			kvr = (short)(0);
			
			seq = new ElementText(GlobalContext);
			
			#region Init array ser
			int[] ser_arrayLengths = new int[1];
			ser_arrayLengths[0] = 10;
			ser = __ArrayCopy.__CREATE_5(ser_arrayLengths, GlobalContext);
			for(int il_9=0;il_9<10;il_9++)
			{
				ser[il_9] = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
			}
			#endregion
			
			lbt = new ElementLayer2(GlobalContext);
			
			lbu = new ElementLayer2(GlobalContext);
			
			lbv = new ElementLayer2(GlobalContext);
			
			ses = new ElementLayer2(GlobalContext);
			
			iex = new ElementLayer2(GlobalContext);
			
			lca = new ElementLayer2(GlobalContext);
			
			#region Init array set
			int[] set_arrayLengths = new int[1];
			set_arrayLengths[0] = (int)(6);
			set = __ArrayCopy.__CREATE_29(set_arrayLengths, GlobalContext);
			// Entries 0 to 5 follow the order of the six layer fields. Code that indexes set
			// relies on this order.
			set[(int)(0)] = (ElementLayer2)lbt.__getDeepCopy(GlobalContext);
			set[(int)(1)] = (ElementLayer2)lbu.__getDeepCopy(GlobalContext);
			set[(int)(2)] = (ElementLayer2)lbv.__getDeepCopy(GlobalContext);
			set[(int)(3)] = (ElementLayer2)ses.__getDeepCopy(GlobalContext);
			set[(int)(4)] = (ElementLayer2)iex.__getDeepCopy(GlobalContext);
			set[(int)(5)] = (ElementLayer2)lca.__getDeepCopy(GlobalContext);
			#endregion
			
			// iew, hfm and hfv start as null. __MOVE copies them by reference.
			iew = null;
			
			idy = new ScrollValueProvider(GlobalContext);
			
			iet = new Hxw(GlobalContext);
			
			#region Init array seu
			int[] seu_arrayLengths = new int[1];
			// Length 0+1 gives the one entry filled just below.
			seu_arrayLengths[0] = 0+1;
			seu = __ArrayCopy.__CREATE_27(seu_arrayLengths, GlobalContext);
			seu[(int)(0)] = (Hxw)iet.__getDeepCopy(GlobalContext);
			#endregion
			
			sev = (bool)(true);
			
			sew = (short)(0);
			
			sex = (short)(0);
			
			sey = (long)(0);
			
			sez = (short)(0);
			
			sfa = (bool)(false);
			
			sfb = (int)(200);
			
			sfc = (int)(10);
			
			#region Init STRING qjl
			qjl = new __IecString("");
			#endregion
			
			#region Init STRING qjm
			qjm = new __IecString();
			#endregion
			
			sfw = new Sfx(GlobalContext);
			
			ldl = (short)(0);
			
			hfe = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
			
			// Takes the text style object from the global context instead of creating a new one.
			hfl = ___globalContext.Visuelembase.Commands.Texts;
			
			hfm = null;
			
			hfv = null;
		}
		
		/// <summary>
		/// The new instance has already run its full __init. __MOVE then replaces its state with
		/// this instance's values.
		/// </summary>
		public override object __getDeepCopy(IGlobalContext GlobalContext)
		{
			__GlobalContext ___globalContext = (__GlobalContext)GlobalContext;
			Rri result = new Rri(GlobalContext);
			result.__MOVE(this, GlobalContext);
			return result;
		}
		
		/// <summary>
		/// Value fields are assigned directly, and most object members get a deep copy. Arrays are
		/// moved element by element into the target's existing arrays, so those arrays must already
		/// have the lengths set in __init. Strings are moved in place. Data, Visualisation, Owner,
		/// sep, mgg, iew, hfl, hfm and hfv are plain reference assignments, so the copy shares
		/// those objects with the source.
		/// </summary>
		public override void __MOVE(object obj, IGlobalContext GlobalContext)
		{
			Rri source = (Rri)obj;
			Data = source.Data;
			StaticStateSet = source.StaticStateSet;
			IsEnabled = source.IsEnabled;
			LineWidth = source.LineWidth;
			Visualisation = source.Visualisation;
			LastIndex = source.LastIndex;
			Owner = source.Owner;
			Position = (ShapePoint)source.Position.__getDeepCopy(GlobalContext);
			Bounds = (ChildSlots)source.Bounds.__getDeepCopy(GlobalContext);
			bff = (AlarmTableElementCallParam)source.bff.__getDeepCopy(GlobalContext);
			rvb = (Rvc)source.rvb.__getDeepCopy(GlobalContext);
			hxq = (Rzj)source.hxq.__getDeepCopy(GlobalContext);
			sbs = source.sbs;
			hvc = (Rwh)source.hvc.__getDeepCopy(GlobalContext);
			hwv = source.hwv;
			qbh = source.qbh;
			qbi = source.qbi;
			__ArrayCopy.__MOVE(source.sbt, sbt, GlobalContext);
			sbu = (Sbv)source.sbu.__getDeepCopy(GlobalContext);
			__ArrayCopy.__MOVE(source.sdm, sdm, GlobalContext);
			sdn = (Sdo)source.sdn.__getDeepCopy(GlobalContext);
			sdp = (Sdq)source.sdp.__getDeepCopy(GlobalContext);
			sdr = (Sds)source.sdr.__getDeepCopy(GlobalContext);
			sdt = (Sdu)source.sdt.__getDeepCopy(GlobalContext);
			sdv = (Sdw)source.sdv.__getDeepCopy(GlobalContext);
			sdz = (Sea)source.sdz.__getDeepCopy(GlobalContext);
			seb = (Sec)source.seb.__getDeepCopy(GlobalContext);
			lac = (Seg)source.lac.__getDeepCopy(GlobalContext);
			kzz = source.kzz;
			kwe = (ChildSlots)source.kwe.__getDeepCopy(GlobalContext);
			sek = source.sek;
			sel = source.sel;
			sem.__MOVE(source.sem);
			sen = source.sen;
			__ArrayCopy.__MOVE(source.seo, seo, GlobalContext);
			sep = source.sep;
			mgg = source.mgg;
			kvr = source.kvr;
			seq = (ElementText)source.seq.__getDeepCopy(GlobalContext);
			__ArrayCopy.__MOVE(source.ser, ser, GlobalContext);
			lbt = (ElementLayer2)source.lbt.__getDeepCopy(GlobalContext);
			lbu = (ElementLayer2)source.lbu.__getDeepCopy(GlobalContext);
			lbv = (ElementLayer2)source.lbv.__getDeepCopy(GlobalContext);
			ses = (ElementLayer2)source.ses.__getDeepCopy(GlobalContext);
			iex = (ElementLayer2)source.iex.__getDeepCopy(GlobalContext);
			lca = (ElementLayer2)source.lca.__getDeepCopy(GlobalContext);
			__ArrayCopy.__MOVE(source.set, set, GlobalContext);
			iew = source.iew;
			idy = (ScrollValueProvider)source.idy.__getDeepCopy(GlobalContext);
			iet = (Hxw)source.iet.__getDeepCopy(GlobalContext);
			__ArrayCopy.__MOVE(source.seu, seu, GlobalContext);
			sev = source.sev;
			sew = source.sew;
			sex = source.sex;
			sey = source.sey;
			sez = source.sez;
			sfa = source.sfa;
			sfb = source.sfb;
			sfc = source.sfc;
			qjl.__MOVE(source.qjl);
			qjm.__MOVE(source.qjm);
			sfw = (Sfx)source.sfw.__getDeepCopy(GlobalContext);
			ldl = source.ldl;
			hfe = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)source.hfe.__getDeepCopy(GlobalContext);
			hfl = source.hfl;
			hfm = source.hfm;
			hfv = source.hfv;
		}
		
		/// <summary>
		/// Only runs __init. The result is always false.
		/// </summary>
		public override bool Activate(bool bIsMain, bool bCreateInstances, IGlobalContext GlobalContext)
		{
			__init(GlobalContext);
			bool _m_bSuccessfull = false;
			return _m_bSuccessfull;
		}
		
		/// <summary>
		/// Runs one cycle for the table. It handles paging and resize, then reads user input
		/// through ske. Next it makes the row-fetch call (rtf) and the write-back call (kwv) on the
		/// element-call target. It ends by refreshing row counts and repaint state. The return
		/// value is always false.
		/// </summary>
		public override bool Update(IGlobalContext GlobalContext)
		{
			__GlobalContext ___globalContext = (__GlobalContext)GlobalContext;
			bool _m_bSuccessfull = false;
			int nCountRows=-1;
			bool bAlarmTableChanged=false;
			bool bSelectedLineChanged=false;
			short nProcessedUserInput=(short)0;
			bool bValueChanged=false;
			short relativeIndex=(short)0;
			bool bUpdateRequired=false;
			Sgs alarmDataBlock=null;
			int nRows=0;
			Scf alarmTableCellConfig=null;
			ElementBase2 selectedSingleAlarmGrc=null;
			int fromRow=0;
			int savedScrollState=0;
			short nSelectedAlarmState=(short)0;
			short nSelectedAlarmSeverity=(short)0;
			int savedFirstVisibleRow=0;
			int savedSelectedRow=0;
			bool bButtonForAllAndKey=false;
			bool bButtonForAllAndKeyReleased=false;
			
			// When hvc.ryl.ryv is set, rvb is re-sized from the data block's row count before
			// anything else runs.
			if(hvc.ryl.ryv)
			{
				alarmDataBlock=sjr(GlobalContext);
				rvb.sbn(alarmDataBlock.sgt(GlobalContext), sro(GlobalContext), GlobalContext);
			}
			
			// Element calls are made only while the visualisation is running and a call target
			// exists.
			if(___globalContext.Visuelembase.Commands.IsRunning & !(shr(GlobalContext) == ___globalContext.Visuelembase.Constants2.NullObject))
			{
				(bff.CallType) = ___globalContext.Visuelemsalarm.Qfk.rtd;
				(shr(GlobalContext)).ElementCall(this, Visualisation, bff, GlobalContext);
			}
			
			snx(GlobalContext);
			
			// Edge detection against the hvc.nqw snapshot. "AndKey" is true on the cycle where
			// ryl.rxd becomes true. "Released" is true on the cycle where ryl.rxd goes from true
			// (in nqw) to false.
			bButtonForAllAndKey=hvc.ryl.rxd & !(hvc.nqw.rxd);
			
			bButtonForAllAndKeyReleased=!(hvc.ryl.rxd) & hvc.nqw.rxd;
			// spk(true) and spk(false) bracket rvb.saw under the same condition, so the two calls
			// always come as a pair.
			if(bButtonForAllAndKeyReleased & rwb(GlobalContext))
			{
				spk(true, GlobalContext);
			}
			
			rvb.saw(GlobalContext);
			
			if(bButtonForAllAndKeyReleased & rwb(GlobalContext))
			{
				spk(false, GlobalContext);
			}
			
			ljf(GlobalContext);
			
			if(!(hvc.ryl.rxd))
			{
				sum(GlobalContext);
			}
			
			if(!(hvc.rwx))
			{
				sox(GlobalContext);
				hvc.rwx = (bool)(true);
			}
			
			ssc(GlobalContext);
			
			nProcessedUserInput = (short)(0);
			
			if(___globalContext.Visuelembase.Commands.IsRunning)
			{
				nProcessedUserInput = ske(GlobalContext);
			}
			
			rvb.Update(GlobalContext);
			
			// A zero in rws.kyu clears kys and kyv.vg.
			if(hvc.rws.kyu == 0)
			{
				hvc.rws.kys = (short)(0);
				hvc.ryl.kyv.vg=0;
			}
			
			alarmDataBlock = sjr(GlobalContext);
			if(!(alarmDataBlock == ___globalContext.Visuelembase.Constants2.NullObject))
			{
				nRows = alarmDataBlock.sgt(GlobalContext);
				// Pulls the view back when the first visible row is past the end. For example,
				// with 5 rows and first visible row 7, svq and lrv run. A first visible row of 0
				// or an empty block leaves the view as it is.
				if((nRows > (int)(0)) & (rvb.__getFirstVisibleRow2(GlobalContext) > (int)(0)) & rvb.__getFirstVisibleRow2(GlobalContext) >= nRows)
				{
					svq(alarmDataBlock, GlobalContext);
					lrv(GlobalContext);
				}
			}
			
			// Passes the offset between rvb's first visible row and sbb, narrowed from DINT to
			// INT.
			snt((short)(__ConversionFunctions.DINT_TO_INT((rvb.__getFirstVisibleRow2(GlobalContext) - rvb.sbb(GlobalContext)))), GlobalContext);
			
			// ske's result chooses the handling below. A result of 2 resets the row ids, the
			// selections and the first visible row, and switches bff into history mode. A result
			// of 3 clears the selections and reloads. A result of 0 only reloads when the row
			// count changed. A result of 1 is handled further down.
			if(nProcessedUserInput == 2)
			{
				hvc.rxs.rxy = (short)(0);
				hvc.rxs.rxu = (short)(0);
				son((int)(-1), GlobalContext);
				svt((int)(-1), GlobalContext);
				rvb.__setFirstVisibleRow2((int)(0), GlobalContext);
				(bff.HistoryMode) = true;
				sum(GlobalContext);
				lrv(GlobalContext);
			}
			else if(nProcessedUserInput == 3)
			{
				skj((int)(0), GlobalContext);
				son((int)(-1), GlobalContext);
				svt((int)(-1), GlobalContext);
				spi(GlobalContext);
				hvc.rws.kys = (short)(0);
				hvc.ryl.kyv.vg=0;
				srq(GlobalContext);
				lrv(GlobalContext);
			}
			else if(nProcessedUserInput == 0)
			{
				alarmDataBlock = sjr(GlobalContext);
				if((!(alarmDataBlock == ___globalContext.Visuelembase.Constants2.NullObject)) && (alarmDataBlock as IAlarmDataBlockBase2).HasAlarms(GlobalContext))
				{
					// hvc.ryl.ryx remembers the last row count seen, so srq runs only once per
					// change in count.
					if(!((hvc.ryl.ryx == ((alarmDataBlock as IAlarmDataBlockBase2).GetCountRows(GlobalContext)))))
					{
						hvc.ryl.ryx = ((alarmDataBlock as IAlarmDataBlockBase2).GetCountRows(GlobalContext));
						srq(GlobalContext);
					}
				}
			}
			
			// Uses non-short-circuit &, so ssk, the first visible row and sma are all evaluated on
			// every cycle.
			bValueChanged=(nProcessedUserInput == 1) & ssk(GlobalContext) & rvb.__getFirstVisibleRow2(GlobalContext) < hvc.rxs.rxy & sma(GlobalContext) < 0;
			if(bValueChanged)
			{
				hvc.rxs.rxv = (bool)(false);
				snt((short)(0), GlobalContext);
				skj((int)(0), GlobalContext);
				hvc.rxs.rxy = (short)(0);
			}
			
			if(___globalContext.Visuelembase.Commands.IsRunning & !(shr(GlobalContext) == ___globalContext.Visuelembase.Constants2.NullObject))
			{
				if(nProcessedUserInput == 1)
				{
					(bff.CallType) = ___globalContext.Visuelemsalarm.Qfk.rte;
					(shr(GlobalContext)).ElementCall(this, Visualisation, bff, GlobalContext);
					// Counts new stored alarms since the last cycle. For example, a storage
					// counter of 12 against a stored 9 gives 3, and the stored value then becomes
					// 12.
					relativeIndex = (short)(__ConversionFunctions.DINT_TO_INT((bff.AlarmStorageCounter - hvc.nqw.rxo)));
					bSelectedLineChanged = !((0 == (int)(relativeIndex)));
					hvc.nqw.rxo = bff.AlarmStorageCounter;
					if(bSelectedLineChanged)
					{
						(hvc.rxs.rxy) = (short)((hvc.rxs.rxy + 1));
						if(!(ssk(GlobalContext)) & !(hvc.ryl.rxd))
						{
							skj((int)(0), GlobalContext);
							if(___globalContext.Visuelembase.IsMultiTouchEnabled(GlobalContext) & msg(GlobalContext))
							{
								hvc.rws.kys = (short)(0);
								hvc.ryl.kyv.vg=0;
								sum(GlobalContext);
							}
							
							srq(GlobalContext);
							hvc.rxs.rxv = (bool)(false);
						}
					}
				}
				
				// A new fetch index from svx is taken only on a history reset (input 2) or when
				// new alarms arrived together with input 1.
				bUpdateRequired=(nProcessedUserInput == 2) | ((nProcessedUserInput == 1) & bSelectedLineChanged);
				if(bUpdateRequired)
				{
					hvc.ryb = ___globalContext.Visuelemsalarm.svx(GlobalContext);
				}
				
				// hvc.rxq keeps the rtf call repeating on later cycles while the target reports a
				// read still pending.
				if(bUpdateRequired | hvc.rxq)
				{
					(bff.IsPendingRead) = hvc.rxq;
					(bff.Index) = hvc.ryb;
					(bff.CallType) = ___globalContext.Visuelemsalarm.Qfk.rtf;
					// Records the row count before the call. The difference after the call is the
					// number of rows added. For example, 40 before and 43 after shifts the first
					// visible row and the selection down by 3.
					fromRow = bff.CountRowsInAlarmStorage;
					(shr(GlobalContext)).ElementCall(this, Visualisation, bff, GlobalContext);
					hvc.rxq = (bool)(bff.IsPendingRead);
					if(!(hvc.rxq))
					{
						nCountRows = bff.CountRowsInAlarmStorage;
						if(ssk(GlobalContext) & bSelectedLineChanged)
						{
							relativeIndex = (short)(__ConversionFunctions.DINT_TO_INT((bff.CountRowsInAlarmStorage - fromRow)));
							skj((int)((rvb.__getFirstVisibleRow2(GlobalContext) + ((int)(relativeIndex)))), GlobalContext);
							rvb.sbf((int)((rvb.mwh(GlobalContext) + ((int)(relativeIndex)))), GlobalContext);
							selectedSingleAlarmGrc = rvb.sak(GlobalContext);
							// With rwu set, the scroll offset is the row shift multiplied by rvy.
							// Without it, the offset is the row shift itself.
							if(hvc.rws.rwu)
							{
								savedScrollState = ((int)(relativeIndex)) * rvy(GlobalContext);
							}
							else
							{
								savedScrollState = ((int)(relativeIndex));
							}
							
							(selectedSingleAlarmGrc.bab) = (float)(__ConversionFunctions.REAL_TO_DINT((selectedSingleAlarmGrc.bab)) + savedScrollState);
						}
						// The new row count is applied only after the read has finished.
						rvb.sbn(nCountRows, sro(GlobalContext), GlobalContext);
					}
				}
				
				// On release, hvc.ryl.rxd is forced true while the selected line, state and
				// severity are collected, and then cleared again. rwe receives the negated state,
				// so a state of 2 is passed as -2.
				if(bButtonForAllAndKeyReleased)
				{
					hvc.ryl.rxd = (bool)(true);
					snv(GlobalContext);
					ShortWrapper __nSelectedLine = new ShortWrapper((short)0);
					ShortWrapper __nSelectedAlarmState = new ShortWrapper((short)0);
					sig(hvc.rws.kys, __nSelectedLine, __nSelectedAlarmState, GlobalContext);
					nSelectedAlarmState = __nSelectedAlarmState.value;
					skf(GlobalContext);
					ShortWrapper __nSelectedCookie = new ShortWrapper((short)0);
					ShortWrapper __nSelectedAlarmSeverity = new ShortWrapper((short)0);
					ssv(hvc.rws.kyr, __nSelectedCookie, __nSelectedAlarmSeverity, GlobalContext);
					nSelectedAlarmSeverity = __nSelectedAlarmSeverity.value;
					(hvc.ryl.rxd) = (bool)(false);
					rwe((short)(-nSelectedAlarmState), GlobalContext);
					rvb.__setFirstVisibleRow2(__ConversionFunctions.DINT_TO_INT(savedFirstVisibleRow), GlobalContext);
					rvb.sbe(__ConversionFunctions.DINT_TO_INT(savedSelectedRow), GlobalContext);
					rvw(nSelectedAlarmSeverity, GlobalContext);
				}
				
				// A broader trigger than the one above. With input 1, any sma movement or any of
				// the edge and selection changes also asks for a new write index.
				bUpdateRequired=(nProcessedUserInput == 2) | ((nProcessedUserInput == 1) & ((sma(GlobalContext) != 0) | bSelectedLineChanged | bValueChanged | bButtonForAllAndKey | bButtonForAllAndKeyReleased));
				if(bUpdateRequired)
				{
					hvc.ryc = ___globalContext.Visuelemsalarm.svx(GlobalContext);
				}
				
				// The write-back block runs whenever rwb is false, an update was requested, or a
				// write is still pending.
				if(!(rwb(GlobalContext)) | bUpdateRequired | hvc.rxr)
				{
					spo(GlobalContext);
					if(bButtonForAllAndKey)
					{
						snt((short)(0), GlobalContext);
					}
					else if(bButtonForAllAndKeyReleased)
					{
						snt((short)(__ConversionFunctions.DINT_TO_INT((rvb.__getFirstVisibleRow2(GlobalContext) - rvb.sbb(GlobalContext)))), GlobalContext);
					}
					
					sqf(GlobalContext);
					(bff.HistoryMode) = (bool)(rwb(GlobalContext));
					(bff.RowId) = hvc.rxs.rxu;
					(bff.RowIdValid) = (bool)(hvc.rxs.rxv);
					if(bff.HistoryMode)
					{
						sqa(GlobalContext);
						sqy(GlobalContext);
						snv(GlobalContext);
					}
					
					(bff.IsPendingWrite) = (bool)hvc.rxr;
					(bff.Index) = hvc.ryc;
					
					// The kwv call is skipped only when hvc.ryl.rxd and history mode are both
					// true.
					if(!(hvc.ryl.rxd & bff.HistoryMode))
					{
						(bff.CallType) = ___globalContext.Visuelemsalarm.Qfk.kwv;
						(shr(GlobalContext)).ElementCall(this, Visualisation, bff, GlobalContext);
						(sez) = (short)(bff.FlagShortB);
						(sfa) = (bool)(bff.IsFlagC);
					}
					
					// The row id is copied back from bff only outside the rxd state, so the
					// release handling above keeps its own selection.
					if(!(hvc.ryl.rxd))
					{
						(hvc.rxs.rxv) = (bool)(bff.RowIdValid);
						(hvc.rxs.rxu) = bff.RowId;
					}
					
					(hvc.rxr) = (bool)(bff.IsPendingWrite);
					
					if(bff.HistoryMode)
					{
						skf(GlobalContext);
					}
				}
				
				if(rwb(GlobalContext))
				{
					(bff.CallType) = ___globalContext.Visuelemsalarm.Qfk.rth;
					(shr(GlobalContext)).ElementCall(this, Visualisation, bff, GlobalContext);
				}
				
				alarmDataBlock = sjr(GlobalContext);
				if(!(alarmDataBlock == ___globalContext.Visuelembase.Constants2.NullObject) && !(rwb(GlobalContext)))
				{
					nCountRows = __ConversionFunctions.INT_TO_DINT(((alarmDataBlock as IAlarmDataBlockBase2).GetCountRows(GlobalContext)));
					if(nCountRows > 0)
					{
						// Chooses the cell configuration by hvc.rwi. Values 201 to 210 leave it
						// null, so sjo is skipped for them.
						if((___globalContext.Visuelemsalarm.Qfk.rtw <= hvc.rwi) & (hvc.rwi <= ___globalContext.Visuelemsalarm.Qfk.rtx))
						{
							alarmTableCellConfig = sdm[(int)(hvc.rwi-102)];
						}
						else if((201 <= hvc.rwi) & (hvc.rwi <= 210))
						{
						}
						else
						{
							alarmTableCellConfig = sbt[(int)(hvc.rwi)];
						}
						
						if(!(alarmTableCellConfig == ___globalContext.Visuelembase.Constants2.NullObject))
						{
							sjo((int)(0), __ConversionFunctions.DINT_TO_INT((nCountRows - 1)), alarmTableCellConfig, GlobalContext);
						}
					}
				}
				
				// The miz result decides the bAlarmTableChanged argument passed to svn at the end
				// of the cycle.
				bAlarmTableChanged = miz(GlobalContext);
			}
			
			// nCountRows is still -1 here unless the rtf read finished or the non-history row
			// count was read.
			smc(nCountRows, GlobalContext);
			
			// With rwu set, a change in kyr, in kys or either button edge triggers sox. Without
			// rwu, only a change in rvb.sbj against nqw.kyq does.
			if(hvc.rws.rwu)
			{
				if((!(hvc.nqw.kyr == hvc.rws.kyr)) | (!(hvc.nqw.kys == hvc.rws.kys)) | bButtonForAllAndKey | bButtonForAllAndKeyReleased)
				{
					sox(GlobalContext);
				}
			}
			else
			{
				if(!(hvc.nqw.kyq == rvb.sbj(GlobalContext)))
				{
					sox(GlobalContext);
				}
			}
			
			// kzz is true when rvb reports saj or sbd and twice rwa exceeds either Position.Extra2
			// or Position.Extra1.
			kzz = (rvb.saj(GlobalContext) | rvb.sbd(GlobalContext)) & ((2 * rwa(GlobalContext) > Position.Extra2) | (2 * rwa(GlobalContext) > Position.Extra1));
			
			spo(GlobalContext);
			
			alarmDataBlock = sjr(GlobalContext);
			if(!(alarmDataBlock == ___globalContext.Visuelembase.Constants2.NullObject) && (alarmDataBlock as IAlarmDataBlockBase2).HasAlarms(GlobalContext))
			{
				smc((alarmDataBlock).sgt(GlobalContext), GlobalContext);
			}
			
			// svn and sjs run last, after every change above has been applied. Clearing sev then
			// ends the cycle.
			svn(bAlarmTableChanged, GlobalContext);
			sjs(GlobalContext);
			(sev) = (bool)(false);
			return _m_bSuccessfull;
		}
		
		/// <summary>
		/// Picks a change kind and the matching repaint step. Kind 0 repaints within ltm. Kinds 1
		/// to 5 are partial updates. Kind 6 means nothing changed. The return value is always
		/// false.
		/// </summary>
		public virtual bool shl(VisuElement2 amp, 
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle ltm, 
			IGlobalContext GlobalContext)
		{
			__GlobalContext ___globalContext = (__GlobalContext)GlobalContext;
			bool _m_bSuccessfull = false;
			long lntck=0L;
			long lnC=0L;
			short iChanged=(short)0;
			bool bValueChanged=false;
			bool bWithoutCsAlarms=false;
			long nNewTOfs=0L;
			Sgs alarmDataBlock=null;
			
			alarmDataBlock = sjr(GlobalContext);
			
			if(___globalContext.Visuelembase.Commands.IsRunning & !(shr(GlobalContext) == ___globalContext.Visuelembase.Constants2.NullObject))
			{
				bWithoutCsAlarms = rwb(GlobalContext);
				// Casting through uint keeps the update counter non-negative when it is widened to
				// long.
				nNewTOfs = (long)(((uint)(GetUpdateCounter(GlobalContext))));
				// Partial kinds are considered only when the countdown has expired, every listed
				// value matches its hvc.nqw snapshot, and amp.Flags equals the counter. Otherwise
				// the kind is 0, and amp.Flags is updated so the next call can match.
				if((sew <= (int)(0)) & (hvc.nqw.rxn == bff.AlarmStateTransitionCounter) & (bWithoutCsAlarms == hvc.nqw.rxp) & (hvc.nqw.rxq == hvc.rxq) & (hvc.nqw.rxr == hvc.rxr) & (nNewTOfs == amp.Flags))
				{
					lntck = (long)(((uint)((rvb.sbi(GlobalContext)).cs(GlobalContext))));
					lnC = (long)(((uint)((rvb.sak(GlobalContext)).cs(GlobalContext))));
					// The first matching test wins, so the order of this chain sets the priority
					// among the kinds.
					if(hvc.ryl.rxd)
					{
						iChanged = (short)(0);
					}
					else if(!(hvc.rws.rwu) & !(rvb.__getFirstVisibleRow2(GlobalContext) == rvb.sbb(GlobalContext)))
					{
						iChanged = (short)(1);
					}
					else if(!(hvc.rws.rwu) & !((rvb.sbj(GlobalContext) == hvc.nqw.kyq)))
					{
						iChanged = (short)(2);
					}
					else if(hvc.rws.rwu & !((hvc.rws.kys == hvc.nqw.kys)))
					{
						iChanged = (short)(0);
					}
					else if(hvc.rws.rwu & !((hvc.rws.kyr == hvc.nqw.kyr)))
					{
						iChanged = (short)(2);
					}
					else if(!((hvc.rwi == hvc.nqw.rwi)) | !((hvc.rwj == hvc.nqw.rwj)))
					{
						iChanged = (short)(3);
					}
					else if(!((sqb(GlobalContext) == hvc.nqw.rwn)))
					{
						iChanged = (short)(4);
					}
					else if(!((hvc.rwy == hvc.nqw.rwy)) | !((hvc.rwz == hvc.nqw.rwz)))
					{
						iChanged = (short)(5);
					}
					else
					{
						// No branch below handles kind 6, so only ssu runs for it.
						iChanged = (short)(6);
					}
				}
				else
				{
					iChanged = (short)(0);
					(amp.Flags) = nNewTOfs;
				}
				
				(sew)--;
				
				// Keeps the countdown from going below 0 after the decrement above.
				if (sew < (int)(0))
				{
					sew = (short)(0);
				}
				
				// slz, or a CallError code that differs from lac.rby.qdp, forces kind 0.
				if(slz(GlobalContext))
				{
					iChanged = (short)(0);
				}
				
				if(!((lac.rby.qdp == bff.CallError.ErrorCode)))
				{
					iChanged = (short)(0);
				}
				
				bValueChanged = (bool)(false);
				// Kinds 1, 2, 3 and 0 set bValueChanged, so sud runs afterwards. Kinds 4 and 5 do
				// not set it, so ssu runs as well.
				if (iChanged == 1)
				{
					sqp(GlobalContext);
					bValueChanged = (bool)(true);
				}
				else if(iChanged == 2)
				{
					spn(GlobalContext);
					bValueChanged = (bool)(true);
				}
				else if(iChanged == 3)
				{
					srt(GlobalContext);
					bValueChanged = (bool)(true);
				}
				else if(iChanged == 4)
				{
					suh(GlobalContext);
				}
				else if(iChanged == 5)
				{
					// spa is called first with the previous snapshot values and then with the
					// current ones.
					spa((int)(hvc.nqw.rwy), (int)(hvc.nqw.rwz), GlobalContext);
					spa((int)(hvc.rwy), (int)(hvc.rwz), GlobalContext);
				}
				else if(iChanged == 0)
				{
					sue(ltm, GlobalContext);
					bValueChanged = (bool)(true);
				}
				
				// hvc.nqw.rxe still holds the kind chosen by the previous call, because it is only
				// overwritten at the end of this method.
				if(hvc.nqw.rxe == 1)
				{
					ssw(GlobalContext);
				}
				else if(hvc.nqw.rxe == 2)
				{
					skk(GlobalContext);
				}
				
				if(!(bValueChanged))
				{
					ssu(GlobalContext);
				}
			}
			
			// svo runs even when the element is not running. In that case bValueChanged stays
			// false, so sud is skipped.
			svo(GlobalContext);
			
			if(bValueChanged)
			{
				sud(GlobalContext);
			}
			
			// When not running, iChanged is still 0, so the stored kind becomes 0.
			hvc.nqw.rxe = (short)iChanged;
			return _m_bSuccessfull;
		}
		
	}
}
