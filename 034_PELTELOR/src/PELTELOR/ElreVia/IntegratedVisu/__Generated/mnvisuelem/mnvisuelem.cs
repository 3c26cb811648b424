namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.mnvisuelem
{
	#region Global Types


	///<summary> 
	///             Contains info about a restart.
	///         </summary>
	public partial class Ckk // Declaration in Global Context
	{
		public Ckk(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
			// The constructor goes through arm, so all initial values come from __init. arm always
			// returns false.
			arm(false, false, GlobalContext);
		}
		public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
			// Resetting sets every field back to null. Readers must handle null until values are
			// assigned.
			ckl = null;
			ckm = null;
			ckn = null;
			cko = null;
			ckp = null;
			ckq = null;
			ckr = null;
			cks = null;
			ckt = null;
			cku = null;
			ckv = null;
		}
		public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
			Ckk ret = new Ckk(GlobalContext);
			ret.__MOVE(this, GlobalContext);
			return ret;
		}
		public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			// Despite its name, obj is the source. Values are read from obj into this instance.
			// Every field here is copied by reference, so both objects share the same referenced
			// data.
			Ckk typeddestinationObj = (Ckk)obj;
			ckl = typeddestinationObj.ckl;
			ckm = typeddestinationObj.ckm;
			ckn = typeddestinationObj.ckn;
			cko = typeddestinationObj.cko;
			ckp = typeddestinationObj.ckp;
			ckq = typeddestinationObj.ckq;
			ckr = typeddestinationObj.ckr;
			cks = typeddestinationObj.cks;
			ckt = typeddestinationObj.ckt;
			cku = typeddestinationObj.cku;
			ckv = typeddestinationObj.ckv;
		}
		public virtual bool arm(bool bwz, bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			// Each call to arm discards the current contents and restores the defaults from
			// __init.
			__init(GlobalContext);
			bool return__ = false;
			return return__;
		}
	}

	///<summary> 
	///             The environment requested from visualization.
	///         </summary>
	public class Ckx // Declaration in Global Context
	{
		public Ckx(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
			arm(false, false, GlobalContext);
		}
		///<summary> 
		///             TRUE (once after restart)
		///         </summary>
		public Ckz cky; // Declaration in Global Context
		public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
			cky = new Ckz(GlobalContext);
		}
		public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
			Ckx ret = new Ckx(GlobalContext);
			ret.__MOVE(this, GlobalContext);
			return ret;
		}
		public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			Ckx typeddestinationObj = (Ckx)obj;
			// The nested structure is deep-copied, so the copy owns its own Ckz. The source's cky
			// must be non-null.
			cky = (Ckz)typeddestinationObj.cky.__getDeepCopy(GlobalContext);
		}
		public virtual bool arm(bool bwz, bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__init(GlobalContext);
			bool return__ = false;
			return return__;
		}
	}

	///<summary> 
	///             Represents the stucture to initialize visualization element. The parameters
	///             of structure are visualization element type and size.
	///         </summary>
	public class Ckz // Declaration in Global Context
	{
		public Ckz(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
			arm(false, false, GlobalContext);
		}
		///<summary> 
		///             Pointers to the element type constants.
		///         </summary>
		public Cla[] cel; // Declaration in Global Context
		///<summary> 
		///             Set size (in bytes) for this element
		///         </summary>
		public short cem; // Declaration in Global Context
		public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
			// Every new instance starts with the same shared array taken from the context, not
			// with its own copy.
			cel = (Cla[])context.Visuelembase.Constants2.NullObject;
			cem = 0;
		}
		public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
			Ckz ret = new Ckz(GlobalContext);
			ret.__MOVE(this, GlobalContext);
			return ret;
		}
		public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			Ckz typeddestinationObj = (Ckz)obj;
			// The element-type array is shared by reference with the source. __init also points it
			// at the shared context array.
			cel = typeddestinationObj.cel;
			cem = typeddestinationObj.cem;
		}
		public virtual bool arm(bool bwz, bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__init(GlobalContext);
			bool return__ = false;
			return return__;
		}
	}

	///<summary> 
	///             Specified a subitem (for example, an element of a list) which is assigned with
	///             an event.
	///         </summary>
	public class Cla : PELTELOR.ElreVia.ConvertedIECCode.IGenericSetterProvider // Declaration in Global Context
	{
		public Cla(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
			arm(false, false, GlobalContext);
		}
		///<summary> 
		///             An item is identified by optional caption text.
		///         </summary>
		public Clc clb; // Declaration in Global Context
		///<summary> 
		///             The type of element (text, symbol, ...)
		///         </summary>
		public short cld; // Declaration in Global Context
		///<summary> 
		///             True if element is marked, false if element is not marked.
		///         </summary>
		public bool cll; // Declaration in Global Context
		///<summary> 
		///             Currently assigned state variables. It depends, which state variable are
		///             relevant for specific element.
		///         </summary>
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Di bxl; // Declaration in Global Context
		///<summary> 
		///             The relative width of the element (in percentage of the total width of the
		///             element)
		///         </summary>
		public long clm; // Declaration in Global Context
		///<summary> 
		///             Draws a line on the left side of element.
		///         </summary>
		public bool cln; // Declaration in Global Context
		///<summary> 
		///             The frame elements (rounded rectangle) is drawn in the back of the element.
		///         </summary>
		public bool clo; // Declaration in Global Context
		///<summary> 
		///             The width of the lines used to draw the frame( in pixels)
		///         </summary>
		public short rq; // Declaration in Global Context
		///<summary> 
		///             The line style ot the lines used to draw the frame
		///         </summary>
		public short cjk; // Declaration in Global Context
		///<summary> 
		///             The color used to draw the frame. Black is the default.
		///         </summary>
		public long qv; // Declaration in Global Context
		///<summary> 
		///             The color of the cells background. Light gray is the default...
		///         </summary>
		public long ane; // Declaration in Global Context
		///<summary> 
		///             If TRUE, the cell uses the gradient fill algorithm
		///         </summary>
		public bool ceo; // Declaration in Global Context
		///<summary> 
		///             The gradient settings, if TRUE.
		///         </summary>
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Hm cep; // Declaration in Global Context
		public void SetValueGeneric(string key, object value)
		{
			try
			{
				// Keys match without regard to case, so "M_Type" and "m_type" set the same field.
				// A key that matches no branch is ignored silently and changes nothing.
				string lowerkey = key.ToLowerInvariant();
				if (lowerkey.Equals("m_caption.pstunit"))
				{
					// The array passed in is stored by reference and is not copied, so later edits
					// by the caller show through in clb.
					clb.cdp = (char[])value;
				}
				else if (lowerkey.Equals("m_caption.stextid"))
				{
					clb.cdq = new __Generated.__Predefined.__IecString((string)value);
				}
				else if (lowerkey.Equals("m_type"))
				{
					cld = System.Convert.ToInt16(value);
				}
				else if (lowerkey.Equals("m_bmarkpoints"))
				{
					// A direct cast needs a boxed bool. Strings or integers fail and go to the
					// catch block.
					cll = (bool)value;
				}
				else if (lowerkey.Equals("m_pstatevariables.state.binvisible"))
				{
					// bxl is null after __init, so the state-variable keys throw until a Di
					// instance has been assigned. That exception is caught and logged below.
					bxl.ei.ue = (bool)value;
				}
				else if (lowerkey.Equals("m_pstatevariables.state.binputdeactivated"))
				{
					bxl.ei.agy = (bool)value;
				}
				else if (lowerkey.Equals("m_pstatevariables.wstatevarsvalid"))
				{
					bxl.ej = System.Convert.ToInt32(value);
				}
				else if (lowerkey.Equals("m_pstatevariables._effectivestate"))
				{
					// A direct cast needs the value to be a boxed Ef exactly. Integers are not
					// converted here, unlike the Convert-based branches.
					bxl.ek = (__Generated.visuelembase.Ef)value;
				}
				else if (lowerkey.Equals("m_dwrelwidth"))
				{
					clm = System.Convert.ToInt64(value);
				}
				else if (lowerkey.Equals("m_blineinfront"))
				{
					cln = (bool)value;
				}
				else if (lowerkey.Equals("m_bdrawframeinback"))
				{
					clo = (bool)value;
				}
				else if (lowerkey.Equals("iframewidth"))
				{
					// Convert.ToInt16 throws on values outside -32768..32767. The throw is caught
					// below, and the old width is kept.
					rq = System.Convert.ToInt16(value);
				}
				else if (lowerkey.Equals("eframestyle"))
				{
					cjk = System.Convert.ToInt16(value);
				}
				else if (lowerkey.Equals("dwframecolor"))
				{
					qv = System.Convert.ToInt64(value);
				}
				else if (lowerkey.Equals("dwcolor"))
				{
					ane = System.Convert.ToInt64(value);
				}
				else if (lowerkey.Equals("m_busegradient"))
				{
					ceo = (bool)value;
				}
				else if (lowerkey.Equals("m_gradientdata.m_color_1"))
				{
					cep.bei = System.Convert.ToInt64(value);
				}
				else if (lowerkey.Equals("m_gradientdata.m_color_2"))
				{
					cep.bej = System.Convert.ToInt64(value);
				}
				else if (lowerkey.Equals("m_gradientdata.m_iangle"))
				{
					cep.ahw = System.Convert.ToInt16(value);
				}
				else if (lowerkey.Equals("m_gradientdata.m_pcenterx"))
				{
					cep.bek = System.Convert.ToInt16(value);
				}
				else if (lowerkey.Equals("m_gradientdata.m_pcentery"))
				{
					cep.bel = System.Convert.ToInt16(value);
				}
				else if (lowerkey.Equals("m_gradientdata.m_gradienttype"))
				{
					cep.bem = System.Convert.ToInt16(value);
				}
				else if (lowerkey.Equals("m_gradientdata.m_iusetwocolors"))
				{
					cep.ben = System.Convert.ToInt16(value);
				}
				else if (lowerkey.Equals("m_gradientdata.m_ibrightness"))
				{
					cep.beo = System.Convert.ToInt16(value);
				}
				else if (lowerkey.Equals("m_gradientdata.m_color_bright"))
				{
					cep.bep = System.Convert.ToInt64(value);
				}
			}
			catch (System.Exception __exception_)
			{
				// Every failure inside the chain ends here and is only logged, so the caller never
				// sees an exception. This covers a null key, a value of the wrong type, an Int16
				// overflow from Convert, or a null bxl. The target field keeps its previous value.
				System.Console.WriteLine("Invalid assignment: key = " + key + ", value = " + value);
				System.Console.WriteLine(__exception_.StackTrace);
			}
		}
		public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
			Cla ret = new Cla(GlobalContext);
			ret.__MOVE(this, GlobalContext);
			return ret;
		}
		public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			Cla typeddestinationObj = (Cla)obj;
			// The caption and the gradient settings are deep-copied, so the copy can change them
			// without touching the source. The source's clb and cep must be non-null.
			clb = (Clc)typeddestinationObj.clb.__getDeepCopy(GlobalContext);
			cld = typeddestinationObj.cld;
			cll = typeddestinationObj.cll;
			// bxl is shared with the source object, not deep-copied. Changes to the state
			// variables through either copy are visible in both.
			bxl = typeddestinationObj.bxl;
			clm = typeddestinationObj.clm;
			cln = typeddestinationObj.cln;
			clo = typeddestinationObj.clo;
			rq = typeddestinationObj.rq;
			cjk = typeddestinationObj.cjk;
			qv = typeddestinationObj.qv;
			ane = typeddestinationObj.ane;
			ceo = typeddestinationObj.ceo;
			cep = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Hm)typeddestinationObj.cep.__getDeepCopy(GlobalContext);
		}
		public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
			clb = new Clc(GlobalContext);
			cld = 0;
			cll = false;
			bxl = null;
			// The default relative width is 60 percent of the element. The frame line is 1 pixel
			// wide, and the colours come from the shared context constants.
			clm = 60L;
			cln = true;
			clo = true;
			rq = 1;
			cjk = 0;
			qv = context.Visuelembase.Constants2.ColorArgbSilver;
			ane = context.Visuelembase.Constants2.ColorArgbBlue;
			ceo = false;
			cep = new __Generated.visuelembase.Hm(GlobalContext);
		}
		public virtual bool arm(bool bwz, bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__init(GlobalContext);
			bool return__ = false;
			return return__;
		}
	}

	public class Clc // Declaration in Global Context
	{
		public Clc(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
			arm(false, false, GlobalContext);
		}
		///<summary> 
		///             A string, containing a unit for instance degree Celsius.
		///         </summary>
		public char[] cdp; // Declaration in Global Context
		///<summary> 
		///             A string, possibly a text or a symbol
		///         </summary>
		public __Generated.__Predefined.__IecString cdq; // Declaration in Global Context
		public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
			// cdp is left unset here, so a new caption has a null unit.
			cdq = new __Generated.__Predefined.__IecString();
		}
		public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
			Clc ret = new Clc(GlobalContext);
			ret.__MOVE(this, GlobalContext);
			return ret;
		}
		public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			Clc typeddestinationObj = (Clc)obj;
			// The unit array is shared by reference. It is never set in __init, so it stays null
			// until assigned.
			cdp = typeddestinationObj.cdp;
			// This copies into the existing cdq instance, which __init always creates. It relies
			// on the source's cdq being non-null as well.
			cdq.__MOVE(typeddestinationObj.cdq);
		}
		public virtual bool arm(bool bwz, bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__init(GlobalContext);
			bool return__ = false;
			return return__;
		}
	}

	///<summary> 
	///             Contains the API-function IDs which change the behavior of a cell.
	///             Replaces the formally used events.
	///         </summary>
	public class Cle // Declaration in Global Context
	{
		///<summary> 
		///             Content type (e.g. simple text,...)
		///         </summary>
		public const short Clf = 0;
		///<summary> 
		///             Attachment to text list
		///         </summary>
		public const short Clg = 1;
		///<summary> 
		///             Unsigned/Signed integer
		///         </summary>
		public const short Clh = 2;
		///<summary> 
		///             Scale Attachment Enumeration
		///         </summary>
		public const short Cli = 3;
		///<summary> 
		///             IEC format string for value replacement
		///         </summary>
		public const short Clj = 4;
		///<summary> 
		///             Color change for show
		///         </summary>
		public const short Clk = 5;
		///<summary> 
		///             Optional relative width of element
		///         </summary>
		public const short bhx = 6;
	}

	///<summary> 
	///             The abstraction of a collection of FBs. Together they display a collection of
	///             elements (symbols, texts, ... ) which are specified in CellContentDef
	///         </summary>
	public class Cox // Declaration in Global Context
	{
		public Cox(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
			arm(false, false, GlobalContext);
		}
		///<summary> 
		///             The handle for the collection
		///         </summary>
		public Coz coy; // Declaration in Global Context
		///<summary> 
		///             The environment, which is passed from direct environment handler.
		///         </summary>
		public Cpr cpq; // Declaration in Global Context
		///<summary> 
		///             FALSE, if the given cell has not processed, yet
		///         </summary>
		public bool cqo; // Declaration in Global Context
		///<summary> 
		///             Temporary variable indiciating if the hysterese of one element has been
		///             exceeded
		///         </summary>
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint cqp; // Declaration in Global Context
		///<summary> 
		///             Temporary variable indiciating if the variable size of one element has been
		///             changed
		///         </summary>
		public bool cqq; // Declaration in Global Context
		///<summary> 
		///             Temporary variable indiciating last measurement size
		///         </summary>
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint cqr; // Declaration in Global Context
		///<summary> 
		///             Width of cell + spacing = relative width of cell (in percentage, 0,1 steps)
		///         </summary>
		public short cqs; // Declaration in Global Context
		///<summary> 
		///             Percentage of width used for scale height
		///         </summary>
		public double cqt; // Declaration in Global Context
		///<summary> 
		///             TRUE, if the state variables have changed, since last measurement
		///         </summary>
		public bool cqu; // Declaration in Global Context
		///<summary> 
		///             TRUE, if flag shows, that measurematrix has not to be calculated (because it
		///             is no variablesize cell)
		///         </summary>
		public bool cqv; // Declaration in Global Context
		///<summary> 
		///             widht of one single symbolic char
		///         </summary>
		public short cqw; // Declaration in Global Context
		public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
			coy = new Coz(GlobalContext);
			cpq = new Cpr(GlobalContext);
			cqo = false;
			cqp = new __Generated.cmpvisuhandler.VisuPoint(GlobalContext);
			cqq = false;
			cqr = new __Generated.cmpvisuhandler.VisuPoint(GlobalContext);
			cqs = 0;
			cqt = 0d;
			cqu = false;
			cqv = false;
			cqw = 0;
		}
		public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
			Cox ret = new Cox(GlobalContext);
			ret.__MOVE(this, GlobalContext);
			return ret;
		}
		public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			Cox typeddestinationObj = (Cox)obj;
			// Each nested handle, environment and measurement is deep-copied. The flags and
			// numbers are copied by value, so the copy shares no mutable state with the source.
			coy = (Coz)typeddestinationObj.coy.__getDeepCopy(GlobalContext);
			cpq = (Cpr)typeddestinationObj.cpq.__getDeepCopy(GlobalContext);
			cqo = typeddestinationObj.cqo;
			cqp = (__Generated.cmpvisuhandler.VisuPoint)typeddestinationObj.cqp.__getDeepCopy(GlobalContext);
			cqq = typeddestinationObj.cqq;
			cqr = (__Generated.cmpvisuhandler.VisuPoint)typeddestinationObj.cqr.__getDeepCopy(GlobalContext);
			cqs = typeddestinationObj.cqs;
			cqt = typeddestinationObj.cqt;
			cqu = typeddestinationObj.cqu;
			cqv = typeddestinationObj.cqv;
			cqw = typeddestinationObj.cqw;
		}
		public virtual bool arm(bool bwz, bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__init(GlobalContext);
			bool return__ = false;
			return return__;
		}
		///<summary> 
		///             Automatically call after ctor call.
		///         </summary>
		public virtual void alb(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
		}
		///<summary> 
		///             This method is invoked, when the container gets an event.
		///             DynElem sets an ID which specifies which attribute has to be modified within the
			///             system
		///         </summary>
		public virtual void cpj(short bmz, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementState4 bna, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
		}
	}

	public class Cpe // Declaration in Global Context
	{
		public Cpe(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
			arm(false, false, GlobalContext);
		}
		///<summary> 
		///             FALSE, if the subelement has not processed, yet
		///         </summary>
		public bool cpf; // Declaration in Global Context
		public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
			cpf = false;
		}
		public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
			Cpe ret = new Cpe(GlobalContext);
			ret.__MOVE(this, GlobalContext);
			return ret;
		}
		public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			Cpe typeddestinationObj = (Cpe)obj;
			cpf = typeddestinationObj.cpf;
		}
		public virtual bool arm(bool bwz, bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__init(GlobalContext);
			bool return__ = false;
			return return__;
		}
		///<summary> 
		///             Automatically call after ctor call.
		///         </summary>
		public virtual void alb(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
		}
		///<summary> 
		///             Resets cell data elements.
		///         </summary>
		public virtual void gv(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			// FALSE, if the subelement has not processed, yet
			cpf = false;
			// The processed flag is cleared before the state variables are reset. Overrides of
			// cpi, such as the one in Coz, also clear offsets and the centre flag.
			cpi(GlobalContext);
		}
		///<summary> 
		///             Returns TRUE if subelement requires adjustment,  else otherwise
		///         </summary>
		public virtual bool cph(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			bool return__ = false;
			bool bvz = false;
			// Should be returned TRUE if this is a new subelement which is not in the
			// correct order at all
			bvz = cpf;
			// The result is simply the processed flag. After gv it is false until something sets
			// cpf again.
			return__ = bvz;
			return return__;
		}
		///<summary> 
		///             Resets only state variables
		///         </summary>
		public virtual void cpi(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
		}
		///<summary> 
		///             This method is invoked, when the container gets an event.
		///             DynElem sets an ID which specifies which attribute has to be modified within the
			///             system
		///         </summary>
		public virtual void cpj(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementState4 bna, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
		}
	}

	public class Cpa : Cpe // Declaration in Global Context
	{
		public Cpa(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) : base(GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
			// The base constructor already called this override through virtual dispatch, so
			// __init runs again here. Derived __init must stay repeatable without side effects
			// beyond resetting.
			arm(false, false, GlobalContext);
		}
		///<summary> 
		///             Reference Point of Cell row
		///         </summary>
		public __Generated.cmpvisuhandler.VisuPoint cpb; // Declaration in Global Context
		///<summary> 
		///             Offset of Cell row
		///         </summary>
		public __Generated.cmpvisuhandler.VisuPoint cpc; // Declaration in Global Context
		///<summary> 
		///             Measurement of Cell row
		///         </summary>
		public __Generated.cmpvisuhandler.VisuPoint cpd; // Declaration in Global Context
		public override void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			// The base fields are reset first, so cpf is false before this class's own fields are
			// created.
			base.__init(GlobalContext);
			__GlobalContext context = (__GlobalContext)GlobalContext;
			cpb = new __Generated.cmpvisuhandler.VisuPoint(GlobalContext);
			cpc = new __Generated.cmpvisuhandler.VisuPoint(GlobalContext);
			cpd = new __Generated.cmpvisuhandler.VisuPoint(GlobalContext);
		}
		public override object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
			Cpa ret = new Cpa(GlobalContext);
			ret.__MOVE(this, GlobalContext);
			return ret;
		}
		public override void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			Cpa typeddestinationObj = (Cpa)obj;
			// This assigns cpf directly instead of calling base.__MOVE, so any field added to Cpe
			// must also be copied here.
			cpf = typeddestinationObj.cpf;
			cpb = (__Generated.cmpvisuhandler.VisuPoint)typeddestinationObj.cpb.__getDeepCopy(GlobalContext);
			cpc = (__Generated.cmpvisuhandler.VisuPoint)typeddestinationObj.cpc.__getDeepCopy(GlobalContext);
			cpd = (__Generated.cmpvisuhandler.VisuPoint)typeddestinationObj.cpd.__getDeepCopy(GlobalContext);
		}
		public override bool arm(bool bwz, bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__init(GlobalContext);
			bool return__ = false;
			return return__;
		}
		///<summary> 
		///             resets only measurements of cellcontainer
		///         </summary>
		public virtual void Ced(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint bjq, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			// Reset measurements
			bjq = (__Generated.cmpvisuhandler.VisuPoint)bjq.__getDeepCopy(GlobalContext);
		}
		///<summary> 
		///             Automatically call after ctor call.
		///         </summary>
		public override void alb(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
		}
		///<summary> 
		///             This method is invoked, when the container gets an event.
		///             DynElem sets an ID which specifies which attribute has to be modified within the
			///             system
		///         </summary>
		public override void cpj(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementState4 bna, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
		}
	}

	public class Coz : Cpa // Declaration in Global Context
	{
		public Coz(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) : base(GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
			// For Coz, the __init chain runs once from each constructor level, three times in all.
			// The last run decides the starting state.
			arm(false, false, GlobalContext);
		}
		public __Generated.cmpvisuhandler.VisuPoint cpm; // Declaration in Global Context
		///<summary> 
		///             Maximal Spacing that has been defined till now
		///         </summary>
		public short cpn; // Declaration in Global Context
		///<summary> 
		///             Offset of Cell row
		///         </summary>
		public __Generated.cmpvisuhandler.VisuPoint cpo; // Declaration in Global Context
		///<summary> 
		///             TRUE, if the center variable should be calculated
		///         </summary>
		public bool cpp; // Declaration in Global Context
		public override void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			base.__init(GlobalContext);
			__GlobalContext context = (__GlobalContext)GlobalContext;
			cpm = new __Generated.cmpvisuhandler.VisuPoint(GlobalContext);
			cpn = 0;
			cpo = new __Generated.cmpvisuhandler.VisuPoint(GlobalContext);
			cpp = false;
		}
		public override object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
			Coz ret = new Coz(GlobalContext);
			ret.__MOVE(this, GlobalContext);
			return ret;
		}
		public override void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			Coz typeddestinationObj = (Coz)obj;
			// All inherited fields are repeated here because base.__MOVE is not called. New fields
			// in Cpa or Cpe must be added in both places.
			cpf = typeddestinationObj.cpf;
			cpb = (__Generated.cmpvisuhandler.VisuPoint)typeddestinationObj.cpb.__getDeepCopy(GlobalContext);
			cpc = (__Generated.cmpvisuhandler.VisuPoint)typeddestinationObj.cpc.__getDeepCopy(GlobalContext);
			cpd = (__Generated.cmpvisuhandler.VisuPoint)typeddestinationObj.cpd.__getDeepCopy(GlobalContext);
			cpm = (__Generated.cmpvisuhandler.VisuPoint)typeddestinationObj.cpm.__getDeepCopy(GlobalContext);
			cpn = typeddestinationObj.cpn;
			cpo = (__Generated.cmpvisuhandler.VisuPoint)typeddestinationObj.cpo.__getDeepCopy(GlobalContext);
			cpp = typeddestinationObj.cpp;
		}
		public override bool arm(bool bwz, bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__init(GlobalContext);
			bool return__ = false;
			return return__;
		}
		///<summary> 
		///             resets only measurements of cellcontainer
		///         </summary>
		public override void Ced(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint bjq, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			// Reset measurements
			bjq = (__Generated.cmpvisuhandler.VisuPoint)bjq.__getDeepCopy(GlobalContext);
			// cpo keeps its own copy of the measurement passed in, so later changes to the
			// caller's object do not reach the stored offset.
			cpo = (__Generated.cmpvisuhandler.VisuPoint)bjq.__getDeepCopy(GlobalContext);
			// cpm accumulates every offset passed in since the last cpi and is not replaced by it.
			// Calling Ced twice with the same value doubles the total.
			cpm.X = (short)(cpm.X + cpo.X);
			cpm.Y = (short)(cpm.Y + cpo.Y);
			// The sums are cast back to short, so a total beyond 32767 wraps to a negative value
			// and will not reach cpn. For example, cpm.vf 10 plus cpo.vf 5 gives 15, which against
			// a cpn of 12 sets cpp.
			if (cpm.X >= cpn || cpm.Y >= cpn)
			{
				// Nothing here clears cpp again. It stays TRUE until cpi resets it, so several
				// calls can add up past cpn before the flag is read.
				cpp = true;
			}
		}
		///<summary> 
		///             Automatically call after ctor call.
		///         </summary>
		public override void alb(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
		}
		///<summary> 
		///             Resets cell data elements.
		///         </summary>
		public override void cpi(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			// Offset of Cell row
			cpo.X = 0;
			// The offsets and the accumulated expansion point are zeroed together, so the next Ced
			// calls start summing from zero again.
			cpo.Y = 0;
			// Point of expansion is LeftTop (only useful for relative spacings)
			cpm.X = 0;
			cpm.Y = 0;
			// TRUE, if the center variable should be calculated
			cpp = false;
		}
	}
	#endregion
}
