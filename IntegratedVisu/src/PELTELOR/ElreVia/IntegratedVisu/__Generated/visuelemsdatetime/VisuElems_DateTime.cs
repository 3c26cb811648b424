/*
 * Defines small state holders that share one life cycle, plus groups of short constants and two
 * classes that set themselves up differently. For Wwa, Wwc, Wwf, Wwg and FormatPart, the
 * constructor calls arm(false, false), arm calls __init, and __init writes each field's default
 * and creates any nested objects fresh. __getDeepCopy builds a new default instance and then
 * overwrites it through __MOVE, so the defaults made during construction are thrown away. Wwa
 * nests two Wwc, one Wwf and one Wwg, and each Wwc nests a FontSettings, so copying a Wwa copies
 * down through all of those levels. Xcy sets its flag values in the constructor, while Kxa sets
 * its string only in __Init.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime
{
	using System;
	using System.Drawing.Drawing2D;
	using System.Windows.Forms;

	using __ConversionFunctions = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions;

	using IECGenericAccess = PELTELOR.ElreVia.VisuGenerated.IECGenericAccess;
	using IGenericAccess = PELTELOR.ElreVia.VisuGenerated.IGenericAccess;

	using IArrayForPrimitiveTypeReadAccess = PELTELOR.ElreVia.VisuGenerated.IArrayForPrimitiveTypeReadAccess;
	using IArrayForPrimitiveTypeWriteAccess = PELTELOR.ElreVia.VisuGenerated.IArrayForPrimitiveTypeWriteAccess;
	using IArrayContentForPrimitiveTypeReadAccess = PELTELOR.ElreVia.VisuGenerated.IArrayContentForPrimitiveTypeReadAccess;

	using IVisualElement = PELTELOR.ElreVia.VisuGenerated.IVisualElement;
	using IVisualElementInput = PELTELOR.ElreVia.VisuGenerated.IVisualElementInput;
	using IVisualElementFillColor = PELTELOR.ElreVia.VisuGenerated.IVisualElementFillColor;
	using IVisualElementLineColor = PELTELOR.ElreVia.VisuGenerated.IVisualElementLineColor;
	using IVisualElementTextColor = PELTELOR.ElreVia.VisuGenerated.IVisualElementTextColor;
	using IVisualElementText = PELTELOR.ElreVia.VisuGenerated.IVisualElementText;
	using IVisualElementAccess = PELTELOR.ElreVia.VisuGenerated.IVisualElementAccess;

	using IVisualElementIEC = PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC;
	using IVisualElementIECGenericAccess = PELTELOR.ElreVia.VisuGenerated.IVisualElementIECGenericAccess;



	/// <summary>
	/// Holds the nested settings used by the element: two Wwc blocks, a Wwf and the Wwg whose baq
	/// switches the spin area on and off.
	/// </summary>
	public class Wwa
	{
		/// <summary>
		/// wwb and wwd have the same type, Wwc, but are separate instances. __init creates each one
		/// and __MOVE deep-copies each on its own, so changing one never affects the other.
		/// </summary>
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime.Wwc wwb;
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime.Wwc wwd;
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime.Wwf wwe;
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime.Wwg ljc;

		/// <summary>
		/// Constructing runs arm, and arm runs __init, so every nested object exists before the
		/// constructor returns.
		/// </summary>
		public Wwa(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			// The cast throws InvalidCastException when GlobalContext is not a __GlobalContext, so
			// construction fails before any field is set.
			__GlobalContext f_IecContext = (__GlobalContext)GlobalContext;

			// arm is virtual, so an override in a subclass runs here, before that subclass's own
			// constructor body.
			arm(false, false, GlobalContext);
		}
		public  virtual  void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext f_IecContext = (__GlobalContext)GlobalContext;

			// All four nested objects get the same GlobalContext. Calling __init again replaces
			// them with new default objects, so references taken earlier keep pointing at the old
			// ones.
			wwb = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime.Wwc(GlobalContext);
			wwd = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime.Wwc(GlobalContext);
			wwe = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime.Wwf(GlobalContext);
			ljc = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime.Wwg(GlobalContext);
		}
		/// <summary>
		/// The return type is object, so callers must cast the result back, as __MOVE here does for
		/// each nested copy.
		/// </summary>
		public  virtual  object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext f_IecContext = (__GlobalContext)GlobalContext;

			// The new Wwa builds its own default nested objects in its constructor, and __MOVE
			// then replaces all four of them.
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime.Wwa copy = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime.Wwa(GlobalContext);
			copy.__MOVE(this, GlobalContext);
			return copy;
		}
		/// <summary>
		/// Every nested object is replaced by a deep copy, so the source and the target never share
		/// state afterwards.
		/// </summary>
		public  virtual  void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			// obj must be a Wwa. Any other type throws InvalidCastException here, and null passes
			// the cast but throws NullReferenceException at source.wwb.
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime.Wwa source = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime.Wwa) obj;
			// Each nested __getDeepCopy builds a fresh object and moves the source into it, so for
			// wwb and wwd the copy also reaches the FontSettings inside each Wwc.
			wwb = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime.Wwc) source.wwb.__getDeepCopy(GlobalContext);
			wwd = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime.Wwc) source.wwd.__getDeepCopy(GlobalContext);
			wwe = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime.Wwf) source.wwe.__getDeepCopy(GlobalContext);
			ljc = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime.Wwg) source.ljc.__getDeepCopy(GlobalContext);
		}
		/// <summary>
		/// Reinitializes the object by running __init. The result is always false.
		/// </summary>
		public  virtual  bool arm(bool dkb, bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			this.__init(GlobalContext);
			bool arm = default(bool);
			return arm;
		}
	}


	/// <summary>
	/// Groups one FontSettings with two sets of a bool, a short and a long, plus three more shorts.
	/// It follows the same constructor, arm, __init, __getDeepCopy and __MOVE cycle as Wwa.
	/// </summary>
	public class Wwc
	{
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FontSettings rg;
		public bool wkp;
		public short wkq;
		public long oqb;
		public bool wkx;
		public short wky;
		public long qv;
		public short wkz;
		public short wla;
		public short vi;

		public Wwc(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			// As in Wwa, a context that is not a __GlobalContext makes construction throw here.
			__GlobalContext f_IecContext = (__GlobalContext)GlobalContext;

			arm(false, false, GlobalContext);
		}
		public  virtual  void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext f_IecContext = (__GlobalContext)GlobalContext;

			// rg is the only object this __init creates. A second arm call replaces it with a new
			// object, while the value fields are simply overwritten with their defaults.
			rg = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FontSettings(GlobalContext);
			wkp = false;
			wkq = (short) 0;
			oqb = (long) 0L;
			wkx = false;
			wky = (short) 0;
			qv = (long) 0L;
			wkz = (short) 0;
			wla = (short) 0;
			// vi starts at 1, while every other numeric field starts at 0.
			vi = (short) 1L;
		}
		public  virtual  object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext f_IecContext = (__GlobalContext)GlobalContext;

			// Constructing the copy runs __init, so the copy briefly holds a default FontSettings
			// that __MOVE then replaces.
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime.Wwc copy = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime.Wwc(GlobalContext);
			copy.__MOVE(this, GlobalContext);
			return copy;
		}
		public  virtual  void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime.Wwc source = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime.Wwc) obj;
			// rg is deep-copied, so the copy gets its own FontSettings. source.rg must not be
			// null, which holds whenever it was last set by __init or __MOVE.
			rg = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FontSettings) source.rg.__getDeepCopy(GlobalContext);
			// The remaining fields are value types, so plain assignment already gives the target
			// its own values, and the casts leave each value unchanged.
			wkp = (bool)source.wkp;
			wkq = (short)source.wkq;
			oqb = (long)source.oqb;
			wkx = (bool)source.wkx;
			wky = (short)source.wky;
			qv = (long)source.qv;
			wkz = (short)source.wkz;
			wla = (short)source.wla;
			vi = (short)source.vi;
		}
		public  virtual  bool arm(bool dkb, bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			// Because __init is virtual, a subclass override decides what arm resets.
			this.__init(GlobalContext);
			bool arm = default(bool);
			return arm;
		}
	}


	/// <summary>
	/// Holds only the bool, short and long fields wkp, wkq and oqb that Wwc also has, without the
	/// font settings. It has no reference fields, so its __MOVE is a plain field copy.
	/// </summary>
	public class Wwf
	{
		public bool wkp;
		public short wkq;
		public long oqb;

		public Wwf(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext f_IecContext = (__GlobalContext)GlobalContext;

			arm(false, false, GlobalContext);
		}
		public  virtual  void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext f_IecContext = (__GlobalContext)GlobalContext;

			wkp = false;
			wkq = (short) 0;
			oqb = (long) 0L;
		}
		public  virtual  object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext f_IecContext = (__GlobalContext)GlobalContext;

			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime.Wwf copy = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime.Wwf(GlobalContext);
			copy.__MOVE(this, GlobalContext);
			return copy;
		}
		public  virtual  void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime.Wwf source = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime.Wwf) obj;
			wkp = (bool)source.wkp;
			wkq = (short)source.wkq;
			oqb = (long)source.oqb;
		}
		public  virtual  bool arm(bool dkb, bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			this.__init(GlobalContext);
			bool arm = default(bool);
			return arm;
		}
	}


	/// <summary>
	/// Holds a bool, one short and two longs, all value types. __init resets them to false or 0,
	/// and __MOVE copies them one by one.
	/// </summary>
	public class Wwg
	{
		public bool baq;
		public short wwh;
		public long lje;
		public long wkm;

		public Wwg(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext f_IecContext = (__GlobalContext)GlobalContext;

			arm(false, false, GlobalContext);
		}
		public  virtual  void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext f_IecContext = (__GlobalContext)GlobalContext;

			baq = false;
			wwh = (short) 0;
			lje = (long) 0L;
			wkm = (long) 0L;
		}
		public  virtual  object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext f_IecContext = (__GlobalContext)GlobalContext;

			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime.Wwg copy = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime.Wwg(GlobalContext);
			copy.__MOVE(this, GlobalContext);
			return copy;
		}
		public  virtual  void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime.Wwg source = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime.Wwg) obj;
			// All four fields are value types, so after this call the two Wwg objects share no
			// state.
			baq = (bool)source.baq;
			wwh = (short)source.wwh;
			lje = (long)source.lje;
			wkm = (long)source.wkm;
		}
		public  virtual  bool arm(bool dkb, bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			this.__init(GlobalContext);
			bool arm = default(bool);
			return arm;
		}
	}


	/// <summary>
	/// One format part: its text (Text), its kind (Kind, one of the FormatPartKind values) and its width in
	/// units (rzv).
	/// </summary>
	public class FormatPart
	{
		/// <summary>
		/// Text is the only reference field. __init creates a fresh __IecString for it, so each
		/// FormatPart starts with its own string object.
		/// </summary>
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString Text;
		public short Kind;
		public short rzv;

		public FormatPart(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext f_IecContext = (__GlobalContext)GlobalContext;

			arm(false, false, GlobalContext);
		}
		public  virtual  void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext f_IecContext = (__GlobalContext)GlobalContext;

			// A second arm call replaces Text with a new object instead of clearing the old one,
			// so earlier references keep the previous text.
			Text = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
			Kind = (short) 0;
			rzv = (short) 0;
		}
		public  virtual  object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext f_IecContext = (__GlobalContext)GlobalContext;

			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime.FormatPart copy = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime.FormatPart(GlobalContext);
			copy.__MOVE(this, GlobalContext);
			return copy;
		}
		public  virtual  void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			// obj must be a FormatPart. null passes the cast but fails as soon as source.Text is
			// read.
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime.FormatPart source = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime.FormatPart) obj;
			// The text is copied into the existing string object and not shared with the source.
			Text.__MOVE(source.Text);
			// Kind and rzv are shorts and are copied by value.
			Kind = (short)source.Kind;
			rzv = (short)source.rzv;
		}
		public  virtual  bool arm(bool dkb, bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			this.__init(GlobalContext);
			bool arm = default(bool);
			return arm;
		}
	}


	/// <summary>
	/// Part kinds stored in FormatPart.Kind: Wwp marks a field and Wwq a literal.
	/// </summary>
	public class FormatPartKind
	{
		/// <summary>
		/// Wwo is 0, the value FormatPart.__init gives Kind, so a freshly reset part carries kind
		/// Wwo until Kind is set.
		/// </summary>
		public const short Wwo = 0;
		public const short Wwp = 1;
		public const short Wwq = 2;
	}


	/// <summary>
	/// Two short codes, aet = 0 and Wyo = 1. Because they are const, their values are compiled into
	/// each place that uses them.
	/// </summary>
	public class Wyn
	{
		public const short aet = 0;
		public const short Wyo = 1;
	}


	/// <summary>
	/// Bit flags for wye: xcz=1, xda=2, xcx=4, xdb=8 and xdc=16. Each occupies its own bit, so they
	/// can be combined and tested with &amp;.
	/// </summary>
	public class Xcy
	{
		/// <summary>
		/// These are instance fields, not constants, so each Xcy holds its own values and any of
		/// them can be reassigned after construction.
		/// </summary>
		public short xcz;
		public short xda;
		public short xcx;
		public short xdb;
		public short xdc;

		public Xcy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			xcz = (short) 1;
			// xda is derived from xcz, and 1 << 1 gives 2, so xcz must be assigned first. The
			// other three flags are literals.
			xda = (short) (xcz << 1);
			xcx = (short) 4;
			xdb = (short) 8;
			xdc = (short) 16;
		}
		/// <summary>
		/// Unlike __init in the classes above, __Init here resets nothing. The flag values stay as
		/// the constructor or later assignments left them.
		/// </summary>
		public  void __Init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext f_IecContext = (__GlobalContext)GlobalContext;

		}
	}


} // Delimeter for multiple files
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetimeinterfaces
{
	using System;
	using System.Drawing.Drawing2D;
	using System.Windows.Forms;

	using __ConversionFunctions = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions;

	using IECGenericAccess = PELTELOR.ElreVia.VisuGenerated.IECGenericAccess;
	using IGenericAccess = PELTELOR.ElreVia.VisuGenerated.IGenericAccess;

	using IArrayForPrimitiveTypeReadAccess = PELTELOR.ElreVia.VisuGenerated.IArrayForPrimitiveTypeReadAccess;
	using IArrayForPrimitiveTypeWriteAccess = PELTELOR.ElreVia.VisuGenerated.IArrayForPrimitiveTypeWriteAccess;
	using IArrayContentForPrimitiveTypeReadAccess = PELTELOR.ElreVia.VisuGenerated.IArrayContentForPrimitiveTypeReadAccess;

	using IVisualElement = PELTELOR.ElreVia.VisuGenerated.IVisualElement;
	using IVisualElementInput = PELTELOR.ElreVia.VisuGenerated.IVisualElementInput;
	using IVisualElementFillColor = PELTELOR.ElreVia.VisuGenerated.IVisualElementFillColor;
	using IVisualElementLineColor = PELTELOR.ElreVia.VisuGenerated.IVisualElementLineColor;
	using IVisualElementTextColor = PELTELOR.ElreVia.VisuGenerated.IVisualElementTextColor;
	using IVisualElementText = PELTELOR.ElreVia.VisuGenerated.IVisualElementText;
	using IVisualElementAccess = PELTELOR.ElreVia.VisuGenerated.IVisualElementAccess;

	using IVisualElementIEC = PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC;
	using IVisualElementIECGenericAccess = PELTELOR.ElreVia.VisuGenerated.IVisualElementIECGenericAccess;



	/// <summary>
	/// Three short codes, Sex = 0, Sey = 1 and Sez = 2, held as const fields.
	/// </summary>
	public class Sew
	{
		public const short Sex = 0;
		public const short Sey = 1;
		public const short Sez = 2;
	}


} // Delimeter for multiple files
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsspecialcontrols
{
	using System;
	using System.Drawing.Drawing2D;
	using System.Windows.Forms;

	using __ConversionFunctions = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions;

	using IECGenericAccess = PELTELOR.ElreVia.VisuGenerated.IECGenericAccess;
	using IGenericAccess = PELTELOR.ElreVia.VisuGenerated.IGenericAccess;

	using IArrayForPrimitiveTypeReadAccess = PELTELOR.ElreVia.VisuGenerated.IArrayForPrimitiveTypeReadAccess;
	using IArrayForPrimitiveTypeWriteAccess = PELTELOR.ElreVia.VisuGenerated.IArrayForPrimitiveTypeWriteAccess;
	using IArrayContentForPrimitiveTypeReadAccess = PELTELOR.ElreVia.VisuGenerated.IArrayContentForPrimitiveTypeReadAccess;

	using IVisualElement = PELTELOR.ElreVia.VisuGenerated.IVisualElement;
	using IVisualElementInput = PELTELOR.ElreVia.VisuGenerated.IVisualElementInput;
	using IVisualElementFillColor = PELTELOR.ElreVia.VisuGenerated.IVisualElementFillColor;
	using IVisualElementLineColor = PELTELOR.ElreVia.VisuGenerated.IVisualElementLineColor;
	using IVisualElementTextColor = PELTELOR.ElreVia.VisuGenerated.IVisualElementTextColor;
	using IVisualElementText = PELTELOR.ElreVia.VisuGenerated.IVisualElementText;
	using IVisualElementAccess = PELTELOR.ElreVia.VisuGenerated.IVisualElementAccess;

	using IVisualElementIEC = PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC;
	using IVisualElementIECGenericAccess = PELTELOR.ElreVia.VisuGenerated.IVisualElementIECGenericAccess;



	public class Kxa
	{
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString kxd;

		/// <summary>
		/// The constructor neither casts nor uses GlobalContext, so it succeeds with any context.
		/// The cast happens first in __Init.
		/// </summary>
		public Kxa(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
		}
		/// <summary>
		/// kxd stays null until __Init runs, because the constructor assigns nothing.
		/// </summary>
		public  void __Init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			// A context that is not a __GlobalContext throws InvalidCastException here, before kxd
			// is assigned.
			__GlobalContext f_IecContext = (__GlobalContext)GlobalContext;

			// Each __Init call assigns a new __IecString, so references to the earlier kxd keep
			// the old object.
			kxd = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("");
		}
	}


} // Delimeter for multiple files
