/*
 * Drives a visual element that hands its drawing to an Ft object fetched from the painter while
 * the command pump runs, and draws a framed text label when it does not. Values arrive by numeric
 * id through SetValuesGeneric, after CreateAnimationInstances has created the optional transform
 * (cwp) and visibility (cxb) objects that some ids write into. RefreshContent derives visibility
 * and raises the hwq/hwr flags. GetUpdateCounter folds those flags and other state into a 32-bit
 * checksum, and GetUpdateRects invalidates the element's rectangle when that checksum changes.
 * Paint and PaintContent then forward pending flags and three entry groups (hxg, hxo, hxp) to the
 * native object, clearing the flags they consume. ElementInfo routes incoming telegram values to
 * those entries using one index space that numbers hxg, then hxo, then hxp.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visunativecontrol
{
	using System;
	using RTS = System.Collections;
	using StrFct = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__StringFunctions;
	using IntFct = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions;
	
	/// <summary>
	/// State is held in public fields so the generic-access methods can write them by id; any field
	/// added here must also be added to __init and __MOVE, or resets and copies will miss it.
	/// </summary>
	public  class Agr : PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PositionedVisualElement, PELTELOR.ElreVia.VisuGenerated.IVisualElementIECGenericAccess
	{
		#region c-tor (init not instance initialization!)
		/// <summary>
		/// Construction goes through Activate, which calls __init, so every new instance starts
		/// from the defaults listed there, including the blank instance that __getDeepCopy creates
		/// before overwriting it.
		/// </summary>
		public Agr(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext):
			base(GlobalContext)
		{
			__GlobalContext glctx = (__GlobalContext) GlobalContext;
			Activate(false,false,GlobalContext);
		}
		#endregion
		#region __init,__getDeepCopy, __MOVE func
		/// <summary>
		/// The base part is reset first, then every field of this element. cwp and cxb start empty
		/// and only CreateAnimationInstances creates them. hwx and hwz start at -1, meaning not
		/// registered. hww and hxd both start at 0, so the first running PaintContent calls anq.
		/// hxc gives a 200 ms period for redrawing the hxo group.
		/// </summary>
		public override  void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			base.__init(GlobalContext);
			__GlobalContext glctx = (__GlobalContext)GlobalContext;
			hwq = false;
			hwr = false;
			hws = false;
			hwt = false;
			hwu  = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("");
			hwv = glctx.Visuelembase.Ii.bko;
			cwe = new __Generated.visuelembase.ElementFlags2(GlobalContext);
			hww = 0;
			hwx = -1;
			hwy = false;
			hwz = -1;
			hxa = 0;
			hxb = 0;
			hxc =  200 ;
			hxd = 0;
			hxe = 1;
			hxf  = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
			cwp = null;
			cxb = null;
			hxg = new Ags(GlobalContext);
			hxo = new Ags(GlobalContext);
			hxp = new Ags(GlobalContext);
			cyb = new __Generated.visuelembase.ElementFlags2(GlobalContext);
		}
		
		/// <summary>
		/// Builds a fresh instance, which __init has already reset, and then overwrites all of its
		/// state from this one through __MOVE.
		/// </summary>
		public override  object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext glctx = (__GlobalContext)GlobalContext;
			Agr tmp = new Agr(GlobalContext);
			tmp.__MOVE(this,GlobalContext);
			return tmp;
		}
			
		public object Clone(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){return __getDeepCopy(GlobalContext);}

		/// <summary>
		/// obj must be an Agr, or the cast throws InvalidCastException. Position, Bounds, cwe, cyb
		/// and the three Ags groups go through __getDeepCopy, so the copy can change them
		/// independently. hwu and hxf are moved into the strings this instance already holds. Every
		/// other field is assigned directly.
		/// </summary>
		public override  void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			Agr tmp = (Agr)obj;
			Data = tmp.Data;
			StaticStateSet = tmp.StaticStateSet;
			IsEnabled = tmp.IsEnabled;
			LineWidth = tmp.LineWidth;
			Visualisation = tmp.Visualisation;
			LastIndex = tmp.LastIndex;
			Owner = tmp.Owner;
			Position = (__Generated.visuelembase.ShapePoint)tmp.Position.__getDeepCopy(GlobalContext);
			Bounds = (__Generated.visuelembase.ChildSlots)tmp.Bounds.__getDeepCopy(GlobalContext);
			hwq = tmp.hwq;
			hwr = tmp.hwr;
			hws = tmp.hws;
			hwt = tmp.hwt;
			hwu.__MOVE(tmp.hwu);
			hwv = tmp.hwv;
			cwe = (__Generated.visuelembase.ElementFlags2)tmp.cwe.__getDeepCopy(GlobalContext);
			hww = tmp.hww;
			hwx = tmp.hwx;
			hwy = tmp.hwy;
			hwz = tmp.hwz;
			hxa = tmp.hxa;
			hxb = tmp.hxb;
			hxc = tmp.hxc;
			hxd = tmp.hxd;
			hxe = tmp.hxe;
			hxf.__MOVE(tmp.hxf);
			cwp = tmp.cwp;
			cxb = tmp.cxb;
			hxg = (Ags)tmp.hxg.__getDeepCopy(GlobalContext);
			hxo = (Ags)tmp.hxo.__getDeepCopy(GlobalContext);
			hxp = (Ags)tmp.hxp.__getDeepCopy(GlobalContext);
			cyb = (__Generated.visuelembase.ElementFlags2)tmp.cyb.__getDeepCopy(GlobalContext);
		}
				
		/// <summary>
		/// Each id is a boxed long, and Hashtable matches keys with Equals, so a key boxed as int
		/// with the same numeric value is not found. Convert.ToInt16 throws OverflowException for
		/// values outside -32768..32767. The first exception ends all remaining assignments and
		/// prints the id and value. Ids that write into cwp or cxb dereference those objects, so
		/// CreateAnimationInstances must already have run on the same table.
		/// </summary>
		public virtual  void SetValuesGeneric(RTS.Hashtable values)
		{
			object id = null;
			object value = null;
			try
			{
				// Initialize later compares hxf with hwu, and a change sets hwt so the next
				// running PaintContent calls anq again.
				id = 3873840581L; if (values.ContainsKey(id)) { value = values[id]; hxf = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((string)value); } 
				id = 3560616238L; if (values.ContainsKey(id)) { value = values[id]; cwp.Effect.Movement.X=Convert.ToInt16(value); } 
				id = 2738717112L; if (values.ContainsKey(id)) { value = values[id]; cwp.Effect.Movement.Y=Convert.ToInt16(value); } 
				id = 2277200375L; if (values.ContainsKey(id)) { value = values[id]; cwp.Effect.Rotation=Convert.ToInt16(value); } 
				id = 1097714728L; if (values.ContainsKey(id)) { value = values[id]; cwp.Effect.Scale=Convert.ToInt16(value); } 
				id = 2858320360L; if (values.ContainsKey(id)) { value = values[id]; cwp.Effect.InteriorRotation=Convert.ToInt16(value); } 
				id = 2880254039L; if (values.ContainsKey(id)) { value = values[id]; cxb.Source.IsEnabled=(bool)value; } 
				id = 2496894244L; if (values.ContainsKey(id)) { value = values[id]; cxb.Source.IsFocused=(bool)value; } 
				id = 1992176533L; if (values.ContainsKey(id)) { value = values[id]; cxb.ChangeMask=Convert.ToInt32(value); } 
				// The loops over each group index hxi from 0 to hxj-1, so the count written by the
				// following id must not exceed the length of the array assigned here.
				id = 1893444466L; if (values.ContainsKey(id)) { value = values[id]; hxg.hxh.hxi=(__Generated.visunativecontrol.Agu[])value; } 
				id = 1853782345L; if (values.ContainsKey(id)) { value = values[id]; hxg.hxh.hxj=Convert.ToInt16(value); } 
				id = 2671281969L; if (values.ContainsKey(id)) { value = values[id]; hxo.hxh.hxi=(__Generated.visunativecontrol.Agu[])value; } 
				id = 3918252684L; if (values.ContainsKey(id)) { value = values[id]; hxo.hxh.hxj=Convert.ToInt16(value); } 
				id = 3818281949L; if (values.ContainsKey(id)) { value = values[id]; hxp.hxh.hxi=(__Generated.visunativecontrol.Agu[])value; } 
				id = 943825123L; if (values.ContainsKey(id)) { value = values[id]; hxp.hxh.hxj=Convert.ToInt16(value); } 
				// Position.Extra3 is also added to the interior rotation during the transform in
				// RefreshContent.
				id = 1649127785L; if (values.ContainsKey(id)) { value = values[id]; Position.X=Convert.ToInt16(value); } 
				id = 357335551L; if (values.ContainsKey(id)) { value = values[id]; Position.Y=Convert.ToInt16(value); } 
				id = 2422045748L; if (values.ContainsKey(id)) { value = values[id]; Position.Extra1=Convert.ToInt16(value); } 
				id = 2134141914L; if (values.ContainsKey(id)) { value = values[id]; Position.Extra2=Convert.ToInt16(value); } 
				id = 3719097617L; if (values.ContainsKey(id)) { value = values[id]; Position.Extra3=Convert.ToInt16(value); } 
			}
			catch (Exception exc)
			{
				System.Console.WriteLine("Invalid assignment: id = " + id + ", value = " + value); 
				System.Console.WriteLine(exc.StackTrace); 
			}			
		}
		
		/// <summary>
		/// Uses the same ids as SetValuesGeneric. Any of the five transform ids creates one
		/// ElementTransform that all five share, and any of the three visibility ids creates one
		/// DualElement. Because of the null checks, repeated calls keep objects that already exist.
		/// </summary>
		public virtual  void CreateAnimationInstances(RTS.Hashtable values, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			object id = null;
			try
			{
				id = 3560616238L; if (values.ContainsKey(id) && cwp == null) { cwp = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTransform(GlobalContext);}
				id = 2738717112L; if (values.ContainsKey(id) && cwp == null) { cwp = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTransform(GlobalContext);}
				id = 2277200375L; if (values.ContainsKey(id) && cwp == null) { cwp = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTransform(GlobalContext);}
				id = 1097714728L; if (values.ContainsKey(id) && cwp == null) { cwp = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTransform(GlobalContext);}
				id = 2858320360L; if (values.ContainsKey(id) && cwp == null) { cwp = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTransform(GlobalContext);}
				id = 2880254039L; if (values.ContainsKey(id) && cxb == null) { cxb = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DualElement(GlobalContext);}
				id = 2496894244L; if (values.ContainsKey(id) && cxb == null) { cxb = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DualElement(GlobalContext);}
				id = 1992176533L; if (values.ContainsKey(id) && cxb == null) { cxb = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DualElement(GlobalContext);}
			}
			catch (Exception exc)
			{
				System.Console.WriteLine(exc.StackTrace);
			}
		}
			
		/// <summary>
		/// This element defines no multiple-usage animation types, so the body does nothing.
		/// </summary>
		public virtual  void CreateMultipleUsageInstances(RTS.Hashtable values, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			object id = null;
			try
			{
				; /* no animation types with multiple usage belonging to current instance */ ;
			}
			catch (Exception exc)
			{
				System.Console.WriteLine(exc.StackTrace);
			}
		}
		#endregion

		#region Context public data
		public bool hwq;		// switch from visible to invisible, remove surrounding rect of all references from rect-cache
		public bool hwr;		// switch from invisible to visible, add surrounding rect of all references to rect-cache
		public bool hws;		// scene is dirty, standard update invisialization
		public bool hwt;		//  method info is dirty
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString hwu;
		/// <summary>
		/// This value is passed first to every call on the Ft object. It starts from Ii.bko and is
		/// replaced in Initialize by the result of cey.
		/// </summary>
		public long hwv;
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementFlags2 cwe;
		/// <summary>
		/// PaintContent compares this with hxd. When they are equal, or hwt is set, it calls anq,
		/// draws hxg and sets hww to hxe. Because hww is part of the checksum, that change also
		/// changes the update counter.
		/// </summary>
		public short hww;
		public int hwx;		//  reference of globalexcludeids
		public bool hwy;		//  Visibility info as received at last scene update
		public int hwz;		//  reference of globalforceupdateids
		public short hxa;		//  refesh counter
		public long hxb;		//  last refresh time
		public long hxc;		//  refresh period in msec
		/// <summary>
		/// hxd (0) is the value of hww that triggers the anq pass, and hxe (1) is the value stored
		/// after that pass, so anq runs once until hwt is set again.
		/// </summary>
		public short hxd;
		public short hxe;
		/// <summary>
		/// This text goes to anq while the pump runs and is drawn as the label otherwise.
		/// </summary>
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString hxf;
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTransform cwp;		//  Referenz auf Animationstypinstanz colorize
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DualElement cxb;		//  Referenz auf Animationstypinstanz visibility
		/// <summary>
		/// hxg is drawn during the anq pass, hxo at most once per hxc ms, and hxp only for entries
		/// whose hxl flag is set.
		/// </summary>
		public Ags hxg;
		public Ags hxo;
		public Ags hxp;
		/// <summary>
		/// cyb holds cwe as changed by the visibility animation. ElementInfo reports its IsEnabled
		/// and IsFocused values.
		/// </summary>
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementFlags2 cyb;
		#endregion
		
		#region Context private data
		/// <summary>
		/// A nonzero error code with bit 31 clear makes Paint draw an error frame. GetUpdateCounter
		/// also adds this code to the checksum, so changing it forces a repaint.
		/// </summary>
		protected long cyc = 0;
		protected string cyd =  "???" ;
		#endregion

		#region Methods	
		/// <summary>
		/// Because cyc enters the checksum, a new error state invalidates the element on the next
		/// GetUpdateRects.
		/// </summary>
		public  void SetErrorState(long dwError)
		{
			cyc = dwError;
		}

		public  void SetErrorText(string stError)
		{
			cyd = stError;
		}

		/// <summary>
		/// Every call reruns __init, so all fields, including cwp, cxb, hwx and hwz, return to
		/// their defaults. The method always returns false.
		/// </summary>
		public override  bool Activate(bool bgo, bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__init(GlobalContext);
			bool _armret = false;
			return _armret;
		} // arm
		
		/// <summary>
		/// Builds a 32-bit checksum from the cwp and cxb checksums, hwq, hwr, the base counter,
		/// hww, hxa and cyc, masking intermediate results to 0..4294967295. GetUpdateRects compares
		/// the result with the stored slot value. This method also changes state: it advances hxa
		/// through hya and through the hxo timer.
		/// </summary>
		public override  long GetUpdateCounter(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext glctx = (__GlobalContext)GlobalContext;
			long _csret = 0;
			long __ret = 0;
			bool clientDepsAreRelevantForCheckSum = false;
			// With no cwp the checksum starts from 0; otherwise it starts from cwp's checksum.
			if (cwp != glctx.Visuelembase.Constants2.NullObject)		// normal ActVar
			{
				_csret = cwp.GetChecksum(GlobalContext) & 4294967295L;
			}
			if (cxb != glctx.Visuelembase.Constants2.NullObject)		// normal ActVar
			{
				_csret = glctx.Visuelembase.VisuFctAddChecksum(_csret,cxb.GetChecksum(GlobalContext),GlobalContext) & 4294967295L;
			}
			_csret = glctx.Visuelembase.VisuFctAddChecksum(_csret,IntFct.BOOL_TO_UDINT(hwq),GlobalContext) & 4294967295L;
			_csret = glctx.Visuelembase.VisuFctAddChecksum(_csret,IntFct.BOOL_TO_UDINT(hwr),GlobalContext) & 4294967295L;
			__ret = base.GetUpdateCounter(GlobalContext) & 4294967295L;
			_csret = glctx.Visuelembase.VisuFctAddChecksum(_csret,__ret,GlobalContext) & 4294967295L;
			clientDepsAreRelevantForCheckSum = true;
			if (clientDepsAreRelevantForCheckSum)
			{
				__ret = IntFct.INT_TO_UDINT(hww) & 4294967295L;
				_csret = glctx.Visuelembase.VisuFctAddChecksum(_csret,__ret,GlobalContext) & 4294967295L;
			}
			// hya adds one to hxa for each hxp entry whose hxl flag is true. While such flags stay
			// set, every call gives a different checksum, and GetUpdateRects keeps invalidating
			// until PaintContent clears them.
			hya(hxp,GlobalContext);
			// Example: with hxc = 200, hxb = 1000 and TickCount = 1250, the difference 250 exceeds
			// 200, so hxa is incremented and a repaint follows, in which PaintContent draws hxo
			// and resets hxb. This applies only when hxo has entries. Unchecked 32-bit subtraction
			// keeps the elapsed time right across a TickCount wrap.
			if ((hxo.hxh.hxj > 0) && (unchecked(System.Environment.TickCount - (int)hxb) > hxc))
			{
				++hxa;
			}
			__ret = IntFct.INT_TO_UDINT(hxa) & 4294967295L;
			_csret = glctx.Visuelembase.VisuFctAddChecksum(_csret,__ret,GlobalContext) & 4294967295L;
			// cyc is added unmasked, as the last part of the checksum.
			_csret = glctx.Visuelembase.VisuFctAddChecksum(_csret,cyc,GlobalContext);
			return _csret;
		} // cs
		
		/// <summary>
		/// Always returns false. When baj is true, nothing is released.
		/// </summary>
		public virtual  bool arn(bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext glctx = (__GlobalContext)GlobalContext;
			bool _arnret = false;
			if (baj == false)
			{
				// Registered references are released only when baj is false; they are then set back
				// to -1, so Initialize can register them again.
				if (hwx != - 1)
				{
					glctx.Visuelembase.Commands.Pump.Release(hwx,GlobalContext);
					hwx = -1;
				}
				if (hwz != - 1)
				{
					glctx.Visuelembase.Commands.Pump.Release(hwz,GlobalContext);
					hwz = -1;
				}
			}
			return _arnret;
		} // arn
		
		/// <summary>
		/// Always paints through PaintContent when the element is enabled, its pass matches and its
		/// region passes DrawRegion. The hwq notification and the error frame are handled outside
		/// that condition.
		/// </summary>
		public override  bool Paint(long nb, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext glctx = (__GlobalContext)GlobalContext;
			bool _Paintret = false;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots refRect  = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RenderTarget device = null;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElement painter = null;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Ft native = null;
			if (IsEnabled == true)
			{
				if (glctx.Visuelembase.PaintsInThisPass(nb, StaticStateSet,GlobalContext) == true)
				{
					// Bounds is copied so that inflating by LineWidth does not change the stored
					// bounds.
					refRect = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)Bounds.__getDeepCopy(GlobalContext);
					glctx.Visuelembase.InflateRegion(refRect,LineWidth,GlobalContext);
					if (Data.GlobalData.ChartMath.DrawRegion(refRect, Data, GlobalContext))
					{
						_Paintret = PaintContent( nb,GlobalContext);
					}
				}
			}
			// This part runs even when IsEnabled is false. hwq is raised exactly when the element
			// becomes hidden, and then PaintContent is not reached, so the hide notification (ans
			// with bks) can only be sent here.
			device = Data.PaintBuffer;
			painter = Data.GlobalData.ChartMath;
			if (glctx.Visuelembase.Commands.IsRunning == true)
			{
				native = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Ft)painter.GetObjectValue(glctx.Visuelembase.Oe.cto,GlobalContext);
			}
			if ((native != glctx.Visuelembase.Constants2.NullObject) && (hwq == true))
			{
				native.ans(hwv,glctx.Visuelembase.Ii.bks,device,GlobalContext);
				hwq = false;
			}
			// Example: cyc = 5 draws the frame with cyd, while cyc = 2147483653 has bit 31 set and
			// draws nothing.
			if ((cyc != 0L) && ((cyc & 2147483648L) == 0))		// Print error information if function block internal error
			{
				glctx.Visuelembase.DrawErrorFrame(Data,Bounds,cyd,GlobalContext);
			}
			return _Paintret;
		} // Paint
		
		/// <summary>
		/// Always returns false. While the pump runs, it sends pending flags and entry groups to
		/// the Ft object. Otherwise it draws only a frame and the hxf text.
		/// </summary>
		public override  bool PaintContent(long nb, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext glctx = (__GlobalContext)GlobalContext;
			bool _amvret = false;
			short I = 0;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RenderTarget device = null;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElement painter = null;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Ft native = null;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook lineAttributes  = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme fillAttributes  = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle fontInfo  = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle clientRect  = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots refRect  = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
			bool clipRectIsValid = false;
			long color = 0;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Fp textFormat  = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Fp(GlobalContext);
			device = Data.PaintBuffer;
			painter = Data.GlobalData.ChartMath;
			// clientRect is the surrounding rectangle, cloned through ChartMath. anq and anp
			// receive it.
			clientRect = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)GetSurroundingRect(GlobalContext);
			clientRect = Data.GlobalData.ChartMath.CloneBounds(clientRect,GlobalContext);
			if (glctx.Visuelembase.Commands.IsRunning == true)
			{
				native = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Ft)painter.GetObjectValue(glctx.Visuelembase.Oe.cto,GlobalContext);
				clipRectIsValid = true;
				if (native != glctx.Visuelembase.Constants2.NullObject)
				{
					// hwt also forces the anq block below, which clears it, so this ans call has
					// to come first.
					if (hwt == true)
					{
						native.ans(hwv,glctx.Visuelembase.Ii.bkt,device,GlobalContext);
					}
					// After __init, hww = hxd = 0, so the first running pass calls anq, draws hxg
					// with values starting at 0 and sets hww to 1. Later passes skip this block
					// until hwt is set again. clipRectIsValid is always true at this point.
					if (((clipRectIsValid == true) && (hww == hxd)) || (hwt == true))
					{
						hwt = false;
						hww = hxe;
						native.anq(hxf,hwv,clientRect,device,GlobalContext);
						hxv(hxg,device,native,color,false,GlobalContext);
					}
					// hws is set by hxy when the computed rectangle differs from the one stored
					// for the client slot.
					if (hws == true)
					{
						native.anp(hwv,clientRect,device,GlobalContext);
						hws = false;
					}
					if (hwr == true)
					{
						native.ans(hwv,glctx.Visuelembase.Ii.bkr,device,GlobalContext);
						hwr = false;
					}
					// The values passed for hxo start right after those of hxg. Example: with 3
					// hxg and 2 hxo entries, hxg uses 0..2, hxo uses 3..4 and hxp starts at 5,
					// matching the telegram index order in ElementInfo.
					color = IntFct.INT_TO_DWORD(hxg.hxh.hxj) & 4294967295L;
					// hxb is updated only after hxo has been drawn, which restarts the period
					// measured in GetUpdateCounter.
					if (unchecked(System.Environment.TickCount - (int)hxb) > hxc)
					{
						hxv(hxo,device,native,color,false,GlobalContext);
						hxb = System.Environment.TickCount;
					}
					color = IntFct.INT_TO_DWORD((short)(hxg.hxh.hxj + hxo.hxh.hxj)) & 4294967295L;
					hxv(hxp,device,native,color,true,GlobalContext);
					// Flags are cleared after hxv has drawn the flagged entries, so each set flag
					// leads to one draw, and hya stops advancing hxa.
					I = (short)(0);
					while (! (I > (short)(hxp.hxh.hxj - 1)))
					{
						if (hxp.hxh.hxi[(int)((I))].hxl != glctx.Visuelembase.Constants2.NullObject)
						{
							if (hxp.hxh.hxi[(int)((I))].hxl.GetValue(GlobalContext) == true)
							{
								hxp.hxh.hxi[(int)((I))].hxl.SetValue(false,GlobalContext);
							}
						}
						++I;
					}
				}
			}
			else
			{
				// Without a running pump, the element shows only a frame and hxf, in the __lit56
				// font at height 12.
				fontInfo.Font.FaceName.__MOVE(__GlobalContext.__lit56);
				fontInfo.Font.Height =  12 ;
				painter.DrawElementFrame(Bounds,0,lineAttributes,fillAttributes,Data,device,GlobalContext);
				painter.DrawText(Bounds,fontInfo.Font,hxf.value,false,5L,Data,device,GlobalContext);
			}
			return _amvret;
		} // amv
		
		public virtual  bool hxv(__Generated.visunativecontrol.Ags hyc, __Generated.visuelembase.RenderTarget qp, __Generated.visuelembase.Ft hxr, long hxs, bool hyd, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext glctx = (__GlobalContext)GlobalContext;
			bool _hxvret = false;
			short I = 0;
			long color = 0;
			bool colorized = true;
			if ((hyc == glctx.Visuelembase.Constants2.NullObject) || (qp == glctx.Visuelembase.Constants2.NullObject) || (hxr == glctx.Visuelembase.Constants2.NullObject))
			{
				return _hxvret;
			}
			I = (short)(0);
			while (! (I > (short)(hyc.hxh.hxj - 1)))
			{
				if (hyd == true)
				{
					colorized = false;
					if (hyc.hxh.hxi[(int)((I))].hxl != glctx.Visuelembase.Constants2.NullObject)
					{
						if (hyc.hxh.hxi[(int)((I))].hxl.GetValue(GlobalContext) == true)
						{
							colorized = true;
						}
					}
				}
				if (colorized == true)
				{
					color = IntFct.INT_TO_DWORD( I) + hxs & 4294967295L;
					hxr.anr(hwv,color,hyc.hxh.hxi[(int)((I))].hxk,hyc.hxh.hxi[(int)((I))].aco.hxm,hyc.hxh.hxi[(int)((I))].hxn,qp,GlobalContext);
				}
				++I;
			}
			return _hxvret;
		} // hxv
		
		/// <summary>
		/// Always returns false. It recomputes cyb and visibility, raises the hwq/hwr transition
		/// flags, and applies the transform when the element is visible.
		/// </summary>
		public override  bool RefreshContent(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext glctx = (__GlobalContext)GlobalContext;
			bool _amwret = false;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint tempRect1  = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint tempRect2  = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint colorizeRect  = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
			bool checkVisibility = false;
			// cwe is copied so that it stays as the baseline on every refresh, while the animation
			// result goes into cyb.
			cyb = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementFlags2)cwe.__getDeepCopy(GlobalContext);
			if (cxb != glctx.Visuelembase.Constants2.NullObject)
			{
				cxb.Target = cyb;
				cxb.Commit(GlobalContext);
				cyb = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementFlags2)cxb.Target.__getDeepCopy(GlobalContext);
			}
			checkVisibility = true;
			// IsEnabled becomes the negation of cyb.IsEnabled. Example: hwy true and new IsEnabled
			// false raises hwq; hwy false and new IsEnabled true raises hwr. hwy then records the
			// new value for the next comparison.
			IsEnabled = !cyb.IsEnabled;
			if (checkVisibility)
			{
				if ((hwy == true) && (IsEnabled == false))
				{
					hwq = true;
				}
				if ((hwy == false) && (IsEnabled == true))
				{
					hwr = true;
				}
				hwy = IsEnabled;
			}
			// When cyb.IsEnabled is true, the transform below is skipped.
			if (cyb.IsEnabled)
			{
				return _amwret;
			}
			// Extra3 is added only for this transform and then subtracted, so the rotation stored
			// in cwp is the same after each call.
			if (cwp != glctx.Visuelembase.Constants2.NullObject)
			{
				cwp.Effect.InteriorRotation = (short)((cwp.Effect.InteriorRotation + Position.Extra3));
				cwp.TransformPoints( 4,Bounds.Items,colorizeRect,GlobalContext);
				cwp.Effect.InteriorRotation = (short)((cwp.Effect.InteriorRotation - Position.Extra3));
			}
			return _amwret;
		} // amw
		
		/// <summary>
		/// Always returns false. Elements with StaticStateSet skip all checks. Otherwise the slot
		/// acb is invalidated only when the checksum differs from the value stored in its Flags.
		/// </summary>
		public override  bool GetUpdateRects(short acb, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext glctx = (__GlobalContext)GlobalContext;
			bool _GetUpdateRectsret = false;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisuElement2 clientSlot = null;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle updateRect  = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
			long stateChecksum = 0;
			if (StaticStateSet == false)
			{
				if (glctx.Visuelembase.IsUpdateRequired(acb,glctx.Visuelembase.Commands.Counter,GlobalContext) == false)
				{
					return _GetUpdateRectsret;
				}
				stateChecksum = GetUpdateCounter(GlobalContext) & 4294967295L;
				clientSlot = Data.Info.Items[(int)((acb))];
				if (stateChecksum != clientSlot.Flags)
				{
					// hxy may set hws, which makes the next PaintContent call anp with the new
					// rectangle.
					updateRect = hxy(acb,GlobalContext);
					Data.GlobalData.Canvas.Invalidate(updateRect,GlobalContext);
					clientSlot.Flags = stateChecksum & 4294967295L;
					if (clientSlot.Bounds != glctx.Visuelembase.Constants2.NullObject)
					{
						PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle oldRect = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)clientSlot.Bounds;
						PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle newRect = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)updateRect;
						bool rectsEqual = glctx.Visuelembase.RectsEqual(oldRect,newRect,GlobalContext);
						// A moved rectangle also invalidates its old area, so stale pixels there
						// are repainted.
						if (rectsEqual == false)
						{
							Data.GlobalData.Canvas.Invalidate(clientSlot.Bounds,GlobalContext);
						}
						clientSlot.Bounds = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)updateRect.__getDeepCopy(GlobalContext);
					}
				}
			}
			return _GetUpdateRectsret;
		} // GetUpdateRects
		
		/// <summary>
		/// Computes the screen rectangle from Bounds and intersects it with readRect when
		/// DrawElementHandle supplies one. It returns a copy, so callers can store it without
		/// sharing.
		/// </summary>
		public virtual  PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle hxy(short acb, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext glctx = (__GlobalContext)GlobalContext;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle _hxyret = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Ft native = null;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisuElement2 clientSlot = null;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle rect  = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle readRect = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
			bool rectReadLoaded = false;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RenderTarget device = null;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElement painter = null;
			clientSlot = Data.Info.Items[(int)((acb))];
			if (Data.GlobalData.ChartMath.DrawElementHandle(readRect,GlobalContext))
			{
				rectReadLoaded = true;
			}
			rect =  glctx.Visuelembase.RegionToRect(Data.GlobalData.ChartMath.GetRegionOffset(Bounds,GlobalContext),GlobalContext);
			if (rectReadLoaded)
			{
				rect = glctx.Visuelembase.IntersectRects(rect,readRect,GlobalContext);
			}
			// A rectangle that differs from the slot's stored bounds sets hws, so the native
			// object is told about the new area.
			if (clientSlot.Bounds != glctx.Visuelembase.Constants2.NullObject)
			{
				PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle oldRect = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)clientSlot.Bounds;
				PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle newRect = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)rect;
				bool rectsEqual = glctx.Visuelembase.RectsEqual(oldRect,newRect,GlobalContext);
				if (rectsEqual == false)
				{
					hws = true;
				}
			}
