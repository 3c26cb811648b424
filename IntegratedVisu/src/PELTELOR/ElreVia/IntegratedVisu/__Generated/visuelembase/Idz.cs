/*
 * Keeps a two-axis scroll state in ieb: a raw value cmw read back clamped to cms..cmu, and a raw
 * value cmx read back clamped to cmt..cmv. HandleInput turns pointer events into changes of both
 * values, measured from a start point that a bvf event records. It then tells the host iei how far
 * the clamped values moved. A checksum stored in ieg at paint time lets Paint and
 * HasChangedSincePaint skip redraws when nothing changed. Initialize must run before SetClientData
 * for ieb to be armed, and htd must be set before input or painting.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase {
	using System;
	using PELTELOR.ElreVia.ConvertedIECCode;
	using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
	using System.Windows.Forms;
	using __GlobalContext = global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext;
	public class ScrollValueProvider : global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IElementView
	{
		/// <summary>
		/// Set by SetClientData; cs, HandleInput and Paint read its renderer and paint buffer, so
		/// they need it set first.
		/// </summary>
		public global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 htd;
		/// <summary>
		/// Holds the ranges cms..cmu and cmt..cmv, the raw values cmw and cmx, the start
		/// coordinates ied and iee, and the crg flag that limits arming to once.
		/// </summary>
		public global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Iec ieb;
		/// <summary>
		/// Is -1 until Initialize sets it to 0, and SetClientData arms ieb only once it is no
		/// longer -1.
		/// </summary>
		public System.Int32 ief;
		/// <summary>
		/// Holds the 32-bit checksum at the last paint. It starts at 0, so HasChangedSincePaint is
		/// true before the first paint unless cs also yields 0.
		/// </summary>
		public System.Int64 ieg;
		/// <summary>
		/// Like ief, it is -1 until Initialize sets it to 0.
		/// </summary>
		public System.Int32 ieh;
		
		/// <summary>
		/// The host that HandleInput notifies of value changes; Initialize sets it.
		/// </summary>
		public global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IElementHost iei;



		/// <summary>
		/// Runs arm, which calls __init, so a new instance starts with a fresh ieb and both -1
		/// markers.
		/// </summary>
		public ScrollValueProvider(IGlobalContext GlobalContext)
		{
			__GlobalContext InternalContext = ((__GlobalContext) GlobalContext);
			this.arm(false, false, GlobalContext);
		}
		
		public virtual void __init(IGlobalContext GlobalContext)
		{
			__GlobalContext InternalContext = ((__GlobalContext) GlobalContext);
			
			this.htd = ((global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2)(default(global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2)));
			this.ieb = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Iec(GlobalContext);
			this.ief = ((System.Int32) (-1));
			this.ieg = ((System.Int64) 0);
			this.ieh = ((System.Int32) (-1));
			
			this.iei = ((global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IElementHost)(default(global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IElementHost)));
		}

		#pragma warning restore

		
		/// <summary>
		/// The new instance first gets its own ieb from the constructor; __MOVE then overwrites
		/// every field with the source's values.
		/// </summary>
		public virtual object __getDeepCopy(IGlobalContext GlobalContext)
		{
			__GlobalContext InternalContext = ((__GlobalContext) GlobalContext);
			
			global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ScrollValueProvider TempItano = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ScrollValueProvider(GlobalContext);
			
			TempItano.__MOVE(this, GlobalContext);
			
			return TempItano;
		}
		
		/// <summary>
		/// Casts obj to ScrollValueProvider, so an object of any other type throws
		/// InvalidCastException.
		/// </summary>
		public virtual void __MOVE(Object obj, IGlobalContext GlobalContext)
		{
			global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ScrollValueProvider _ResultObject = (global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ScrollValueProvider) obj;
			
			this.htd = (global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2) _ResultObject.htd;
			this.ieb = (global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Iec) _ResultObject.ieb;
			this.ief = ((System.Int32) (_ResultObject.ief));
			this.ieg = ((System.Int64) (_ResultObject.ieg));
			this.ieh = ((System.Int32) (_ResultObject.ieh));
			this.iei = (global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IElementHost)_ResultObject.iei;
		}

		
		
		/// <summary>
		/// Resets every field through __init and returns false; neither flag is read.
		/// </summary>
		public virtual System.Boolean arm(System.Boolean initRetains, System.Boolean inCopyCode, IGlobalContext GlobalContext)
		{
			this.__init(GlobalContext);
			
			System.Boolean _ResultObject = default(System.Boolean);
			
			return _ResultObject;
			
		}

		
		public virtual System.Int64 cs(IGlobalContext GlobalContext)
		{
			__GlobalContext InternalContext = ((__GlobalContext) GlobalContext);
			
			System.Int64 _ResultObject = default(System.Int64);
			
			
			
			// The checksum combines the scroll state in ieb with the checksum of htd.GlobalData.ChartMath.qe,
			// so a change in either one counts as a change. The result is masked to 32 bits so it
			// compares equal to the stored value in ieg, which is masked the same way.
			_ResultObject = ((System.Int64)(InternalContext.Visuelembase.VisuFctAddChecksum(this.ieb.cs(GlobalContext), this.htd.GlobalData.ChartMath.Matrix.GetChecksum(GlobalContext), GlobalContext) & 0xFFFFFFFFL));
			
			return _ResultObject;
		}

		
		
		public virtual System.Boolean arn(System.Boolean inCopyCode, IGlobalContext GlobalContext)
		{
			System.Boolean _ResultObject = default(System.Boolean);
			
			return _ResultObject;
			
		}

		
		
		/// <summary>
		/// Sets the bounds that GetWidth clamps cmw to, and does nothing if ieb is the NullObject.
		/// The values are stored as given, with no check that MinValue is at most MaxValue.
		/// </summary>
		public virtual void SetRange(System.Int32 MinValue, System.Int32 MaxValue, IGlobalContext GlobalContext)
		{
			__GlobalContext InternalContext = ((__GlobalContext) GlobalContext);
			
			if ( this.ieb != InternalContext.Visuelembase.Constants2.NullObject )
			{
				this.ieb.cms = MinValue;
				this.ieb.cmu = MaxValue;
			}
		}
		
		
		/// <summary>
		/// Sets the bounds that GetHeight clamps cmx to, and is guarded by the same NullObject
		/// check.
		/// </summary>
		public virtual void SetLimits(System.Int32 MinValue, System.Int32 MaxValue, IGlobalContext GlobalContext)
		{
			__GlobalContext InternalContext = ((__GlobalContext) GlobalContext);
			
			if ( this.ieb != InternalContext.Visuelembase.Constants2.NullObject )
			{
				this.ieb.cmt = MinValue;
				this.ieb.cmv = MaxValue;
			}
		}
		
		
		
		/// <summary>
		/// Stores the raw value unclamped and returns false; GetWidth applies the range when the
		/// value is read.
		/// </summary>
		public virtual System.Boolean TryMove(System.Int32 value, IGlobalContext GlobalContext)
		{
			System.Boolean _ResultObject = default(System.Boolean);
			
			this.ieb.cmw = value;
			
			return _ResultObject;
		}

		
		
		/// <summary>
		/// Stores the raw vertical value unclamped and returns false; GetHeight applies the range
		/// when the value is read.
		/// </summary>
		public virtual System.Boolean TryResize(System.Int32 value, IGlobalContext GlobalContext)
		{
			System.Boolean _ResultObject = default(System.Boolean);
			
			this.ieb.cmx = value;
			
			return _ResultObject;
		}

		
		
		/// <summary>
		/// A bvf event records where a drag starts. Every other event moves both values by the
		/// distance from that start, keeps ieg in step if the view was in sync, and tells the host
		/// how far the clamped values moved.
		/// </summary>
		public virtual System.Boolean HandleInput(global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent inputEvent, IGlobalContext GlobalContext)
		{
			__GlobalContext InternalContext = ((__GlobalContext) GlobalContext);
			
			System.Boolean _ResultObject = default(System.Boolean);
			
			global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint position = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
			
			System.Int64 checksum = ((System.Int64) 0);
			System.Int32 oldX = ((System.Int32) 0);
			System.Int32 oldY = ((System.Int32) 0);
			
			global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ISeekable scrollTarget = ((global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ISeekable)(default(global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ISeekable)));
			
			System.Boolean notify = ((System.Boolean) false);

			// Taken before any change, so the check below can tell whether the view was in sync
			// when the event arrived.
			checksum = this.cs(GlobalContext);
			
			checksum = ((System.Int64) (((System.Int64) checksum) & 0xFFFFFFFFL));
			
			// Turns the event's Flags into a pointer position; X feeds the horizontal value and Y
			// the vertical one.
			position = InternalContext.Visuelembase.ext(inputEvent.Flags, GlobalContext);
			
			// A bvf event only records the start coordinates as mapped by the renderer and returns
			// false without moving anything. Convert.ToInt16 throws OverflowException if a mapped
			// value lies outside the short range.
			if ( ( inputEvent.Source == InternalContext.Cmpvisuhandler.EventKind.bvf ) )
			{
				this.ieb.ied = Convert.ToInt16( this.htd.GlobalData.ChartMath.ForwardLimit( position.X, GlobalContext ) );
				this.ieb.iee = Convert.ToInt16( this.htd.GlobalData.ChartMath.ForwardCode( position.Y, GlobalContext ) );
				
				return _ResultObject;
			}
			
			// These clamped values are both the base of the new raw values and the reference for
			// the deltas sent to the host.
			oldX = this.GetWidth(GlobalContext);
			oldY = this.GetHeight(GlobalContext);
			
			// The new raw value is the old clamped value plus the start coordinate minus the
			// current one, so a smaller mapped X raises it. Example: oldX 10, ied 40 and a mapped
			// X of 30 give cmw 20.
			this.TryMove( oldX + ( this.ieb.ied - this.htd.GlobalData.ChartMath.ForwardLimit( position.X, GlobalContext ) ), GlobalContext );
			this.TryResize( oldY + ( this.ieb.iee - this.htd.GlobalData.ChartMath.ForwardCode( position.Y, GlobalContext ) ), GlobalContext );
			
			// ieg is brought forward only if the view was in sync before this event. A redraw that
			// was already pending stays pending, because HasChangedSincePaint keeps seeing a difference.
			if ( this.ieg == checksum )
			{
				this.ieg = ((System.Int64) (this.cs(GlobalContext) & 0xFFFFFFFFL));
			}
			
			// Nothing is sent when iei is the NullObject, but by this point the values have
			// already changed.
			if ( this.iei != InternalContext.Visuelembase.Constants2.NullObject )
			{
				notify = true;
				
				// If the target is an ISeekable, its SetTime(0) answer can stop the notification. Targets of
				// any other type are always notified.
				if ( (scrollTarget = ( this.iei as global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ISeekable )) != null )
				{
					if ( ! scrollTarget.SetTime(0, GlobalContext) )
					{
						notify = false;
					}
				}
				
				if ( notify )
				{
					// Sends the change in clamped values, not in raw values. Example: with oldX 10
					// and cmu 15, a raw value of 20 reads as 15, so 5 is sent. Each delta is
					// narrowed with DINT_TO_INT.
					this.iei.SetPosition(((System.Int16)(__ConversionFunctions.DINT_TO_INT(((System.Int32) (((System.Int32) this.GetWidth(GlobalContext)) - ((System.Int32) oldX)))))), ((System.Int16)(__ConversionFunctions.DINT_TO_INT(((System.Int32) (((System.Int32) this.GetHeight(GlobalContext)) - ((System.Int32) oldY)))))), GlobalContext);
				}
			}
			
			// Every event other than bvf returns true, whether or not the host was notified.
			_ResultObject = true;

			return _ResultObject;
		}

		
		
		/// <summary>
		/// True when cs differs from the checksum stored at the last paint, or at the last
		/// HandleInput that found the view in sync.
		/// </summary>
		public virtual System.Boolean HasChangedSincePaint(IGlobalContext GlobalContext)
		{
			System.Boolean _ResultObject = default(System.Boolean);
			
			_ResultObject = ( this.ieg != this.cs(GlobalContext) );
			
			return _ResultObject;
			
		}

		
		
		/// <summary>
		/// Stores the host, then moves ief and ieh from -1 to 0. A second call replaces the host
		/// and leaves both at 0.
		/// </summary>
		public virtual void Initialize(global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IElementHost target, IGlobalContext GlobalContext)
		{
			__GlobalContext InternalContext = ((__GlobalContext) GlobalContext);
			
			this.iei = target;
			
			if ( ( this.ief == -1 ) )
			{
				this.ief = 0;
				if ( ( this.ief == -1 ) )
				{
					InternalContext.Visuelembase.LogMessage(new __IecString(79, "Visu.VisuScrollValueProvider.Initialize: Registering clientspecific data failed"), ((System.Int32) InternalContext.Cmplog.EventFlags.FlagC), GlobalContext);
				}
			}
			
			if ( ( this.ieh == -1 ) )
			{
				this.ieh = 0;
				if ( ( this.ief == -1 ) )
				{
					InternalContext.Visuelembase.LogMessage(new __IecString(79, "Visu.VisuScrollValueProvider.Initialize: Registering clientspecific data failed"), ((System.Int32) InternalContext.Cmplog.EventFlags.FlagC), GlobalContext);
				}
			}
		}

		
		
		/// <summary>
		/// Clamps cmw into cms..cmu: with cms 0 and cmu 100, a cmw of 150 gives 100. If cms exceeds
		/// cmu, Math.Max lets cms win, so cms 50 and cmu 10 give 50 for any cmw.
		/// </summary>
		public virtual System.Int32 GetWidth(IGlobalContext GlobalContext)
		{
			System.Int32 _ResultObject = default(System.Int32);
			
			System.Int32 value = ((System.Int32) 0);
			
			value = Math.Max( this.ieb.cms, Math.Min( this.ieb.cmw, this.ieb.cmu ) );
			
			_ResultObject = value;
			
			return _ResultObject;
		}

		
		
		/// <summary>
		/// Clamps cmx into cmt..cmv the same way, so cmt wins when it exceeds cmv.
		/// </summary>
		public virtual System.Int32 GetHeight(IGlobalContext GlobalContext)
		{
			System.Int32 _ResultObject = default(System.Int32);
			
			System.Int32 value = ((System.Int32) 0);
			
			value = Math.Max( this.ieb.cmt, Math.Min( this.ieb.cmx, this.ieb.cmv ) );
			
			_ResultObject = value;
			
			return _ResultObject;
		}

		
		
		/// <summary>
		/// Always stores the client data. ieb is armed only after Initialize has cleared the ief
		/// marker, and only the first time, because crg is set right after.
		/// </summary>
		public virtual void SetClientData(global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 clientData, IGlobalContext GlobalContext)
		{
			this.htd = clientData;
			
			if ( ! ( this.ief == -1 ) )
			{
				if ( ! this.ieb.crg )
				{
					this.ieb.arm(false, false, GlobalContext);
					this.ieb.crg = true;
				}
			}
		}

		
		
		public virtual void alb(IGlobalContext GlobalContext)
		{
		}

		
		public virtual void Paint(System.Int64 paintFlags, IGlobalContext GlobalContext)
		{
			__GlobalContext InternalContext = ((__GlobalContext) GlobalContext);
			
			// A redraw happens if PaintsDynamic accepts the flags (the dynamic pass), if the state changed since the last
			// paint, or if flag bit 32 is set. The checksum is stored before drawing, so this same
			// state does not trigger another redraw.
			if ( InternalContext.Visuelembase.PaintsDynamic(paintFlags, GlobalContext) || this.HasChangedSincePaint(GlobalContext) || ( paintFlags & 32 ) != 0 )
			{
				this.ieg = ((System.Int64) (this.cs(GlobalContext) & 0xFFFFFFFFL));
				
				// Passes cmr six values in pairs: the two lower bounds, the two upper bounds, then
				// the two clamped current values. DINT_TO_INT narrows each one, then X-side values
				// go through ForwardIndex and Y-side values through ForwardCount.
				this.htd.PaintBuffer.cmr( this.htd.GlobalData.ChartMath.ForwardIndex( __ConversionFunctions.DINT_TO_INT(this.ieb.cms), GlobalContext ), this.htd.GlobalData.ChartMath.ForwardCount( __ConversionFunctions.DINT_TO_INT(this.ieb.cmt), GlobalContext ),
				this.htd.GlobalData.ChartMath.ForwardIndex( __ConversionFunctions.DINT_TO_INT(this.ieb.cmu), GlobalContext ), this.htd.GlobalData.ChartMath.ForwardCount( __ConversionFunctions.DINT_TO_INT(this.ieb.cmv), GlobalContext ),
				this.htd.GlobalData.ChartMath.ForwardIndex( __ConversionFunctions.DINT_TO_INT(this.GetWidth(GlobalContext)), GlobalContext ), this.htd.GlobalData.ChartMath.ForwardCount( __ConversionFunctions.DINT_TO_INT(this.GetHeight(GlobalContext)), GlobalContext ), GlobalContext );
			}
		}

		
	}
}
