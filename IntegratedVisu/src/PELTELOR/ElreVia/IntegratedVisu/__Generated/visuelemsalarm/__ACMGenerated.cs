/*
 * Builds a set of colour schemes and looks for a table element from style colours, and defines
 * comparers that order two alarm objects by a timestamp or by a fetched text. Acu.Initialize fills
 * its colour fields in a fixed order through a chain of GetColor calls. The getters then hand out
 * deep copies, so callers never hold Acu's own objects. Acy stores four references through its
 * Initialize, and gcu passes requests through them. Acx.fpd turns two gdc values into an Equal,
 * Greater or Less constant; Adb, Adc and Add override only gdc, and Acw compares gcu text first,
 * then falls back to Acx.fpd.
 */
using System;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
using PELTELOR.ElreVia.VisuGenerated;
using PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm
{
	/// <summary>
	/// Seven consecutive short constants, 0 through 6, with no other members.
	/// </summary>
	public class Acm
	{
		public const short Acn = (short)0;
		public const short Aco = (short)1;
		public const short Acp = (short)2;
		public const short Acq = (short)3;
		public const short Acr = (short)4;
		public const short Acs = (short)5;
		public const short Act = (short)6;
	}
	/// <summary>
	/// Holds colour schemes and element looks plus four 32-bit colour values, all filled by
	/// Initialize and read through getters that return copies.
	/// </summary>
	public class Acu
	{
		public FilledColorScheme gas;
		public FrameColorSet exo;
		public FilledColorScheme gat;
		public ElementLook gau;
		public ElementLook gav;
		public FilledColorScheme gaw;
		public ElementLook gax;
		public FilledColorScheme gay;
		/// <summary>
		/// These four values are stored already masked to the low 32 bits, and their getters mask
		/// them again.
		/// </summary>
		public long ejg;
		public long cxd;
		public long ejh;
		public long eji;
		
		/// <summary>
		/// arm calls __init, so a new instance has fresh empty schemes and zeroed colours until
		/// Initialize runs.
		/// </summary>
		public Acu(IGlobalContext GlobalContext) {
			__GlobalContext context = (__GlobalContext)GlobalContext;
			arm(false, false, GlobalContext);
		}
			public virtual void __init(IGlobalContext GlobalContext) {
				__GlobalContext context = (__GlobalContext)GlobalContext;
				gas = new FilledColorScheme(GlobalContext);
				exo = new FrameColorSet(GlobalContext);
				gat = new FilledColorScheme(GlobalContext);
				gau = new ElementLook(GlobalContext);
				gav = new ElementLook(GlobalContext);
				gaw = new FilledColorScheme(GlobalContext);
				gax = new ElementLook(GlobalContext);
				gay = new FilledColorScheme(GlobalContext);
				ejg = (long)0;
				cxd = (long)0;
				ejh = (long)0;
				eji = (long)0;
			}
			/// <summary>
			/// Builds a new instance and then overwrites its freshly created fields through __MOVE,
			/// so nothing is shared with the source.
			/// </summary>
			public virtual object __getDeepCopy(IGlobalContext GlobalContext) {
				__GlobalContext context = (__GlobalContext)GlobalContext;
				Acu copy = new Acu(GlobalContext);
				copy.__MOVE(this, GlobalContext);
				return copy;
			}
			/// <summary>
			/// Each nested scheme or look is deep-copied, so later edits to the source do not reach
			/// this instance. A source that is not an Acu throws an InvalidCastException at the
			/// cast.
			/// </summary>
			public virtual void __MOVE(Object obj, IGlobalContext GlobalContext) {
				Acu source = (Acu)obj;
				gas = (FilledColorScheme)source.gas.__getDeepCopy(GlobalContext);
				exo = (FrameColorSet)source.exo.__getDeepCopy(GlobalContext);
				gat = (FilledColorScheme)source.gat.__getDeepCopy(GlobalContext);
				gau = (ElementLook)source.gau.__getDeepCopy(GlobalContext);
				gav = (ElementLook)source.gav.__getDeepCopy(GlobalContext);
				gaw = (FilledColorScheme)source.gaw.__getDeepCopy(GlobalContext);
				gax = (ElementLook)source.gax.__getDeepCopy(GlobalContext);
				gay = (FilledColorScheme)source.gay.__getDeepCopy(GlobalContext);
				ejg = source.ejg;
				cxd = source.cxd;
				ejh = source.ejh;
				eji = source.eji;
			}
			/// <summary>
			/// Both bool arguments are ignored. The call only resets the fields through __init and
			/// always returns false.
			/// </summary>
			public virtual bool arm(bool aum, bool aun, IGlobalContext GlobalContext) {
				__init(GlobalContext);
				bool result = (bool)false;
				return result;
			}
			public virtual long gbi(IGlobalContext GlobalContext) {
				long result = (long)0;
				long value = (long)0;
				// The mask 4294967295 keeps the low 32 bits, so -1 becomes 4294967295. Masking a
				// second time changes nothing.
				value = ejg &(long)4294967295;
				result = value &(long)4294967295;
				return result;
			}
			/// <summary>
			/// value receives a deep copy of exo, and result a copy of that, so the caller can
			/// change the returned set without touching exo. The gbk, gbn, gbo, gbp, gbq and gbs
			/// getters follow the same pattern for their fields.
			/// </summary>
			public virtual FrameColorSet gbj(IGlobalContext GlobalContext) {
				FrameColorSet result = new FrameColorSet(GlobalContext);
				FrameColorSet value = new FrameColorSet(GlobalContext);
				value = (FrameColorSet)exo.__getDeepCopy(GlobalContext);
				result = (FrameColorSet)value.__getDeepCopy(GlobalContext);
				return result;
			}
			public virtual FilledColorScheme gbk(IGlobalContext GlobalContext) {
				FilledColorScheme result = new FilledColorScheme(GlobalContext);
				FilledColorScheme value = new FilledColorScheme(GlobalContext);
				value = (FilledColorScheme)gay.__getDeepCopy(GlobalContext);
				result = (FilledColorScheme)value.__getDeepCopy(GlobalContext);
				return result;
			}
			public virtual long gbl(IGlobalContext GlobalContext) {
				long result = (long)0;
				long value = (long)0;
				value = cxd &(long)4294967295;
				result = value &(long)4294967295;
				return result;
			}
			public virtual long gbm(IGlobalContext GlobalContext) {
				long result = (long)0;
				long value = (long)0;
				value = ejh &(long)4294967295;
				result = value &(long)4294967295;
				return result;
			}
			public virtual ElementLook gbn(IGlobalContext GlobalContext) {
				ElementLook result = new ElementLook(GlobalContext);
				ElementLook value = new ElementLook(GlobalContext);
				value = (ElementLook)gax.__getDeepCopy(GlobalContext);
				result = (ElementLook)value.__getDeepCopy(GlobalContext);
				return result;
			}
			public virtual void alb(IGlobalContext GlobalContext) {
			}
			public virtual FilledColorScheme gbo(IGlobalContext GlobalContext) {
				FilledColorScheme result = new FilledColorScheme(GlobalContext);
				FilledColorScheme value = new FilledColorScheme(GlobalContext);
				value = (FilledColorScheme)gaw.__getDeepCopy(GlobalContext);
				result = (FilledColorScheme)value.__getDeepCopy(GlobalContext);
				return result;
			}
			public virtual FilledColorScheme gbp(IGlobalContext GlobalContext) {
				FilledColorScheme result = new FilledColorScheme(GlobalContext);
				FilledColorScheme value = new FilledColorScheme(GlobalContext);
				value = (FilledColorScheme)gas.__getDeepCopy(GlobalContext);
				result = (FilledColorScheme)value.__getDeepCopy(GlobalContext);
				return result;
			}
			public virtual ElementLook gbq(IGlobalContext GlobalContext) {
				ElementLook result = new ElementLook(GlobalContext);
				ElementLook value = new ElementLook(GlobalContext);
				value = (ElementLook)gav.__getDeepCopy(GlobalContext);
				result = (ElementLook)value.__getDeepCopy(GlobalContext);
				return result;
			}
			/// <summary>
			/// Returns a copy of gat whose SecondaryColor is replaced by the low 32 bits of agp,
			/// while the PrimaryColor set in Initialize is kept.
			/// </summary>
			public virtual FilledColorScheme gbr(long agp, IGlobalContext GlobalContext) {
				FilledColorScheme result = new FilledColorScheme(GlobalContext);
				result = (FilledColorScheme)gat.__getDeepCopy(GlobalContext);
				result.SecondaryColor = agp &(long)4294967295;
				return result;
			}
			public virtual ElementLook gbs(IGlobalContext GlobalContext) {
				ElementLook result = new ElementLook(GlobalContext);
				ElementLook value = new ElementLook(GlobalContext);
				value = (ElementLook)gau.__getDeepCopy(GlobalContext);
				result = (ElementLook)value.__getDeepCopy(GlobalContext);
				return result;
			}
			public virtual long gbt(IGlobalContext GlobalContext) {
				long result = (long)0;
				long value = (long)0;
				value = eji &(long)4294967295;
				result = value &(long)4294967295;
				return result;
			}
			/// <summary>
			/// Fills the fields from style lookups in a fixed order. Each GetColor call gets a
			/// default colour and a wrapper holding colorState, and the value the wrapper holds
			/// after the call is carried into the next lookup.
			/// </summary>
			public virtual void Initialize(IGlobalContext GlobalContext) {
				__GlobalContext context = (__GlobalContext)GlobalContext;
				long color = (long)0;
				CounterSample shade = new CounterSample(GlobalContext);
				long firstShade = (long)0;
				long secondShade = (long)0;
				long colorState = (long)0;
				// colorState goes in through the wrapper and comes back out of it after the call,
				// so any change GetColor makes is passed along the chain instead of being lost.
				LongWrapper backgroundState = new LongWrapper();
				backgroundState.value = colorState;
				color = context.Visuelembase.Commands.Style.GetColor("Element-Background-Color", (long)13947080, backgroundState, GlobalContext)&(long)4294967295;
				colorState = backgroundState.value;
				gas.SecondaryColor = color &(long)4294967295;
				LongWrapper fillState = new LongWrapper();
				fillState.value = colorState;
				color = context.Visuelembase.Commands.Style.GetColor(context.Visuelemswincontrols.Wv.efq.GetString(), (long)13947080, fillState, GlobalContext)&(long)4294967295;
				colorState = fillState.value;
				// shade.Update derives ResultHigh and ResultLow from BaseValue. Both values must be read before shade is
				// reused, because the frame pass further down overwrites them.
				shade.BaseValue = color;
				shade.Update(GlobalContext);
				firstShade = shade.ResultHigh;
				secondShade = shade.ResultLow;
				// exo receives the fill colour together with the high and low results that shade
				// derived from it.
				exo.tw = color &(long)4294967295;
				exo.lh = firstShade &(long)4294967295;
				exo.afj = secondShade &(long)4294967295;
				LongWrapper gridState = new LongWrapper();
				gridState.value = colorState;
				color = context.Visuelembase.Commands.Style.GetColor("Element-Table-Grid-Color", context.Visuelembase.Constants2.ColorArgbGray, gridState, GlobalContext)&(long)4294967295;
				colorState = gridState.value;
				gat.PrimaryColor = color &(long)4294967295;
				// gav gets zero values and version 1 and takes no style colour.
				gav.ValueA = (long)0;
				gav.ValueB = (long)0;
				gav.Version = (short)1;
				// gaw uses the low shade from the first pass for both of its colours, so it must
				// be set before the frame pass reuses secondShade.
				gaw.SecondaryColor = secondShade &(long)4294967295;
				gaw.PrimaryColor = secondShade &(long)4294967295;
				LongWrapper selectionState = new LongWrapper();
				selectionState.value = colorState;
				color = context.Visuelembase.Commands.Style.GetColor(context.Visuelemswincontrols.Wv.efq.GetString(), context.Visuelembase.Constants2.ColorArgbSilver, selectionState, GlobalContext)&(long)4294967295;
				colorState = selectionState.value;
				// gay pairs the constant white with the colour from this lookup, whose default is
				// silver rather than the earlier one.
				gay.PrimaryColor = context.Visuelembase.Constants2.ColorWhite &(long)4294967295;
				gay.SecondaryColor = color &(long)4294967295;
				LongWrapper frameState = new LongWrapper();
				frameState.value = colorState;
				color = context.Visuelembase.Commands.Style.GetColor("Element-Frame-Color", context.Visuelembase.Constants2.ColorArgbGray, frameState, GlobalContext)&(long)4294967295;
				colorState = frameState.value;
				// The frame colour is stored in ejg and then passed through shade a second time.
				// This pass overwrites firstShade and secondShade.
				ejg = color &(long)4294967295;
				shade.BaseValue = ejg;
				shade.Update(GlobalContext);
				firstShade = shade.ResultHigh;
				secondShade = shade.ResultLow;
				// cxd takes the low result and ejh the high result of the frame shading, and eji
				// is fixed to white.
				cxd = secondShade &(long)4294967295;
				ejh = firstShade &(long)4294967295;
				eji = context.Visuelembase.Constants2.ColorWhite &(long)4294967295;
			}
	}
	/// <summary>
	/// Keeps an element, a visualisation, a call target and a call parameter object, and uses them
	/// in gcu to fetch text for one alarm object.
	/// </summary>
	public class Acy
	{
		public IVisualElementIEC gcr;
		public IVisualisationIEC amm;
		public IComplexElementCall gcs;
		public AlarmTableElementCallParam gct;
		
		public Acy(IGlobalContext GlobalContext) {
			__GlobalContext context = (__GlobalContext)GlobalContext;
			arm(false, false, GlobalContext);
		}
			/// <summary>
			/// All four references are null until Initialize sets them, and gcu dereferences gct
			/// and gcs, so Initialize must come first.
			/// </summary>
			public virtual void __init(IGlobalContext GlobalContext) {
				__GlobalContext context = (__GlobalContext)GlobalContext;
				gcr = null;
				amm = null;
				gcs = null;
				gct = null;
			}
			public virtual object __getDeepCopy(IGlobalContext GlobalContext) {
				__GlobalContext context = (__GlobalContext)GlobalContext;
				Acy copy = new Acy(GlobalContext);
				copy.__MOVE(this, GlobalContext);
				return copy;
			}
			/// <summary>
			/// Copies references only, so a copy shares the same call parameter object with its
			/// source, and a change made through one is seen by the other.
			/// </summary>
			public virtual void __MOVE(Object obj, IGlobalContext GlobalContext) {
				Acy source = (Acy)obj;
				gcr = (IVisualElementIEC)source.gcr;
				amm = (IVisualisationIEC)source.amm;
				gcs = (IComplexElementCall)source.gcs;
				gct = (AlarmTableElementCallParam)source.gct;
			}
			public virtual bool arm(bool aum, bool aun, IGlobalContext GlobalContext) {
				__init(GlobalContext);
				bool result = (bool)false;
				return result;
			}
			public virtual void Initialize(IVisualElementIEC cff, IVisualisationIEC adv, IComplexElementCall gcv, AlarmTableElementCallParam gcw, IGlobalContext GlobalContext) {
				gcr = cff;
				amm = adv;
				gcs = gcv;
				gct = gcw;
			}
			public virtual void alb(IGlobalContext GlobalContext) {
			}
			/// <summary>
			/// Returns null when cru equals DataType_0, without making a call. Otherwise it fills
			/// the shared parameter object, runs ElementCall and returns whatever PstData holds
			/// afterwards.
			/// </summary>
			public virtual char[] gcu(short cru, IAlarmMetaObjectStub2 fxp, IGlobalContext GlobalContext) {
				__GlobalContext context = (__GlobalContext)GlobalContext;
				char[] text = (char[])null;
				text = (char[])null;
				// DataType is written even for DataType_0, so the parameter object keeps that
				// value after an early return.
				gct.DataType = cru;
				if (!(cru ==context.Visuelemsalarm.AlarmTableConstants.DataType_0))
				{
					gct.AlarmMetaObjectStub = fxp;
					gct.CallType = context.Visuelemsalarm.AlarmTableConstants.fyh;
					// Clearing PstData first means null comes back if ElementCall leaves it unset,
					// rather than text from an earlier call.
					gct.PstData = (char[])null;
					gcs.ElementCall(gcr, amm, (System.Object)gct, GlobalContext);
					text = (char[])gct.PstData;
				}
				return text;
			}
	}
	/// <summary>
	/// Compares two alarm objects through the number that gdc returns. In this class gdc returns 0,
	/// so fpd reports Equal for any pair unless a subclass overrides gdc.
	/// </summary>
	public class Acx : Acy, Acz
	{
		
		/// <summary>
		/// The base constructor already calls arm, which dispatches to this override. The second
		/// call here runs __init again, which only nulls the four references.
		/// </summary>
		public Acx(IGlobalContext GlobalContext) : base(GlobalContext) {
			__GlobalContext context = (__GlobalContext)GlobalContext;
			arm(false, false, GlobalContext);
		}
			public override void __init(IGlobalContext GlobalContext) {
				base.__init(GlobalContext);
				__GlobalContext context = (__GlobalContext)GlobalContext;
			}
			public override object __getDeepCopy(IGlobalContext GlobalContext) {
				__GlobalContext context = (__GlobalContext)GlobalContext;
				Acx copy = new Acx(GlobalContext);
				copy.__MOVE(this, GlobalContext);
				return copy;
			}
			/// <summary>
			/// Shallow like the Acy version: the four references are shared with the source.
			/// </summary>
			public override void __MOVE(Object obj, IGlobalContext GlobalContext) {
				Acx source = (Acx)obj;
				gcr = (IVisualElementIEC)source.gcr;
				amm = (IVisualisationIEC)source.amm;
				gcs = (IComplexElementCall)source.gcs;
				gct = (AlarmTableElementCallParam)source.gct;
			}
			public override bool arm(bool aum, bool aun, IGlobalContext GlobalContext) {
				__init(GlobalContext);
				bool result = (bool)false;
				return result;
			}
			public override void alb(IGlobalContext GlobalContext) {
			}
			/// <summary>
			/// Example: gdc gives 5 for gcx and 3 for gcy, so the result is Greater; 3 and 5 give
			/// Less; equal values give Equal.
			/// </summary>
			public virtual short fpd(IAlarmMetaObjectStub2 gcx, IAlarmMetaObjectStub2 gcy, IGlobalContext GlobalContext) {
				__GlobalContext context = (__GlobalContext)GlobalContext;
				short result = (short)0;
				long first = (long)0;
				long second = (long)0;
				first = gdc(gcx, GlobalContext);
				second = gdc(gcy, GlobalContext);
				if (first == second)
				{
					result = context.Visuelemsalarm.AlarmSortConstants.Equal;
				}
				else
				{
					if (first > second)
					{
						result = context.Visuelemsalarm.AlarmSortConstants.Greater;
					}
					else
					{
						result = context.Visuelemsalarm.AlarmSortConstants.Less;
					}
				}
				return result;
			}
			public virtual long gdc(IAlarmMetaObjectStub2 gdd, IGlobalContext GlobalContext) {
				long result = (long)0;
				return result;
			}
	}
	/// <summary>
	/// Orders two alarm objects by the text gcu returns for DataType_3. Acw does not override gdc,
	/// so its fallback to Acx.fpd compares two zeros.
	/// </summary>
	public class Acw : Acx, Acz
	{
		
		public Acw(IGlobalContext GlobalContext) : base(GlobalContext) {
			__GlobalContext context = (__GlobalContext)GlobalContext;
			arm(false, false, GlobalContext);
		}
			public override void __init(IGlobalContext GlobalContext) {
				base.__init(GlobalContext);
				__GlobalContext context = (__GlobalContext)GlobalContext;
			}
			public override object __getDeepCopy(IGlobalContext GlobalContext) {
				__GlobalContext context = (__GlobalContext)GlobalContext;
				Acw copy = new Acw(GlobalContext);
				copy.__MOVE(this, GlobalContext);
				return copy;
			}
			public override void __MOVE(Object obj, IGlobalContext GlobalContext) {
				Acw source = (Acw)obj;
				gcr = (IVisualElementIEC)source.gcr;
				amm = (IVisualisationIEC)source.amm;
				gcs = (IComplexElementCall)source.gcs;
				gct = (AlarmTableElementCallParam)source.gct;
			}
			public override bool arm(bool aum, bool aun, IGlobalContext GlobalContext) {
				__init(GlobalContext);
				bool result = (bool)false;
				return result;
			}
			public override void alb(IGlobalContext GlobalContext) {
			}
			/// <summary>
			/// Both texts are fetched through gcu, so the shared parameter object holds gcy's data
			/// after this method returns.
			/// </summary>
			public override short fpd(IAlarmMetaObjectStub2 gcx, IAlarmMetaObjectStub2 gcy, IGlobalContext GlobalContext) {
				__GlobalContext context = (__GlobalContext)GlobalContext;
				short result = (short)0;
				__IecString buffer = (__IecString)null;
				__IecString firstText = new __IecString(255);
				__IecString secondText = new __IecString(255);
				// Each char array from gcu is wrapped in a new string and moved into a string
				// created with a length argument of 255 before the comparison.
				buffer = new __IecString(gcu(context.Visuelemsalarm.AlarmTableConstants.DataType_3, gcx, GlobalContext));
				firstText.__MOVE(buffer);
				buffer = new __IecString(gcu(context.Visuelemsalarm.AlarmTableConstants.DataType_3, gcy, GlobalContext));
				secondText.__MOVE(buffer);
				result = context.Stringutils.CompareStrings(firstText.value, secondText.value, GlobalContext);
				// Only texts that compare as Equal reach the base comparison. For Acw that
				// comparison also returns Equal, since the inherited gdc yields 0 for both
				// objects.
				if (result == context.Visuelemsalarm.AlarmSortConstants.Equal)
				{
					result = base.fpd(gcx, gcy, GlobalContext);
				}
				return result;
			}
	}
	/// <summary>
	/// Fourteen short fields set only in the constructor: 10, then 0 through 9, then -1, 0 and 1.
	/// efl and gdo both hold 0, and gdf and gdp both hold 1.
	/// </summary>
	public class Ada
	{
		public short gde;
		public short efl;
		public short gdf;
		public short efi;
		public short gdg;
		public short gdh;
		public short gdi;
		public short gdj;
		public short gdk;
		public short gdl;
		public short gdm;
		public short gdn;
		public short gdo;
		public short gdp;
		
		public Ada(IGlobalContext GlobalContext) {
			gde = (short)10;
			efl = (short)0;
			gdf = (short)1;
			efi = (short)2;
			gdg = (short)3;
			gdh = (short)4;
			gdi = (short)5;
			gdj = (short)6;
			gdk = (short)7;
			gdl = (short)8;
			gdm = (short)9;
			// Written as a cast of the negated value, so gdn holds -1.
			gdn = (short)(  - (short)1);
			gdo = (short)0;
			gdp = (short)1;
		}
		/// <summary>
		/// Sets nothing, so the constructor values are the only values the fields receive.
		/// </summary>
		public void __Init(IGlobalContext GlobalContext) {
			__GlobalContext context = (__GlobalContext)GlobalContext;
		}
	}
	/// <summary>
	/// Reuses Acx.fpd, supplying GetTimestampLast as the number compared for each alarm object.
	/// </summary>
	public class Adb : Acx
	{
		
		public Adb(IGlobalContext GlobalContext) : base(GlobalContext) {
			__GlobalContext context = (__GlobalContext)GlobalContext;
			arm(false, false, GlobalContext);
		}
			public override void __init(IGlobalContext GlobalContext) {
				base.__init(GlobalContext);
				__GlobalContext context = (__GlobalContext)GlobalContext;
			}
			public override object __getDeepCopy(IGlobalContext GlobalContext) {
				__GlobalContext context = (__GlobalContext)GlobalContext;
				Adb copy = new Adb(GlobalContext);
				copy.__MOVE(this, GlobalContext);
				return copy;
			}
			public override void __MOVE(Object obj, IGlobalContext GlobalContext) {
				Adb source = (Adb)obj;
				gcr = (IVisualElementIEC)source.gcr;
				amm = (IVisualisationIEC)source.amm;
				gcs = (IComplexElementCall)source.gcs;
				gct = (AlarmTableElementCallParam)source.gct;
			}
			public override bool arm(bool aum, bool aun, IGlobalContext GlobalContext) {
				__init(GlobalContext);
				bool result = (bool)false;
				return result;
			}
			public override void alb(IGlobalContext GlobalContext) {
			}
			/// <summary>
			/// gdd is used without a null check, so a null alarm object throws here.
			/// </summary>
			public override long gdc(IAlarmMetaObjectStub2 gdd, IGlobalContext GlobalContext) {
				long result = (long)0;
				result = gdd.GetTimestampLast(GlobalContext);
				return result;
			}
	}
	public class Adc : Acx
	{
		
		public Adc(IGlobalContext GlobalContext) : base(GlobalContext) {
			__GlobalContext context = (__GlobalContext)GlobalContext;
			arm(false, false, GlobalContext);
		}
			public override void __init(IGlobalContext GlobalContext) {
				base.__init(GlobalContext);
				__GlobalContext context = (__GlobalContext)GlobalContext;
			}
			public override object __getDeepCopy(IGlobalContext GlobalContext) {
				__GlobalContext context = (__GlobalContext)GlobalContext;
				Adc copy = new Adc(GlobalContext);
				copy.__MOVE(this, GlobalContext);
				return copy;
			}
			public override void __MOVE(Object obj, IGlobalContext GlobalContext) {
				Adc source = (Adc)obj;
				gcr = (IVisualElementIEC)source.gcr;
				amm = (IVisualisationIEC)source.amm;
				gcs = (IComplexElementCall)source.gcs;
				gct = (AlarmTableElementCallParam)source.gct;
			}
			public override bool arm(bool aum, bool aun, IGlobalContext GlobalContext) {
				__init(GlobalContext);
				bool result = (bool)false;
				return result;
			}
			public override void alb(IGlobalContext GlobalContext) {
			}
			/// <summary>
			/// Same as Adb except that the compared number comes from GetTimestampActive.
			/// </summary>
			public override long gdc(IAlarmMetaObjectStub2 gdd, IGlobalContext GlobalContext) {
				long result = (long)0;
				result = gdd.GetTimestampActive(GlobalContext);
				return result;
			}
	}
	public class Add : Acx
	{
		
		public Add(IGlobalContext GlobalContext) : base(GlobalContext) {
			__GlobalContext context = (__GlobalContext)GlobalContext;
			arm(false, false, GlobalContext);
		}
			public override void __init(IGlobalContext GlobalContext) {
				base.__init(GlobalContext);
				__GlobalContext context = (__GlobalContext)GlobalContext;
			}
			public override object __getDeepCopy(IGlobalContext GlobalContext) {
				__GlobalContext context = (__GlobalContext)GlobalContext;
				Add copy = new Add(GlobalContext);
				copy.__MOVE(this, GlobalContext);
				return copy;
			}
			public override void __MOVE(Object obj, IGlobalContext GlobalContext) {
				Add source = (Add)obj;
				gcr = (IVisualElementIEC)source.gcr;
				amm = (IVisualisationIEC)source.amm;
				gcs = (IComplexElementCall)source.gcs;
				gct = (AlarmTableElementCallParam)source.gct;
			}
			public override bool arm(bool aum, bool aun, IGlobalContext GlobalContext) {
				__init(GlobalContext);
				bool result = (bool)false;
				return result;
			}
			public override void alb(IGlobalContext GlobalContext) {
			}
			/// <summary>
			/// Same as Adb except that the compared number comes from GetTimestampInactive.
			/// </summary>
			public override long gdc(IAlarmMetaObjectStub2 gdd, IGlobalContext GlobalContext) {
				long result = (long)0;
				result = gdd.GetTimestampInactive(GlobalContext);
				return result;
			}
	}
}
