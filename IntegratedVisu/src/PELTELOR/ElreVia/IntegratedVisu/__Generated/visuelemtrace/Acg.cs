/*
 * Hosts a plotting component (guz) inside a rectangular element and keeps a tooltip hint built
 * from a trigger value (hnc) and, when hno is set, a cursor value taken from the mouse X position.
 * The constructor calls arm, which calls __init to build every member; SetValuesGeneric then
 * supplies geometry, hnn and hno from an id-keyed table, SetClientData stores ami, and Initialize
 * lays out guz and wires either hll or hmc depending on whether hnn is set. After that, Update,
 * GetUpdateRects, Paint and HandleInput run repeatedly and share state. HandleInput moves mouse
 * positions into hnj and hnk for Update, hnd remembers the last hnc, hnh is the text buffer that
 * hns and hob fill, and cwh feeds the checksum, the error frame and the tooltip.
 */
using System;
using System.Collections;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinputs;
using PELTELOR.ElreVia.VisuGenerated;
using PELTELOR.ElreVia.ConvertedIECCode;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace
{
	#region struct Acg
	public class Acg: IVisualElementIECGenericAccess, IVisualElementIEC, IGenericAccess, IGenericSetterProvider, IGenericGetterProvider
{
	
	/// <summary>
	/// Does its setup only through arm, so a new instance has every member built by __init, with
	/// ami, amm, hnn and the arrays null until they are assigned later.
	/// </summary>
	public Acg(IGlobalContext GlobalContext)
	{
		__GlobalContext __ctxt = (__GlobalContext)(GlobalContext);
		
		arm(false, false, GlobalContext);
		
	}

	/// <summary>
	/// Resets every field. Nested structures get fresh instances and references get null. amn
	/// starts at -1, which keeps HandleInput from dispatching until ElementInfo assigns an index.
	/// hnh holds 512 characters, the same limit passed to every CopyIntoBuffer call in hns and hob.
	/// cvh is taken from the toggle input definition in the global context.
	/// </summary>
	public virtual void __init(IGlobalContext GlobalContext)
	{
		__GlobalContext __ctxt = (__GlobalContext)(GlobalContext);
		
			guz = new Ach(GlobalContext); 
			hlg = new He(GlobalContext); 
			hlh = new Aco(GlobalContext); 
			hli = new Hg(GlobalContext); 
			hlj = new Adx(GlobalContext); 
			hlk = 0; 
			guu = null; 
			guv = null; 
			guw = null; 
			hll = new Ace(GlobalContext); 
			hmb = null; 
			cuj = new ElementFlags2(GlobalContext); 
			ami = null; 
			ctx = new ElementTexts(GlobalContext); 
			amm = null; 
			deu = new ArrayElement(GlobalContext); 
			hmc = new PlotSeries(GlobalContext); 
			amn = -1; 
			hnb = 0; 
			hnc = 0; 
			hnd = 0; 
			hne = new Ht(GlobalContext); 
			hnf = new Ht(GlobalContext); 
			hng = null; 
			hnh = new __IecString(512); 
			cvh = __ctxt.Visuinputs.ToggleInputDefinition.ToggleElement; 
			hnj = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext); 
			hnk = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext); 
			hnl = 0; 
			hnm = false; 
			hnn = null; 
			amg = new ShapePoint(GlobalContext); 
			hno = false; 
			amh = new ChildSlots(GlobalContext); 
			cwd = new TextStyle(GlobalContext); 
			cwg = new ElementFlags2(GlobalContext); 
			dgs = 0; 
			dgt = 0; 
			dgv = false; 

	}


	
	/// <summary>
	/// The new target has already run __init in its constructor, and __MOVE then overwrites all of
	/// its fields from this instance.
	/// </summary>
	public virtual object __getDeepCopy(IGlobalContext GlobalContext)
	{
		__GlobalContext __ctxt = (__GlobalContext)(GlobalContext);
		Acg __target = new Acg(GlobalContext);
		__target.__MOVE(this, GlobalContext);
		return __target;
	}

	/// <summary>
	/// Nested structures are deep-copied. Arrays and interface references (guu, guv, guw, hmb, ami,
	/// amm, hng, cvh, hnn) end up shared between source and target. hnh is filled in place through
	/// its own __MOVE. The cast throws if obj is not an Acg.
	/// </summary>
	public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
	{
		Acg source = (Acg)obj;
		
			this.guz = ((Ach)(source.guz.__getDeepCopy(GlobalContext))); 
			this.hlg = ((He)(source.hlg.__getDeepCopy(GlobalContext))); 
			this.hlh = ((Aco)(source.hlh.__getDeepCopy(GlobalContext))); 
			this.hli = ((Hg)(source.hli.__getDeepCopy(GlobalContext))); 
			this.hlj = ((Adx)(source.hlj.__getDeepCopy(GlobalContext))); 
			this.hlk = source.hlk; 
			this.guu = source.guu; 
			this.guv = source.guv; 
			this.guw = source.guw; 
			this.hll = ((Ace)(source.hll.__getDeepCopy(GlobalContext))); 
			this.hmb = source.hmb; 
			this.cuj = ((ElementFlags2)(source.cuj.__getDeepCopy(GlobalContext))); 
			this.ami = source.ami; 
			this.ctx = ((ElementTexts)(source.ctx.__getDeepCopy(GlobalContext))); 
			this.amm = source.amm; 
			this.deu = ((ArrayElement)(source.deu.__getDeepCopy(GlobalContext))); 
			this.hmc = ((PlotSeries)(source.hmc.__getDeepCopy(GlobalContext))); 
			this.amn = source.amn; 
			this.hnb = source.hnb; 
			this.hnc = source.hnc; 
			this.hnd = source.hnd; 
			this.hne = ((Ht)(source.hne.__getDeepCopy(GlobalContext))); 
			this.hnf = ((Ht)(source.hnf.__getDeepCopy(GlobalContext))); 
			this.hng = source.hng; 
			this.hnh.__MOVE(source.hnh); 
			this.cvh = source.cvh; 
			this.hnj = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)(source.hnj.__getDeepCopy(GlobalContext))); 
			this.hnk = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)(source.hnk.__getDeepCopy(GlobalContext))); 
			this.hnl = source.hnl; 
			this.hnm = source.hnm; 
			this.hnn = source.hnn; 
			this.amg = ((ShapePoint)(source.amg.__getDeepCopy(GlobalContext))); 
			this.hno = source.hno; 
			this.amh = ((ChildSlots)(source.amh.__getDeepCopy(GlobalContext))); 
			this.cwd = ((TextStyle)(source.cwd.__getDeepCopy(GlobalContext))); 
			this.cwg = ((ElementFlags2)(source.cwg.__getDeepCopy(GlobalContext))); 
			this.dgs = source.dgs; 
			this.dgt = source.dgt; 
			this.dgv = source.dgv; 

	}
  
	
	#region Interface: IVisualElementIECGenericAccess

	
	/// <summary>
	/// Keys match case-insensitively; an unknown key is ignored. Any exception raised inside the
	/// try, including a null key or a value that cannot be converted, is printed to the console and
	/// the field keeps its old value.
	/// </summary>
	public void SetValueGeneric(string key, object value)
	{
		try 
		{
			string __strKeyLower = key.ToLowerInvariant();
			
			if(__strKeyLower.Equals("m_plotlib"))
			{
				this.guz = ((Ach)(value));
			}
			else if(__strKeyLower.Equals("m_ntracevarinfos"))
			{
				// m_ntracevarinfos sets hlk, which is the number of variables hob walks when it
				// builds the tooltip.
				this.hlk = System.Convert.ToInt32(value);
			}
			else if(__strKeyLower.Equals("m_dwtriggertimestamp"))
			{
				this.hnc = System.Convert.ToInt64(value);
			}
			
		}
		catch(Exception e)
		{
			System.Console.WriteLine("Invalid assignment: key = " + key + ", value = " + value);
			System.Console.WriteLine(e.StackTrace);
		}
	}

	/// <summary>
	/// Mirrors the three keys of SetValueGeneric and returns null for any other key. Unlike the
	/// setter, a null key throws here because nothing catches it.
	/// </summary>
	public object GetValueGeneric(string key)
	{
		object ret = null;
		string __strKeyLower = key.ToLowerInvariant();
		
		if(__strKeyLower.Equals("m_plotlib"))
		{
			ret = this.guz;
		}
		else if(__strKeyLower.Equals("m_ntracevarinfos"))
		{
			ret = this.hlk;
		}
		else if(__strKeyLower.Equals("m_dwtriggertimestamp"))
		{
			ret = this.hnc;
		}
		
		return ret;
	}
	#endregion

	#region Interface: IVisualElementIEC
	
	/// <summary>
	/// Each lookup uses a boxed Int64 key, so an entry stored under an Int32 key with the same
	/// number does not match. Assignments run in order: if one throws, the values already applied
	/// stay, the rest are skipped, and the failing id is printed.
	/// </summary>
	public virtual void SetValuesGeneric(Hashtable values)
	{
		object key = null;
		object val = null;
		
		
		try 
		{
			key = ((System.Int64)(4036688549));
			if(values.ContainsKey(key))
			{
				val = values[key];
				this.hnn = ((IComplexElementCall)(val));
			}
			
			// These ids set the element's position (amg.X, amg.Y) and its size. Update and
			// Initialize treat Extra1 as width and Extra2 as height. Convert.ToInt16 throws
			// OverflowException for values outside -32768..32767.
			key = ((System.Int64)(1649127785));
			if(values.ContainsKey(key))
			{
				val = values[key];
				this.amg.X = System.Convert.ToInt16(val);
			}
			
			key = ((System.Int64)(357335551));
			if(values.ContainsKey(key))
			{
				val = values[key];
				this.amg.Y = System.Convert.ToInt16(val);
			}
			
			key = ((System.Int64)(2422045748));
			if(values.ContainsKey(key))
			{
				val = values[key];
				this.amg.Extra1 = System.Convert.ToInt16(val);
			}
			
			key = ((System.Int64)(2134141914));
			if(values.ContainsKey(key))
			{
				val = values[key];
				this.amg.Extra2 = System.Convert.ToInt16(val);
			}
			
			key = ((System.Int64)(3719097617));
			if(values.ContainsKey(key))
			{
				val = values[key];
				this.amg.Extra3 = System.Convert.ToInt16(val);
			}
			
			key = ((System.Int64)(84403240));
			if(values.ContainsKey(key))
			{
				val = values[key];
				// The direct Boolean cast throws for anything but a boxed bool, so an integer 1
				// here ends the whole batch in the catch.
				this.hno = ((System.Boolean)(val));
			}
			
		}
		catch(Exception e)
		{
			System.Console.WriteLine("Invalid assignment: id = " + key + ", value = " + val);
			System.Console.WriteLine(e.StackTrace);
		}
	}
	
	public virtual void CreateAnimationInstances(Hashtable values, IGlobalContext GlobalContext)
	{
		object key = null;
		
		try
		{
			
		}
		catch(Exception e)
		{
			System.Console.WriteLine(e.StackTrace);
		}
	}
	
	public virtual void CreateMultipleUsageInstances(Hashtable values, IGlobalContext GlobalContext)
	{
		object key = null;
		
		try
		{
			
		}
		catch(Exception e)
		{
			System.Console.WriteLine(e.StackTrace);
		}		
	}
	
	/// <summary>
	/// cwh feeds the checksum in cs, the error frame in Paint and the tooltip override in
	/// GetTooltip.
	/// </summary>
	public void SetErrorState(System.Int64 dwError)
	{
		cwh = dwError;
	}
	
	public void SetErrorText(string stError)
	{
		cwi = stError;
	}
	
	/// <summary>
	/// Ignores both flags, re-runs __init (which discards all current state) and always returns
	/// false.
	/// </summary>
	public virtual System.Boolean arm(System.Boolean bez, System.Boolean baj, IGlobalContext GlobalContext)
	{
		__init(GlobalContext);
		
		System.Boolean ret = false;
		
		return ret;
	}
	
	/// <summary>
	/// Increments hnb on every call and keeps it to 32 bits, so the counter part of the checksum
	/// changes on every call. For example, 0xFFFFFFFF + 1 masks to 0. The counter is then combined
	/// with cwh through VisuFctAddChecksum.
	/// </summary>
	public virtual System.Int64 cs(IGlobalContext GlobalContext)
	{
		__GlobalContext __ctxt = (__GlobalContext)(GlobalContext);
		System.Int64 ret = 0;
		
		this.hnb = this.hnb + 1 & (unchecked((UInt32)(0xFFFFFFFF)));  
		ret = this.hnb & (unchecked((UInt32)(0xFFFFFFFF))); 
		ret = __ctxt.Visuelembase.VisuFctAddChecksum(ret, this.cwh, GlobalContext);  
		return ret;
	}

	/// <summary>
	/// Refreshes the layout and the hint from the current state. It dereferences ami only in the
	/// cursor branch, so SetClientData must have run before a cursor move can reach that branch.
	/// </summary>
	public virtual System.Boolean Update(IGlobalContext GlobalContext)
	{
		__GlobalContext __ctxt = (__GlobalContext)(GlobalContext);
		System.Boolean ret = false;
		
		/* Initialization: */ 
		PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint __VISU_outRect = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext); 
		PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint __VISU_updateRect1 = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext); 
		He __VISU_pLib = null; 
		ArrayDataSource __VISU_structLogRect = new ArrayDataSource(GlobalContext); 
			// cwg is a snapshot of cuj. Paint and HandleInput read cwg.IsEnabled, so a change to
			// cuj takes effect only after the next Update.
			this.cwg = ((ElementFlags2)(this.cuj.__getDeepCopy(GlobalContext))); 
			
			/* Assignments: */
			__VISU_updateRect1.X = this.amg.X; 
			__VISU_updateRect1.Y = this.amg.Y; 
			// The far corner is inclusive. For example, X=10 and Extra1=100 give 10+100-1 = 109.
			__VISU_outRect.X = ((System.Int16) (this.amg.X + this.amg.Extra1 - 1));   
			__VISU_outRect.Y = ((System.Int16) (this.amg.Y + this.amg.Extra2 - 1));   
			__ctxt.Visuelembase.SetRectangleCorners(__VISU_updateRect1, __VISU_outRect, this.amh,GlobalContext); 
			// hnm defaults to true, and when hnn is set its ElementCall result replaces it. Paint
			// draws guz only while hnm is true.
			this.hnm = true; 
			if(!(this.hnn == __ctxt.Visuelembase.Constants2.NullObject))
			{
				this.hnm = hnn.ElementCall(this, null, __ctxt.Visuelembase.Constants2.StateOne,GlobalContext);   
			}
			
			// Runs only when a trigger is set and the mouse X has changed since the last Update,
			// because HandleInput saves the old hnj into hnk. For example, hnj.X=120 and hnk.X=118
			// enter this branch.
			if(this.hnc != 0 && this.hnj.X != this.hnk.X)
			{
				if(this.hno)
				{
					// The pixel X is loaded into gxm and passed to gxk together with guz. Whatever
					// gxm holds afterwards is stored in hnl as a 32-bit DWORD and passed to
					// hnf.hhd.
					__VISU_pLib = this.guz.hft(GlobalContext); 
					__VISU_structLogRect.gxm = this.hnj.X; 
					__VISU_pLib.gxk(__VISU_structLogRect, this.guz, GlobalContext); 
					this.hnl = __ConversionFunctions.REAL_TO_DWORD((System.Single)(__VISU_structLogRect.gxm)) & (unchecked((UInt32)(0xFFFFFFFF))); 
					this.hnf.hhd(((System.Single) (__VISU_structLogRect.gxm)), GlobalContext); 
				}
				
				this.ami.InputData.Bindings.Reset(this.ami.InputData, GlobalContext); 
				// When the trigger also changed, the next block rebuilds the hint a second time in
				// the same Update.
				this.ctx.Hint = this.hns(this.hnc, this.hnl, this.hno, GlobalContext); 
			}
			
			// hnd holds the hnc seen by the previous Update, so hne.hhd and the hint rebuild
			// happen once per new trigger value.
			if(this.hnc != 0 && this.hnd != this.hnc)
			{
				this.hne.hhd(((System.Single) (this.hnc)), GlobalContext); 
				this.ctx.Hint = this.hns(this.hnc, this.hnl, this.hno, GlobalContext); 
			}
			
			if(this.hnc == 0)
			{
				this.ctx.Hint = null; 
			}
			
			// Both snapshots must be taken after the checks above; taking them earlier would make
			// both comparisons see equal values and never refresh.
			this.hnd = this.hnc & (unchecked((UInt32)(0xFFFFFFFF))); 
			this.hnk = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)(this.hnj.__getDeepCopy(GlobalContext)));
			this.guz.Update(GlobalContext); 
		
		return ret;
	}
	
	public virtual System.Boolean arn(System.Boolean baj, IGlobalContext GlobalContext)
	{
		System.Boolean ret = false;
		
		
		return ret;
	}
	

	/// <summary>
	/// Always writes from position 0 of the shared buffer hnh, because textLength starts at 0. The
	/// result is a "Trigger : " section for hod and, when hoe is true, a CRLF and a "Cursor : "
	/// section for hma. Each section uses a data index that hll.hlw derives from its own time
	/// value.
	/// </summary>
	public virtual char[] hns(System.Int64 hod, System.Int64 hma, System.Boolean hoe, IGlobalContext GlobalContext)
	{
		__GlobalContext __ctxt = (__GlobalContext)(GlobalContext);
		char[] ret = null;
		__IecString textBuffer = null;
		System.Int64 dataIndex = 0;
		System.Int64 textLength = 0;
		textBuffer = this.hnh; 
		dataIndex = this.hll.hlw(hod, GlobalContext) & (unchecked((UInt32)(0xFFFFFFFF)));  
		// The LongWrapper carries the running text length into hob and back, so the next append
		// starts where hob stopped.
		LongWrapper __VAR_TEMP1 = new LongWrapper(textLength);
		this.hob(new __IecString(10, "Trigger : "), hod, dataIndex, textBuffer, __VAR_TEMP1, GlobalContext); 
		textLength = __VAR_TEMP1.value;
		
		if(hoe)
		{
			textLength = __ctxt.Visuelembase.CopyIntoBuffer(textBuffer, new __IecString(2, "\r\n"), textLength, 512, GlobalContext) & (unchecked((UInt32)(0xFFFFFFFF)));  
			dataIndex = this.hll.hlw(hma, GlobalContext) & (unchecked((UInt32)(0xFFFFFFFF)));  
			LongWrapper __VAR_TEMP2 = new LongWrapper(textLength);
			this.hob(new __IecString(9, "Cursor : "), hma, dataIndex, textBuffer, __VAR_TEMP2, GlobalContext); 
			textLength = __VAR_TEMP2.value;
		}
		
		// Returns the character array of hnh itself, so every call to hns works on the same
		// buffer.
		ret = this.hnh.value; 
		return ret;
	}
	
	/// <summary>
	/// Draws only when cwg.IsEnabled is false and ChartMath.DrawRegion accepts the region of amh
	/// after it is inflated by dgt. The error frame is checked separately afterwards.
	/// </summary>
	public virtual System.Boolean Paint(System.Int64 nb, IGlobalContext GlobalContext)
	{
		__GlobalContext __ctxt = (__GlobalContext)(GlobalContext);
		System.Boolean ret = false;
		
		/* Initialization: */ 
		ChildSlots __VISU_updateRect = new ChildSlots(GlobalContext); 
		VisuRectangle __VISU_viewTransformedTarget = new VisuRectangle(GlobalContext); 
		RenderTarget __VISU_pLib = null; 
			if(!(this.cwg.IsEnabled))
			{
				__VISU_pLib = this.ami.PaintBuffer; 
				__VISU_updateRect = ((ChildSlots)(this.amh.__getDeepCopy(GlobalContext)));
				__ctxt.Visuelembase.InflateRegion(__VISU_updateRect, this.dgt, GlobalContext); 
				if(this.ami.GlobalData.ChartMath.DrawRegion(__VISU_updateRect, this.ami, GlobalContext))
				{
					__VISU_viewTransformedTarget = __ctxt.Visuelembase.RegionToRect(this.ami.GlobalData.ChartMath.GetRegionOffset(this.amh, GlobalContext), GlobalContext); 
					// When hnn is set, of is called before guz.hkg and ps after it, both with the
					// same transformed rectangle.
					if(!(this.hnn == __ctxt.Visuelembase.Constants2.NullObject))
					{
						__VISU_pLib.of(__VISU_viewTransformedTarget, GlobalContext); 
					}
					if(this.hnm)
					{
						this.guz.hkg(this.ami, __VISU_pLib, GlobalContext); 
					}
					if(!(this.hnn == __ctxt.Visuelembase.Constants2.NullObject))
					{
						__VISU_pLib.ps(__VISU_viewTransformedTarget, GlobalContext); 
					}
				}
			}
			
			// Draws the error frame when cwh is nonzero and bit 31 is clear, even if the drawing
			// above was skipped. For example, cwh=5 draws it and 0x80000005 does not.
			if(this.cwh != 0 && (this.cwh & 2147483648) == 0)
			{__ctxt.Visuelembase.DrawErrorFrame(this.ami, this.amh, this.cwi, GlobalContext);
			}
		
		
		return ret;
	}
	
	/// <summary>
	/// Uses amh as it is, without the GetRegionOffset translation that Paint, GetUpdateRects and
	/// ContainsPoint apply.
	/// </summary>
	public virtual IVisuStructSimpleRectangle GetSurroundingRect(IGlobalContext GlobalContext)
	{
		__GlobalContext __ctxt = (__GlobalContext)(GlobalContext);
		IVisuStructSimpleRectangle ret = new VisuRectangle(GlobalContext);
		
		ret = __ctxt.Visuelembase.RegionToRect(this.amh, GlobalContext);
		return ret;
	}
	
	/// <summary>
	/// Events are handled only when cwg.IsEnabled is false and cvh is set. Dispatch additionally
	/// needs amn &gt;= 0 and supplies the return value. The casts throw if vk is not a VisuEvent.
	/// </summary>
	public virtual System.Boolean HandleInput(IVisuStructEvent vk, IGlobalContext GlobalContext)
	{
		__GlobalContext __ctxt = (__GlobalContext)(GlobalContext);
		System.Boolean ret = false;
		
		/* Initialization: */ 
		PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint __VISU_updateRect = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext); 
		PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint __VISU_updateRect1 = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext); 
		VisuFbInputBase __VISU_pLib = this.cvh; 
			if(!(this.cwg.IsEnabled))
			{
				if(!(this.cvh == __ctxt.Visuelembase.Constants2.NullObject))
				{
					if(!(this.amn < 0))
					{
						ret = __VISU_pLib.DispatchMouseEvent((VisuEvent)((VisuEvent)(vk)), this.ami, this, this.amn, GlobalContext); 
					}
					
					// On a mouse move, the old hnj becomes hnk, and hnj takes the new point only
					// if it lies inside the element. A move outside therefore leaves hnj equal to
					// hnk, and Update's cursor branch does not fire.
					if(((VisuEvent)((VisuEvent)(vk))).Source == __ctxt.Cmpvisuhandler.EventKind.MouseMove)
					{
						this.hnk = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)(this.hnj.__getDeepCopy(GlobalContext)));
						__VISU_updateRect = __ctxt.Visuelembase.GetEventPoint((VisuEvent)((VisuEvent)(vk)), GlobalContext); 
						__VISU_updateRect1 = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)(__VISU_updateRect.__getDeepCopy(GlobalContext)));
						if(ContainsPoint(__VISU_updateRect1, GlobalContext))
						{
							this.hnj = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)(__VISU_updateRect1.__getDeepCopy(GlobalContext)));
						}
					}
				}
			}
		
		return ret;
	}
	
	/// <summary>
	/// Compares a fresh checksum with the Flags stored in item acb of ami.Info.Items. Because cs
	/// advances its counter on every call, a mismatch invalidates the element's offset rectangle,
	/// narrowed to __VISU_updateRect when DrawElementHandle returns true. Storing the checksum last
	/// makes the next call compare against this value.
	/// </summary>
	public virtual System.Boolean GetUpdateRects(System.Int16 acb, IGlobalContext GlobalContext)
	{
		__GlobalContext __ctxt = (__GlobalContext)(GlobalContext);
		System.Boolean ret = false;
		
		/* Initialization: */ 
		VisuElement2 __VISU_pState = null; 
		VisuRectangle __VISU_clientUpdateRect = new VisuRectangle(GlobalContext); 
		VisuRectangle __VISU_updateRect = new VisuRectangle(GlobalContext); 
		System.Boolean __VISU_bAdd = false; 
		System.Int64 __VISU_dwChecksum = 0; 
			__VISU_dwChecksum = this.cs(GlobalContext) & (unchecked((UInt32)(0xFFFFFFFF))); 
			__VISU_pState = this.ami.Info.Items[(System.Int32) acb];
			if(!(__VISU_dwChecksum == __VISU_pState.Flags))
			{
				if(this.ami.GlobalData.ChartMath.DrawElementHandle(__VISU_updateRect, GlobalContext))
				{
					__VISU_bAdd = true; 
				}
				
				__VISU_clientUpdateRect = __ctxt.Visuelembase.RegionToRect(this.ami.GlobalData.ChartMath.GetRegionOffset(this.amh, GlobalContext), GlobalContext); 
				if(__VISU_bAdd)
				{
					__VISU_clientUpdateRect = __ctxt.Visuelembase.IntersectRects(__VISU_clientUpdateRect, __VISU_updateRect, GlobalContext); 
				}
				
				this.ami.GlobalData.Canvas.Invalidate(__VISU_clientUpdateRect, GlobalContext); 
				__VISU_pState.Flags = __VISU_dwChecksum & (unchecked((UInt32)(0xFFFFFFFF))); 
			}
		
		return ret;
	}
	
	public virtual char[] GetText(IGlobalContext GlobalContext)
	{
		__GlobalContext __ctxt = (__GlobalContext)(GlobalContext);
		char[] ret = null;
		
		
		ret = null;
		return ret;
	}
	

	public virtual System.Boolean Destruct(IGlobalContext GlobalContext)
	{
		System.Boolean ret = false;
		
		
		return ret;
	}
	
	/// <summary>
	/// Reads amg, hnn and hno, so SetValuesGeneric must run first. For example, amg (0,0,400,300)
	/// places guz at (60,10) and passes a size of 320 by 275 to gwb.
	/// </summary>
	public virtual System.Boolean Initialize(IVisualisationIEC adv, IGlobalContext GlobalContext)
	{
		__GlobalContext __ctxt = (__GlobalContext)(GlobalContext);
		System.Boolean ret = false;
		
		/* Initialization: */ 
		Acg __VISU_pSelf = null; 
		PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint __VISU_structPOSITION = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext); 
		ShapePoint __VISU_structSIZE = new ShapePoint(GlobalContext); 
		FilledColorScheme __VISU_defTextProps = new FilledColorScheme(GlobalContext); 
			__VISU_defTextProps.PrimaryColor = 12632256; 
			__VISU_defTextProps.SecondaryColor = 12632256; 
			this.amm = adv; 
			// guz.Initialize receives __VISU_structSIZE while its fields still hold their default
			// values; they are set only afterwards.
			this.guz.Initialize(__VISU_structSIZE, GlobalContext); 
			__VISU_structPOSITION.X = ((System.Int16) (this.amg.X + 60));   
			__VISU_structPOSITION.Y = ((System.Int16) (this.amg.Y + 10));   
			this.guz.hkr(__VISU_structPOSITION, GlobalContext); 
			__VISU_structSIZE.X = __VISU_structPOSITION.X; 
			__VISU_structSIZE.Y = __VISU_structPOSITION.Y; 
			__VISU_structSIZE.Extra1 = ((System.Int16) (this.amg.Extra1 - 80));   
			__VISU_structSIZE.Extra2 = ((System.Int16) (this.amg.Extra2 - 25));   
			this.guz.gwb(__VISU_structSIZE, GlobalContext); 
			
			/* Do init accorting to configuration: */ 
			if(!(this.hnn == __ctxt.Visuelembase.Constants2.NullObject))
			{
				this.hnn.ElementCall(this, adv, __ctxt.Visuelembase.Constants2.DefaultFourAlt, GlobalContext); 
				this.hll.guu = this.guu; 
				this.hll.guv = this.guv; 
				this.hll.guw = this.guw; 
				this.hll.gux = this.hnn; 
				this.hll.guy = this; 
				this.hll.amm = adv; 
			}
			else
			{
				this.hmc.her = this.guz; 
				this.hmc.hfu = this.hlg; 
				this.hmc.hmx = this.hlh; 
				this.hmc.hmy = this.hli; 
				this.hmc.hmz = this.hlj; 
				this.hmc.hna = __VISU_structSIZE; 
				this.hmc.alb(GlobalContext); 
			}
			
			this.ctx.Hint = null; 
			// hng comes from guz.hjm and is cleared before use. When hno is set, hnf is added
			// ahead of hne and styled with both colors of __VISU_defTextProps, which are given the
			// same value above.
			this.hng = this.guz.hjm(GlobalContext); 
			this.hng.Clear(GlobalContext); 
			if(this.hno)
			{
				this.hng.bdg(this.hnf, GlobalContext); 
				this.hnf.hgz(__VISU_defTextProps, GlobalContext); 
			}
			
			this.hng.bdg(this.hne, GlobalContext); 
		
		return ret;
	}
	
	/// <summary>
	/// Appends to cy, starting at hnr.value, and writes the new length back through hnr. The output
	/// is the label, hma shown as a time string, a CRLF, then one "name : value" line for each
	/// variable whose name is not null. bwb is copied first, so the caller's string is not altered.
	/// </summary>
	public virtual System.Boolean hob(__IecString bwb, System.Int64 hma, System.Int64 hly, __IecString cy, /* VAR_IN_OUT */ LongWrapper hnr, IGlobalContext GlobalContext)
	{
		__GlobalContext __ctxt = (__GlobalContext)(GlobalContext);
		bwb = bwb.__getDeepCopy();
		System.Boolean ret = false;
		
		/* Initialization: */ 
		System.Int64 varIndex = 0; 
		__IecString varName = null; 
		__IecString varValue = null; 
		__IecString valueBuffer = new __IecString(); 
			hnr.value = __ctxt.Visuelembase.CopyIntoBuffer(cy, bwb, hnr.value, 512, GlobalContext);  
			hnr.value = __ctxt.Visuelembase.CopyIntoBuffer(cy, __ConversionFunctions.TIME_TO_STRING(__ConversionFunctions.DWORD_TO_TIME(hma)), hnr.value, 512, GlobalContext);  
			hnr.value = __ctxt.Visuelembase.CopyIntoBuffer(cy, new __IecString(2, "\r\n"), hnr.value, 512, GlobalContext);  
			varIndex = 0; 
			// Runs for indices 0 to hlk-1. For example, hlk=3 visits 0, 1 and 2, and hlk=0 gives a
			// limit of -1, so the loop does not run.
			for (; !(varIndex > this.hlk - 1);varIndex = varIndex + 1 & (unchecked((UInt32)(0xFFFFFFFF)))) 
			{
				varName = this.hll.hlt(varIndex, GlobalContext);
				// hls is called with hly before the null-name check, so a value is fetched even
				// for a variable that is then skipped.
				varValue = this.hll.hls(varIndex, hly, valueBuffer, GlobalContext); 
				if(!(varName == __ctxt.Visuelembase.Constants2.NullObject))
				{
					hnr.value = __ctxt.Visuelembase.CopyIntoBuffer(cy, varName, hnr.value, 512, GlobalContext);  
					hnr.value = __ctxt.Visuelembase.CopyIntoBuffer(cy, new __IecString(3, " : "), hnr.value, 512, GlobalContext);  
					hnr.value = __ctxt.Visuelembase.CopyIntoBuffer(cy, varValue, hnr.value, 512, GlobalContext);  
					hnr.value = __ctxt.Visuelembase.CopyIntoBuffer(cy, new __IecString(2, "\r\n"), hnr.value, 512, GlobalContext); 
				}
				
			}
			
		
		return ret;
	}
	
	public virtual Object hoc(__IecString qa, IGlobalContext GlobalContext)
	{
		Object ret = null;
		
		
		return ret;
	}
	
	/// <summary>
	/// The cast throws for any client data that is not ClientData2. Paint, HandleInput,
	/// GetUpdateRects and ContainsPoint all dereference ami.
	/// </summary>
	public virtual System.Boolean SetClientData(IVisuStructClientData qo, IGlobalContext GlobalContext)
	{
		System.Boolean ret = false;
		
		
		this.ami = ((ClientData2)(qo));
		return ret;
	}
	
	public virtual System.Boolean SetStaticState(IGlobalContext GlobalContext)
	{
		System.Boolean ret = false;
		
		
		return ret;
	}
	
	/// <summary>
	/// Copies cwd.Font into rg, which must be a FontSettings, and reports Style combined with Size
	/// through a bitwise OR, kept to 16 bits.
	/// </summary>
	public virtual System.Boolean GetTextProperties(IVisuStructFont rg, LongWrapper adw, LongWrapper nb, IGlobalContext GlobalContext)
	{
		System.Boolean ret = false;
		
			((visuelembase.FontSettings) rg).__MOVE(this.cwd.Font, GlobalContext); 
			adw.value = (this.cwd.Style | this.cwd.Size) & (unchecked((UInt32)(0xFFFF))); 
		
		return ret;
	}
	
	public virtual void alb(IGlobalContext GlobalContext)
	{
	}

	
	/// <summary>
	/// A nonzero cwh replaces any hint with the converted error text, whatever bit 31 holds; Paint,
	/// by contrast, skips the frame when that bit is set.
	/// </summary>
	public virtual char[] GetTooltip(IGlobalContext GlobalContext)
	{
		__GlobalContext __ctxt = (__GlobalContext)(GlobalContext);
		char[] ret = null;
		
		
		if(!(this.ctx.Hint == __ctxt.Visuelembase.Constants2.NullObject))
		{
			ret = this.ctx.Hint; 
		}
		
		if(this.cwh != 0)
		{
			ret = __ctxt.Visuelembase.Visu_FctGetErrorTextConverted(this.cwh, GlobalContext); 
		}
		
		return ret;
	}
	
	/// <summary>
	/// AnswerElementInfo may change the index through the IntWrapper. It is copied back into amn
	/// afterwards, and that is how HandleInput gets a non-negative index.
	/// </summary>
	public virtual System.Int16 ElementInfo(IVisu_StructElementInfo nd, IGlobalContext GlobalContext)
	{
		__GlobalContext __ctxt = (__GlobalContext)(GlobalContext);
		System.Int16 ret = 0;
		
		/* Initialization: */ 
		ShapePoint __VISU_structClientSize = new ShapePoint(GlobalContext); 
			IntWrapper __VAR_TEMP1 = new IntWrapper(this.amn);
			ShapePoint __VAR_TEMP2 = __VISU_structClientSize;
			ret = __ctxt.Visuelembase.AnswerElementInfo(((ElementInfo) nd), this.cwg.IsEnabled, this.cwg.IsFocused, false, __VAR_TEMP1, __VAR_TEMP2, GlobalContext); this.amn = __VAR_TEMP1.value;
		
		return ret;
	}
	
	/// <summary>
	/// The point is copied before the test so IsPointInRegion never touches the caller's object.
	/// The test uses the offset region, the same one Paint and GetUpdateRects use, and the cast
	/// requires a cmpvisuhandler VisuPoint.
	/// </summary>
	public virtual System.Boolean ContainsPoint(IVisuStructPoint sz, IGlobalContext GlobalContext)
	{
		__GlobalContext __ctxt = (__GlobalContext)(GlobalContext);
		sz = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)(((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)(sz)).__getDeepCopy(GlobalContext)));
		System.Boolean ret = false;
		
		ChildSlots clientRect = new ChildSlots(GlobalContext); 
			clientRect = this.ami.GlobalData.ChartMath.GetRegionOffset(this.amh, GlobalContext); 
			ret = __ctxt.Visuelembase.IsPointInRegion(((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint) (sz)), clientRect, GlobalContext);
		
		return ret;
	}
	
	public virtual IVisuStructClientData GetClientData(IGlobalContext GlobalContext)
	{
		IVisuStructClientData ret = null;
		
		ret = this.ami;
		return ret;
	}
	
	#endregion

		#region IVariable
		/// <summary>
		/// Exposed through the generic accessors as m_plotlib.
		/// </summary>
		public Ach guz;
		public He hlg;
		public Aco hlh;
		public Hg hli;
		public Adx hlj;
		public System.Int32 hlk;
		public __Generated.tracemanager.Aeg[] guu;
		public System.Int64[] guv;
		public System.Int64[] guw;
		public Ace hll;
		public Aej[] hmb;
		public ElementFlags2 cuj;
		public ClientData2 ami;
		public ElementTexts ctx;
		public VisuGenerated.IVisualisationIEC amm;
		public ArrayElement deu;
		public PlotSeries hmc;
		public System.Int32 amn;
		public System.Int64 hnb;
		/// <summary>
		/// Exposed as m_dwtriggertimestamp. Zero clears the hint in Update, and any other value is
		/// compared against hnd.
		/// </summary>
		public System.Int64 hnc;
		public System.Int64 hnd;
		public Ht hne;
		public Ht hnf;
		public Hs hng;
		public __Generated.__Predefined.__IecString hnh;
		public VisuFbInputBase cvh;
		/// <summary>
		/// hnj is the last mouse point accepted inside the element; hnk is the value hnj held
		/// before the latest move or Update.
		/// </summary>
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint hnj;
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint hnk;
		public System.Int64 hnl;
		public System.Boolean hnm;
		public IComplexElementCall hnn;
		public ShapePoint amg;
		public System.Boolean hno;
		public ChildSlots amh;
		public TextStyle cwd;
		public ElementFlags2 cwg;
		public System.Int64 dgs;
		public System.Int16 dgt;
		public System.Boolean dgv;
		#endregion
		#region ErrorState
		/// <summary>
		/// Zero means no error. The bit-31 test in Paint decides whether a nonzero value draws a
		/// frame.
		/// </summary>
		protected System.Int64 cwh = 0;
        /// <summary>
        /// Text shown in the error frame, replaced through SetErrorText.
        /// </summary>
        protected System.String cwi = "???";
		#endregion
}
#endregion
}
