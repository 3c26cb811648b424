namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.mnvisuelem
{
	#region Global Types


	public class ItemCaption // Declaration in Global Context
	{
		public ItemCaption(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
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
			ItemCaption ret = new ItemCaption(GlobalContext);
			ret.__MOVE(this, GlobalContext);
			return ret;
		}
		public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			ItemCaption typeddestinationObj = (ItemCaption)obj;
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