_hxyret = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)rect.__getDeepCopy(GlobalContext);
			return _hxyret;
		} // hxy
	
		/// <summary>
		/// Always returns false. It registers hwx and hwz, updates hwv from the method info, and
		/// attaches this element to every entry of the three groups.
		/// </summary>
		public override bool Initialize(PELTELOR.ElreVia.VisuGenerated.IVisualisationIEC adv, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext glctx = (__GlobalContext)GlobalContext;
			bool success = false;
			short I = 0;
			short Iix = 0;
			base.Initialize(adv,GlobalContext);
			//	/* Registering clientspecific data for excluded painting */ ;
			if ((hwx == - 1) && (glctx.Visuelembase.Commands.IsRunning == true))
			{
				hwx = 0;
				if (hwx == - 1)
				{
					glctx.Visuelembase.LogMessage(new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(75, "Visu.VisuFbNativeElement.Initialize: Registering clientspecific data failed"), glctx.Cmplog.EventFlags.FlagC,GlobalContext);
				}
			}
			//	/* Registering clientspecific data for force repainting */ ;
			if ((hwz == - 1) && (glctx.Visuelembase.Commands.IsRunning == true))
			{
				hwz = 0;
				if (hwz == - 1)
				{
					glctx.Visuelembase.LogMessage(new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(75, "Visu.VisuFbNativeElement.Initialize: Registering clientspecific data failed"), glctx.Cmplog.EventFlags.FlagC, GlobalContext);
				}
			}
			// methodInfo changed ?
			if (!hwu.Equals(""))
			{
				if (!hwu.Equals(hxf))
				{
					hwt = true;
				}
				hwv = glctx.Visuelembase.Ln.ceo.cey(Owner,hwv,true,GlobalContext) & 4294967295L;
			}
			else
			{
				hwv = glctx.Visuelembase.Ln.ceo.cey(Owner,hwv,false,GlobalContext) & 4294967295L;
			}
			// hwu now holds hxf, so the next Initialize raises hwt only if hxf changes in between,
			// for example through SetValuesGeneric.
			hwu.__MOVE(hxf);
			//	/* attach colorToken */ ;
			I = (short)(0);
			while (! (I > (short)(hxg.hxh.hxj - 1)))
			{
				if (hxg.hxh.hxi[(int)((I))].hxn != glctx.Visuelembase.Constants2.NullObject)
				{
					hxg.hxh.hxi[(int)((I))].hxn.AttachElement(this,GlobalContext);
				}
				Iix = (short)(0);
				while (! (Iix > (short)(hxg.hxh.hxi[(int)((I))].aco.hxm.ElementCount - 1)))
				{
					hxg.hxh.hxi[(int)((I))].aco.hxm.Elements[(int)((Iix))].AttachElement(this,GlobalContext);
					++Iix;
				}
				++I;
			}
			I = (short)(0);
			while (! (I > (short)(hxo.hxh.hxj - 1)))
			{
				if (hxo.hxh.hxi[(int)((I))].hxn != glctx.Visuelembase.Constants2.NullObject)
				{
					hxo.hxh.hxi[(int)((I))].hxn.AttachElement(this,GlobalContext);
				}
				Iix = (short)(0);
				while (! (Iix > (short)(hxo.hxh.hxi[(int)((I))].aco.hxm.ElementCount - 1)))
				{
					hxo.hxh.hxi[(int)((I))].aco.hxm.Elements[(int)((Iix))].AttachElement(this,GlobalContext);
					++Iix;
				}
				++I;
			}
			I = (short)(0);
			while (! (I > (short)(hxp.hxh.hxj - 1)))
			{
				if (hxp.hxh.hxi[(int)((I))].hxn != glctx.Visuelembase.Constants2.NullObject)
				{
					hxp.hxh.hxi[(int)((I))].hxn.AttachElement(this,GlobalContext);
				}
				if (hxp.hxh.hxi[(int)((I))].hxl != glctx.Visuelembase.Constants2.NullObject)
				{
					hxp.hxh.hxi[(int)((I))].hxl.TryBindElement(this,GlobalContext);
				}
				Iix = (short)(0);
				while (! (Iix > (short)(hxp.hxh.hxi[(int)((I))].aco.hxm.ElementCount - 1)))
				{
					hxp.hxh.hxi[(int)((I))].aco.hxm.Elements[(int)((Iix))].AttachElement(this,GlobalContext);
					++Iix;
				}
				++I;
			}
			return success;
		} // Initialize
		
		/// <summary>
		/// Always returns false. The element is static only when neither cwp nor cxb exists and the
		/// base also reports static. A static element skips GetUpdateRects.
		/// </summary>
		public override  bool SetStaticState(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext glctx = (__GlobalContext)GlobalContext;
			bool _SetStaticStateret = false;
			if ((cwp != glctx.Visuelembase.Constants2.NullObject) || ((cxb != glctx.Visuelembase.Constants2.NullObject)))
			{
				StaticStateSet = false;
			}
			else
			{
				StaticStateSet = true;
			}
			if (StaticStateSet)
			{
				StaticStateSet = base.SetStaticState(GlobalContext);
			}
			return _SetStaticStateret;
		} // SetStaticState
			
		/// <summary>
		/// Always returns false. It adds one to hxa for each entry of hyc whose hxl exists and is
		/// true, and does nothing when hyc equals NullObject.
		/// </summary>
		public virtual  bool hya(__Generated.visunativecontrol.Ags hyc, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext glctx = (__GlobalContext)GlobalContext;
			bool _hyaret = false;
			short I = 0;
			if (hyc == glctx.Visuelembase.Constants2.NullObject)
			{
				return _hyaret;
			}
			I = (short)(0);
			while (!(I > (short)(hyc.hxh.hxj - 1)))
			{
				if (hyc.hxh.hxi[(int)((I))].hxl != glctx.Visuelembase.Constants2.NullObject)
				{
					if (hyc.hxh.hxi[(int)((I))].hxl.GetValue(GlobalContext) == true)
					{
						++hxa;
					}
				}
				++I;
			}
			return _hyaret;
		} // hya
		
		/// <summary>
		/// Always returns false. qo must be a ClientData2, or the cast throws InvalidCastException.
		/// </summary>
		public override  bool SetClientData(PELTELOR.ElreVia.VisuGenerated.IVisuStructClientData qo, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			bool _SetClientDataret = false;
			base.SetClientData((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2)qo,GlobalContext);
			if (hwx != - 1)
			{
			}
			if (hwz != - 1)
			{
			}
			return _SetClientDataret;
		} // SetClientData
		
		/// <summary>
		/// Does nothing. hwx and hwz are released only through arn.
		/// </summary>
		public override  void Deactivate(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
		} // alb
		
		/// <summary>
		/// Returns the result of AnswerElementInfo, which reports cyb's IsEnabled and IsFocused.
		/// LastIndex goes through an IntWrapper so that call can update it, and it is written back
		/// afterward.
		/// </summary>
		public override  short ElementInfo(PELTELOR.ElreVia.VisuGenerated.IVisu_StructElementInfo nd, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext glctx = (__GlobalContext)GlobalContext;
			short _ElementInforet = 0;
			short ElementInforet2 = 0;
			int iIndex = 0;
			bool notifyNative = false;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RenderTarget device = null;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElement painter = null;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Ft native = null;
			long clientVariableIndex = 0;
			int telegramIndex = 0;
			base.ElementInfo((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementInfo)nd,GlobalContext);
			PELTELOR.ElreVia.ConvertedIECCode.IntWrapper cacheIndex = new PELTELOR.ElreVia.ConvertedIECCode.IntWrapper(LastIndex);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint position = Position;
			short infoResult = glctx.Visuelembase.AnswerElementInfo( (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementInfo)nd,cyb.IsEnabled,cyb.IsFocused,false,cacheIndex,position,GlobalContext);
LastIndex = cacheIndex.value;
			ElementInforet2 = infoResult;
			_ElementInforet = ElementInforet2;
			// For an anz request, Param1 is one index over all three groups in the order hxg, hxo,
			// hxp. Example: with 3 hxg and 2 hxo entries, index 4 reaches hxo entry 1, and index 6
			// reaches hxp entry 6-3-2 = 1. Param2Object is written to that entry's hxn. An index
			// past all three groups is ignored.
			if (((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementInfo)nd).RequestedInfo == glctx.Visuelembase.InfoCodeSet.anz)
			{
				telegramIndex = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DWORD_TO_DINT(((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementInfo)nd).Param1);
				if (telegramIndex < hxg.hxh.hxj)
				{
					hxg.hxh.hxi[(int)((telegramIndex))].hxn.SetValue(((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementInfo)nd).Param2Object,GlobalContext);
				}
				else
				{
					if (telegramIndex < hxg.hxh.hxj + hxo.hxh.hxj)
					{
						iIndex = telegramIndex - hxg.hxh.hxj;
						if ((iIndex >= 0) && (iIndex < hxo.hxh.hxj))
						{
							hxo.hxh.hxi[iIndex].hxn.SetValue(((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementInfo)nd).Param2Object,GlobalContext);
						}
					}
					else
					{
						if (telegramIndex < hxg.hxh.hxj + hxo.hxh.hxj + hxp.hxh.hxj)
						{
							iIndex = telegramIndex - hxg.hxh.hxj -hxo.hxh.hxj;
							if ((iIndex >= 0) && (iIndex < hxp.hxh.hxj))
							{
								hxp.hxh.hxi[iIndex].hxn.SetValue(((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementInfo)nd).Param2Object,GlobalContext);
							}
						}
					}
				}
			}
			else if ((((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementInfo)nd).RequestedInfo == glctx.Visuelembase.InfoCodeSet.yy) || (((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementInfo)nd).RequestedInfo == glctx.Visuelembase.InfoCodeSet.bbf))
			{
				// Param1 values 1 and 3 only raise hwr, so the next running PaintContent sends ans
				// with bkr. Any other value goes straight to cev with hwv and Data.
				notifyNative = !((((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementInfo)nd).Param1 == 1) || (((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementInfo)nd).Param1 == 3));
				if (notifyNative)
				{
					glctx.Visuelembase.Ln.ceo.cev(hwv,Data,GlobalContext);
				}
				else
				{
					hwr = true;
				}
			}
			else
			{
			}
			return _ElementInforet;
		} // ElementInfo
		#endregion
	}
	
}
