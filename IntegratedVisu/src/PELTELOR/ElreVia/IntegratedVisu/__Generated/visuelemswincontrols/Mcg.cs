/*
 * Drives a drop-down integer selector. A box shows the text for a bound variable's value, and when
 * opened, a list of rows is painted into a separate layer, with an optional scroll bar child.
 * Configuration arrives through CreateMultipleUsageInstances, CreateAnimationInstances and
 * SetValuesGeneric. aov applies style settings once, and amw recomputes the range mode, row count
 * and scroll range each cycle. amv paints the box, cqn and mjj paint the list, and HandleInput,
 * mfs, ads and adq turn clicks, touch moves and focus steps into opening, closing, scrolling and
 * value writes. Most of these read hll, which SetClientData binds to mgl, so SetClientData must
 * run before them.
 */
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
using PELTELOR.ElreVia.VisuGenerated;
using PELTELOR.ElreVia.ConvertedIECCode;
using System;
using System.Collections;
using System.Windows.Forms;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinputs;
using VisuHandler = PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;
using BOOL = System.Boolean;
using IECBOOL = System.Boolean;
using IECINT = System.Int16;
using IECDINT = System.Int32;
using IECDWORD = System.Int64;
using IECLONGINT = System.Int64;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols
{
/// <summary>
/// The four IVisualElementIECGenericAccess readers below return 0, false or null for any variable
/// name, and the three writers store nothing. The values this element shows and writes go through
/// jag, and its settings arrive through SetValuesGeneric.
/// </summary>
public class Mcg : ComboBoxInteger, IVisualElementIECGenericAccess
{
	/// <summary>
	/// Receives the translated text for the current value. amw clears Caption and lets the
	/// translator fill it, then amv draws it in the box and GetText returns it.
	/// </summary>
	public ElementTexts bwu;
	/// <summary>
	/// Control colour read from the style in aov. It seeds hox.tw in visual modes 9, 10 and the
	/// default mode, and mjl copies it into the scroll bar's ColorMaskHigh.
	/// </summary>
	public IECLONGINT how;
	public IElementLayoutHandler kqi;
	/// <summary>
	/// amw sets this from whether mhp.bca is non-empty, while running with a bound variable. While
	/// it is true, amv, mjj and cqn reserve a caption image area of mgd by mgc pixels at offset mge
	/// in front of the text.
	/// </summary>
	public BOOL mgb;
	/// <summary>
	/// mgc, mgd and mge hold the caption image height, width and left offset. aov takes them from
	/// mhr when input handling is on and the field is not -1, and from the style otherwise. Height
	/// and width get 1 pixel added on both paths, the offset does not.
	/// </summary>
	public IECINT mgc;
	public IECINT mgd;
	public IECINT mge;
	/// <summary>
	/// Copied from mhr.mhw in aov. mjl makes the scroll bar heq - 4 pixels wide.
	/// </summary>
	public IECINT heq;
	/// <summary>
	/// Scroll bar child. aov assigns mgj to its azx and mgk to its bac, and amw sets its bounds baa
	/// and bab from the range each cycle.
	/// </summary>
	public ElementBase2 mgf;
	/// <summary>
	/// True while the range has more rows than are visible, as recomputed by amw. It gates the
	/// scroll bar checksum in cs and mkv, layer registration in cqu, and the scroll bar handling in
	/// mil, amw and SetClientData.
	/// </summary>
	public BOOL mgg;
	/// <summary>
	/// mgh and mgi bound the selectable range. In modes 1, 2 and 4 they are indices into mgu. In
	/// mode 3 and on the kln path they are plain values.
	/// </summary>
	public IECINT mgh;
	public IECINT mgi;
	/// <summary>
	/// mgj and mgk are bound by name: mgj to m_iindexcurrentfirstrow on mgl in SetClientData, and
	/// mgk to m_ipagesize on this element in aov.
	/// </summary>
	public Ag mgj;
	public Ag mgk;
	/// <summary>
	/// Per-element state object that SetClientData assigns to hll. mgn is the first visible row,
	/// mgq the origin seen by the last paint, and mgo, hdo and mgp are one-shot flags.
	/// </summary>
	public Mgm mgl;
	/// <summary>
	/// Client registration slot. -1 means none, and arn releases any other value before setting -1
	/// again.
	/// </summary>
	public IECDINT mgr;
	public IECINT mgs;
	public BOOL mgt;
	/// <summary>
	/// Value list that mkh loads from the text list named in mgx, with mgw entries. It is null when
	/// no list exists, and the methods that test it then take their plain-range branch.
	/// </summary>
	public IECLONGINT[] mgu;
	public IECDINT mgv;
	public IECINT mgw;
	/// <summary>
	/// Namespace-prefixed copy of gwa.Text. amw compares the raw text against it and reloads it
	/// only when they differ.
	/// </summary>
	public __IecString mgx;
	/// <summary>
	/// mgy and mgz remember the limits seen by the last mif call, so that a change of either can be
	/// detected.
	/// </summary>
	public IECINT mgy;
	public IECINT mgz;
	/// <summary>
	/// Visible row count at the last scroll bar rebuild in amw. A different mdo triggers mjl and
	/// Initialize again.
	/// </summary>
	public IECINT mha;
	/// <summary>
	/// Number of rows in the range. mke returns it, amw clamps mdo to it, and min and miy use mhb -
	/// 1 as the last row index.
	/// </summary>
	public IECINT mhb;
	/// <summary>
	/// mhc and mhd are the alternating row background colours and mhe is the selection colour, read
	/// from the style in aov. mhc and mhd are read only in visual modes 8, 9 and 10. mfj reports
	/// mhe.
	/// </summary>
	public IECLONGINT mhc;
	public IECLONGINT mhd;
	public IECLONGINT mhe;
	/// <summary>
	/// Range mode that mkh derives from the two flags in mhx, always 1 to 4. __init starts it at 3.
	/// </summary>
	public IECINT mhf;
	/// <summary>
	/// adq sets this to the focused row minus one when it moves focus into the list, and mfs sets
	/// it to -1 after a click selects a row.
	/// </summary>
	public IECINT mhg;
	/// <summary>
	/// Absolute row position for keyboard navigation in min and miy. 0 means focus is on the box
	/// itself, and cqs and ads reset it.
	/// </summary>
	public IECINT mhh;
	public Dna knu;
	/// <summary>
	/// Set by cqs so that the next cqp repaints once even though the stored checksum matches.
	/// </summary>
	public BOOL mhi;
	/// <summary>
	/// mkx stores a CloneSummary result here before painting into the layer, and mik hands it to
	/// CloneSummary again afterwards.
	/// </summary>
	public Dna mhj;
	/// <summary>
	/// Bound variable. It stays null until CreateAnimationInstances sees its id, and amv, mjj, amw,
	/// SetStaticState and mfs test it for null before using it.
	/// </summary>
	public OnlineVariableValue jag;
	/// <summary>
	/// gwa and mhp start as references to objects shared through g.Visuelembase.Commands.
	/// CreateMultipleUsageInstances can replace them with private instances.
	/// </summary>
	public DynamicTexts gwa;
	public Hc mhp;
	public IECINT mhq;
	/// <summary>
	/// Instance settings. An mht of 1 takes the row count from mhv. With input handling on, lmb,
	/// mgc, mgd and mge override the style unless they are -1. mhw becomes heq.
	/// </summary>
	public Mhs mhr;
	public char[] gvs;
	/// <summary>
	/// Range settings. jyu enables the limits awj..awk and mhz enables the value list. mkh turns
	/// the two flags into mhf.
	/// </summary>
	public Mhy mhx;
	/// <summary>
	/// When lyj is 1 and the element handles input, aov uses lyk as the whole text style in place
	/// of the style font and alignment.
	/// </summary>
	public Lyi lmi;
	/// <summary>
	/// Error code from SetErrorState. cs mixes it into the checksum, so a new code forces a
	/// repaint.
	/// </summary>
	protected IECLONGINT gxs = 0;
	protected string gxt = "???";
	/// <summary>
	/// The base constructor runs first. arm then calls __init, so the fields of this class hold
	/// their start values before the constructor returns.
	/// </summary>
	public Mcg(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) : base(GlobalContext)
	{
		__GlobalContext g = (__GlobalContext)GlobalContext;
		arm(false, false, GlobalContext);
	}
	/// <summary>
	/// Gives start values to the fields declared here, gvs aside. kqi points at this element
	/// itself, and gwa and mhp are taken from the global context rather than created.
	/// </summary>
	public override void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		base.__init(GlobalContext);
		__GlobalContext g = (__GlobalContext)GlobalContext;
		bwu = new ElementTexts(GlobalContext);
		how = 0;
		kqi = this;
		mgb = (BOOL)false;
		mgc = (IECINT)0;
		mgd = (IECINT)0;
		mge = (IECINT)0;
		heq = (IECINT)0;
		mgf = new ElementBase2(GlobalContext);
		mgg = (BOOL)false;
		mgh = (IECINT)0;
		mgi = (IECINT)0;
		mgj = new Ag(GlobalContext);
		mgk = new Ag(GlobalContext);
		mgl = new Mgm(GlobalContext);
		// -1 marks that no client registration exists. aov, SetClientData and arn test for it.
		mgr = (IECDINT)(-1);
		mgs = (IECINT)1;
		mgt = (BOOL)true;
		mgu = null;
		mgv = (IECDINT)0;
		mgw = (IECINT)0;
		mgx = new __IecString();
		mgy = (IECINT)0;
		mgz = (IECINT)0;
		mha = (IECINT)0;
		mhb = (IECINT)0;
		mhc = (IECLONGINT)0;
		mhd = (IECLONGINT)0;
		mhe = (IECLONGINT)0;
		// Mode 3 (limits only) applies until mkh runs for the first time.
		mhf = (IECINT)3;
		mhg = (IECINT)0;
		mhh = (IECINT)0;
		knu = new Dna(GlobalContext);
		mhi = (BOOL)false;
		mhj = new Dna(GlobalContext);
		jag = null;
		gwa = g.Visuelembase.Commands.Resources;
		mhp = g.Visuelembase.Commands.Symbols;
		mhq = (IECINT)20;
		mhr = new Mhs(GlobalContext);
		mhx = new Mhy(GlobalContext);
		lmi = new Lyi(GlobalContext);
	}
	/// <summary>
	/// The constructor already runs __init, so __MOVE then overwrites the fresh defaults with this
	/// element's values.
	/// </summary>
	public override object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		__GlobalContext g = (__GlobalContext)GlobalContext;
		Mcg res = new Mcg(GlobalContext);
		res.__MOVE(this, GlobalContext);
		return res;
	}
	/// <summary>
	/// Geometry, colour and text style fields get deep copies. Data, Owner, hll, mgl, jag, gwa,
	/// mhp, gvv, ChildElement, mgu and gvs are copied by reference, so the copy and the source keep
	/// sharing those objects and arrays.
	/// </summary>
	public override void __MOVE(Object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		Mcg vn = (Mcg)obj;
		Data = vn.Data;
		StaticStateSet = (IECBOOL)vn.StaticStateSet;
		IsEnabled = (IECBOOL)vn.IsEnabled;
		LineWidth = vn.LineWidth;
		Visualisation = vn.Visualisation;
		LastIndex = vn.LastIndex;
		Owner = vn.Owner;
		Position = (ShapePoint)vn.Position.__getDeepCopy(GlobalContext);
		Bounds = (ChildSlots)vn.Bounds.__getDeepCopy(GlobalContext);
		mci = (ShapePoint)vn.mci.__getDeepCopy(GlobalContext);
		mcj = (ShapePoint)vn.mcj.__getDeepCopy(GlobalContext);
		mck = (BOOL)vn.mck;
		izm.__MOVE(vn.izm);
		hox = (FrameColorSet)vn.hox.__getDeepCopy(GlobalContext);
		hkw = (ElementFlags2)vn.hkw.__getDeepCopy(GlobalContext);
		lyf = (visuelembase.FontSettings)vn.lyf.__getDeepCopy(GlobalContext);
		ipx.__MOVE(vn.ipx);
		kkh = vn.kkh;
		mcl = (FilledColorScheme)vn.mcl.__getDeepCopy(GlobalContext);
		kca = vn.kca;
		hll = vn.hll;
		kcb = (Hbc)vn.kcb.__getDeepCopy(GlobalContext);
		gwf = vn.gwf;
		mae = vn.mae;
		mdc = vn.mdc;
		mdd = vn.mdd;
		mde = (ElementLook)vn.mde.__getDeepCopy(GlobalContext);
		mdf = (FilledColorScheme)vn.mdf.__getDeepCopy(GlobalContext);
		mdg = vn.mdg;
		mdh = vn.mdh;
		mdi = (TextStyle)vn.mdi.__getDeepCopy(GlobalContext);
		mdj = vn.mdj;
		mdk = vn.mdk;
		mdl = vn.mdl;
		mdm = vn.mdm;
		mdn = vn.mdn;
		mdo = vn.mdo;
		lmb = vn.lmb;
		mdp = (Mdq)vn.mdp.__getDeepCopy(GlobalContext);
		gvn = (VisuHandler.VisuPoint)vn.gvn.__getDeepCopy(GlobalContext);
		TooltipData = (ElementTexts)vn.TooltipData.__getDeepCopy(GlobalContext);
		gvv = vn.gvv;
		ChildElement = vn.ChildElement;
		IsHandlingInput = (BOOL)vn.IsHandlingInput;
		gxq = (TextStyle)vn.gxq.__getDeepCopy(GlobalContext);
		gxr = (ElementFlags2)vn.gxr.__getDeepCopy(GlobalContext);
		bwu = (ElementTexts)vn.bwu.__getDeepCopy(GlobalContext);
		how = (IECLONGINT)vn.how;
		kqi = vn.kqi;
		mgb = (BOOL)vn.mgb;
		mgc = (IECINT)vn.mgc;
		mgd = (IECINT)vn.mgd;
		mge = (IECINT)vn.mge;
		heq = (IECINT)vn.heq;
		mgf = (ElementBase2)vn.mgf.__getDeepCopy(GlobalContext);
		mgg = (BOOL)vn.mgg;
		mgh = (IECINT)vn.mgh;
		mgi = (IECINT)vn.mgi;
		mgj = (Ag)vn.mgj.__getDeepCopy(GlobalContext);
		mgk = (Ag)vn.mgk.__getDeepCopy(GlobalContext);
		// Because hll and mgl are both shared, the two elements see the same first row, open state
		// and layer handle.
		mgl = vn.mgl;
		mgr = (IECDINT)vn.mgr;
		mgs = (IECINT)vn.mgs;
		mgt = (BOOL)vn.mgt;
		mgu = vn.mgu;
		mgv = (IECDINT)vn.mgv;
		mgw = (IECINT)vn.mgw;
		mgx.__MOVE(vn.mgx);
		mgy = (IECINT)vn.mgy;
		mgz = (IECINT)vn.mgz;
		mha = (IECINT)vn.mha;
		mhb = (IECINT)vn.mhb;
		mhc = (IECLONGINT)vn.mhc;
		mhd = (IECLONGINT)vn.mhd;
		mhe = (IECLONGINT)vn.mhe;
		mhf = (IECINT)vn.mhf;
		mhg = (IECINT)vn.mhg;
		mhh = (IECINT)vn.mhh;
		knu = (Dna)vn.knu.__getDeepCopy(GlobalContext);
		mhi = (BOOL)vn.mhi;
		mhj = (Dna)vn.mhj.__getDeepCopy(GlobalContext);
		// jag, gwa and mhp are shared with the source here. A text or variable name written
		// through one element is seen by the other.
		jag = vn.jag;
		gwa = vn.gwa;
		mhp = vn.mhp;
		mhq = (IECINT)vn.mhq;
		mhr = (Mhs)vn.mhr.__getDeepCopy(GlobalContext);
		gvs = vn.gvs;
		mhx = (Mhy)vn.mhx.__getDeepCopy(GlobalContext);
		lmi = (Lyi)vn.lmi.__getDeepCopy(GlobalContext);
	}
	/// <summary>
	/// Ids are boxed Int64 values, and Hashtable compares boxed keys by type as well as value, so a
	/// table keyed with Int32 ids matches nothing. Convert.ToInt16 throws OverflowException outside
	/// -32768..32767. The (string) and (bool) casts throw when the boxed value has another type.
	/// </summary>
	public virtual void SetValuesGeneric(Hashtable values)
	{
		Object id = null;
		Object val = null;
		try
		{
			// Each id sets one property when it is present. The first failed cast or conversion
			// stops the rest, and its id and value are written to the console.
			id = (IECDWORD)397264524;
			if (values.ContainsKey(id))
			{
				val = values[id];
				// The animation object is created beforehand in CreateAnimationInstances. This
				// only fills it in.
				jag.VariableName = (string)val;
				jag.Element = this;
			}
			id = (IECDWORD)2114174855;
			if (values.ContainsKey(id))
			{
				val = values[id];
				// This text names the value list. amw copies it into mgx, and mkh loads the list
				// from there.
				gwa.Text = new __IecString((string)val);
			}
			id = (IECDWORD)3774423699;
			if (values.ContainsKey(id))
			{
				val = values[id];
				gwa.BoolTextFalse = new __IecString((string)val);
			}
			id = (IECDWORD)1759708742;
			if (values.ContainsKey(id))
			{
				val = values[id];
				gwa.AltText = new __IecString((string)val);
			}
			id = (IECDWORD)1965383614;
			if (values.ContainsKey(id))
			{
				val = values[id];
				// Convert.ToInt32 accepts any IConvertible, so a string "5" gives 5 and a double
				// 5.4 gives 5.
				gwa.TextIndex = Convert.ToInt32(val);
			}
			id = (IECDWORD)1601986498;
			if (values.ContainsKey(id))
			{
				val = values[id];
				// A non-empty prefix makes amw set mgb and build caption image ids from it,
				// followed by a dot and the value.
				mhp.bca = new __IecString((string)val);
			}
			id = (IECDWORD)715398917;
			if (values.ContainsKey(id))
			{
				val = values[id];
				mhq = Convert.ToInt16(val);
			}
			id = (IECDWORD)210202613;
			if (values.ContainsKey(id))
			{
				val = values[id];
				// The mhr fields take effect only when aov or amw next reads them. Nothing is
				// recomputed here.
				mhr.mht = Convert.ToInt16(val);
			}
			id = (IECDWORD)1795088690;
			if (values.ContainsKey(id))
			{
				val = values[id];
				mhr.mhv = Convert.ToInt16(val);
			}
			id = (IECDWORD)707399976;
			if (values.ContainsKey(id))
			{
				val = values[id];
				mhr.lmb = Convert.ToInt16(val);
			}
			id = (IECDWORD)3929720075;
			if (values.ContainsKey(id))
			{
				val = values[id];
				mhr.mgc = Convert.ToInt16(val);
			}
			id = (IECDWORD)565784572;
			if (values.ContainsKey(id))
			{
				val = values[id];
				mhr.mgd = Convert.ToInt16(val);
			}
			id = (IECDWORD)1182657236;
			if (values.ContainsKey(id))
			{
				val = values[id];
				mhr.mge = Convert.ToInt16(val);
			}
			id = (IECDWORD)2168378147;
			if (values.ContainsKey(id))
			{
				val = values[id];
				mhr.mhw = Convert.ToInt16(val);
			}
			id = (IECDWORD)3438453433;
			if (values.ContainsKey(id))
			{
				val = values[id];
				gvs = __IecString.__toCharArray((string)val);
			}
			id = (IECDWORD)4063738070;
			if (values.ContainsKey(id))
			{
				val = values[id];
				// Unboxing needs a boxed bool: a string "true" or an integer 1 throws
				// InvalidCastException here, and the catch ends the method.
				mhx.jyu = (IECBOOL)(bool)val;
			}
			id = (IECDWORD)1007499258;
			if (values.ContainsKey(id))
			{
				val = values[id];
				mhx.awj = Convert.ToInt16(val);
			}
			id = (IECDWORD)1791101126;
			if (values.ContainsKey(id))
			{
				val = values[id];
				mhx.awk = Convert.ToInt16(val);
			}
			id = (IECDWORD)1158228618;
			if (values.ContainsKey(id))
			{
				val = values[id];
				// mhz switches list mode on. Together with jyu it decides mhf in mkh on the next
				// amw cycle.
				mhx.mhz = (IECBOOL)(bool)val;
			}
			id = (IECDWORD)686910351;
			if (values.ContainsKey(id))
			{
				val = values[id];
				// A value of 1 makes aov use lmi.lyk as the text style, but only when
				// IsHandlingInput is set.
				lmi.lyj = Convert.ToInt16(val);
			}
			id = (IECDWORD)2028009121;
			if (values.ContainsKey(id))
			{
				val = values[id];
				lmi.lyk.ahz = Convert.ToInt16(val);
			}
			id = (IECDWORD)3191134607;
			if (values.ContainsKey(id))
			{
				val = values[id];
				lmi.lyk.aia = Convert.ToInt16(val);
			}
			id = (IECDWORD)3218484809;
			if (values.ContainsKey(id))
			{
				val = values[id];
				lmi.lyk.bvc = Convert.ToInt16(val);
			}
			id = (IECDWORD)2919971128;
			if (values.ContainsKey(id))
			{
				val = values[id];
				lmi.lyk.rg.aha = new __IecString((string)val);
			}
			id = (IECDWORD)1546705513;
			if (values.ContainsKey(id))
			{
				val = values[id];
				lmi.lyk.rg.ahb = Convert.ToInt16(val);
			}
			id = (IECDWORD)3398726742;
			if (values.ContainsKey(id))
			{
				val = values[id];
				// agl, ahc and ahd take Int64 values, so the whole Int64 range converts without
				// overflow.
				lmi.lyk.rg.agl = Convert.ToInt64(val);
			}
			id = (IECDWORD)596717991;
			if (values.ContainsKey(id))
			{
				val = values[id];
				lmi.lyk.rg.ahc = Convert.ToInt64(val);
			}
			id = (IECDWORD)2814868741;
			if (values.ContainsKey(id))
			{
				val = values[id];
				lmi.lyk.rg.ahd = Convert.ToInt64(val);
			}
			id = (IECDWORD)550940142;
			if (values.ContainsKey(id))
			{
				val = values[id];
				gvn.vf = Convert.ToInt16(val);
			}
			id = (IECDWORD)1473355128;
			if (values.ContainsKey(id))
			{
				val = values[id];
				gvn.vg = Convert.ToInt16(val);
			}
			id = (IECDWORD)390574330;
			if (values.ContainsKey(id))
			{
				val = values[id];
				// Caption and Hint are stored as char arrays.
				TooltipData.Caption = __IecString.__toCharArray((string)val);
			}
			id = (IECDWORD)571893170;
			if (values.ContainsKey(id))
			{
				val = values[id];
				TooltipData.Hint = __IecString.__toCharArray((string)val);
			}
			id = (IECDWORD)3560616238;
			if (values.ContainsKey(id))
			{
				val = values[id];
				// CreateAnimationInstances creates gvv when one of these five ids is present.
				gvv.fj.ahq.vf = Convert.ToInt16(val);
			}
			id = (IECDWORD)2738717112;
			if (values.ContainsKey(id))
			{
				val = values[id];
				gvv.fj.ahq.vg = Convert.ToInt16(val);
			}
			id = (IECDWORD)2277200375;
			if (values.ContainsKey(id))
			{
				val = values[id];
				gvv.fj.ahr = Convert.ToInt16(val);
			}
			id = (IECDWORD)1097714728;
			if (values.ContainsKey(id))
			{
				val = values[id];
				gvv.fj.ahs = Convert.ToInt16(val);
			}
			id = (IECDWORD)2858320360;
			if (values.ContainsKey(id))
			{
				val = values[id];
				gvv.fj.aht = Convert.ToInt16(val);
			}
			id = (IECDWORD)2880254039;
			if (values.ContainsKey(id))
			{
				val = values[id];
				// ChildElement is created by CreateAnimationInstances when one of its three ids is
				// present. amw commits it into gxr each cycle.
				ChildElement.Source.IsEnabled = (IECBOOL)(bool)val;
			}
			id = (IECDWORD)2496894244;
			if (values.ContainsKey(id))
			{
				val = values[id];
				ChildElement.Source.IsFocused = (IECBOOL)(bool)val;
			}
			id = (IECDWORD)1992176533;
			if (values.ContainsKey(id))
			{
				val = values[id];
				ChildElement.ChangeMask = Convert.ToInt32(val);
			}
			id = (IECDWORD)4010712728;
			if (values.ContainsKey(id))
			{
				val = values[id];
				// IsHandlingInput makes aov read row height and caption sizes from mhr, and lets
				// lmi select the text style.
				IsHandlingInput = (BOOL)(bool)val;
			}
			id = (IECDWORD)1649127785;
			if (values.ContainsKey(id))
			{
				val = values[id];
				// Position is the element rectangle. aov copies it into mci, amw copies it into
				// mcj and Bounds, and aov skips all setup while Extra1 or Extra2 is 0.
				Position.X = Convert.ToInt16(val);
			}
			id = (IECDWORD)357335551;
			if (values.ContainsKey(id))
			{
				val = values[id];
				Position.Y = Convert.ToInt16(val);
			}
			id = (IECDWORD)2422045748;
			if (values.ContainsKey(id))
			{
				val = values[id];
				Position.Extra1 = Convert.ToInt16(val);
			}
			id = (IECDWORD)2134141914;
			if (values.ContainsKey(id))
			{
				val = values[id];
				Position.Extra2 = Convert.ToInt16(val);
			}
			id = (IECDWORD)3719097617;
			if (values.ContainsKey(id))
			{
				val = values[id];
				Position.Extra3 = Convert.ToInt16(val);
			}
		}
		catch (Exception exc)
		{
			// val is whatever was read last before the failure, and id is the key being processed
			// when it happened.
			Console.WriteLine("Invalid assignment: id = " + id + ", value = " + val);
			Console.WriteLine(exc.StackTrace);
		}
	}
	/// <summary>
	/// Each group of ids maps to one object, created only while the field is still null. Calling
	/// this again therefore keeps existing objects and their settings. gwa and mhp are normally set
	/// by __init, so their branches create objects only after something has cleared them.
	/// </summary>
	public virtual void CreateAnimationInstances(Hashtable values, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		Object id = null;
		try
		{
			id = (IECDWORD)397264524;
			if (values.ContainsKey(id))
			{
				if (null == jag)
					jag = new OnlineVariableValue(GlobalContext);
			}
			id = (IECDWORD)2203921616;
			if (values.ContainsKey(id))
			{
				if (null == jag)
					jag = new OnlineVariableValue(GlobalContext);
			}
			id = (IECDWORD)2114174855;
			if (values.ContainsKey(id))
			{
				if (null == gwa)
					gwa = new DynamicTexts(GlobalContext);
			}
			id = (IECDWORD)3774423699;
			if (values.ContainsKey(id))
			{
				if (null == gwa)
					gwa = new DynamicTexts(GlobalContext);
			}
			id = (IECDWORD)1759708742;
			if (values.ContainsKey(id))
			{
				if (null == gwa)
					gwa = new DynamicTexts(GlobalContext);
			}
			id = (IECDWORD)1965383614;
			if (values.ContainsKey(id))
			{
				if (null == gwa)
					gwa = new DynamicTexts(GlobalContext);
			}
			id = (IECDWORD)1601986498;
			if (values.ContainsKey(id))
			{
				if (null == mhp)
					mhp = new Hc(GlobalContext);
			}
			id = (IECDWORD)3560616238;
			if (values.ContainsKey(id))
			{
				if (null == gvv)
					gvv = new ElementTransform(GlobalContext);
			}
			id = (IECDWORD)2738717112;
			if (values.ContainsKey(id))
			{
				if (null == gvv)
					gvv = new ElementTransform(GlobalContext);
			}
			id = (IECDWORD)2277200375;
			if (values.ContainsKey(id))
			{
				if (null == gvv)
					gvv = new ElementTransform(GlobalContext);
			}
			id = (IECDWORD)1097714728;
			if (values.ContainsKey(id))
			{
				if (null == gvv)
					gvv = new ElementTransform(GlobalContext);
			}
			id = (IECDWORD)2858320360;
			if (values.ContainsKey(id))
			{
				if (null == gvv)
					gvv = new ElementTransform(GlobalContext);
			}
			id = (IECDWORD)2880254039;
			if (values.ContainsKey(id))
			{
				if (null == ChildElement)
					ChildElement = new DualElement(GlobalContext);
			}
			id = (IECDWORD)2496894244;
			if (values.ContainsKey(id))
			{
				if (null == ChildElement)
					ChildElement = new DualElement(GlobalContext);
			}
			id = (IECDWORD)1992176533;
			if (values.ContainsKey(id))
			{
				if (null == ChildElement)
					ChildElement = new DualElement(GlobalContext);
			}
		}
		catch (Exception exc)
		{
			Console.WriteLine(exc.StackTrace);
		}
	}
	/// <summary>
	/// Unlike CreateAnimationInstances, each hit allocates a new object even when one already
	/// exists. Running this after SetValuesGeneric would discard the texts just stored. With
	/// several ids present, only the last allocation survives, which loses nothing since nothing
	/// has been written yet.
	/// </summary>
	public virtual void CreateMultipleUsageInstances(Hashtable values, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		Object id = null;
		try
		{
			id = (IECDWORD)2114174855;
			if (values.ContainsKey(id))
			{
				// Shared objects are replaced with new instances on purpose, so copies do not
				// share these settings.
				gwa = new DynamicTexts(GlobalContext);
			}
			id = (IECDWORD)3774423699;
			if (values.ContainsKey(id))
			{
				gwa = new DynamicTexts(GlobalContext);
			}
			id = (IECDWORD)1759708742;
			if (values.ContainsKey(id))
			{
				gwa = new DynamicTexts(GlobalContext);
			}
			id = (IECDWORD)1965383614;
			if (values.ContainsKey(id))
			{
				gwa = new DynamicTexts(GlobalContext);
			}
			id = (IECDWORD)1601986498;
			if (values.ContainsKey(id))
			{
				mhp = new Hc(GlobalContext);
			}
		}
		catch (Exception exc)
		{
			Console.WriteLine(exc.StackTrace);
		}
	}
	/// <summary>
	/// The new code reaches cs on the next checksum, so a change repaints. SetErrorText only stores
	/// gxt.
	/// </summary>
	public void SetErrorState(IECLONGINT dwError)
	{
		gxs = dwError;
	}
	public void SetErrorText(string stError)
	{
		gxt = stError;
	}
	/// <summary>
	/// Both flags are ignored. arm reinitialises through __init and returns false.
	/// </summary>
	public override BOOL arm(BOOL cyt, BOOL baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		__init(GlobalContext);
		BOOL rslt = false;
		return rslt;
	}
	/// <summary>
	/// Each generic reader returns the default of its type, whatever stVariable names.
	/// </summary>
	public double GetValueAsDouble(string stVariable, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		double rslt = 0;
		return rslt;
	}
	public BOOL GetValueAsBoolean(string stVariable, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		BOOL rslt = false;
		return rslt;
	}
	public string GetValueAsString(string stVariable, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		string rslt = null;
		return rslt;
	}
	public void WriteValueAsDouble(string stVariable, double value, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
	}
	public void WriteValueAsBoolean(string stVariable, BOOL value, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
	}
	public void WriteValueAsString(string stVariable, string value, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
	}
	/// <summary>
	/// Right after __init, mgy and mgz are 0, so any nonzero limit counts as a change on the first
	/// call. mkl moves the first row to the range start before mkt closes the list. mgo is consumed
	/// once by mfh inside cqp, which forces one repaint.
	/// </summary>
	public virtual void mif(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		// A change of either limit forces the first row and the scroll offset to reset, and closes
		// the list.
		if (!(mgy == mhx.awj) | !(mgz == mhx.awk))
		{
			mgl.mgo = (BOOL)true;
			mkl(GlobalContext);
			mkt(GlobalContext);
			mgl.mcr.mcw = (IECINT)0;
		}
		mgy = (IECINT)mhx.awj;
		mgz = (IECINT)mhx.awk;
	}
	/// <summary>
	/// Mode 1 (list and limits) finds the list indices whose values lie inside awj..awk. With mgu
	/// {2, 5, 8, 12}, awj 4 and awk 10, index 1 is the first value not below 4, so mgh is 1. Values
	/// 5 and 8 are counted, so mhb is 2 and mgi is 2. The value 12 lies past awk and changes
	/// neither.
	/// </summary>
	public virtual void mij(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		__GlobalContext g = (__GlobalContext)GlobalContext;
		IECINT i_iUpperLimitValueIndex = (IECINT)0;
		IECINT i_iLowerLimitValueIndex = (IECINT)0;
		IECINT i_iCandidate = (IECINT)0;
		IECINT i_iLastCandidate = (IECINT)0;
		IECBOOL bFoundBottom = (IECBOOL)false;
		i_iCandidate = (IECINT)0;
		// mgw is the count of list entries, so the last valid index is mgw - 1.
		i_iLowerLimitValueIndex = (IECINT)(mgw - 1);
		mhb = (IECINT)0;
		// With mgw 0 the loop bound is -1 and the loop does not run. bFoundBottom then stays
		// false, and the clearing branch below applies.
		if (!(mgu == g.Visuelembase.Constants2.NullObject))
		{
			i_iLastCandidate = (IECINT)i_iCandidate;
			while (!(i_iLastCandidate > i_iLowerLimitValueIndex))
			{
				if (!bFoundBottom)
				{
					// The first entry that is not below the lower limit awj marks the bottom index
					// mgh. Later entries are only counted.
					if (!(mgu[i_iLastCandidate] < mhx.awj))
					{
						mgh = (IECINT)i_iLastCandidate;
						bFoundBottom = (IECBOOL)true;
					}
				}
				if (bFoundBottom)
				{
					// After the bottom is found, mhb counts every entry up to awk, and mgi keeps
					// the last entry in range. This assumes mgu is sorted ascending.
					if (!(mgu[i_iLastCandidate] > mhx.awk))
					{
						mhb = (IECINT)((IECINT)mhb + (IECINT)1);
						i_iCandidate = (IECINT)i_iLastCandidate;
					}
					// i_iCandidate advances only on counted entries, so entries beyond awk leave
					// mgi at the last index in range.
					mgi = (IECINT)i_iCandidate;
				}
				i_iLastCandidate = (IECINT)(i_iLastCandidate + (IECINT)1);
			}
		}
		else
		{
			// When there is no value list, the count follows from the range itself: mgh 2 and mgi
			// 7 give 6 rows.
			mhb = (IECINT)((IECINT)((IECINT)mgi - (IECINT)mgh) + (IECINT)1);
			bFoundBottom = (IECBOOL)true;
		}
		// If no entry reaches the lower limit, the range and the visible row count are both
		// cleared, so nothing is drawn from stale indices.
		if (!bFoundBottom)
		{
			mgh = (IECINT)0;
			mgi = (IECINT)0;
			mhb = (IECINT)0;
			// Clearing mdo also makes amw switch the scroll bar off, because mdo is compared after
			// mjb returns.
			mdo = (IECINT)0;
		}
		mif(GlobalContext);
	}
	/// <summary>
	/// Combines the base update counter, the text checksum, the open state, the scroll bar checksum
	/// and gxs. mkv computes the same parts without the update counter and gxs.
	/// </summary>
	public override IECLONGINT cs(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		__GlobalContext g = (__GlobalContext)GlobalContext;
		IECLONGINT res = 0;
		IECLONGINT chk = 0;
		// All checksum parts are masked to 32 bits. The open state and the scroll bar state are
		// included, so each of them triggers a repaint.
		res = (IECDWORD)((IECLONGINT)base.GetUpdateCounter(GlobalContext) & 4294967295L);
		chk = (IECDWORD)((IECLONGINT)g.Visuelembase.GetTextsChecksum(gwa, bwu, GlobalContext) & 4294967295L);
		res = (IECDWORD)((IECLONGINT)g.Visuelembase.VisuFctAddChecksum(res, chk, GlobalContext) & 4294967295L);
		if (hll.mcn)
		{
			res = (IECDWORD)((IECLONGINT)g.Visuelembase.VisuFctAddChecksum(res, 1, GlobalContext) & 4294967295L);
		}
		if (mgg)
		{
			// The scroll bar's own checksum is mixed in only while its gxr.ue flag is clear.
			if (!mgf.gxr.ue)
			{
				res = (IECDWORD)((IECLONGINT)g.Visuelembase.VisuFctAddChecksum(res, (IECLONGINT)mgf.cs(GlobalContext), GlobalContext) & 4294967295L);
			}
		}
		res = (IECLONGINT)g.Visuelembase.VisuFctAddChecksum(res, gxs, GlobalContext);
		return res;
	}
	/// <summary>
	/// Ends the layer painting that mkx started. mhj, saved by mkx, is passed to CloneSummary, and
	/// the layer handle huv goes to qp.byh. A full paint begun in mkx while mcu was set is ended
	/// here and mcu is cleared, so the following paints clip normally.
	/// </summary>
	public virtual void mik(RenderTarget qp, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		__GlobalContext g = (__GlobalContext)GlobalContext;
		if (!(qp == g.Visuelembase.Constants2.NullObject) & !(hll == g.Visuelembase.Constants2.NullObject) && hll.mcr.mct)
		{
			Data.GlobalData.ChartMath.CloneSummary(mhj, GlobalContext);
			qp.byh(hll.mcr.huv, GlobalContext);
			if (hll.mcr.mcu)
			{
				Data.GlobalData.Canvas.EndFullPaint(GlobalContext);
				hll.mcr.mcu = (BOOL)false;
			}
		}
	}
	/// <summary>
	/// Returns the selection colour mhe, limited to 32 bits.
	/// </summary>
	public override IECLONGINT mfj(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		IECLONGINT rslt = 0;
		IECLONGINT b1 = 0;
		b1 = (IECLONGINT)(mhe & 4294967295L);
		rslt = (IECDWORD)(b1 & 4294967295L);
		return rslt;
	}
	public override BOOL SetStaticState(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		__GlobalContext g = (__GlobalContext)GlobalContext;
		BOOL rslt = false;
		// The element counts as static only when no text, value or state animation is bound.
		if (!(jag == g.Visuelembase.Constants2.NullObject) | !(gwa == g.Visuelembase.Constants2.NullObject) | !(ChildElement == g.Visuelembase.Constants2.NullObject))
		{
			StaticStateSet = (IECBOOL)false;
		}
		else
		{
			StaticStateSet = (IECBOOL)true;
		}
		mgf.SetStaticState(GlobalContext);
		return rslt;
	}
	/// <summary>
	/// Opens the list. hll.mcq takes the current draw context, which mkx and cqu reuse for the
	/// layer. og is the element frame that HandleInput obtained from cqq.
	/// </summary>
	public virtual BOOL mil(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle og, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		__GlobalContext g = (__GlobalContext)GlobalContext;
		BOOL rslt = false;
		// Opening sets the open flag, the click-consume flag and the element id. The layer is
		// built only when the scroll bar is shown.
		hll.mcn = (IECBOOL)true;
		hll.kby = (IECBOOL)true;
		hll.mcq = Data.GlobalData.ChartMath.GetDrawContext(GlobalContext);
		mdp.mef(og, Data, this, hll.mcq, GlobalContext);
		mfw(GlobalContext);
		if (mfv(GlobalContext))
		{
			if (mgg)
			{
				// -1 makes hvb request a fresh layer handle. mcu, set afterwards, makes the next
				// mkx begin a full paint, so the whole list is drawn once.
				hll.mcr.huv = -1;
				hvb(GlobalContext);
				hll.mcr.mcu = (BOOL)true;
			}
		}
		if (!(Data == g.Visuelembase.Constants2.NullObject))
		{
			// mfg receives the list height in pixels, so mdo 5 with lmb 21 gives 105, and it
			// decides mco. In mkw and mkz, an mco of true places the list above the box and false
			// places it below.
			hll.mco = (BOOL)mfg(Data, (IECINT)(mdo * lmb), hll.mcq, GlobalContext);
			if (mgg)
			{
				// When the direction flips between opening and closing, the scroll bar is moved
				// again.
				if (!mck & hll.mco | mck & !hll.mco)
				{
					mgf.amg.vg = (IECINT)((IECINT)1);
					mgf.hpj(GlobalContext);
					mck = hll.mco;
				}
			}
		}
		rslt = (IECBOOL)true;
		return rslt;
	}
	/// <summary>
	/// Steps keyboard focus away from the box. hpt is the focused rectangle index (0 is the box,
	/// 1..mdo are the visible rows) and mhh is the absolute position. It returns LevelFive when
	/// focus moved, LevelOne when focus should leave, and LevelZero when nothing changed. ads keeps
	/// focus only for LevelZero and LevelFive.
	/// </summary>
	public virtual IECLONGINT min(ShortWrapper hpt, BoolWrapper mja, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		__GlobalContext g = (__GlobalContext)GlobalContext;
		IECLONGINT rslt = 0;
		IECLONGINT vi = g.Visuelembase.Constants.LevelZero;
		ChildSlots i_recArea = new ChildSlots(GlobalContext);
		IECINT i_iLowerLimitValueIndex = (IECINT)0;
		if (!hll.mco)
		{
			// Index of the last range row, counted from 0. With mhb 20 it is 19.
			i_iLowerLimitValueIndex = (IECINT)(mhb - 1);
			// This moves keyboard focus down in a downward list: the row index grows while it is
			// on screen, and past the last row the list scrolls through mhh.
			if (hpt.value >= 0 & hpt.value < mdo)
			{
				if (hll.mcn)
				{
					hpt.value = (IECINT)(hpt.value + 1);
					// An mhh of 0 means the position is not known yet. With the scroll bar active,
					// it is seeded from the scroll bar value before the increment, so a value of
					// 10 and focus moving to row 1 give mhh 11. Without the scroll bar it simply
					// becomes 1.
					if (mhh == 0)
					{
						if (mkf(GlobalContext))
						{
							mhh = (IECINT)__ConversionFunctions.REAL_TO_INT((float)mgf.azx.GetValue(GlobalContext));
						}
					}
					mhh = (IECINT)(mhh + 1);
					vi = (IECDWORD)(g.Visuelembase.Constants.LevelFive & 4294967295L);
				}
				else
				{
					// With the list closed, a step resets both indices and returns LevelOne, so
					// ads drops focus and closes.
					vi = (IECDWORD)(g.Visuelembase.Constants.LevelOne & 4294967295L);
					hpt.value = (IECINT)0;
					mhh = (IECINT)0;
				}
			}
			else
			{
				// Focus sits on the last visible row. Further steps scroll the list by one and
				// leave hpt in place. With mhb 20, this goes on until mhh reaches 20, and the step
				// after that leaves.
				if (hpt.value >= mdo & mhh <= i_iLowerLimitValueIndex + 1)
				{
					if (!hll.mcn)
					{
						vi = (IECDWORD)(g.Visuelembase.Constants.LevelOne & 4294967295L);
						hpt.value = (IECINT)0;
						mhh = (IECINT)0;
					}
					// Past the last range row, mhh returns to 0 and LevelOne releases focus. hpt
					// is not reset on this path.
					if (mhh > i_iLowerLimitValueIndex)
					{
						vi = (IECDWORD)(g.Visuelembase.Constants.LevelOne & 4294967295L);
						mhh = (IECINT)0;
					}
					else
					{
						if (hll.mcn)
						{
							if (!(mhh > i_iLowerLimitValueIndex))
							{
								mhh = (IECINT)(mhh + 1);
								if (mkf(GlobalContext))
								{
									// azx is mgj, which SetClientData binds to
									// m_iindexcurrentfirstrow on mgl. Raising its value by one
									// moves the first visible row on by one.
									mgf.azx.bvl((float)(mgf.azx.GetValue(GlobalContext) + 1.0), Data, 0, GlobalContext);
								}
								vi = (IECDWORD)(g.Visuelembase.Constants.LevelFive & 4294967295L);
							}
							else
							{
								vi = (IECDWORD)(g.Visuelembase.Constants.LevelOne & 4294967295L);
								hpt.value = (IECINT)0;
								mhh = (IECINT)0;
							}
						}
					}
				}
			}
		}
		else
		{
			// In an upward list, the first step down from the box jumps to the lowest visible row.
			if (hpt.value == 0 & mhh == 0)
			{
				if (hll.mcn)
				{
					// hpt jumps to mdo, the bottom visible row, which in an upward list is the row
					// next to the box.
					hpt.value = (IECINT)mdo;
					if (mhh == 0)
					{
						if (mkf(GlobalContext))
						{
							mhh = (IECINT)__ConversionFunctions.REAL_TO_INT((float)mgf.azx.GetValue(GlobalContext));
							mhh = (IECINT)(mhh + (IECINT)mdo);
						}
						else
						{
							// Without a scroll bar, the position comes from the first row: mgn 0
							// and mdo 5 give 6.
							mhh = (IECINT)(((IECINT)(mgl.mgn + mdo)) + (IECINT)1);
						}
					}
					vi = (IECDWORD)(g.Visuelembase.Constants.LevelFive & 4294967295L);
				}
				else
				{
					vi = (IECDWORD)(g.Visuelembase.Constants.LevelOne & 4294967295L);
					hpt.value = (IECINT)0;
					mhh = (IECINT)0;
				}
			}
			else
			{
				// Further steps move focus up through the visible rows. At the top row (hpt 1) the
				// list scrolls back one row instead, and once mhh reaches 1 focus leaves with
				// LevelOne.
				if (mhh > 1)
				{
					if (hll.mcn)
					{
						if (!(hpt.value < 2))
						{
							hpt.value = (IECINT)(hpt.value - 1);
							if (mhh == 0)
							{
								if (mkf(GlobalContext))
								{
									mhh = (IECINT)__ConversionFunctions.REAL_TO_INT((float)mgf.azx.GetValue(GlobalContext));
								}
							}
							mhh = (IECINT)(mhh - 1);
							vi = (IECDWORD)(g.Visuelembase.Constants.LevelFive & 4294967295L);
						}
						else
						{
							if (hpt.value == 1 & mhh > 1)
							{
								mhh = (IECINT)(mhh - 1);
								if (mkf(GlobalContext))
								{
									mgf.azx.bvl((float)(mgf.azx.GetValue(GlobalContext) - 1.0), Data, 0, GlobalContext);
								}
								vi = (IECDWORD)(g.Visuelembase.Constants.LevelFive & 4294967295L);
							}
							else
							{
								if (mhh == 1)
								{
									vi = (IECDWORD)(g.Visuelembase.Constants.LevelOne & 4294967295L);
									hpt.value = (IECINT)0;
									mhh = (IECINT)0;
								}
								else
								{
									if (hpt.value == 0)
									{
										vi = (IECDWORD)(g.Visuelembase.Constants.LevelOne & 4294967295L);
										mhh = (IECINT)0;
									}
								}
							}
						}
					}
					else
					{
						vi = (IECDWORD)(g.Visuelembase.Constants.LevelOne & 4294967295L);
						mhh = (IECINT)0;
						hpt.value = (IECINT)0;
					}
				}
				else
				{
					if (mhh == 1)
					{
						vi = (IECDWORD)(g.Visuelembase.Constants.LevelOne & 4294967295L);
						mhh = (IECINT)0;
						hpt.value = (IECINT)0;
					}
				}
			}
		}
		rslt = (IECDWORD)(vi & 4294967295L);
		return rslt;
	}
	/// <summary>
	/// Paints the closed box: the button square first, then the value text and the caption image.
	/// Text and caption are drawn only while running with a bound variable, and otherwise only the
	/// button appears.
	/// </summary>
	public override BOOL amv(IECLONGINT nb, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		__GlobalContext g = (__GlobalContext)GlobalContext;
		BOOL res = false;
		IECLONGINT tRet = 0;
		char[] sTxtActual;
		BOOL bDraw = (IECBOOL)false;
		IECLONGINT l_Save = 0;
		ChildSlots i_rClipRegion = new ChildSlots(GlobalContext);
		RenderTarget i_hmDrawDC = null;
		ShapePoint i_recArea = new ShapePoint(GlobalContext);
		IECINT i_xCurrent = (IECINT)0;
		ShapePoint i_rCaptRect = new ShapePoint(GlobalContext);
		ElementLayer i_localBrushBackground = new ElementLayer(GlobalContext);
		ShapePoint i_rCaptBorder = new ShapePoint(GlobalContext);
		__IecString i_pTxt = new __IecString();
		__IecString i_sTxtContent = new __IecString();
		__IecString i_sTxtDefault = new __IecString("- - -");
		__IecString pTxt1 = null;
		__IecString pTxt2 = null;
		IECBOOL bPainted = (IECBOOL)false;
		IECBOOL bCurrentValueValid = (IECBOOL)false;
		Dna local_fmm_elmid = new Dna(GlobalContext);
		IECLONGINT l_BackupBackgndColor = 0;
		VisuHandler.VisuPoint fOffsetLocal = new VisuHandler.VisuPoint(GlobalContext);
		IECBOOL vb = (IECBOOL)true;
		// Everything here is painted into Data.PaintBuffer, passed below as i_hmDrawDC.
		i_hmDrawDC = Data.PaintBuffer;
		i_rClipRegion = (ChildSlots)Bounds.__getDeepCopy(GlobalContext);
		local_fmm_elmid = Data.GlobalData.ChartMath.GetDrawContext(GlobalContext);
		fOffsetLocal.X = (IECINT)mci.uc;
		fOffsetLocal.Y = (IECINT)mci.ud;
		// The element origin from mci is reported before painting. The same point is compared with
		// mgl.mgq through miz below to detect a move.
		Data.GlobalData.ChartMath.OnVisualChanged(fOffsetLocal, GlobalContext);
		// hll.mcp records that a first paint has already fixed the direction. Until it is set, the
		// first paint with client data computes mco, places the scroll bar, stores origin and draw
		// context, and sets mcp.
		if (hll.mcp)
		{
			// The popup state is reset only when the element origin has moved by more than one
			// pixel since the last paint.
			if (!miz(fOffsetLocal, GlobalContext))
			{
				mgl.mgq = (VisuHandler.VisuPoint)fOffsetLocal.__getDeepCopy(GlobalContext);
				hll.mcq = (Dna)local_fmm_elmid.__getDeepCopy(GlobalContext);
				mkt(GlobalContext);
			}
		}
		else
		{
			if (!(Data == g.Visuelembase.Constants2.NullObject))
			{
				hll.mco = (BOOL)mfg(Data, (IECINT)(mdo * lmb), hll.mcq, GlobalContext);
				mgf.amg.vg = (IECINT)((IECINT)1);
				mgf.hpj(GlobalContext);
				mck = hll.mco;
				mgl.mgq = (VisuHandler.VisuPoint)fOffsetLocal.__getDeepCopy(GlobalContext);
				hll.mcq = (Dna)local_fmm_elmid.__getDeepCopy(GlobalContext);
				hll.mcp = (IECBOOL)true;
			}
		}
		g.Visuelembase.ShapeToRectangle(mci, i_rClipRegion, GlobalContext);
		// Mask8192 is ORed into the flags passed to ry for the caption image. mjj does the same
		// for row images.
		tRet = (IECDWORD)((IECLONGINT)(tRet | g.Visuelembase.Constants2.Mask8192) & 4294967295L);
		i_recArea = (ShapePoint)mci.__getDeepCopy(GlobalContext);
		// The button square is placed at the right edge: x moves by width - height and the width
		// becomes the height.
		i_recArea.X = (IECINT)(i_recArea.X + i_recArea.Extra1 - i_recArea.Extra2);
		i_recArea.Extra1 = (IECINT)i_recArea.Extra2;
		// The clip region and the button square go to mft, and then axf receives the square.
		mft(i_rClipRegion, i_recArea, GlobalContext);
		axf(i_recArea, GlobalContext);
		i_rCaptRect = (ShapePoint)mci.__getDeepCopy(GlobalContext);
		// The caption rectangle is mgd wide and mgc high, and starts mge pixels right of the box
		// edge.
		i_rCaptRect.Extra2 = (IECINT)mgc;
		i_rCaptRect.Extra1 = (IECINT)mgd;
		i_rCaptRect.X = (IECINT)(i_rCaptRect.X + mge);
		// The caption is centred vertically in the box: the y offset is (box height / 2) -
		// (caption height / 2).
		i_rCaptRect.Y = (IECINT)(i_rCaptRect.Y + ((IECINT)((IECINT)mci.ud / (IECINT)2) - (IECINT)((IECINT)i_rCaptRect.Extra2 / (IECINT)2)));
		bPainted = (IECBOOL)true;
		i_rCaptBorder = (ShapePoint)mci.__getDeepCopy(GlobalContext);
		if (mgb)
		{
			// With a caption, the text starts after the caption width, mge and 4 pixels of
			// padding. The 8 pixels taken from the width cover padding on both sides.
			i_rCaptBorder.X = (IECINT)((i_rCaptBorder.X + i_rCaptRect.Extra1) + mge + 4);
			// With box width 200, caption width 31, mge 10 and button 21, the text starts 45
			// pixels in and is 200 - 31 - 10 - 21 - 8 = 130 wide.
			i_rCaptBorder.Extra1 = (IECINT)((i_rCaptBorder.Extra1 - i_rCaptRect.Extra1 - mge - i_recArea.Extra1) - 8);
		}
		else
		{
			// Without a caption, the text starts at mge and stops 4 pixels before the button.
			// Width 200, button 21 and mge 10 give a 165-pixel text area.
			i_rCaptBorder.X = (IECINT)(i_rCaptBorder.X + mge);
			i_rCaptBorder.Extra1 = (IECINT)(i_rCaptBorder.Extra1 - i_recArea.Extra1 - mge - 4);
		}
		sTxtActual = bwu.Caption;
		if (!(jag == g.Visuelembase.Constants2.NullObject) & g.Visuelembase.Commands.IsRunning)
		{
			// A null caption means the translator had no text for the current value. The flag goes
			// to mjk as mio, where modes 1 and 2 treat it as out of range.
			bCurrentValueValid = (IECBOOL)(!(sTxtActual == g.Visuelembase.Constants2.NullObject));
			LongWrapper l_rdwTextKey = new LongWrapper(l_Save);
			BoolWrapper bValid = new BoolWrapper(bDraw);
			BoolWrapper bBreakForNullT = new BoolWrapper(bCurrentValueValid);
			IECBOOL retValid;
			// mjk reports whether the current value lies outside the range. In that case the text
			// is swapped for the placeholder literal.
			retValid = (IECBOOL)mjk(l_rdwTextKey, bValid, bBreakForNullT, GlobalContext);
			l_Save = (IECDWORD)l_rdwTextKey.value;
			bDraw = (IECBOOL)bValid.value;
			bCurrentValueValid = (IECBOOL)bBreakForNullT.value;
			if (retValid)
			{
				if (bDraw)
				{
					// Clearing bPainted keeps the caption image from being drawn while the
					// placeholder is shown.
					bPainted = (IECBOOL)false;
					if (!g.Visuelembase.Commands.IsPaused)
					{
						// IsPaused only chooses which local buffer holds the text. Both buffers
						// receive the same literal.
						i_pTxt.__MOVE(__GlobalContext.__lit64);
						sTxtActual = i_pTxt.value;
					}
					else
					{
						i_sTxtContent.__MOVE(__GlobalContext.__lit64);
						sTxtActual = i_sTxtContent.value;
					}
				}
			}
			else
			{
				// If the translator returned no text, the raw integer value is shown in its place.
				if (sTxtActual == g.Visuelembase.Constants2.NullObject)
				{
					if (!g.Visuelembase.Commands.IsPaused)
					{
						i_pTxt.__MOVE(__ConversionFunctions.INT_TO_STRING(__ConversionFunctions.REAL_TO_INT((float)jag.GetValue(GlobalContext))));
						sTxtActual = i_pTxt.value;
					}
					else
					{
						i_sTxtContent.__MOVE(__ConversionFunctions.INT_TO_STRING(__ConversionFunctions.REAL_TO_INT((float)jag.GetValue(GlobalContext))));
						sTxtActual = i_sTxtContent.value;
					}
				}
			}
			g.Visuelembase.ShapeToRectangle(i_rCaptBorder, i_rClipRegion, GlobalContext);
			// The alignment codes set in aov combine by OR without overlap. Horizontal is 0, 1 or
			// 2 and vertical is 0, 4 or 8, so RIGHT with BOTTOM gives 10.
			Data.GlobalData.ChartMath.DrawCharText(i_rClipRegion, mdi.rg, sTxtActual, g.Visuelembase.Commands.IsPaused, gxq.ahz | gxq.aia, (IECBOOL)true, Data, i_hmDrawDC, GlobalContext);
			if (bPainted && mgb)
			{
				// izm is the caption image id that amw builds from mhp.bca, a dot and the value.
				// An empty id draws nothing.
				if (__IecString.__LEN(izm) > 0)
				{
					g.Visuelembase.ShapeToRectangle(i_rCaptRect, i_rClipRegion, GlobalContext);
					Data.GlobalData.ChartMath.ry(new __IecString(Visualisation.GetNamespace(GlobalContext)), izm, i_rClipRegion, tRet, i_localBrushBackground, 0, 0, (BOOL)true, Data, i_hmDrawDC, GlobalContext);
				}
			}
		}
		return res;
	}
	/// <summary>
	/// Visibility test for the element. DrawRegion receives a copy of Bounds, so Bounds itself
	/// stays untouched.
	/// </summary>
	public override BOOL cmc(IECLONGINT nb, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		BOOL rslt = false;
		IECLONGINT tRet = 0;
		ChildSlots local_fmm_elmid = new ChildSlots(GlobalContext);
		local_fmm_elmid = (ChildSlots)Bounds.__getDeepCopy(GlobalContext);
		rslt = (IECBOOL)Data.GlobalData.ChartMath.DrawRegion(local_fmm_elmid, Data, GlobalContext);
		return rslt;
	}
	/// <summary>
	/// Counterpart of min that steps focus toward the box. In a downward list it moves up row by
	/// row, scrolls back at the top row, and reaches the box at mhh 1. In an upward list it moves
	/// down toward the box, scrolls forward at the bottom row, and returns to the box past the last
	/// range row. mja is set when the list scrolled under the focus.
	/// </summary>
	public virtual IECLONGINT miy(ShortWrapper hpt, PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle frc, BoolWrapper mja, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		__GlobalContext g = (__GlobalContext)GlobalContext;
		IECLONGINT rslt = 0;
		IECLONGINT vi = g.Visuelembase.Constants.LevelZero;
		ChildSlots i_recArea = new ChildSlots(GlobalContext);
		IECINT i_iLowerLimitValueIndex = (IECINT)0;
		if (!hll.mco)
		{
			// An mhh of 0 means no position is known, so focus leaves with LevelOne.
			if (mhh > 0)
			{
				if (hll.mcn)
				{
					if (hpt.value > 1)
					{
						hpt.value = (IECINT)(hpt.value - 1);
						if (mhh == 0)
						{
							if (mkf(GlobalContext))
							{
								mhh = (IECINT)__ConversionFunctions.REAL_TO_INT((float)mgf.azx.GetValue(GlobalContext));
							}
						}
						mhh = (IECINT)(mhh - 1);
					}
					else
					{
						// At the top row, a further step up scrolls the list by one instead of
						// moving focus.
						if (hpt.value == 1 & mhh > 1)
						{
							mhh = (IECINT)(mhh - 1);
							if (mkf(GlobalContext))
							{
								mgf.azx.bvl((float)(mgf.azx.GetValue(GlobalContext) - 1.0), Data, 0, GlobalContext);
							}
							mja.value = true;
							vi = (IECDWORD)(g.Visuelembase.Constants.LevelFive & 4294967295L);
						}
						else
						{
							// When the absolute position reaches 1, focus goes back to the box and
							// the frame is set to the box rectangle.
							if (mhh == 1)
							{
								hpt.value = (IECINT)0;
								mae = (IECINT)0;
								mhh = (IECINT)0;
								g.Visuelembase.ShapeToRectangle(mci, i_recArea, GlobalContext);
								// frc is the caller's rectangle and is overwritten in place, which
								// lets ads pass the box frame on to SetFocusedItem.
								frc.__MOVE(g.Visuelembase.RegionToRect(i_recArea, GlobalContext), GlobalContext);
								vi = (IECDWORD)(g.Visuelembase.Constants.LevelFive & 4294967295L);
							}
							else
							{
								if (hpt.value == 0)
								{
									vi = (IECDWORD)(g.Visuelembase.Constants.LevelOne & 4294967295L);
									mhh = (IECINT)0;
								}
							}
						}
					}
				}
				else
				{
					vi = (IECDWORD)(g.Visuelembase.Constants.LevelOne & 4294967295L);
					mhh = (IECINT)0;
				}
			}
			else
			{
				vi = (IECDWORD)(g.Visuelembase.Constants.LevelOne & 4294967295L);
				mhh = (IECINT)0;
			}
		}
		else
		{
			// Same bound as in min: the last range row, counted from 0.
			i_iLowerLimitValueIndex = (IECINT)(mhb - 1);
			if (hpt.value == 0)
			{
				vi = (IECDWORD)(g.Visuelembase.Constants.LevelOne & 4294967295L);
				hpt.value = (IECINT)0;
				mhh = (IECINT)0;
			}
			else
			{
				if (hpt.value > 0 & hpt.value < mdo)
				{
					if (hll.mcn)
					{
						hpt.value = (IECINT)(hpt.value + 1);
						if (mhh == 0)
						{
							if (mkf(GlobalContext))
							{
								mhh = (IECINT)__ConversionFunctions.REAL_TO_INT((float)mgf.azx.GetValue(GlobalContext));
							}
						}
						mhh = (IECINT)(mhh + 1);
						vi = (IECDWORD)(g.Visuelembase.Constants.LevelFive & 4294967295L);
					}
					else
					{
						vi = (IECDWORD)(g.Visuelembase.Constants.LevelOne & 4294967295L);
						hpt.value = (IECINT)0;
						mhh = (IECINT)0;
					}
				}
				else
				{
					if (hpt.value >= mdo & mhh <= i_iLowerLimitValueIndex + 1)
					{
						if (!hll.mcn)
						{
							vi = (IECDWORD)(g.Visuelembase.Constants.LevelOne & 4294967295L);
							hpt.value = (IECINT)0;
							mhh = (IECINT)0;
						}
						// Past the last range row, focus wraps back to the box.
						if (mhh > i_iLowerLimitValueIndex)
						{
							hpt.value = (IECINT)0;
							mae = (IECINT)0;
							mhh = (IECINT)0;
							g.Visuelembase.ShapeToRectangle(mci, i_recArea, GlobalContext);
							frc.__MOVE(g.Visuelembase.RegionToRect(i_recArea, GlobalContext), GlobalContext);
							vi = (IECDWORD)(g.Visuelembase.Constants.LevelFive & 4294967295L);
						}
						else
						{
							if (hll.mcn)
							{
								if (!(mhh > i_iLowerLimitValueIndex + 1))
								{
									mhh = (IECINT)(mhh + 1);
									if (mkf(GlobalContext))
									{
										mgf.azx.bvl((float)(mgf.azx.GetValue(GlobalContext) + 1.0), Data, 0, GlobalContext);
									}
									vi = (IECDWORD)(g.Visuelembase.Constants.LevelFive & 4294967295L);
								}
								else
								{
									vi = (IECDWORD)(g.Visuelembase.Constants.LevelOne & 4294967295L);
									hpt.value = (IECINT)0;
									mhh = (IECINT)0;
								}
							}
						}
					}
				}
			}
		}
		rslt = (IECDWORD)(vi & 4294967295L);
		return rslt;
	}
	/// <summary>
	/// Only seven offsets from the stored origin mgq are accepted, tested in this order: (0,0),
	/// (+1,0), (0,+1), (+1,+1), (-1,0), (0,-1), (-1,-1). Stored (10,20) against (11,19) returns
	/// false. mgq.vf is compared with X and mgq.vg with Y.
	/// </summary>
	public virtual IECBOOL miz(VisuHandler.VisuPoint mli, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		IECBOOL bRet = (IECBOOL)false;
		// This accepts the stored origin if each axis moved by at most one pixel, so rounding
		// jitter does not count as a move.
		bRet = (IECBOOL)(mgl.mgq.vf == mli.X);
		bRet &= (IECBOOL)(mgl.mgq.vg == mli.Y);
		if (bRet)
		{
			return bRet;
		}
		else
		{
			bRet = (IECBOOL)(mgl.mgq.vf + 1 == mli.X);
			bRet &= (IECBOOL)(mgl.mgq.vg == mli.Y);
			if (bRet)
			{
				return bRet;
			}
			else
			{
				bRet = (IECBOOL)(mgl.mgq.vf == mli.X);
				bRet &= (IECBOOL)(mgl.mgq.vg + 1 == mli.Y);
				if (bRet)
				{
					return bRet;
				}
				else
				{
					bRet = (IECBOOL)(mgl.mgq.vf + 1 == mli.X);
					bRet &= (IECBOOL)(mgl.mgq.vg + 1 == mli.Y);
					if (bRet)
					{
						return bRet;
					}
					else
					{
						bRet = (IECBOOL)(mgl.mgq.vf - 1 == mli.X);
						bRet &= (IECBOOL)(mgl.mgq.vg == mli.Y);
						if (bRet)
						{
							return bRet;
						}
						else
						{
							bRet = (IECBOOL)(mgl.mgq.vf == mli.X);
							bRet &= (IECBOOL)(mgl.mgq.vg - 1 == mli.Y);
							if (bRet)
							{
								return bRet;
							}
							else
							{
								bRet = (IECBOOL)(mgl.mgq.vf - 1 == mli.X);
								bRet &= (IECBOOL)(mgl.mgq.vg - 1 == mli.Y);
								if (bRet)
								{
									return bRet;
								}
								else
									return bRet;
							}
						}
					}
				}
			}
		}
	}
	/// <summary>
	/// Focus handler for keyboard navigation. When the element gets focus from elsewhere, focus
	/// goes to the box, mhh starts at the first row mgn, and 0 is returned. When it already has
	/// focus, the event selects min or miy, with StatusEight and StatusSix swapped for an upward
	/// list. The result then decides whether focus stays.
	/// </summary>
	public override IECLONGINT ads(ClientData2 qo, VisualElementState ux, VisualElementState uy, IECLONGINT w_Event, IECLONGINT w_Index, IECINT w_InputEvent, IECINT w_WDG, IECINT w_WdgIndex, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		__GlobalContext g = (__GlobalContext)GlobalContext;
		IECLONGINT rslt = 0;
		IECINT i_iIndex = (IECINT)0;
		ChildSlots i_recArea = new ChildSlots(GlobalContext);
		VisuHandler.VisuRectangle i_rcFr = new VisuHandler.VisuRectangle(GlobalContext);
		IECLONGINT tRet = g.Visuelembase.Constants.LevelZero;
		ShapePoint i_Surround = new ShapePoint(GlobalContext);
		IECBOOL dummy = (IECBOOL)false;
		// When acy fails, tRet is LevelOne, which clears mae and closes the list below.
		if (acy(GlobalContext))
		{
			if (g.Visuelembase.StatesEqual(ux, uy, w_InputEvent, w_WDG, w_WdgIndex, GlobalContext))
			{
				i_iIndex = (IECINT)mae;
				if (w_Event == g.Visuelembase.Constants.StatusOne)
				{
					// i_iIndex starts from mae, the focused rectangle. The wrappers carry the
					// updated index and the scroll flag back out of min or miy.
					ShortWrapper dummyShort = new ShortWrapper(i_iIndex);
					BoolWrapper dummyBool = new BoolWrapper(dummy);
					rslt = (IECDWORD)(min(dummyShort, dummyBool, GlobalContext) & 4294967295L);
					i_iIndex = (IECINT)dummyShort.value;
					dummy = (IECBOOL)dummyBool.value;
					tRet = (IECDWORD)(rslt & 4294967295L);
				}
				else
				{
					if (w_Event == g.Visuelembase.Constants.StatusTwo)
					{
						ShortWrapper dummyShort = new ShortWrapper(i_iIndex);
						VisuHandler.VisuRectangle dummyRect = i_rcFr;
						BoolWrapper dummyBool = new BoolWrapper(dummy);
						rslt = (IECDWORD)(miy(dummyShort, dummyRect, dummyBool, GlobalContext) & 4294967295L);
						i_iIndex = (IECINT)dummyShort.value;
						dummy = (IECBOOL)dummyBool.value;
						tRet = (IECDWORD)(rslt & 4294967295L);
					}
					else
					{
						if (w_Event == g.Visuelembase.Constants.StatusEight)
						{
							if (hll.mco)
							{
								ShortWrapper dummyShort = new ShortWrapper(i_iIndex);
								VisuHandler.VisuRectangle dummyRect = i_rcFr;
								BoolWrapper dummyBool = new BoolWrapper(dummy);
								rslt = (IECDWORD)(miy(dummyShort, dummyRect, dummyBool, GlobalContext) & 4294967295L);
								i_iIndex = (IECINT)dummyShort.value;
								dummy = (IECBOOL)dummyBool.value;
								tRet = (IECDWORD)(rslt & 4294967295L);
							}
							else
							{
								ShortWrapper dummyShort = new ShortWrapper(i_iIndex);
								BoolWrapper dummyBool = new BoolWrapper(dummy);
								rslt = (IECDWORD)(min(dummyShort, dummyBool, GlobalContext) & 4294967295L);
								i_iIndex = (IECINT)dummyShort.value;
								dummy = (IECBOOL)dummyBool.value;
								tRet = (IECDWORD)(rslt & 4294967295L);
							}
						}
						else
						{
							if (w_Event == g.Visuelembase.Constants.StatusSix)
							{
								if (hll.mco)
								{
									ShortWrapper dummyShort = new ShortWrapper(i_iIndex);
									BoolWrapper dummyBool = new BoolWrapper(dummy);
									rslt = (IECDWORD)(min(dummyShort, dummyBool, GlobalContext) & 4294967295L);
									i_iIndex = (IECINT)dummyShort.value;
									dummy = (IECBOOL)dummyBool.value;
									tRet = (IECDWORD)(rslt & 4294967295L);
								}
								else
								{
									ShortWrapper dummyShort = new ShortWrapper(i_iIndex);
									VisuHandler.VisuRectangle dummyRect = i_rcFr;
									BoolWrapper dummyBool = new BoolWrapper(dummy);
									rslt = (IECDWORD)(miy(dummyShort, dummyRect, dummyBool, GlobalContext) & 4294967295L);
									i_iIndex = (IECINT)dummyShort.value;
									dummy = (IECBOOL)dummyBool.value;
									tRet = (IECDWORD)(rslt & 4294967295L);
								}
							}
							else
							{
								tRet = (IECDWORD)(g.Visuelembase.Constants.LevelOne & 4294967295L);
							}
						}
					}
				}
			}
			else
			{
				mae = (IECINT)0;
				// mhh starts at the first visible row, so the next step continues from there
				// rather than from 0.
				mhh = (IECINT)mgl.mgn;
				i_iIndex = (IECINT)mae;
				g.Visuelembase.ShapeToRectangle(mci, i_recArea, GlobalContext);
				i_rcFr = g.Visuelembase.RegionToRect(i_recArea, GlobalContext);
				g.Visuelembase.SetFocusedItem(Data, uy, (VisuHandler.VisuRectangle)GetSurroundingRect(GlobalContext), w_InputEvent, w_WDG, w_WdgIndex, GlobalContext);
				uy.Element = this;
				return rslt;
			}
		}
		else
		{
			tRet = (IECDWORD)(g.Visuelembase.Constants.LevelOne & 4294967295L);
		}
		// Focus stays on the element only when the navigation handler kept it (aay) or moved it
		// (abd). Any other result drops focus and closes the list.
		if (tRet == g.Visuelembase.Constants.LevelZero | tRet == g.Visuelembase.Constants.LevelFive)
		{
			if (i_iIndex > 0)
			{
				// dummy is set when the list scrolled under the cursor. The focus frame then
				// returns to the first row.
				if (dummy)
				{
					i_Surround = mkz(0, GlobalContext);
					dummy = (IECBOOL)false;
				}
				else
				{
					// Focus rectangle index i maps to row i - 1 in mkz, so index 3 frames the
					// third visible row.
					i_Surround = mkz((IECINT)(i_iIndex - 1), GlobalContext);
				}
				g.Visuelembase.ShapeToRectangle(i_Surround, i_recArea, GlobalContext);
				i_rcFr = g.Visuelembase.RegionToRect(i_recArea, GlobalContext);
			}
			g.Visuelembase.SetFocusedItem(Data, uy, (VisuHandler.VisuRectangle)GetSurroundingRect(GlobalContext), w_InputEvent, w_WDG, w_WdgIndex, GlobalContext);
			uy.Element = this;
			// The second SetFocusedItem marks the inner frame. The row index is passed twice, with
			// a widget index one deeper than the element's own.
			g.Visuelembase.SetFocusedItem(Data, uy, i_rcFr, i_iIndex, i_iIndex, (IECINT)(w_WdgIndex + 1), GlobalContext);
			mae = (IECINT)i_iIndex;
		}
		else
		{
			// -1 leaves no rectangle focused, and cqs then closes the list.
			mae = (IECINT)(-1);
			cqs(GlobalContext);
		}
		rslt = (IECDWORD)(tRet & 4294967295L);
		return rslt;
	}
	/// <summary>
	/// Recomputes mgh, mgi and mhb for the mode that mkh picked. An mhf outside 1..4 leaves them
	/// unchanged.
	/// </summary>
	public virtual void mjb(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		if (mhf == 1)
		{
			mij(GlobalContext);
		}
		else
		{
			if (mhf == 2)
			{
				mki(GlobalContext);
			}
			else
			{
				if (mhf == 3)
				{
					mla(GlobalContext);
				}
				else
				{
					if (mhf == 4)
					{
						mku(GlobalContext);
					}
				}
			}
		}
	}
	/// <summary>
	/// Paints the visible rows into the list layer, between mkx and mik. mko is the row background
	/// rectangle, lyn the text rectangle and joq the caption rectangle. After each drawn row, all
	/// three take joq's Y advanced by lmb.
	/// </summary>
	public virtual void mjj(RenderTarget qp, ChildSlots amq, ShapePoint mko, ShapePoint lyn, ShapePoint joq, ElementLook anc, FilledColorScheme and, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		__GlobalContext g = (__GlobalContext)GlobalContext;
		// These copies keep the caller's rectangles unchanged while the Y values advance. The
		// colour scheme and is not copied, so the row colours written below remain in the caller's
		// object after the call.
		amq = (ChildSlots)amq.__getDeepCopy(GlobalContext);
		mko = (ShapePoint)mko.__getDeepCopy(GlobalContext);
		lyn = (ShapePoint)lyn.__getDeepCopy(GlobalContext);
		joq = (ShapePoint)joq.__getDeepCopy(GlobalContext);
		anc = (ElementLook)anc.__getDeepCopy(GlobalContext);
		IECINT i = (IECINT)0;
		IECLONGINT toffset = 0;
		float i_iActVal = 0f;
		ShapePoint i_rcFr = new ShapePoint(GlobalContext);
		IECBOOL bDraw = (IECBOOL)false;
		ElementTexts l_txt = new ElementTexts(GlobalContext);
		IVisuTextTranslator iTt = null;
		char[] nxt;
		__IecString i_pTxt = new __IecString();
		__IecString i_sTxtDefault = new __IecString();
		__IecString tl = new __IecString();
		IECLONGINT l_Save = 0;
		ElementLayer localbrush = new ElementLayer(GlobalContext);
		visuelembase.FontSettings i_recordStringFont = new visuelembase.FontSettings(GlobalContext);
		IECLONGINT l_BackupBackgndColor = 0;
		IECBOOL bOddRow = (IECBOOL)false;
		IECBOOL bSelected = (IECBOOL)false;
		qp = (RenderTarget)Data.PaintBuffer;
		l_Save = (IECDWORD)((IECLONGINT)(l_Save | g.Visuelembase.Constants2.Mask8192) & 4294967295L);
		// l_BackupBackgndColor keeps the copied font's colour, so the selection colour set for a
		// selected row can be undone afterwards.
		i_recordStringFont = (visuelembase.FontSettings)gxq.rg.__getDeepCopy(GlobalContext);
		l_BackupBackgndColor = (IECDWORD)(i_recordStringFont.Color & 4294967295L);
		mkx(qp, GlobalContext);
		if (!(hll == g.Visuelembase.Constants2.NullObject))
		{
			// All row rectangles move up by mcx, so a capped scroll offset still keeps rows
			// aligned.
			mko.Y = (IECINT)((IECINT)mko.Y - (IECINT)hll.mcr.mcx);
			lyn.Y = (IECINT)((IECINT)lyn.Y - (IECINT)hll.mcr.mcx);
			joq.Y = (IECINT)((IECINT)joq.Y - (IECINT)hll.mcr.mcx);
		}
		// The row range is inclusive. With the layer inactive, mgn 4 and mdo 5 paint rows 4
		// through 8. With the layer active, hvb's range lhy..mcy applies.
		i = (IECINT)__getFirstVisibleRow(GlobalContext);
		while (!(i > mks(GlobalContext)))
		{
			if (mhx.mhz & !(mgu == g.Visuelembase.Constants2.NullObject))
			{
				// In list mode i indexes mgu, and toffset is the value that is shown and compared.
				// Otherwise i is the value itself.
				toffset = mgu[i];
			}
			// Visual modes 8, 9 and 10 paint each row background in mhc or mhd before the text.
			if (kkh == 8 | kkh == 9 | kkh == 10)
			{
				if (hll.mcr.mct)
				{
					// While the layer is open, odd and even shading comes from the row index, so
					// it stays stable while scrolling. Otherwise it simply alternates.
					bOddRow = (IECBOOL)(i % 2 == 0);
				}
				else
				{
					bOddRow = (IECBOOL)(!bOddRow);
				}
				if (bOddRow)
				{
					and.SecondaryColor = (IECDWORD)(mhc & 4294967295L);
					and.PrimaryColor = (IECDWORD)(mhc & 4294967295L);
				}
				else
				{
					and.SecondaryColor = (IECDWORD)(mhd & 4294967295L);
					and.PrimaryColor = (IECDWORD)(mhd & 4294967295L);
				}
				g.Visuelembase.ShapeToRectangle(mko, amq, GlobalContext);
				Data.GlobalData.ChartMath.DrawRegionEdges(amq, 0, anc, and, (IECBOOL)false, Data, qp, GlobalContext);
			}
			if (!(jag == g.Visuelembase.Constants2.NullObject))
			{
				bSelected = (IECBOOL)false;
				if (mhx.mhz & !(mgu == g.Visuelembase.Constants2.NullObject))
				{
					// In list mode the selection is found by comparing the list value with the
					// variable. Without a list, the row index itself is the value.
					if (toffset == jag.GetRawValue(GlobalContext))
					{
						bSelected = (IECBOOL)true;
					}
				}
				else
				{
					i_iActVal = (float)i;
					if (i_iActVal == jag.GetValue(GlobalContext))
					{
						bSelected = (IECBOOL)true;
					}
				}
				if (bSelected)
				{
					// In visual mode 8, a selected row gets a 5-pixel strip at x 0 in the
					// selection colour, and bDraw makes its text use that colour too.
					if (kkh == 8)
					{
						i_rcFr = (ShapePoint)lyn.__getDeepCopy(GlobalContext);
						i_rcFr.X = (IECINT)0;
						i_rcFr.Extra1 = (IECINT)5;
						i_rcFr.Extra2 = (IECINT)((IECINT)i_rcFr.Extra2 + (IECINT)1);
						and.SecondaryColor = (IECDWORD)(mhe & 4294967295L);
						and.PrimaryColor = (IECDWORD)(mhe & 4294967295L);
						bDraw = (IECBOOL)true;
						g.Visuelembase.ShapeToRectangle(i_rcFr, amq, GlobalContext);
						Data.GlobalData.ChartMath.DrawRegionEdges(amq, 0, anc, and, (IECBOOL)false, Data, qp, GlobalContext);
					}
					else
					{
						i_rcFr = (ShapePoint)mko.__getDeepCopy(GlobalContext);
						// Modes 9 and 10 fill the whole row rectangle. Other modes fill the text
						// rectangle, moved to 2 pixels left of the caption rectangle, 1 pixel
						// higher and 1 taller, and widened by the caption width plus 4 when a
						// caption is shown.
						if (!(kkh == 9 | kkh == 10))
						{
							i_rcFr = (ShapePoint)lyn.__getDeepCopy(GlobalContext);
							i_rcFr.Y = (IECINT)((IECINT)i_rcFr.Y - (IECINT)1);
							i_rcFr.X = (IECINT)((IECINT)joq.X - (IECINT)2);
							i_rcFr.Extra2 = (IECINT)((IECINT)i_rcFr.Extra2 + (IECINT)1);
							if (mgb)
							{
								i_rcFr.Extra1 = (IECINT)((IECINT)i_rcFr.Extra1 + (IECINT)((IECINT)joq.Extra1 + 4));
							}
						}
						and.SecondaryColor = (IECDWORD)(mhe & 4294967295L);
						and.PrimaryColor = (IECDWORD)(mhe & 4294967295L);
						g.Visuelembase.ShapeToRectangle(i_rcFr, amq, GlobalContext);
						Data.GlobalData.ChartMath.DrawRegionEdges(amq, 0, anc, and, (IECBOOL)false, Data, qp, GlobalContext);
					}
				}
			}
			if (mhx.mhz & !(mgu == g.Visuelembase.Constants2.NullObject))
			{
				// gwa.BoolTextFalse carries the row value as the translator key. gwa is the
				// element's own text object, so after the loop it holds the last row's value until
				// amw next writes the current value.
				gwa.BoolTextFalse.__MOVE(__ConversionFunctions.LINT_TO_STRING(toffset));
			}
			else
			{
				gwa.BoolTextFalse.__MOVE(__ConversionFunctions.INT_TO_STRING(((IECINT)i)));
			}
			l_txt.Caption = null;
			iTt = Visualisation.GetTranslator(GlobalContext);
			// l_txt.Caption was cleared just before this call, so a null result means the
			// translator found nothing for this key.
			iTt.GetLanguageText(l_txt, gwa, Visualisation.GetNamespace(GlobalContext), null, null, GlobalContext);
			nxt = l_txt.Caption;
			// When no translation exists, the row shows its index. In list mode such rows are
			// skipped, and then the row rectangles do not advance.
			if (nxt == g.Visuelembase.Constants2.NullObject & !mhx.mhz)
			{
				if (!g.Visuelembase.Commands.IsPaused)
				{
					i_pTxt.__MOVE(__ConversionFunctions.DINT_TO_STRING(((IECINT)i)));
					nxt = i_pTxt.value;
				}
				else
				{
					i_sTxtDefault.__MOVE(__ConversionFunctions.DINT_TO_STRING(((IECINT)i)));
					nxt = i_sTxtDefault.value;
				}
			}
			else
			{
				if (nxt == g.Visuelembase.Constants2.NullObject & mhx.mhz)
				{
					nxt = null;
				}
			}
			if (!(nxt == g.Visuelembase.Constants2.NullObject))
			{
				if (mgb)
				{
					// Each row gets its own caption image id: the prefix, a dot, then the row
					// value, so value 7 ends in ".7".
					tl.__MOVE(__IecString.__CONCAT(mhp.bca, "."));
					if (mhx.mhz & !(mgu == g.Visuelembase.Constants2.NullObject))
					{
						tl.__MOVE(__IecString.__CONCAT(tl, __ConversionFunctions.LINT_TO_STRING(toffset)));
					}
					else
					{
						tl.__MOVE(__IecString.__CONCAT(tl, __ConversionFunctions.INT_TO_STRING(((IECINT)i))));
					}
					g.Visuelembase.ShapeToRectangle(joq, amq, GlobalContext);
					Data.GlobalData.ChartMath.ry(new __IecString(Visualisation.GetNamespace(GlobalContext)), tl, amq, l_Save, localbrush, 0, 0, (IECBOOL)true, Data, qp, GlobalContext);
				}
				g.Visuelembase.ShapeToRectangle(lyn, amq, GlobalContext);
				if (bDraw)
				{
					// The selected row gets the selection colour, and the stored colour is put
					// back afterwards so later rows keep theirs.
					i_recordStringFont.Color = (IECDWORD)(mhe & 4294967295L);
				}
				Data.GlobalData.ChartMath.DrawCharText(amq, i_recordStringFont, nxt, g.Visuelembase.Commands.IsPaused, gxq.ahz | gxq.aia, (IECBOOL)true, Data, qp, GlobalContext);
				if (bDraw)
				{
					i_recordStringFont.Color = (IECDWORD)(l_BackupBackgndColor & 4294967295L);
					bDraw = (IECBOOL)false;
				}
				// The rows advance only after a row is drawn, so skipped entries leave no gaps.
				joq.Y = (IECINT)((IECINT)joq.Y + (IECINT)lmb);
				lyn.Y = (IECINT)joq.Y;
				mko.Y = (IECINT)joq.Y;
			}
			i = (IECINT)(i + (IECINT)1);
		}
		// mik closes the layer painting that mkx opened at the start.
		mik(qp, GlobalContext);
	}
	/// <summary>
	/// Returns true when the current value should not be shown as list text, and amv then draws the
	/// placeholder. miu only ever becomes true here, so the caller has to pass it in as false. miv
	/// receives the raw value only in mode 1 with a list, and mio says whether a caption was found.
	/// </summary>
	public virtual IECBOOL mjk(LongWrapper miv, BoolWrapper miu, BoolWrapper mio, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		__GlobalContext g = (__GlobalContext)GlobalContext;
		IECBOOL retVal = (IECBOOL)false;
		if (!gwa.Text.Equals(g.Visuelemswincontrols.Klm.kln))
		{
			if (mhf == 1)
			{
				if (!(mgu == g.Visuelembase.Constants2.NullObject))
				{
					miv.value = (IECLONGINT)jag.GetRawValue(GlobalContext);
					if ((miv.value < mhx.awj | miv.value > mhx.awk) | !mio.value)
					{
						miu.value = (IECBOOL)true;
					}
				}
				else
				{
					miu.value = (IECBOOL)true;
				}
			}
			else
			{
				if (mhf == 2)
				{
					if (!mio.value)
					{
						miu.value = (IECBOOL)true;
					}
				}
				else
				{
					if (mhf == 3)
					{
						// Mode 3 compares the value with the limits directly. With awj 0 and awk
						// 10, a value of 12 is out of range.
						if (jag.GetValue(GlobalContext) < mhx.awj | jag.GetValue(GlobalContext) > mhx.awk)
						{
							miu.value = (IECBOOL)true;
						}
					}
					else
					{
						if (mhf == 4)
						{
							// Mode 4 tests against the first and last list values, mgu[mgh] and
							// mgu[mgi], which mku sets to indices 0 and mgw - 1.
							if (!(mgu == g.Visuelembase.Constants2.NullObject))
							{
								// The mgh < mgw and mgi < mgw checks keep the index into mgu
								// within bounds.
								if ((mgh < mgw && jag.GetValue(GlobalContext) < mgu[mgh]) | (mgi < mgw && jag.GetValue(GlobalContext) > mgu[mgi]))
								{
									miu.value = (IECBOOL)true;
								}
							}
						}
					}
				}
			}
		}
		else
		{
			// In this branch the limits are compared with the value itself.
			if (jag.GetValue(GlobalContext) < mgh | jag.GetValue(GlobalContext) > mgi)
			{
				miu.value = (IECBOOL)true;
			}
		}
		retVal = (IECBOOL)miu.value;
		return retVal;
	}
	/// <summary>
	/// Lays out the scroll bar inside the list and stores the result in mlb and in mgf.amg. With
	/// mci.uc 200 and heq 20 the bar is 16 wide at x 182. Its height is mcj.ud minus mci.ud minus
	/// 3, so 128 and 21 give 104.
	/// </summary>
	public virtual IECBOOL mjl(ShapePoint mlb, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		IECBOOL bRet = (IECBOOL)false;
		mlb.X = (IECINT)((IECINT)((IECINT)((IECINT)mci.uc - (IECINT)((IECINT)heq - (IECINT)4)) - (IECINT)2));
		mlb.Extra1 = (IECINT)((IECINT)((IECINT)heq - (IECINT)4));
		if (!(kkh == 8))
		{
			mlb.Extra2 = (IECINT)((IECINT)((IECINT)((IECINT)mcj.ud - (IECINT)mci.ud) - (IECINT)3));
			mlb.Y = (IECINT)((IECINT)1);
		}
		else
		{
			// Visual mode 8 places the bar one pixel further right than the other modes.
			mlb.X = (IECINT)((IECINT)((IECINT)((IECINT)mci.uc - (IECINT)((IECINT)heq - (IECINT)4)) - (IECINT)1));
			mlb.Extra2 = (IECINT)((IECINT)((IECINT)((IECINT)mcj.ud - (IECINT)mci.ud) - (IECINT)3));
			mlb.Y = (IECINT)((IECINT)1);
			// When the list opens downward, the scroll bar sits one pixel higher.
			if (!hll.mco)
			{
				mlb.Y = (IECINT)((IECINT)mlb.Y - (IECINT)1);
			}
		}
		mgf.amg = (ShapePoint)mlb.__getDeepCopy(GlobalContext);
		mgf.bae.ColorMaskHigh = (IECDWORD)((IECLONGINT)how & 4294967295L);
		return bRet;
	}
	/// <summary>
	/// Creates the off-screen layer for the open list when none is active. It is sized to the
	/// visible rows plus a capped margin above and below. It writes the layer offset mcv, the
	/// painted row range lhy..mcy and the alignment remainder mcx, and returns true only when the
	/// layer became active.
	/// </summary>
	public virtual IECBOOL hvb(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		__GlobalContext g = (__GlobalContext)GlobalContext;
		IECBOOL bRet = (IECBOOL)false;
		IECINT targetCount = (IECINT)0;
		IECINT iRows = (IECINT)0;
		IECINT iMaxAbove = (IECINT)0;
		IECINT iMaxBelow = (IECINT)0;
		IECINT iScrollAbove = (IECINT)0;
		IECINT iScrollBelow = (IECINT)0;
		IECINT iOffsetTop = (IECINT)0;
		IECINT iOffsetBottom = (IECINT)0;
		IECINT iMinValue = (IECINT)0;
		IECINT iLastVisibleRow = (IECINT)0;
		if (!(hll == g.Visuelembase.Constants2.NullObject) && !hll.mcr.mct)
		{
			// -1 means no layer handle exists yet. A handle is requested only in that case, so a
			// live layer is never requested again.
			if (hll.mcr.huv == -1)
			{
				hll.mcr.huv = Data.cdc.dqi(GlobalContext);
			}
			iLastVisibleRow = (IECINT)mks(GlobalContext);
			// targetCount is the vertical distance between Data.ago.vn and Data.ago.vo. It enters
			// the cap on the room above the list.
			targetCount = (IECINT)(Data.ago.vo.vg - Data.ago.vn.vg);
			// iRows is one row height lmb converted by ForwardCount, so the offsets below are in
			// those units.
			iRows = (IECINT)Data.GlobalData.ChartMath.ForwardCount(lmb, GlobalContext);
			iMinValue = (IECINT)__ConversionFunctions.REAL_TO_INT((float)mgf.baa);
			// Gain times the range height (mke rows) forms both caps. With IsEnabled set, the cap
			// above adds targetCount and subtracts the level of the box bottom, and the cap below
			// adds that level and the visible rows. With IsEnabled clear, 1 + Gain is used on both
			// sides.
			if (g.Visuelembase.Commands.IsEnabled)
			{
				iMaxAbove = (IECINT)(__ConversionFunctions.REAL_TO_INT((float)g.Visuelembase.Commands.Gain) * mke(GlobalContext) * iRows + targetCount - Data.GlobalData.ChartMath.ForwardLevel((IECINT)(mci.vg + mci.ud), GlobalContext));
				iMaxBelow = (IECINT)(__ConversionFunctions.REAL_TO_INT((float)g.Visuelembase.Commands.Gain) * mke(GlobalContext) * iRows + Data.GlobalData.ChartMath.ForwardLevel((IECINT)(mci.vg + mci.ud), GlobalContext) + (iLastVisibleRow - mgl.mgn + 1) * iRows);
			}
			else
			{
				iMaxAbove = (IECINT)(__ConversionFunctions.REAL_TO_INT((float)(1.0 + g.Visuelembase.Commands.Gain)) * mke(GlobalContext) * iRows);
				iMaxBelow = (IECINT)(__ConversionFunctions.REAL_TO_INT((float)(1.0 + g.Visuelembase.Commands.Gain)) * mke(GlobalContext) * iRows);
			}
			// This is the pixel distance that can still be scrolled above the first row: (mgn -
			// iMinValue) rows of lmb pixels plus the partial offset mcw.
			iScrollAbove = (IECINT)Data.GlobalData.ChartMath.ForwardCount((IECINT)((mgl.mgn - iMinValue) * lmb + hll.mcr.mcw), GlobalContext);
			// This is the pixel distance that can still be scrolled below the last visible row. It
			// falls by the partial-row offset mcw.
			iScrollBelow = (IECINT)Data.GlobalData.ChartMath.ForwardCount((IECINT)((mke(GlobalContext) - (iLastVisibleRow - iMinValue + 1)) * lmb - hll.mcr.mcw), GlobalContext);
			// When the room above is under the cap, all of it is kept, and no alignment remainder
			// is needed.
			if (iScrollAbove < iMaxAbove)
			{
				iOffsetTop = (IECINT)iScrollAbove;
				hll.mcr.mcx = (IECINT)0;
			}
			else
			{
				iOffsetTop = (IECINT)iMaxAbove;
				// Once the scroll offset is capped at iMaxAbove, mcx holds the pixel remainder
				// that keeps rows aligned. With lmb 21, a converted offset of 50 and mcw 0, it is
				// (21 - 50 % 21) % 21 = 13.
				hll.mcr.mcx = (IECINT)((lmb - (Data.GlobalData.ChartMath.ForwardCode(iOffsetTop, GlobalContext) - hll.mcr.mcw) % lmb) % lmb);
			}
			// The bottom offset is the smaller of the room still scrollable below and its cap.
			iOffsetBottom = Math.Min(iScrollBelow, iMaxBelow);
			hll.mcr.mcv.vf = 0;
			hll.mcr.mcv.vg = (IECINT)iOffsetTop;
			// The first visible row is clamped so it never falls below the range start: with mgn
			// 10, iOffsetTop 60, mcw 0 and iRows 20, it is max(iMinValue, 10 - (60 + 20) / 20) =
			// 6.
			hll.mcr.lhy = Math.Max(iMinValue, (IECINT)(mgl.mgn - (iOffsetTop - Data.GlobalData.ChartMath.ForwardCount(hll.mcr.mcw, GlobalContext) + iRows) / iRows));
			// The last visible row never passes the last row of the range, iMinValue + mke - 1.
			hll.mcr.mcy = Math.Min((IECINT)(iMinValue + mke(GlobalContext) - 1), (IECINT)(iLastVisibleRow + (iOffsetBottom + iRows) / iRows));
			hll.mcr.mcv.uc = (IECINT)Data.GlobalData.ChartMath.ForwardIndex(mci.uc, GlobalContext);
			// Layer height is top offset plus bottom offset plus the visible rows, so 60, 40 and
			// five rows of 20 give 200.
			hll.mcr.mcv.ud = (IECINT)(iOffsetBottom + iOffsetTop + (iLastVisibleRow - mgl.mgn + 1) * iRows);
			Data.PaintBuffer.CreateBuffer(hll.mcr.huv, hll.mcr.mcv.uc, hll.mcr.mcv.ud, 1, GlobalContext);
			// The list counts as open only when the layer call has left a valid handle.
			if (!(hll.mcr.huv == -1))
			{
				hll.mcr.mct = (IECBOOL)true;
				bRet = (IECBOOL)true;
			}
		}
		return bRet;
	}
	/// <summary>
	/// Applies a pixel scroll mlk to the first row mgn and the partial-row offset mcw.
	/// </summary>
	public virtual void mkb(IECINT mlk, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		__GlobalContext g = (__GlobalContext)GlobalContext;
		IECINT bar = (IECINT)0;
		IECINT rows = (IECINT)0;
		if (!(hll == g.Visuelembase.Constants2.NullObject))
		{
			// mcw is kept in the range 0..lmb-1 and whole rows go into mgn. With lmb 21, mcw 5 and
			// mlk -10, bar is -5 and rows is 0. Since C# % keeps the sign, mcw becomes -5, and the
			// fix-up below makes it 16 and lowers mgn by one.
			bar = (IECINT)((IECINT)hll.mcr.mcw + (IECINT)mlk);
			rows = (IECINT)(bar / (IECINT)lmb);
			mgl.mgn = (IECINT)((IECINT)mgl.mgn + (IECINT)rows);
			hll.mcr.mcw = (IECINT)(bar % lmb);
			if (hll.mcr.mcw < 0)
			{
				hll.mcr.mcw = (IECINT)((IECINT)hll.mcr.mcw + (IECINT)lmb);
				mgl.mgn = (IECINT)((IECINT)mgl.mgn - 1);
			}
		}
	}
	/// <summary>
	/// Passes the client data to the base class first. mgj is bound to mgl only once a registration
	/// exists (mgr not -1), and the scroll bar receives the client data whenever it is in use.
	/// </summary>
	public override BOOL SetClientData(IVisuStructClientData qo, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		__GlobalContext g = (__GlobalContext)GlobalContext;
		BOOL res = false;
		base.SetClientData((ClientData2)qo, GlobalContext);
		// Client data binds hll to mgl. mgp keeps the first-time reset flag hdo from being raised
		// more than once.
		if (!(mgr == -1) | !g.Visuelembase.Commands.IsRunning)
		{
			hll = mgl;
			if (!mgl.mgp)
			{
				mgl.hdo = (IECBOOL)true;
				mgl.mgp = (IECBOOL)true;
			}
		}
		if (mgg)
		{
			if (!(mgr == -1))
			{
				mgj.SetVariable("m_iindexcurrentfirstrow", mgl, GlobalContext);
			}
			mgf.SetClientData((ClientData2)qo, GlobalContext);
		}
		return res;
	}
	/// <summary>
	/// Path for the kln text. List and limit flags are both cleared, and the range is awj..awk as
	/// plain values, so awj 3 and awk 7 give 5 rows.
	/// </summary>
	public virtual void mkc(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		mhx.mhz = (IECBOOL)false;
		mhx.jyu = (IECBOOL)false;
		mgh = (IECINT)mhx.awj;
		mgi = (IECINT)mhx.awk;
		mhb = (IECINT)((IECINT)((IECINT)mgi - (IECINT)mgh) + (IECINT)1);
		mif(GlobalContext);
	}
	/// <summary>
	/// Rebuilds the layer after a scroll. huv is released as a buffer but keeps its value, and hvb
	/// requests a new handle only when huv is -1, so the same handle is reused.
	/// </summary>
	public virtual BOOL mkd(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		__GlobalContext g = (__GlobalContext)GlobalContext;
		BOOL bRet = (IECBOOL)false;
		if (!(hll == g.Visuelembase.Constants2.NullObject))
		{
			hll.mcr.mct = (IECBOOL)false;
			Data.PaintBuffer.ReleaseBuffer(hll.mcr.huv, GlobalContext);
			// hvb runs twice. The first call rebuilds the layer, because mct was just cleared. The
			// second call finds mct already set and returns false, so mcu always ends up false
			// here.
			bRet = (IECBOOL)hvb(GlobalContext);
			hll.mcr.mcu = (IECBOOL)hvb(GlobalContext);
		}
		return bRet;
	}
	/// <summary>
	/// Invalidates the element's screen area when its state changes. The area is cqq's frame passed
	/// through TransformRect. While the list is closed and DrawElementHandle reports success, the
	/// area is intersected with i_rcActual.
	/// </summary>
	public override BOOL cqp(IECINT w_Dx, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		__GlobalContext g = (__GlobalContext)GlobalContext;
		BOOL res = false;
		VisuHandler.VisuRectangle i_rcFromWindowRoot = new VisuHandler.VisuRectangle(GlobalContext);
		VisuHandler.VisuRectangle i_rcActual = new VisuHandler.VisuRectangle(GlobalContext);
		BOOL callUpdateScreen = (IECBOOL)false;
		IECLONGINT checksum = 0;
		checksum = (IECDWORD)((IECLONGINT)mkv(GlobalContext) & 4294967295L);
		// The area is repainted when the checksum changes, when a reset is pending, or when the
		// list was just closed (mhi).
		if (!(checksum == hll.mda) | mfh(GlobalContext) | mhi)
		{
			mhi = (IECBOOL)false;
			// The checksum is stored before invalidating, so the next call compares against the
			// state about to be drawn.
			hll.mda = (IECDWORD)(checksum & 4294967295L);
			if (Data.GlobalData.ChartMath.DrawElementHandle(i_rcActual, GlobalContext))
			{
				callUpdateScreen = (IECBOOL)true;
			}
			i_rcFromWindowRoot = cqq(GlobalContext);
			Data.GlobalData.ChartMath.TransformRect(i_rcFromWindowRoot, GlobalContext);
			if (callUpdateScreen & !hll.mcn)
			{
				i_rcFromWindowRoot = g.Visuelembase.IntersectRects(i_rcFromWindowRoot, i_rcActual, GlobalContext);
			}
			Data.GlobalData.Canvas.Invalidate(i_rcFromWindowRoot, GlobalContext);
			if (!(hll == g.Visuelembase.Constants2.NullObject))
			{
				// If the new frame does not cover the old one, the old frame is invalidated as
				// well, so no stale popup pixels stay on screen.
				if (!g.Visuelembase.RectsEqual(hll.mdb, i_rcFromWindowRoot, GlobalContext))
				{
					Data.GlobalData.Canvas.Invalidate(hll.mdb, GlobalContext);
				}
				hll.mdb = (VisuHandler.VisuRectangle)(i_rcFromWindowRoot.__getDeepCopy(GlobalContext));
			}
		}
		return res;
	}
	/// <summary>
	/// Row count of the range, read by hvb and the scroll calculations.
	/// </summary>
	public virtual IECINT mke(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		IECINT rslt = 0;
		IECINT b1 = 0;
		b1 = (IECINT)mhb;
		rslt = (IECINT)b1;
		return rslt;
	}
	/// <summary>
	/// The scroll bar counts as active when the range needs one (mgg) and mfv returns false.
	/// </summary>
	public virtual BOOL mkf(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		BOOL rslt = false;
		BOOL b1 = false;
		b1 = (IECBOOL)(mgg && !mfv(GlobalContext));
		rslt = (IECBOOL)b1;
		return rslt;
	}
	/// <summary>
	/// One-shot: reading the flag clears mgo, so each raise by mif causes a single extra repaint.
	/// </summary>
	public override BOOL mfh(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		BOOL res = false;
		if (mgl.mgo)
		{
			mgl.mgo = (BOOL)false;
			res = (IECBOOL)true;
		}
		return res;
	}
	public virtual BOOL mkg(IECLONGINT nb, ChildSlots amq, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		amq = (ChildSlots)amq.__getDeepCopy(GlobalContext);
		BOOL res = false;
		IECLONGINT tRet = 0;
		res = (IECBOOL)Data.GlobalData.ChartMath.DrawRegion(amq, Data, GlobalContext);
		// Clipping is skipped while a layer rebuild is pending (mcu), so that the full list gets
		// painted.
		res |= hll.mcr.mcu;
		return res;
	}
	/// <summary>
	/// Reloads the list named by mgx: mll returns its entry count and mlo its values. All four flag
	/// combinations are tested, so mhf always ends between 1 and 4.
	/// </summary>
	public virtual void mkh(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		__GlobalContext g = (__GlobalContext)GlobalContext;
		mgw = (IECINT)g.Visuelembase.mll(mgx, GlobalContext);
		mgu = g.Visuelembase.mlo(mgx, GlobalContext);
		// The two flags select the range mode that mjb, mkl, mjk and amw branch on: 1 means list
		// and limits, 2 means list only, 3 means limits only, 4 means neither.
		if (mhx.jyu & mhx.mhz)
		{
			mhf = (IECINT)1;
		}
		else
		{
			if (!mhx.jyu & mhx.mhz)
			{
				mhf = (IECINT)2;
			}
			else
			{
				if (mhx.jyu & !mhx.mhz)
				{
					mhf = (IECINT)3;
				}
				else
				{
					if (!mhx.jyu & !mhx.mhz)
					{
						mhf = (IECINT)4;
					}
				}
			}
		}
	}
	/// <summary>
	/// Mode 2 (list only) uses the whole list as the range, so four entries give mgh 0, mgi 3 and
	/// mhb 4.
	/// </summary>
	public virtual void mki(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		__GlobalContext g = (__GlobalContext)GlobalContext;
		if (!(mgu == g.Visuelembase.Constants2.NullObject))
		{
			mgh = (IECINT)0;
			mgi = (IECINT)(mgw - 1);
			mhb = (IECINT)mgw;
		}
		else
		{
			mgh = (IECINT)0;
			// Without a value list, the default range 0..100 is used, which is 101 rows.
			mgi = 100;
			mhb = 101;
		}
	}
	/// <summary>
	/// List rectangle from mkw. Outside visual mode 8, evb adjusts it with the arguments 1, 1, 0,
	/// 1, the same adjustment cqu makes before registering the layer.
	/// </summary>
	public virtual VisuHandler.VisuRectangle mkj(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		__GlobalContext g = (__GlobalContext)GlobalContext;
		VisuHandler.VisuRectangle rslt = new VisuHandler.VisuRectangle(GlobalContext);
		rslt = Data.GlobalData.ChartMath.CloneBounds(mkw(GlobalContext), GlobalContext);
		if (!(kkh == 8))
		{
			g.Visuelembase.evb(rslt, 1, 1, 0, 1, GlobalContext);
		}
		return rslt;
	}
	public override VisuHandler.VisuRectangle mfk(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		__GlobalContext g = (__GlobalContext)GlobalContext;
		VisuHandler.VisuRectangle rslt = new VisuHandler.VisuRectangle(GlobalContext);
		rslt = g.Visuelembase.RegionToRect(Bounds, GlobalContext);
		return rslt;
	}
	public override char[] GetText(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		char[] rslt = null;
		rslt = bwu.Caption;
		return rslt;
	}
	/// <summary>
	/// Releases the layer completely, buffer and handle both, unlike mkd, which keeps the handle.
	/// Nothing happens unless a layer is active with a valid handle.
	/// </summary>
	public virtual BOOL huq(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		__GlobalContext g = (__GlobalContext)GlobalContext;
		BOOL bRet = (IECBOOL)false;
		if ((hll != g.Visuelembase.Constants2.NullObject) && hll.mcr.mct && hll.mcr.huv != -1)
		{
			Data.PaintBuffer.ReleaseBuffer(hll.mcr.huv, GlobalContext);
			Data.cdc.dqj(hll.mcr.huv, GlobalContext);
			// The handle is reset to -1 after it is released, so hvb will request a new one on the
			// next open.
			hll.mcr.huv = -1;
			hll.mcr.mct = (IECBOOL)false;
		}
		return bRet;
	}
	/// <summary>
	/// Touch scrolling in the open list. i_param processes the event in alb and may replace it.
	/// Only when dvd is set is the move converted to element units and applied.
	/// </summary>
	public virtual BOOL kuc(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent bls, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		__GlobalContext g = (__GlobalContext)GlobalContext;
		BOOL bRet = (IECBOOL)false;
		Dus i_param = new Dus(GlobalContext);
		VisuHandler.VisuPoint i_extendedOffset = new VisuHandler.VisuPoint(GlobalContext);
		i_param.ahn = Data.GlobalData.ahn;
		i_param.dvk = bls;
		i_param.alb(GlobalContext);
		bls = (VisuHandler.VisuEvent)i_param.dvk;
		if (i_param.dvd)
		{
			i_extendedOffset = g.Visuelembase.TouchMoveToElementUnits(i_param, Data.GlobalData.ChartMath.GetDrawContext(GlobalContext), GlobalContext);
			// The vertical offset is negated before it is applied, so the list content moves
			// against the direction of the gesture.
			i_extendedOffset.Y = (IECINT)(-i_extendedOffset.Y);
			// The scroll state has to change before mkd rebuilds the layer, because hvb reads mgn
			// and mcw to size it.
			mkb(i_extendedOffset.Y, GlobalContext);
			mkd(GlobalContext);
			Data.GlobalData.dte.bkg(GlobalContext);
			bRet = (IECBOOL)true;
		}
		return bRet;
	}
	/// <summary>
	/// Puts the first visible row at the start of the range. mif and the hdo reset in amw call it.
	/// </summary>
	public virtual void mkl(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		__GlobalContext g = (__GlobalContext)GlobalContext;
		if (!gwa.Text.Equals(g.Visuelemswincontrols.Klm.kln))
		{
			if (mhf == 1)
			{
				// The first row is set to the start of the range for each mode. Mode 4 takes the
				// first list value, and 0 when the list is empty.
				mgl.mgn = (IECINT)mgh;
			}
			else
			{
				if (mhf == 2)
				{
					mgl.mgn = (IECINT)0;
				}
				else
				{
					if (mhf == 3)
					{
						mgl.mgn = (IECINT)mhx.awj;
					}
					else
					{
						if (mhf == 4)
						{
							if (!(mgu == g.Visuelembase.Constants2.NullObject) & mgw > 0)
							{
								mgl.mgn = (IECINT)__ConversionFunctions.LINT_TO_INT(((IECLONGINT)mgu[0]));
							}
							else
							{
								mgl.mgn = (IECINT)0;
							}
						}
					}
				}
			}
		}
		else
		{
			mgl.mgn = (IECINT)mhx.awj;
		}
	}
	public override Ae mfp(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		Ae rslt = null;
		Ae b1 = null;
		b1 = jag;
		rslt = b1;
		return rslt;
	}
	/// <summary>
	/// Input while the list is open and the element is enabled. The scroll bar gets the event first
	/// when it can be bound, then a gesture on the layer handle byj goes to kuc, and bvf and bvg
	/// events count as handled. A mouse down hit-tests the rows, writes the value and closes the
	/// list, and a mouse up after an open or close is swallowed. Anything still unhandled goes to
	/// the scroll bar.
	/// </summary>
	public override BOOL mfs(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent vk, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		__GlobalContext g = (__GlobalContext)GlobalContext;
		BOOL bRet = false;
		VisuHandler.VisuPoint i_offsetTopLeftRelativeVisuRoot = new VisuHandler.VisuPoint(GlobalContext);
		ChildSlots rcTemp = new ChildSlots(GlobalContext);
		IECINT i_iIndex = (IECINT)0;
		ShapePoint i_msRect = new ShapePoint(GlobalContext);
		IVisualElementIEC q_visuelem = null;
		IECINT selection = (IECINT)0;
		IECLONGINT l_offsetValue = 0;
		IECINT i_iRowCount = (IECINT)0;
		bRet = (IECBOOL)false;
		if (!gxr.ue & !gxr.agy & hll.mcn)
		{
			i_offsetTopLeftRelativeVisuRoot = g.Visuelembase.GetEventPoint(vk, GlobalContext);
			i_offsetTopLeftRelativeVisuRoot = Data.GlobalData.ChartMath.ResolveVisuHandle(i_offsetTopLeftRelativeVisuRoot, GlobalContext);
			if (mkf(GlobalContext))
			{
				q_visuelem = mgf;
				if (Data.InputData.bnh.TryBindElementOnly(q_visuelem, GlobalContext))
				{
					bRet = (IECBOOL)mgf.HandleInput(vk, GlobalContext);
					return bRet;
				}
			}
			VisuHandler.VisuEvent dummy0;
			dummy0 = vk;
			if (g.Visuelembase.gfm(hll.mcr.byj, dummy0, GlobalContext))
			{
				VisuHandler.VisuEvent dummy1;
				dummy1 = vk;
				if (kuc(dummy1, GlobalContext))
				{
					bRet = (IECBOOL)true;
					return bRet;
				}
			}
			if (vk.Source == g.Cmpvisuhandler.EventKind.bvf | vk.Source == g.Cmpvisuhandler.EventKind.bvg)
			{
				bRet = (IECBOOL)true;
			}
			if (!bRet)
			{
				if (vk.Source == g.Cmpvisuhandler.EventKind.MouseDown)
				{
					// A click on the scroll bar is excluded from row selection.
					if (!(jag == g.Visuelembase.Constants2.NullObject) & !(mkf(GlobalContext) & g.Visuelembase.IsPointInRegion(i_offsetTopLeftRelativeVisuRoot, mgf.amh, GlobalContext)))
					{
						i_msRect = (ShapePoint)mci.__getDeepCopy(GlobalContext);
						i_msRect.X = (IECINT)0;
						i_msRect.Y = (IECINT)0;
						// Hit rows are lmb pixels high and start at y 0, shifted up by the partial
						// offset mcw below.
						i_msRect.Extra2 = (IECINT)lmb;
						if (mkf(GlobalContext))
						{
							// With the scroll bar active, the hit width stops before the bar: the
							// width minus (mci.ud - 4).
							i_msRect.Extra1 = (IECINT)((IECINT)i_msRect.Extra1 - (IECINT)((IECINT)mci.ud - (IECINT)4));
						}
						if (!(hll == g.Visuelembase.Constants2.NullObject))
						{
							i_msRect.Y = (IECINT)((IECINT)i_msRect.Y - (IECINT)hll.mcr.mcw);
							if (hll.mcr.mcw != 0)
							{
								// A partly scrolled first row (mcw != 0) makes one extra row
								// visible for hit testing.
								i_iRowCount = (IECINT)((IECINT)mdo + 1);
							}
							else
							{
								i_iRowCount = (IECINT)mdo;
							}
						}
						i_iIndex = (IECINT)0;
						while (!(i_iIndex > i_iRowCount - 1))
						{
							g.Visuelembase.ShapeToRectangle(i_msRect, rcTemp, GlobalContext);
							// The hit row index is the first visible row plus the offset: with mgn
							// 4 and i_iIndex 2, selection is 6.
							selection = (IECINT)((IECINT)i_iIndex + (IECINT)mgl.mgn);
							if (g.Visuelembase.IsPointInRegion(i_offsetTopLeftRelativeVisuRoot, rcTemp, GlobalContext))
							{
								mfo(GlobalContext);
								if (mhx.mhz & !(mgu == g.Visuelembase.Constants2.NullObject))
								{
									// In list mode the written value is the list entry at the row
									// index, not the row index itself.
									l_offsetValue = mgu[selection];
									// The list value goes out unchanged through WriteRawValue. The
									// plain-range branch writes the row index as a float instead.
									jag.WriteRawValue(l_offsetValue, Data, 0, GlobalContext);
								}
								else
								{
									jag.WriteValue((float)selection, Data, 0, GlobalContext);
								}
								bRet = (IECBOOL)true;
								mae = (IECINT)0;
								mhg = (IECINT)(-1);
								g.Visuelembase.ShapeToRectangle(mci, rcTemp, GlobalContext);
								// The box rectangle is passed to EnumerateElements and stored in
								// Animation.TempStore.
								Data.GlobalData.ChartMath.EnumerateElements(rcTemp, GlobalContext);
								Data.InputData.Animation.TempStore = g.Visuelembase.RegionToRect(rcTemp, GlobalContext);
								break;
							}
							else
							{
								i_msRect.Y = (IECINT)((IECINT)i_msRect.Y + (IECINT)i_msRect.Extra2);
							}
							i_iIndex = (IECINT)((IECINT)i_iIndex + (IECINT)1);
						}
						// A click anywhere in the open list closes it, whether a row was hit or
						// not.
						bRet = (IECBOOL)mkt(GlobalContext);
					}
				}
				else
				{
					if (vk.Source == g.Cmpvisuhandler.EventKind.MouseUp)
					{
						// kby swallows the matching mouse-up after an open or close, so it does
						// not reach other handlers.
						if (hll.kby)
						{
							bRet = (IECBOOL)true;
							hll.kby = (IECBOOL)false;
						}
					}
				}
			}
			if (mkf(GlobalContext) & !bRet)
			{
				bRet = (IECBOOL)mgf.HandleInput(vk, GlobalContext);
			}
		}
		return bRet;
	}
	/// <summary>
	/// Last visible row, inclusive, used as the loop bound in mjj and by hvb.
	/// </summary>
	public virtual IECINT mks(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		__GlobalContext g = (__GlobalContext)GlobalContext;
		IECINT rslt = 0;
		IECINT b1 = 0;
		if ((hll != g.Visuelembase.Constants2.NullObject) && hll.mcr.mct)
		{
			b1 = (IECINT)hll.mcr.mcy;
		}
		else
		{
			// Without an open layer, the last row is the first row plus mdo - 1.
			b1 = (IECINT)((IECINT)((IECINT)mgl.mgn + (IECINT)mdo) - (IECINT)1);
		}
		rslt = (IECINT)b1;
		return rslt;
	}
	/// <summary>
	/// Closes through cqs only when the list is open. The return value tells the caller whether the
	/// event was used.
	/// </summary>
	public virtual BOOL mkt(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		BOOL bRet = (IECBOOL)false;
		if (hll.mcn)
		{
			cqs(GlobalContext);
			bRet = (IECBOOL)true;
		}
		return bRet;
	}
	/// <summary>
	/// Moves focus directly to the rectangle index stored at w_pDData[w_WdgIndex + 1], when
	/// w_pDData[w_WdgIndex] names this widget. Index 0 focuses the box. Other indices focus row
	/// index - 1 and store that row in mhg.
	/// </summary>
	public override IECLONGINT adq(ClientData2 qo, VisualElementState ux, VisualElementState uy, IECINT[] w_pDData, IECINT w_Event, IECINT w_WDG, IECINT w_WdgIndex, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		__GlobalContext g = (__GlobalContext)GlobalContext;
		IECLONGINT rslt = 0;
		IECINT i_iIndex = (IECINT)0;
		VisuHandler.VisuRectangle i_rcFr = new VisuHandler.VisuRectangle(GlobalContext);
		ChildSlots i_recArea = new ChildSlots(GlobalContext);
		ShapePoint i_Surround = new ShapePoint(GlobalContext);
		if (w_pDData[w_WdgIndex] == w_WDG)
		{
			if (acy(GlobalContext))
			{
				i_iIndex = (IECINT)w_pDData[w_WdgIndex + 1];
				// Indices 0..mdo+1 are accepted. 0 is the box itself, and every other index is a
				// row, at rectangle index - 1.
				if (i_iIndex >= 0 & i_iIndex <= mdo + 1)
				{
					uy.Element = this;
					rslt = (IECDWORD)(g.Visuelembase.SetFocusedItem(Data, uy, (VisuHandler.VisuRectangle)GetSurroundingRect(GlobalContext), w_Event, w_WDG, w_WdgIndex, GlobalContext) & 4294967295L);
					if (i_iIndex == 0)
					{
						g.Visuelembase.ShapeToRectangle(mci, i_recArea, GlobalContext);
						i_rcFr = g.Visuelembase.RegionToRect(i_recArea, GlobalContext);
						g.Visuelembase.SetFocusedItem(Data, uy, i_rcFr, i_iIndex, i_iIndex, (IECINT)(w_WdgIndex + 1), GlobalContext);
						mae = (IECINT)i_iIndex;
						rslt = (IECDWORD)(g.Visuelembase.Constants.LevelZero & 4294967295L);
					}
					else
					{
						if (i_iIndex > 0 & hll.mcn)
						{
							i_Surround = mkz((IECINT)(i_iIndex - 1), GlobalContext);
							g.Visuelembase.ShapeToRectangle(i_Surround, i_recArea, GlobalContext);
							i_rcFr = g.Visuelembase.RegionToRect(i_recArea, GlobalContext);
							g.Visuelembase.SetFocusedItem(Data, uy, i_rcFr, i_iIndex, i_iIndex, (IECINT)(w_WdgIndex + 1), GlobalContext);
							mae = (IECINT)i_iIndex;
							mhg = (IECINT)i_iIndex;
							mhg = (IECINT)(mhg - 1);
							rslt = (IECDWORD)(g.Visuelembase.Constants.LevelZero & 4294967295L);
						}
					}
				}
				else
				{
					// Indices above mdo + 1 but not above mgi are also accepted. Since i - 1 then
					// exceeds mdo, mkz returns the box rectangle. This path skips the
					// element-level SetFocusedItem and the uy.Element assignment, and does not
					// need the list to be open.
					if (i_iIndex > 0 & i_iIndex <= mgi)
					{
						i_Surround = mkz((IECINT)(i_iIndex - 1), GlobalContext);
						g.Visuelembase.ShapeToRectangle(i_Surround, i_recArea, GlobalContext);
						i_rcFr = g.Visuelembase.RegionToRect(i_recArea, GlobalContext);
						g.Visuelembase.SetFocusedItem(Data, uy, i_rcFr, i_iIndex, i_iIndex, (IECINT)(w_WdgIndex + 1), GlobalContext);
						mae = (IECINT)i_iIndex;
						mhg = (IECINT)i_iIndex;
						mhg = (IECINT)(mhg - 1);
						rslt = (IECDWORD)(g.Visuelembase.Constants.LevelZero & 4294967295L);
					}
				}
			}
			else
			{
				rslt = (IECDWORD)(g.Visuelembase.Constants.LevelOne & 4294967295L);
			}
		}
		else
		{
			rslt = (IECDWORD)(g.Visuelembase.Constants.LevelOne & 4294967295L);
		}
		return rslt;
	}
	public override BOOL arn(BOOL baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		__GlobalContext g = (__GlobalContext)GlobalContext;
		BOOL res = false;
		if (!(mgr == -1))
		{
			// The registered client slot is released once and mgr is reset to -1.
			g.Visuelembase.Commands.Pump.Release(mgr, GlobalContext);
			mgr = (IECINT)(-1);
		}
		return res;
	}
	/// <summary>
	/// Mode 4 (neither flag set).
	/// </summary>
	public virtual void mku(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		__GlobalContext g = (__GlobalContext)GlobalContext;
		if (!(mgu == g.Visuelembase.Constants2.NullObject))
		{
			mgh = (IECINT)0;
			mgi = (IECINT)(mgw - 1);
			// Rows span the numeric range from the first value to the last one, not the number of
			// entries. With values {3, 5, 9}, mhb is 9 - 3 + 1 = 7.
			mhb = (IECINT)((IECINT)(__ConversionFunctions.LINT_TO_INT(mgu[mgi]) - __ConversionFunctions.LINT_TO_INT(mgu[0])) + (IECINT)1);
		}
		else
		{
			mgh = (IECINT)0;
			mgi = 100;
			mhb = 101;
		}
	}
	/// <summary>
	/// Checksum used by cqp. It covers the texts, the open state and the scroll bar, without the
	/// update counter and gxs that cs adds.
	/// </summary>
	public virtual IECLONGINT mkv(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		__GlobalContext g = (__GlobalContext)GlobalContext;
		IECLONGINT res = 0;
		IECLONGINT chk = 0;
		chk = (IECDWORD)((IECLONGINT)g.Visuelembase.GetTextsChecksum(gwa, bwu, GlobalContext) & 4294967295L);
		res = (IECDWORD)((IECLONGINT)g.Visuelembase.VisuFctAddChecksum(res, chk, GlobalContext) & 4294967295L);
		if (hll.mcn)
		{
			res = (IECDWORD)((IECLONGINT)g.Visuelembase.VisuFctAddChecksum(res, 1, GlobalContext) & 4294967295L);
		}
		if (mgg)
		{
			if (!mgf.gxr.ue)
			{
				res = (IECDWORD)((IECLONGINT)g.Visuelembase.VisuFctAddChecksum(res, (IECLONGINT)mgf.cs(GlobalContext), GlobalContext) & 4294967295L);
			}
		}
		return res;
	}
	public override void alb(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
	}
	/// <summary>
	/// Rectangle of the list area. With mci at (10, 50), width 200, height 21, mdo 5 and lmb 21, a
	/// downward list spans y 71 to 176 and an upward one y -55 to 50. x runs from 10 to 209 in both
	/// cases.
	/// </summary>
	public virtual VisuHandler.VisuRectangle mkw(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		VisuHandler.VisuRectangle rslt = new VisuHandler.VisuRectangle(GlobalContext);
		VisuHandler.VisuRectangle tRcSelectionList = new VisuHandler.VisuRectangle(GlobalContext);
		if (!hll.mco)
		{
			tRcSelectionList.TopLeft.X = (IECINT)mci.vf;
			tRcSelectionList.TopLeft.Y = (IECINT)((IECINT)mci.vg + (IECINT)mci.ud);
			tRcSelectionList.BottomRight.X = (IECINT)((IECINT)((IECINT)mci.vf + (IECINT)mci.uc) - (IECINT)1);
			tRcSelectionList.BottomRight.Y = (IECINT)((IECINT)tRcSelectionList.TopLeft.Y + (IECINT)((IECINT)mdo * (IECINT)lmb));
		}
		else
		{
			tRcSelectionList.TopLeft.X = (IECINT)mci.vf;
			// Upward lists reserve mdo * lmb pixels above the box. Downward lists reserve them
			// below it.
			tRcSelectionList.TopLeft.Y = (IECINT)((IECINT)mci.vg - (IECINT)((IECINT)mdo * (IECINT)lmb));
			tRcSelectionList.BottomRight.X = (IECINT)((IECINT)((IECINT)mci.vf + (IECINT)mci.uc) - (IECINT)1);
			tRcSelectionList.BottomRight.Y = (IECINT)mci.vg;
		}
		rslt = (VisuHandler.VisuRectangle)(tRcSelectionList.__getDeepCopy(GlobalContext));
		return rslt;
	}
	/// <summary>
	/// Starts painting into the list layer. A draw context with zero offset and the dne to dnh
	/// values of hll.mcq is stored in mhj for mik, and the layer is selected at the scroll offset
	/// mcv. A pending rebuild (mcu) begins a full paint, which mik ends.
	/// </summary>
	public virtual void mkx(RenderTarget qp, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		__GlobalContext g = (__GlobalContext)GlobalContext;
		Dna fmm_elmid = new Dna(GlobalContext);
		if (!(qp == g.Visuelembase.Constants2.NullObject) & !(hll == g.Visuelembase.Constants2.NullObject) && hll.mcr.mct)
		{
			fmm_elmid.dnt((float)0, (float)0, (float)hll.mcq.dne, (float)hll.mcq.dnf, (float)hll.mcq.dng, (float)hll.mcq.dnh, GlobalContext);
			mhj = Data.GlobalData.ChartMath.CloneSummary(fmm_elmid, GlobalContext);
			qp.byi(hll.mcr.byj, 0, hll.mcr.huv, (IECBOOL)true, (IECBOOL)false, hll.mcr.mcv.vf, hll.mcr.mcv.vg, GlobalContext);
			qp.byg(hll.mcr.huv, GlobalContext);
			if (hll.mcr.mcu)
			{
				Data.GlobalData.Canvas.BeginFullPaint(GlobalContext);
			}
		}
	}
	/// <summary>
	/// Closes the list. mdp.meg runs first, kby makes the next mouse-up be swallowed, and mhh
	/// returns to 0. When mfv is true the layer is also released through huq, and otherwise it
	/// stays allocated.
	/// </summary>
	public override BOOL cqs(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		BOOL res = false;
		mdp.meg(Data, GlobalContext);
		hll.mcn = (IECBOOL)false;
		mhh = (IECINT)0;
		hll.kby = (IECBOOL)true;
		// The checksum is stored at the moment of closing, so it does not trigger again. mhi
		// forces a single repaint.
		hll.mda = (IECDWORD)((IECLONGINT)mkv(GlobalContext) & 4294967295L);
		mhi = (IECBOOL)true;
		if (mfv(GlobalContext))
		{
			Data.GlobalData.dte.bkg(GlobalContext);
			huq(GlobalContext);
		}
		return res;
	}
	/// <summary>
	/// Rectangle of row mm, counted from 0, or the box rectangle when mm exceeds mdo. The row step
	/// is targetRect.Extra2, which comes from mci, and the width is mci.uc - mgd - mge - 2.
	/// </summary>
	public virtual ShapePoint mkz(IECINT mm, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		ShapePoint rslt = new ShapePoint(GlobalContext);
		ShapePoint targetRect = new ShapePoint(GlobalContext);
		RenderTarget i_hmDrawDC = null;
		ShapePoint i_recArea = new ShapePoint(GlobalContext);
		ChildSlots i_rClipRegion = new ChildSlots(GlobalContext);
		ShapePoint rcTemp = new ShapePoint(GlobalContext);
		IECINT i_iIndex = (IECINT)0;
		ShapePoint r_actualClipRect = new ShapePoint(GlobalContext);
		if (!hll.mco)
		{
			if (mm > mdo)
			{
				targetRect = (ShapePoint)mci.__getDeepCopy(GlobalContext);
			}
			else
			{
				r_actualClipRect = (ShapePoint)mci.__getDeepCopy(GlobalContext);
				// The rows begin 2 pixels under the box. Row mm lies mm row heights further down,
				// so with vg 10, ud 21, row height 21 and mm 3, vg is 10 + 21 + 2 + 63 = 96.
				r_actualClipRect.Y = (IECINT)((IECINT)((IECINT)r_actualClipRect.Y + (IECINT)mci.ud) + (IECINT)2);
				r_actualClipRect.X = (IECINT)((IECINT)r_actualClipRect.X + (IECINT)mge);
				r_actualClipRect.Extra1 = (IECINT)((IECINT)((IECINT)((IECINT)((IECINT)mci.uc - (IECINT)mgd) - (IECINT)mge) - (IECINT)2));
				targetRect = (ShapePoint)r_actualClipRect.__getDeepCopy(GlobalContext);
				targetRect.Y = (IECINT)(targetRect.Y + (IECINT)((IECINT)mm * (IECINT)targetRect.Extra2));
			}
		}
		else
		{
			if (mm > mdo)
			{
				targetRect = (ShapePoint)mci.__getDeepCopy(GlobalContext);
			}
			else
			{
				r_actualClipRect = (ShapePoint)mci.__getDeepCopy(GlobalContext);
				// In an upward list, the rows begin mdo row heights above the box.
				r_actualClipRect.Y = (IECINT)((IECINT)r_actualClipRect.Y - (IECINT)((IECINT)mdo * (IECINT)lmb));
				r_actualClipRect.X = (IECINT)((IECINT)r_actualClipRect.X + (IECINT)mge);
				r_actualClipRect.Extra1 = (IECINT)((IECINT)((IECINT)((IECINT)((IECINT)mci.uc - (IECINT)mgd) - (IECINT)mge) - (IECINT)2));
				targetRect = (ShapePoint)r_actualClipRect.__getDeepCopy(GlobalContext);
				targetRect.Y = (IECINT)(targetRect.Y + (IECINT)((IECINT)mm * (IECINT)targetRect.Extra2));
			}
		}
		rslt = (ShapePoint)(targetRect.__getDeepCopy(GlobalContext));
		return rslt;
	}
	/// <summary>
	/// Input for the box itself. A mouse down inside the box opens the list. While the list is
	/// open, a mouse down on the box or outside mcj closes it, and the mouse up that follows either
	/// is swallowed through kby. Events that remain unhandled and fall inside the box go to gwf,
	/// when it exists and LastIndex is not negative.
	/// </summary>
	public override BOOL HandleInput(IVisuStructEvent vk, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		__GlobalContext g = (__GlobalContext)GlobalContext;
		BOOL bRet = false;
		VisuHandler.VisuPoint i_offsetTopLeftRelativeVisuRoot = new VisuHandler.VisuPoint(GlobalContext);
		ChildSlots i_r2 = new ChildSlots(GlobalContext);
		ChildSlots i_sizeSurrounding = new ChildSlots(GlobalContext);
		VisuFbInputBase p_visuelem = gwf;
		VisuHandler.VisuRectangle rFrame = new VisuHandler.VisuRectangle(GlobalContext);
		bRet = (IECBOOL)false;
		if (!gxr.ue & !gxr.agy)
		{
			i_offsetTopLeftRelativeVisuRoot = g.Visuelembase.GetEventPoint((VisuHandler.VisuEvent)vk, GlobalContext);
			if (((VisuHandler.VisuEvent)vk).Source == g.Cmpvisuhandler.EventKind.MouseDown)
			{
				i_offsetTopLeftRelativeVisuRoot = Data.GlobalData.ChartMath.ResolveVisuHandle(i_offsetTopLeftRelativeVisuRoot, GlobalContext);
				g.Visuelembase.ShapeToRectangle(mci, i_r2, GlobalContext);
				g.Visuelembase.ShapeToRectangle(mcj, i_sizeSurrounding, GlobalContext);
				rFrame = cqq(GlobalContext);
				if (!hll.mcn)
				{
					if (g.Visuelembase.IsPointInRegion(i_offsetTopLeftRelativeVisuRoot, i_r2, GlobalContext))
					{
						bRet = (IECBOOL)mil(rFrame, GlobalContext);
					}
				}
				else
				{
					// While the list is open, a click on the box or outside the full area closes
					// it.
					if (g.Visuelembase.IsPointInRegion(i_offsetTopLeftRelativeVisuRoot, i_r2, GlobalContext) || !g.Visuelembase.IsPointInRegion(i_offsetTopLeftRelativeVisuRoot, i_sizeSurrounding, GlobalContext))
					{
						bRet = (IECBOOL)mkt(GlobalContext);
					}
				}
			}
			else
			{
				if (((VisuHandler.VisuEvent)vk).Source == g.Cmpvisuhandler.EventKind.MouseUp)
				{
					if (hll.kby)
					{
						bRet = (IECBOOL)true;
						hll.kby = (IECBOOL)false;
					}
				}
			}
			if (!bRet)
			{
				g.Visuelembase.ShapeToRectangle(mci, i_r2, GlobalContext);
				i_offsetTopLeftRelativeVisuRoot = Data.GlobalData.ChartMath.ResolveVisuHandle(i_offsetTopLeftRelativeVisuRoot, GlobalContext);
				if (g.Visuelembase.IsPointInRegion(i_offsetTopLeftRelativeVisuRoot, i_r2, GlobalContext))
				{
					if (!(gwf == g.Visuelembase.Constants2.NullObject))
					{
						if (!(LastIndex < 0))
						{
							p_visuelem.DispatchMouseEvent((VisuHandler.VisuEvent)vk, Data, this, LastIndex, GlobalContext);
						}
					}
				}
			}
		}
		return bRet;
	}
	/// <summary>
	/// Mode 3 (limits only) uses awj..awk as plain values, so awj 0 and awk 10 give 11 rows. The
	/// list is not consulted.
	/// </summary>
	public virtual void mla(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		IECINT i = (IECINT)0;
		IECINT upperlimit = (IECINT)0;
		IECINT someValue = (IECINT)0;
		IECBOOL bFiniteWhile = (IECBOOL)false;
		IECINT n = (IECINT)0;
		i = (IECINT)0;
		upperlimit = (IECINT)(mgw - 1);
		mgh = (IECINT)mhx.awj;
		mgi = (IECINT)mhx.awk;
		mhb = (IECINT)((IECINT)((IECINT)mgi - (IECINT)mgh) + (IECINT)1);
		mif(GlobalContext);
	}
	/// <summary>
	/// Per-cycle update of the visible row count, enabled state, value text, range mode, full area
	/// mcj and scroll bar range. The clamps on mhb and mdo come after the range methods, since
	/// those can change both.
	/// </summary>
	public override BOOL amw(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		__GlobalContext g = (__GlobalContext)GlobalContext;
		BOOL rslt = false;
		IVisuTextTranslator iTt = null;
		ShapePoint r_actualClipRect = new ShapePoint(GlobalContext);
		__IecString sLel = null;
		__IecString l_pText = null;
		IECLONGINT l_CBackground = 4292137160L;
		__IecString str_NamespaceLang = new __IecString(255);
		__IecString l_pStringIdent = null;
		IECINT i_iIndex = (IECINT)0;
		VisuHandler.VisuPoint i_ptTopLeft = new VisuHandler.VisuPoint(GlobalContext);
		VisuHandler.VisuPoint i_ptBottomRight = new VisuHandler.VisuPoint(GlobalContext);
		sLel = (__IecString)ipx;
		// gxr starts each cycle from hkw, and ChildElement may then adjust it.
		gxr = (ElementFlags2)hkw.__getDeepCopy(GlobalContext);
		if (mhr.mht == 1)
		{
			mdo = (IECINT)mhr.mhv;
		}
		else
		{
			// Without an instance setting, the style supplies the row count, 10 by default.
			mdo = (IECINT)__ConversionFunctions.DINT_TO_INT(g.Visuelembase.Commands.Style.GetDINT(g.Visuelembase.StyleKeys.ComboBoxIntegerVisibleRows.GetString(), 10, null, GlobalContext));
		}
		if (!StaticStateSet)
		{
			if (!(ChildElement == g.Visuelembase.Constants2.NullObject))
			{
				ChildElement.Target = gxr;
				ChildElement.Commit(GlobalContext);
				gxr = (ElementFlags2)ChildElement.Target.__getDeepCopy(GlobalContext);
			}
			if (g.Visuelembase.Commands.IsRunning & !(jag == g.Visuelembase.Constants2.NullObject))
			{
				if (mhx.mhz & !(mgu == g.Visuelembase.Constants2.NullObject))
				{
					// The current value becomes the translator key, so the translation below
					// yields the box text for that value.
					gwa.BoolTextFalse.__MOVE(__ConversionFunctions.LINT_TO_STRING(jag.GetRawValue(GlobalContext)));
				}
				else
				{
					gwa.BoolTextFalse.__MOVE(__ConversionFunctions.INT_TO_STRING(__ConversionFunctions.REAL_TO_INT((float)jag.GetValue(GlobalContext))));
				}
				if (__IecString.__LEN(mhp.bca) > 0)
				{
					l_pStringIdent = mhp.bca;
					izm.__MOVE(__IecString.__CONCAT(l_pStringIdent, "."));
					// With value 3, the caption id becomes the prefix followed by ".3".
					izm.__MOVE(__IecString.__CONCAT(izm, __ConversionFunctions.INT_TO_STRING(__ConversionFunctions.REAL_TO_INT((float)jag.GetValue(GlobalContext)))));
					mgb = (IECBOOL)true;
				}
				else
				{
					mgb = (IECBOOL)false;
				}
			}
			if (!gxr.ue)
			{
				// The text list identifier is rebuilt only when it changes, and it gets the
				// namespace prefix, for example "ns." + id. This also sets hdo so the first row
				// and the scroll bar are reset.
				if (!mgx.Equals(gwa.Text))
				{
					mgx.__MOVE(gwa.Text);
					mgl.hdo = (IECBOOL)true;
					if (!(Visualisation.GetNamespace(GlobalContext) == g.Visuelembase.Constants2.NullObject))
					{
						str_NamespaceLang.__MOVE(Visualisation.GetNamespace(GlobalContext));
						if (!str_NamespaceLang.Equals(""))
						{
							str_NamespaceLang.__MOVE(__IecString.__CONCAT(str_NamespaceLang, "."));
							mgx.__MOVE(__IecString.__CONCAT(str_NamespaceLang, mgx));
						}
					}
				}
				bwu.Caption = null;
				iTt = Visualisation.GetTranslator(GlobalContext);
				iTt.GetLanguageText(bwu, gwa, Visualisation.GetNamespace(GlobalContext), null, null, GlobalContext);
			}
			else
			{
				if (hll.mcn)
				{
					// A disabled element closes its open list.
					cqs(GlobalContext);
				}
			}
			IsEnabled = (IECBOOL)(!gxr.ue);
		}
		// For the kln text the list is skipped and mkc applies. Otherwise the list is reloaded and
		// the range recomputed on every cycle.
		if (!gwa.Text.Equals(g.Visuelemswincontrols.Klm.kln))
		{
			mkh(GlobalContext);
			mjb(GlobalContext);
		}
		else
		{
			mkc(GlobalContext);
		}
		// mhb can come out negative. In mode 4, a list {9, 3} gives 3 - 9 + 1 = -5, which is
		// raised to 0 here.
		if (mhb < 0)
		{
			mhb = (IECINT)0;
		}
		// A reversed range or a negative row count hides the list by setting mdo to 0.
		if (mgi < mgh | mdo < 0)
		{
			mdo = (IECINT)0;
		}
		// The drop-down never shows more rows than the range holds.
		if (mdo > mhb)
		{
			mdo = (IECINT)mhb;
		}
		// A scroll bar is needed only when some rows are hidden. With 0 rows or all rows visible,
		// mgg is false.
		if (mdo == 0 | mdo >= mhb)
		{
			mgg = (IECBOOL)false;
		}
		else
		{
			mgg = (IECBOOL)true;
		}
		mcj = (ShapePoint)Position.__getDeepCopy(GlobalContext);
		// The full height is the box height plus mdo rows of lmb pixels plus 2 for the border.
		// With ud 21, mdo 5 and lmb 21, that is 128.
		mcj.ud = (IECINT)((IECINT)((IECINT)mci.ud + (IECINT)((IECINT)mdo * (IECINT)lmb)) + (IECINT)2);
		if (hll.mco)
		{
			// For an upward list, mfu recomputes the full area's y from the full and box heights.
			mcj.vg = mfu(mcj.ud, mci.ud, GlobalContext);
		}
		if (Data.GlobalData.ProtocolVersion < g.Cmpvisuhandler.EventKind.ExactSizeVersion)
		{
			// Older protocol versions get the full area one pixel smaller in both directions.
			mcj.uc = (IECINT)((IECINT)mcj.uc - (IECINT)1);
			mcj.ud = (IECINT)((IECINT)mcj.ud - 1);
		}
		i_ptTopLeft.X = (IECINT)Position.X;
		i_ptTopLeft.Y = (IECINT)Position.Y;
		i_ptBottomRight.X = (IECINT)(Position.X + Position.Extra1);
		i_ptBottomRight.Y = (IECINT)(Position.Y + Position.Extra2);
		// Bounds follows Position on every cycle.
		g.Visuelembase.SetRectangleCorners(i_ptTopLeft, i_ptBottomRight, Bounds, GlobalContext);
		if (mgl.hdo)
		{
			// hdo, raised by SetClientData and by a text change, resets the first row and rebuilds
			// the scroll bar once.
			mkl(GlobalContext);
			mjl(r_actualClipRect, GlobalContext);
			mgf.Initialize(Visualisation, GlobalContext);
			mgl.hdo = (IECBOOL)false;
		}
		if (mgg)
		{
			// The scroll bar geometry is rebuilt only when the visible row count changes. mha
			// remembers the last count.
			if (!(mha == mdo))
			{
				mjl(r_actualClipRect, GlobalContext);
				mgf.Initialize(Visualisation, GlobalContext);
			}
			mha = (IECINT)mdo;
			if (!gwa.Text.Equals(g.Visuelemswincontrols.Klm.kln))
			{
				if (mhf == 1)
				{
					mgf.baa = (float)mgh;
					// The scroll bar maximum is the first row index that still fills a full page:
					// with mhb 20, mdo 5 and mgh 0, the maximum is 15.
					mgf.bab = (float)((IECINT)((IECINT)mhb - (IECINT)mdo) + (IECINT)mgh);
				}
				else
				{
					if (mhf == 2)
					{
						mgf.baa = 0f;
						mgf.bab = (float)((IECINT)((IECINT)mhb - (IECINT)mdo) + (IECINT)mgh);
					}
					else
					{
						if (mhf == 3)
						{
							mgf.baa = (float)mgh;
							if (!(mgu == g.Visuelembase.Constants2.NullObject) & mgi < mgw)
							{
								// In mode 3 with a list, the maximum is the last list value plus
								// one minus mdo. With mgu[mgi] 30 and mdo 5 it is 26.
								mgf.bab = (float)((IECINT)((IECINT)((IECINT)__ConversionFunctions.LINT_TO_INT(mgu[mgi]) + (IECINT)1) - (IECINT)mdo));
							}
							else
							{
								mgf.bab = (float)((IECINT)((IECINT)mhb - (IECINT)mdo) + (IECINT)mgh);
							}
						}
						else
						{
							if (mhf == 4)
							{
								if (!(mgu == g.Visuelembase.Constants2.NullObject) & mgi < mgw & mgw > 0)
								{
									// Mode 4 scrolls between list values, from the first value up
									// to the last value plus one minus mdo.
									mgf.baa = (float)__ConversionFunctions.LINT_TO_INT(mgu[0]);
									mgf.bab = (float)((IECINT)((IECINT)((IECINT)__ConversionFunctions.LINT_TO_INT(mgu[mgi]) + (IECINT)1) - (IECINT)mdo));
								}
								else
								{
									mgf.baa = 0f;
									mgf.bab = (float)((IECINT)((IECINT)mhb - (IECINT)mdo) + (IECINT)mgh);
								}
							}
						}
					}
				}
			}
			else
			{
				mgf.baa = (float)mgh;
				// On the kln path the maximum is mgi + 1 - mdo, so awk 20 and mdo 5 give 16.
				mgf.bab = (IECINT)((IECINT)((IECINT)mgi + (IECINT)1) - (IECINT)mdo);
			}
			// This is an XOR of mck and mco. The scroll bar is re-laid out only when the drop-down
			// direction flips, and mck then records the new direction.
			if (!mck & hll.mco | mck & !hll.mco)
			{
				mgf.amg.vg = (IECINT)((IECINT)1);
				mgf.hpj(GlobalContext);
				mck = hll.mco;
			}
			// The scroll bar shares ChildElement with this element.
			mgf.gwe = ChildElement;
			mgf.Update(GlobalContext);
		}
		return rslt;
	}
	/// <summary>
	/// Paints the open list when bit 2 of nb is set. It draws the frame, the edge lines, the rows
	/// through mjj, the outer frame, the scroll bar and a one-time focus frame.
	/// i_rDisabledClipRegion is the copy taken before the clip region is deflated, and it serves
	/// the visibility test.
	/// </summary>
	public override BOOL cqn(IECLONGINT nb, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		__GlobalContext g = (__GlobalContext)GlobalContext;
		BOOL res = false;
		RenderTarget i_hmDrawDC = null;
		ShapePoint i_recArea = new ShapePoint(GlobalContext);
		ChildSlots i_rClipRegion = new ChildSlots(GlobalContext);
		ChildSlots i_rDisabledClipRegion = new ChildSlots(GlobalContext);
		ElementLook fmm_arcid = new ElementLook(GlobalContext);
		FilledColorScheme fmm_andelmapid = new FilledColorScheme(GlobalContext);
		ShapePoint i_rCaptRect = new ShapePoint(GlobalContext);
		ShapePoint i_rRowRect = new ShapePoint(GlobalContext);
		__IecString sSelectionText = null;
		__IecString wert = null;
		ShapePoint i_rTextRect = new ShapePoint(GlobalContext);
		ArrayElement localParameterArea = new ArrayElement(GlobalContext);
		VisuHandler.VisuPoint[] argt_rect;
		ChildSlots argt_rc;
		ElementLook argt_arcid;
		IECINT argt_dwindex;
		ShapePoint argt_recArea;
		IECBOOL argt_bFill;
		IECINT argt_w_HiIndex;
		FilledColorScheme argt_andid;
		FilledColorScheme argt_and;
		argt_rect = new VisuHandler.VisuPoint[2];
		argt_rect[0] = new VisuHandler.VisuPoint(GlobalContext);
		argt_rect[1] = new VisuHandler.VisuPoint(GlobalContext);
		argt_rc = new ChildSlots(GlobalContext);
		argt_arcid = new ElementLook(GlobalContext);
		argt_dwindex = 0;
		argt_recArea = new ShapePoint(GlobalContext);
		argt_bFill = (IECBOOL)false;
		argt_w_HiIndex = 0;
		argt_andid = new FilledColorScheme(GlobalContext);
		i_rClipRegion = g.Visuelembase.RectToRegion(cqq(GlobalContext), GlobalContext);
		i_rDisabledClipRegion = (ChildSlots)(i_rClipRegion.__getDeepCopy(GlobalContext));
		g.Visuelembase.DeflateRegion(i_rClipRegion, 0, 0, 1, 1, GlobalContext);
		if ((nb & 2L) != 0)
		{
			// The list is drawn only while it is open, visible, and in the clip region.
			if (hll.mcn & IsEnabled & mkg(nb, i_rDisabledClipRegion, GlobalContext))
			{
				i_recArea = g.Visuelembase.GetRectangleFromPoints(i_rClipRegion, GlobalContext);
				i_hmDrawDC = Data.PaintBuffer;
				i_rCaptRect = (ShapePoint)(mci.__getDeepCopy(GlobalContext));
				fmm_arcid.ValueB = 5;
				if (!(kkh == 8))
				{
					Data.GlobalData.ChartMath.DrawRegionEdges(i_rClipRegion, 0, fmm_arcid, fmm_andelmapid, (IECBOOL)false, Data, i_hmDrawDC, GlobalContext);
				}
				fmm_arcid.ValueB = 0;
				i_rCaptRect.Y = (IECINT)1;
				i_rCaptRect.X = mge;
				i_rCaptRect.Extra1 = mgd;
				i_rCaptRect.Extra2 = mgc;
				i_rTextRect = (ShapePoint)(i_rCaptRect.__getDeepCopy(GlobalContext));
				i_rTextRect.Extra2 = lmb;
				i_rRowRect = (ShapePoint)(mci.__getDeepCopy(GlobalContext));
				i_rRowRect.Extra1 = (IECINT)((IECINT)i_rRowRect.Extra1 - (IECINT)1);
				i_rRowRect.Y = (IECINT)1;
				i_rRowRect.X = (IECINT)0;
				i_rRowRect.Extra2 = lmb;
				if (mgb)
				{
					i_rTextRect.X = (IECINT)((IECINT)i_rCaptRect.X + (IECINT)4 + (IECINT)i_rCaptRect.Extra1);
					if (mgg)
					{
						i_rTextRect.Extra1 = (IECINT)((IECINT)mci.uc - (IECINT)i_rCaptRect.Extra1 - (IECINT)mgf.amg.uc - (IECINT)mge - (IECINT)8);
					}
					else
					{
						i_rTextRect.Extra1 = (IECINT)((IECINT)mci.uc - (IECINT)i_rCaptRect.Extra1 - (IECINT)mge - (IECINT)8);
					}
				}
				else
				{
					i_rTextRect.X = (IECINT)i_rCaptRect.X;
					if (mkf(GlobalContext))
					{
						i_rTextRect.Extra1 = (IECINT)((IECINT)mci.uc - (IECINT)mgf.amg.uc - (IECINT)mge - (IECINT)8);
					}
					else
					{
						i_rTextRect.Extra1 = (IECINT)((IECINT)mci.uc - (IECINT)mge - (IECINT)8);
					}
				}
				// Outside visual mode 8, the frame colour is mcl's primary colour in mode 1, mdj
				// in mode 10, and a fixed colour otherwise.
				if (!(kkh == 8))
				{
					if (kkh == 1)
					{
						fmm_andelmapid.PrimaryColor = (IECDWORD)((IECLONGINT)mcl.PrimaryColor & 4294967295L);
					}
					else
					{
						if (kkh == 10)
						{
							fmm_andelmapid.PrimaryColor = (IECDWORD)((IECLONGINT)mdj & 4294967295L);
						}
						else
						{
							fmm_andelmapid.PrimaryColor = (IECDWORD)((IECLONGINT)4291019979L);
						}
					}
					// argt_andid keeps the frame colour before the edge lines below overwrite
					// PrimaryColor, and coj uses it for the outer frame.
					argt_andid = (FilledColorScheme)fmm_andelmapid.__getDeepCopy(GlobalContext);
					if (!(kkh == 10) & !(kkh == 9))
					{
						// Two lines are drawn. One runs vertically at x + Extra1 from 8 pixels
						// below the top to the bottom, and the other runs horizontally at the
						// bottom from 8 pixels in to the right end.
						argt_rect[0].X = (IECINT)(i_recArea.X + i_recArea.Extra1);
						argt_rect[0].Y = (IECINT)(i_recArea.Y + 8);
						argt_rect[1].X = (IECINT)(i_recArea.X + i_recArea.Extra1);
						argt_rect[1].Y = (IECINT)(i_recArea.Y + i_recArea.Extra2 - 1);
						fmm_andelmapid.PrimaryColor = (IECDWORD)((IECLONGINT)4287662983L);
						localParameterArea.Index = 2;
						localParameterArea.Items = argt_rect;
						Data.GlobalData.ChartMath.DrawPolyline(localParameterArea, GlobalContext);
						Data.GlobalData.ChartMath.DrawPolygonEdges(localParameterArea, 0, fmm_arcid, fmm_andelmapid, (IECBOOL)true, (IECBOOL)true, Data, i_hmDrawDC, GlobalContext);
						argt_rect[0].X = (IECINT)(i_recArea.X + 8);
						argt_rect[0].Y = (IECINT)(i_recArea.Y + i_recArea.Extra2);
						argt_rect[1].X = (IECINT)(i_recArea.X + i_recArea.Extra1 - 1);
						argt_rect[1].Y = (IECINT)(i_recArea.Y + i_recArea.Extra2);
						Data.GlobalData.ChartMath.DrawPolyline(localParameterArea, GlobalContext);
						Data.GlobalData.ChartMath.DrawPolygonEdges(localParameterArea, 0, fmm_arcid, fmm_andelmapid, (IECBOOL)true, (IECBOOL)true, Data, i_hmDrawDC, GlobalContext);
					}
					fmm_arcid.ValueA = 0;
				}
				else
				{
					// Visual mode 8 draws no frame, so each row grows by one pixel in both
					// directions.
					i_rRowRect.Extra2 = (IECINT)((IECINT)i_rRowRect.Extra2 + (IECINT)1);
					i_rRowRect.Extra1 = (IECINT)((IECINT)i_rRowRect.Extra1 + (IECINT)1);
				}
				argt_and = fmm_andelmapid;
				mjj(i_hmDrawDC, i_rClipRegion, i_rRowRect, i_rTextRect, i_rCaptRect, fmm_arcid, argt_and, GlobalContext);
				fmm_arcid.ValueA = 1;
				g.Visuelembase.DeflateRegion(i_rClipRegion, -1, 0, 0, 0, GlobalContext);
				if (!(kkh == 8))
				{
					Data.GlobalData.ChartMath.coj(i_rClipRegion, 0, fmm_arcid, argt_andid, (IECBOOL)true, Data, i_hmDrawDC, (IECBOOL)true, 0, 0, GlobalContext);
				}
				if (mkf(GlobalContext))
				{
					mgf.Paint(nb, GlobalContext);
				}
				if (mdc)
				{
					// mae is the focused rectangle index. When it is above 0 and the list is open,
					// the frame goes around row mae - 1, and otherwise around the box.
					argt_dwindex = (IECINT)mae;
					if (argt_dwindex > 0 & hll.mcn)
					{
						argt_recArea = mkz((IECINT)(argt_dwindex - 1), GlobalContext);
						g.Visuelembase.ShapeToRectangle(argt_recArea, i_rClipRegion, GlobalContext);
					}
					else
					{
						g.Visuelembase.ShapeToRectangle(mci, i_rClipRegion, GlobalContext);
					}
					argt_rc = (ChildSlots)(i_rClipRegion.__getDeepCopy(GlobalContext));
					g.Visuelembase.InflateRegion(i_rClipRegion, mde.vi, GlobalContext);
					// The focus frame is inset by mdd on all sides before it is drawn, and it is
					// drawn only once per request, because mdc is cleared.
					g.Visuelembase.DeflateRegion(argt_rc, mdd, mdd, mdd, mdd, GlobalContext);
					if (Data.GlobalData.ChartMath.DrawRegion(i_rClipRegion, Data, GlobalContext))
					{
						Data.GlobalData.ChartMath.DrawRegionEdges(argt_rc, 0, mde, mdf, (IECBOOL)true, Data, Data.PaintBuffer, GlobalContext);
					}
					mdc = (IECBOOL)false;
				}
			}
		}
		return res;
	}
	/// <summary>
	/// Registers the open list's layer with the batch. This happens only while the list is open and
	/// mgg is set, and only when bki is a Ceg.
	/// </summary>
	public override BOOL cqu(IElementBatch bki, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		__GlobalContext g = (__GlobalContext)GlobalContext;
		BOOL res = false;
		Ceg fbInputDrawhandle = bki as Ceg;
		Dtg i_prop = new Dtg(GlobalContext);
		VisuHandler.VisuPoint i_offset = new VisuHandler.VisuPoint(GlobalContext);
		VisuHandler.VisuRectangle i_rcFr = new VisuHandler.VisuRectangle(GlobalContext);
		Dna fmm_elmid = new Dna(GlobalContext);
		if (hll.mcn & mgg & !(hll == g.Visuelembase.Constants2.NullObject))
		{
			if (g.Visuelembase.lhl(this, GlobalContext))
			{
				// When the element is excluded, the handle is set to -1 so the layer is not used.
				hll.mcr.byj = -1;
				return res;
			}
			if (fbInputDrawhandle != null)
			{
				fmm_elmid = Data.GlobalData.ChartMath.CloneSummary(hll.mcq, GlobalContext);
				i_rcFr = Data.GlobalData.ChartMath.CloneBounds(mkw(GlobalContext), GlobalContext);
				Data.GlobalData.ChartMath.CloneSummary(fmm_elmid, GlobalContext);
				if (!(kkh == 8))
				{
					g.Visuelembase.evb(i_rcFr, 1, 1, 0, 1, GlobalContext);
				}
				// cce returns the handle stored in byj, which mfs passes to gfm for gesture tests.
				// A result of -1 ends the registration here.
				hll.mcr.byj = fbInputDrawhandle.cce((IECLONGINT)1, i_rcFr, (IECBOOL)false, GlobalContext);
				if (hll.mcr.byj == -1)
				{
					return res;
				}
				fbInputDrawhandle.ceh(i_rcFr, (IECBOOL)false, GlobalContext);
				// The layer content is shifted up by the scroll offset, converted to device units.
				i_prop.bjq.vg = (IECINT)(-Data.GlobalData.ChartMath.ForwardCode(hll.mcr.mcv.vg, GlobalContext));
				i_prop.bjv = 1f;
				// The offset is the layer size mcv.uc by mcv.ud, converted to device units.
				i_offset.X = (IECINT)Data.GlobalData.ChartMath.ForwardLimit(hll.mcr.mcv.uc, GlobalContext);
				i_offset.Y = (IECINT)Data.GlobalData.ChartMath.ForwardCode(hll.mcr.mcv.ud, GlobalContext);
				bki.bjz(mkw(GlobalContext), i_offset, i_prop, GlobalContext);
				if (hll.mcr.mct)
				{
					// The layer content is attached only while mct says the layer exists.
					fbInputDrawhandle.ccd(0, hll.mcr.huv, (IECBOOL)true, (IECBOOL)false, hll.mcr.mcv.vf, hll.mcr.mcv.vg, GlobalContext);
				}
			}
		}
		return res;
	}
	/// <summary>
	/// One-time setup from style and instance settings. It runs only while kca is set and the
	/// element has a nonzero size, and it clears kca at the end, so later calls leave the settings
	/// alone. The registration check at the end runs on every call.
	/// </summary>
	public override BOOL aov(IVisualisationIEC adv, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		__GlobalContext g = (__GlobalContext)GlobalContext;
		BOOL rslt = false;
		IECLONGINT l_DispRetVal = 4292137160;
		__IecString sSelectionText = null;
		__IecString sWert = null;
		visuelembase.FontSettings i_recordStringFont = new visuelembase.FontSettings(GlobalContext);
		IECBOOL bUseStyleFont = (IECBOOL)false;
		IECINT i_iIndex = (IECINT)0;
		rslt = false;
		if ((kca) & !(Position.Extra2 == (IECINT)0) & !(Position.Extra1 == (IECINT)0))
		{
			Visualisation = adv;
			sSelectionText = ipx;
			// kkh, the visual mode, selects the colours here and drawing details in mjj, cqn, mjl
			// and mkj.
			kkh = g.Visuelembase.GetVisuMode(GlobalContext);
			bUseStyleFont = (IECBOOL)true;
			if (IsHandlingInput)
			{
				if (lmi.lyj == (IECINT)1)
				{
					gxq = (TextStyle)lmi.lyk.__getDeepCopy(GlobalContext);
					bUseStyleFont = (IECBOOL)false;
				}
			}
			if (bUseStyleFont)
			{
				gxq.rg = (visuelembase.FontSettings)g.Visuelembase.Commands.Style.GetFont(g.Visuelembase.StyleKeys.FontStandard.GetString(), lyf, null, GlobalContext);
				sSelectionText = ipx;
				ipx.__MOVE(__GlobalContext.__lit53);
				sWert = new __IecString(g.Visuelembase.Commands.Style.GetString(g.Visuelembase.StyleKeys.ComboBoxIntegerHorizontalAlignment.GetString(), sSelectionText.GetString(), null, GlobalContext));
				// Unrecognised strings fall back to the middle codes: 1 horizontally and 4
				// vertically.
				if (sWert.Equals("LEFT"))
				{
					gxq.ahz = (IECINT)0;
				}
				else
				{
					if (sWert.Equals("RIGHT"))
					{
						gxq.ahz = (IECINT)2;
					}
					else
					{
						gxq.ahz = (IECINT)1;
					}
				}
				ipx.__MOVE(__GlobalContext.__lit63);
				sWert = new __IecString(g.Visuelembase.Commands.Style.GetString(g.Visuelembase.StyleKeys.ComboBoxIntegerVerticalAlignment.GetString(), sSelectionText.GetString(), null, GlobalContext));
				if (sWert.Equals("TOP"))
				{
					gxq.aia = (IECINT)0;
				}
				else
				{
					if (sWert.Equals("BOTTOM"))
					{
						gxq.aia = (IECINT)8;
					}
					else
					{
						gxq.aia = (IECINT)4;
					}
				}
			}
			mdi = (TextStyle)gxq.__getDeepCopy(GlobalContext);
			if (kkh == 8)
			{
				mdi.rg.ahd = (IECDWORD)((IECLONGINT)g.Visuelembase.Commands.Style.GetColor(g.Visuelembase.StyleKeys.FontDefaultBrightColor.GetString(), (IECLONGINT)4294967295L, null, GlobalContext) & 4294967295L);
			}
			mcl.agp = (IECDWORD)((IECLONGINT)g.Visuelembase.Commands.Style.GetColor(g.Visuelembase.StyleKeys.ElementFrameColor.GetString(), (IECLONGINT)l_DispRetVal, null, GlobalContext) & 4294967295L);
			mcl.qv = (IECDWORD)((IECLONGINT)mcl.agp & 4294967295L);
			how = (IECDWORD)((IECLONGINT)g.Visuelembase.Commands.Style.GetColor(g.Visuelembase.StyleKeys.ElementControlColor.GetString(), (IECLONGINT)l_DispRetVal, null, GlobalContext) & 4294967295L);
			if (kkh == 8)
			{
				mdg = (IECDWORD)((IECLONGINT)g.Visuelembase.Commands.Style.GetColor(g.Visuelembase.StyleKeys.ElementComboBoxIntegerBoxColor.GetString(), (IECLONGINT)4283453520L, null, GlobalContext) & 4294967295L);
				hox.tw = (IECDWORD)((IECLONGINT)mdg & 4294967295L);
				mhc = (IECDWORD)((IECLONGINT)g.Visuelembase.Commands.Style.GetColor(g.Visuelembase.StyleKeys.ElementComboBoxIntegerListFirstColor.GetString(), (IECLONGINT)4293322470L, null, GlobalContext) & 4294967295L);
				mhd = (IECDWORD)((IECLONGINT)g.Visuelembase.Commands.Style.GetColor(g.Visuelembase.StyleKeys.ElementComboBoxIntegerListSecondColor.GetString(), (IECLONGINT)4290690750L, null, GlobalContext) & 4294967295L);
				mhe = (IECDWORD)((IECLONGINT)g.Visuelembase.Commands.Style.GetColor(g.Visuelembase.StyleKeys.ElementComboBoxIntegerSelectionColor.GetString(), (IECLONGINT)4278252543L, null, GlobalContext) & 4294967295L);
				mdk = (IECDWORD)((IECLONGINT)g.Visuelembase.Commands.Style.GetColor(g.Visuelembase.StyleKeys.ElementControlArrowColor.GetString(), (IECLONGINT)4293322470L, null, GlobalContext) & 4294967295L);
			}
			else
			{
				if (kkh == 9)
				{
					hox.tw = (IECDWORD)((IECLONGINT)how & 4294967295L);
					hox.lh = (IECDWORD)((IECLONGINT)g.Visuelembase.Commands.Style.GetColor(g.Visuelembase.StyleKeys.ElementControlColorBright.GetString(), (IECLONGINT)4293322470L, null, GlobalContext) & 4294967295L);
					mhc = (IECDWORD)((IECLONGINT)g.Visuelembase.Commands.Style.GetColor(g.Visuelembase.StyleKeys.ElementComboBoxIntegerListFirstColor.GetString(), (IECLONGINT)4294967295L, null, GlobalContext) & 4294967295L);
					mhd = (IECDWORD)((IECLONGINT)g.Visuelembase.Commands.Style.GetColor(g.Visuelembase.StyleKeys.ElementComboBoxIntegerListSecondColor.GetString(), (IECLONGINT)4293322470L, null, GlobalContext) & 4294967295L);
					mhe = (IECDWORD)((IECLONGINT)g.Visuelembase.Commands.Style.GetColor(g.Visuelembase.StyleKeys.ElementComboBoxIntegerSelectionColor.GetString(), (IECLONGINT)4288075264L, null, GlobalContext) & 4294967295L);
					mdj = (IECDWORD)((IECLONGINT)g.Visuelembase.Commands.Style.GetColor(g.Visuelembase.StyleKeys.ElementFrameColor.GetString(), (IECLONGINT)4291611852L, null, GlobalContext) & 4294967295L);
					mdk = (IECDWORD)((IECLONGINT)g.Visuelembase.Commands.Style.GetColor(g.Visuelembase.StyleKeys.ElementControlArrowColor.GetString(), (IECLONGINT)4283256141L, null, GlobalContext) & 4294967295L);
				}
				else
				{
					if (kkh == 10)
					{
						hox.tw = (IECDWORD)((IECLONGINT)how & 4294967295L);
						hox.lh = (IECDWORD)((IECLONGINT)g.Visuelembase.Commands.Style.GetColor(g.Visuelembase.StyleKeys.ElementControlColorBright.GetString(), (IECLONGINT)4293322470L, null, GlobalContext) & 4294967295L);
						mhc = (IECDWORD)((IECLONGINT)g.Visuelembase.Commands.Style.GetColor(g.Visuelembase.StyleKeys.ElementComboBoxIntegerListFirstColor.GetString(), (IECLONGINT)4294967295L, null, GlobalContext) & 4294967295L);
						mhd = (IECDWORD)((IECLONGINT)g.Visuelembase.Commands.Style.GetColor(g.Visuelembase.StyleKeys.ElementComboBoxIntegerListSecondColor.GetString(), (IECLONGINT)4293322470L, null, GlobalContext) & 4294967295L);
						mhe = (IECDWORD)((IECLONGINT)g.Visuelembase.Commands.Style.GetColor(g.Visuelembase.StyleKeys.ElementComboBoxIntegerSelectionColor.GetString(), (IECLONGINT)4288075264L, null, GlobalContext) & 4294967295L);
						mdj = (IECDWORD)((IECLONGINT)g.Visuelembase.Commands.Style.GetColor(g.Visuelembase.StyleKeys.ElementFrameColor.GetString(), (IECLONGINT)4291611852L, null, GlobalContext) & 4294967295L);
						mdk = (IECDWORD)((IECLONGINT)g.Visuelembase.Commands.Style.GetColor(g.Visuelembase.StyleKeys.ElementControlArrowColor.GetString(), (IECLONGINT)4289967027L, null, GlobalContext) & 4294967295L);
						mdl = (IECDWORD)((IECLONGINT)g.Visuelembase.Commands.Style.GetColor(g.Visuelembase.StyleKeys.ElementControlArrowColorDark.GetString(), (IECLONGINT)4286085240L, null, GlobalContext) & 4294967295L);
						mdm = (IECDWORD)((IECLONGINT)g.Visuelembase.Commands.Style.GetColor(g.Visuelembase.StyleKeys.ElementControlArrowColorPressed.GetString(), (IECLONGINT)4278252543L, null, GlobalContext) & 4294967295L);
						mdn = (IECDWORD)((IECLONGINT)g.Visuelembase.Commands.Style.GetColor(g.Visuelembase.StyleKeys.ElementControlArrowColorPressedDark.GetString(), (IECLONGINT)4278221311L, null, GlobalContext) & 4294967295L);
					}
					else
					{
						hox.tw = (IECDWORD)((IECLONGINT)how & 4294967295L);
						// The default mode derives two shades of the control colour with
						// AdjustBrightness, using 158 and 98.
						hox.lh = (IECDWORD)((IECLONGINT)g.Visuelembase.AdjustBrightness(how, 158, GlobalContext) & 4294967295L);
						hox.afj = (IECDWORD)((IECLONGINT)g.Visuelembase.AdjustBrightness(how, 98, GlobalContext) & 4294967295L);
						mhe = (IECDWORD)((IECLONGINT)g.Visuelembase.Commands.Style.GetColor(g.Visuelembase.StyleKeys.ElementComboBoxIntegerSelectionColor.GetString(), (IECLONGINT)4292927712L, null, GlobalContext) & 4294967295L);
						mdj = (IECDWORD)((IECLONGINT)g.Visuelembase.Commands.Style.GetColor(g.Visuelembase.StyleKeys.ElementFrameColor.GetString(), (IECLONGINT)4292137160L, null, GlobalContext) & 4294967295L);
						mdk = (IECDWORD)4278190080L;
					}
				}
			}
			if (mhr.mht == 1)
			{
				mdo = (IECINT)mhr.mhv;
			}
			else
			{
				mdo = (IECINT)__ConversionFunctions.DINT_TO_INT(g.Visuelembase.Commands.Style.GetDINT(g.Visuelembase.StyleKeys.ComboBoxIntegerVisibleRows.GetString(), 10, null, GlobalContext));
			}
			if (mhx.jyu)
			{
				// A reversed limit pair is fixed by raising the upper limit to the lower one.
				if ((IECINT)mhx.awk < (IECINT)mhx.awj)
				{
					mhx.awk = mhx.awj;
				}
				mgh = mhx.awj;
				mgi = mhx.awk;
			}
			else
			{
				// Without limits, the range defaults to 0..100.
				mgh = (IECINT)0;
				mgi = 100;
			}
			// Without input handling, the sizes come from the style only. A style row height of 30
			// gives an lmb of 31.
			if (!IsHandlingInput)
			{
				// The configured sizes get one extra pixel, probably for a separator line.
				lmb = (IECINT)((IECINT)__ConversionFunctions.DINT_TO_INT(g.Visuelembase.Commands.Style.GetDINT(g.Visuelembase.StyleKeys.ComboBoxIntegerHeightRows.GetString(), 30, null, GlobalContext)) + (IECINT)1);
				mgd = (IECINT)((IECINT)__ConversionFunctions.DINT_TO_INT(g.Visuelembase.Commands.Style.GetDINT(g.Visuelembase.StyleKeys.ComboBoxIntegerImageWidth.GetString(), 30, null, GlobalContext)) + (IECINT)1);
				mgc = (IECINT)((IECINT)__ConversionFunctions.DINT_TO_INT(g.Visuelembase.Commands.Style.GetDINT(g.Visuelembase.StyleKeys.ComboBoxIntegerImageHeight.GetString(), 30, null, GlobalContext)) + (IECINT)1);
				mge = (IECINT)__ConversionFunctions.DINT_TO_INT(g.Visuelembase.Commands.Style.GetDINT(g.Visuelembase.StyleKeys.ComboBoxIntegerImageOffset.GetString(), 10, null, GlobalContext));
				mci.ud = (IECINT)((IECINT)__ConversionFunctions.DINT_TO_INT(g.Visuelembase.Commands.Style.GetDINT(g.Visuelembase.StyleKeys.ComboBoxIntegerHeightRows.GetString(), 30, null, GlobalContext)) + (IECINT)1);
			}
			else
			{
				// -1 in an mhr field means that the style value is used instead.
				if (mhr.lmb == -1)
				{
					lmb = (IECINT)((IECINT)__ConversionFunctions.DINT_TO_INT(g.Visuelembase.Commands.Style.GetDINT(g.Visuelembase.StyleKeys.ComboBoxIntegerHeightRows.GetString(), 30, null, GlobalContext)) + (IECINT)1);
				}
				else
				{
					lmb = (IECINT)((IECINT)mhr.lmb + (IECINT)1);
				}
				if (mhr.mgd == -1)
				{
					mgd = (IECINT)((IECINT)__ConversionFunctions.DINT_TO_INT(g.Visuelembase.Commands.Style.GetDINT(g.Visuelembase.StyleKeys.ComboBoxIntegerImageWidth.GetString(), 30, null, GlobalContext)) + (IECINT)1);
				}
				else
				{
					mgd = (IECINT)((IECINT)mhr.mgd + (IECINT)1);
				}
				if (mhr.mgc == -1)
				{
					mgc = (IECINT)((IECINT)__ConversionFunctions.DINT_TO_INT(g.Visuelembase.Commands.Style.GetDINT(g.Visuelembase.StyleKeys.ComboBoxIntegerImageHeight.GetString(), 30, null, GlobalContext)) + (IECINT)1);
				}
				else
				{
					mgc = (IECINT)((IECINT)mhr.mgc + (IECINT)1);
				}
				if (mhr.mge == -1)
				{
					mge = (IECINT)__ConversionFunctions.DINT_TO_INT(g.Visuelembase.Commands.Style.GetDINT(g.Visuelembase.StyleKeys.ComboBoxIntegerImageOffset.GetString(), 10, null, GlobalContext));
				}
				else
				{
					mge = (IECINT)mhr.mge;
				}
			}
			// The scroll bar starts out enabled, and amw recomputes mgg from the row counts on
			// each cycle.
			mgg = (IECBOOL)true;
			ipx.__MOVE(__GlobalContext.__lit52);
			sWert = new __IecString(g.Visuelembase.Commands.Style.GetString(g.Visuelembase.StyleKeys.ComboBoxIntegerGrayBackground.GetString(), sSelectionText.GetString(), null, GlobalContext));
			mgf.hpc((IECBOOL)true, GlobalContext);
			// The scroll bar reads its value through mgj and its page size through mgk. Both are
			// forced, and dg is set to 1 on each.
			mgf.azx = mgj;
			mgj.SetForced((IECBOOL)true, GlobalContext);
			mgj.dg = (IECDWORD)((IECLONGINT)__ConversionFunctions.INT_TO_DWORD(1) & 4294967295L);
			mgk.SetVariable("m_ipagesize", this, GlobalContext);
			mgk.SetForced((IECBOOL)true, GlobalContext);
			mgk.dg = (IECDWORD)((IECLONGINT)__ConversionFunctions.INT_TO_DWORD(1) & 4294967295L);
			mgf.bac = mgk;
			// mci becomes a copy of Position here. amw does not refresh it and copies Position
			// only into mcj and Bounds.
			mci = (ShapePoint)Position.__getDeepCopy(GlobalContext);
			heq = (IECINT)mhr.mhw;
			mgf.bad.bbs = 1;
			mgf.bad.bbu = 0;
			mgf.Initialize(Visualisation, GlobalContext);
			StaticStateSet = (IECBOOL)false;
			kca = (IECBOOL)false;
			// mdp is attached to this element and initialised with the visualisation. mil and cqs
			// later call its mef and meg.
			mdp.mec(this, GlobalContext);
			mdp.Initialize(adv, GlobalContext);
		}
		// Setting mgr to 0 means the check below never fails as long as there is no registration.
		if (mgr == -1 & g.Visuelembase.Commands.IsRunning)
		{
			mgr = (IECDINT)0;
			if (mgr == -1)
			{
				g.Visuelembase.LogMessage(new __IecString(77, "Visu.VisuFbComboBoxInteger.Initialize: Registering clientspecific data failed"), g.Cmplog.EventFlags.FlagC, GlobalContext);
			}
		}
		return rslt;
	}
	public virtual IECINT __getFirstVisibleRow(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		__GlobalContext g = (__GlobalContext)GlobalContext;
		IECINT rslt = 0;
		IECINT b1 = 0;
		if ((hll != g.Visuelembase.Constants2.NullObject) && hll.mcr.mct)
		{
			// While the layer is open, its first row follows hvb's clamped range.
			b1 = (IECINT)hll.mcr.lhy;
		}
		else
		{
			b1 = (IECINT)mgl.mgn;
		}
		rslt = (IECINT)b1;
		return rslt;
	}
}
}
