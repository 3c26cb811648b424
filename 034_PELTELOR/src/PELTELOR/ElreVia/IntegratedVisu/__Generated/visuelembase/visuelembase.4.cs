namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
	using System;
	using PELTELOR.ElreVia.ConvertedIECCode;
	using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
	using System.Windows.Forms;
	


	using __GlobalContext = global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext;

	/// <summary>
	/// Scroll value holder for a view: keeps horizontal and vertical ranges and positions in ieb,
	/// remembers a checksum of its state in ieg so Paint can skip redraws, and reports drag
	/// movement to the element in iei.
	/// </summary>
	public class Idz : global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Hod
	{
		public global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 htd;
		public global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Iec ieb;
		public System.Int32 ief;
		public System.Int64 ieg;
		public System.Int32 ieh;
		
		public global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Hoi iei;



		public Idz(IGlobalContext GlobalContext)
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
			
			this.iei = ((global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Hoi)(default(global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Hoi)));
		}

		#pragma warning restore

		
		public virtual object __getDeepCopy(IGlobalContext GlobalContext)
		{
			__GlobalContext InternalContext = ((__GlobalContext) GlobalContext);
			
			global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Idz TempItano = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Idz(GlobalContext);
			
			TempItano.__MOVE(this, GlobalContext);
			
			return TempItano;
		}
		
		public virtual void __MOVE(Object obj, IGlobalContext GlobalContext)
		{
			global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Idz _ResultObject = (global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Idz) obj;
			
			this.htd = (global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2) _ResultObject.htd;
			this.ieb = (global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Iec) _ResultObject.ieb;
			this.ief = ((System.Int32) (_ResultObject.ief));
			this.ieg = ((System.Int64) (_ResultObject.ieg));
			this.ieh = ((System.Int32) (_ResultObject.ieh));
			this.iei = (global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Hoi)_ResultObject.iei;
		}

		
		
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
			
			
			
			// The checksum combines the scroll state in ieb with the checksum of htd.GlobalData.ahg.qe,
			// so a change in either one counts as a change. The result is masked to 32 bits so it
			// compares equal to the stored value in ieg, which is masked the same way.
			_ResultObject = ((System.Int64)(InternalContext.Visuelembase.VisuFctAddChecksum(this.ieb.cs(GlobalContext), this.htd.GlobalData.ahg.qe.cs(GlobalContext), GlobalContext) & 0xFFFFFFFFL));
			
			return _ResultObject;
		}

		
		
		public virtual System.Boolean arn(System.Boolean inCopyCode, IGlobalContext GlobalContext)
		{
			System.Boolean _ResultObject = default(System.Boolean);
			
			return _ResultObject;
			
		}

		
		
		public virtual void hok(System.Int32 MinValue, System.Int32 MaxValue, IGlobalContext GlobalContext)
		{
			__GlobalContext InternalContext = ((__GlobalContext) GlobalContext);
			
			if ( this.ieb != InternalContext.Visuelembase.Constants2.NullObject )
			{
				this.ieb.cms = MinValue;
				this.ieb.cmu = MaxValue;
			}
		}
		
		
		public virtual void hol(System.Int32 MinValue, System.Int32 MaxValue, IGlobalContext GlobalContext)
		{
			__GlobalContext InternalContext = ((__GlobalContext) GlobalContext);
			
			if ( this.ieb != InternalContext.Visuelembase.Constants2.NullObject )
			{
				this.ieb.cmt = MinValue;
				this.ieb.cmv = MaxValue;
			}
		}
		
		
		
		public virtual System.Boolean hog(System.Int32 value, IGlobalContext GlobalContext)
		{
			System.Boolean _ResultObject = default(System.Boolean);
			
			this.ieb.cmw = value;
			
			return _ResultObject;
		}

		
		
		public virtual System.Boolean hoh(System.Int32 value, IGlobalContext GlobalContext)
		{
			System.Boolean _ResultObject = default(System.Boolean);
			
			this.ieb.cmx = value;
			
			return _ResultObject;
		}

		
		
		public virtual System.Boolean HandleInput(global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent inputEvent, IGlobalContext GlobalContext)
		{
			__GlobalContext InternalContext = ((__GlobalContext) GlobalContext);
			
			System.Boolean _ResultObject = default(System.Boolean);
			
			global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint position = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
			
			System.Int64 checksum = ((System.Int64) 0);
			System.Int32 oldX = ((System.Int32) 0);
			System.Int32 oldY = ((System.Int32) 0);
			
			global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Ien scrollTarget = ((global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Ien)(default(global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Ien)));
			
			System.Boolean notify = ((System.Boolean) false);

			// The checksum is taken before the drag is applied. Further down it is compared with
			// ieg to find out whether the view was already up to date before this event.
			checksum = this.cs(GlobalContext);
			
			// This keeps the same 32 bit mask as cs, so the comparison with ieg further down
			// matches bit for bit.
			checksum = ((System.Int64) (((System.Int64) checksum) & 0xFFFFFFFFL));
			
			position = InternalContext.Visuelembase.dvl(inputEvent.Flags, GlobalContext);
			
			// For this event kind only the start point is recorded, converted by bzj and cgf, and
			// the position stays as it is. Later events measure the drag from this point. The
			// values are stored as Int16, so Convert.ToInt16 throws if a converted coordinate
			// falls outside the Int16 range.
			if ( ( inputEvent.Source == InternalContext.Cmpvisuhandler.EventKind.bvf ) )
			{
				this.ieb.ied = Convert.ToInt16( this.htd.GlobalData.ahg.bzj( position.X, GlobalContext ) );
				this.ieb.iee = Convert.ToInt16( this.htd.GlobalData.ahg.cgf( position.Y, GlobalContext ) );
				
				return _ResultObject;
			}
			
			// The clamped positions are read before the change so the delta sent to iei is the
			// real movement. It stays within cms..cmu and cmt..cmv and is not the raw drag
			// distance.
			oldX = this.hom(GlobalContext);
			oldY = this.hon(GlobalContext);
			
			// The new raw position is the old clamped position plus the drag distance, where the
			// distance is stored start minus current pointer. With oldX 100, ied 50 and a pointer
			// now at 30, cmw becomes 120. Moving the pointer left or up therefore scrolls forward.
			this.hog( oldX + ( this.ieb.ied - this.htd.GlobalData.ahg.bzj( position.X, GlobalContext ) ), GlobalContext );
			this.hoh( oldY + ( this.ieb.iee - this.htd.GlobalData.ahg.cgf( position.Y, GlobalContext ) ), GlobalContext );
			
			// ieg is brought forward only if the view was in sync before this event. A redraw that
			// was already pending stays pending, because ieq keeps seeing a difference.
			if ( this.ieg == checksum )
			{
				this.ieg = ((System.Int64) (this.cs(GlobalContext) & 0xFFFFFFFFL));
			}
			
			// E.yd is compared as the "no element" value. Without a target, the drag still updates
			// the position and nothing is notified.
			if ( this.iei != InternalContext.Visuelembase.Constants2.NullObject )
			{
				notify = true;
				
				// If the target is an Ien, its ieo(0) answer can stop the notification. Targets of
				// any other type are always notified.
				if ( (scrollTarget = ( this.iei as global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Ien )) != null )
				{
					if ( ! scrollTarget.ieo(0, GlobalContext) )
					{
						notify = false;
					}
				}
				
				if ( notify )
				{
					// The deltas are differences between clamped positions, so they are 0 when the
					// position is already at a range limit. DINT_TO_INT narrows each delta to
					// Int16 before it is sent.
					this.iei.hoj(((System.Int16)(__ConversionFunctions.DINT_TO_INT(((System.Int32) (((System.Int32) this.hom(GlobalContext)) - ((System.Int32) oldX)))))), ((System.Int16)(__ConversionFunctions.DINT_TO_INT(((System.Int32) (((System.Int32) this.hon(GlobalContext)) - ((System.Int32) oldY)))))), GlobalContext);
				}
			}
			
			// Every event other than the start event is reported as handled, whether or not a
			// target was notified.
			_ResultObject = true;

			return _ResultObject;
		}

		
		
		/// <summary>
		/// This is true when the current state differs from the state recorded at the last paint or
		/// resync. Paint uses it to decide whether to redraw.
		/// </summary>
		public virtual System.Boolean ieq(IGlobalContext GlobalContext)
		{
			System.Boolean _ResultObject = default(System.Boolean);
			
			_ResultObject = ( this.ieg != this.cs(GlobalContext) );
			
			return _ResultObject;
			
		}

		
		
		public virtual void Initialize(global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Hoi target, IGlobalContext GlobalContext)
		{
			__GlobalContext InternalContext = ((__GlobalContext) GlobalContext);
			
			this.iei = target;
			
			// -1 in ief and ieh means not yet set up. Both are set to 0 directly here, so the
			// failure log in the inner checks is never reached.
			if ( ( this.ief == -1 ) )
			{
				this.ief = 0;
				if ( ( this.ief == -1 ) )
				{
					InternalContext.Visuelembase.Gb(new __IecString(79, "Visu.VisuScrollValueProvider.Initialize: Registering clientspecific data failed"), ((System.Int32) InternalContext.Cmplog.Dtr.dtv), GlobalContext);
				}
			}
			
			if ( ( this.ieh == -1 ) )
			{
				this.ieh = 0;
				// This inner check tests ief, not ieh.
				if ( ( this.ief == -1 ) )
				{
					InternalContext.Visuelembase.Gb(new __IecString(79, "Visu.VisuScrollValueProvider.Initialize: Registering clientspecific data failed"), ((System.Int32) InternalContext.Cmplog.Dtr.dtv), GlobalContext);
				}
			}
		}

		
		
		/// <summary>
		/// Returns the horizontal position clamped to the range, computed as Max(cms, Min(cmw,
		/// cmu)). If cms is greater than cmu, the result is cms. Example: cms 0, cmu 500, cmw 620
		/// gives 500.
		/// </summary>
		public virtual System.Int32 hom(IGlobalContext GlobalContext)
		{
			System.Int32 _ResultObject = default(System.Int32);
			
			System.Int32 value = ((System.Int32) 0);
			
			value = Math.Max( this.ieb.cms, Math.Min( this.ieb.cmw, this.ieb.cmu ) );
			
			_ResultObject = value;
			
			return _ResultObject;
		}

		
		
		/// <summary>
		/// Returns the vertical position clamped the same way, computed as Max(cmt, Min(cmx, cmv)).
		/// </summary>
		public virtual System.Int32 hon(IGlobalContext GlobalContext)
		{
			System.Int32 _ResultObject = default(System.Int32);
			
			System.Int32 value = ((System.Int32) 0);
			
			value = Math.Max( this.ieb.cmt, Math.Min( this.ieb.cmx, this.ieb.cmv ) );
			
			_ResultObject = value;
			
			return _ResultObject;
		}

		
		
		public virtual void SetClientData(global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 clientData, IGlobalContext GlobalContext)
		{
			this.htd = clientData;
			
			// ieb is reset only once, and only after Initialize has moved ief away from -1. crg
			// marks that this reset has already been done.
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
			
			// A redraw happens if Cdb accepts the flags, if the state changed since the last
			// paint, or if flag bit 32 is set. The checksum is stored before drawing, so this same
			// state does not trigger another redraw.
			if ( InternalContext.Visuelembase.Cdb(paintFlags, GlobalContext) || this.ieq(GlobalContext) || ( paintFlags & 32 ) != 0 )
			{
				this.ieg = ((System.Int64) (this.cs(GlobalContext) & 0xFFFFFFFFL));
				
				// Min, max and current values are converted with auv for the horizontal axis and
				// auu for the vertical axis before they are passed to cmr. The current values are
				// the clamped positions, not the raw cmw and cmx.
				this.htd.PaintBuffer.cmr( this.htd.GlobalData.ahg.auv( __ConversionFunctions.DINT_TO_INT(this.ieb.cms), GlobalContext ), this.htd.GlobalData.ahg.auu( __ConversionFunctions.DINT_TO_INT(this.ieb.cmt), GlobalContext ),
				this.htd.GlobalData.ahg.auv( __ConversionFunctions.DINT_TO_INT(this.ieb.cmu), GlobalContext ), this.htd.GlobalData.ahg.auu( __ConversionFunctions.DINT_TO_INT(this.ieb.cmv), GlobalContext ),
				this.htd.GlobalData.ahg.auv( __ConversionFunctions.DINT_TO_INT(this.hom(GlobalContext)), GlobalContext ), this.htd.GlobalData.ahg.auu( __ConversionFunctions.DINT_TO_INT(this.hon(GlobalContext)), GlobalContext ), GlobalContext );
			}
		}

		
	}

	/// <summary>
	/// Scroll state: cms/cmu form the horizontal range and cmt/cmv the vertical range. cmw/cmx are
	/// the unclamped positions and ied/iee the drag start point. crg records that the one-time
	/// reset has been done.
	/// </summary>
	public class Iec
	{
		public System.Boolean crg;
		
		public System.Int32 cms;
		public System.Int32 cmt;
		public System.Int32 cmu;
		public System.Int32 cmv;
		public System.Int32 cmw;
		public System.Int32 cmx;
		
		public System.Int16 ied;
		public System.Int16 iee;



		public Iec(IGlobalContext GlobalContext)
		{
			__GlobalContext InternalContext = ((__GlobalContext) GlobalContext);
			this.arm(false, false, GlobalContext);
		}
		
		public virtual void __init(IGlobalContext GlobalContext)
		{
			__GlobalContext InternalContext = ((__GlobalContext) GlobalContext);
			
			this.crg = ((System.Boolean) false);
			this.cms = ((System.Int32) 0);
			this.cmt = ((System.Int32) 0);
			this.cmu = ((System.Int32) 0);
			this.cmv = ((System.Int32) 0);
			this.cmw = ((System.Int32) 0);
			this.cmx = ((System.Int32) 0);
			this.ied = ((System.Int16) 0);
			this.iee = ((System.Int16) 0);
		}

		#pragma warning restore

		
		public virtual object __getDeepCopy(IGlobalContext GlobalContext)
		{
			__GlobalContext InternalContext = ((__GlobalContext) GlobalContext);
			
			global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Iec TempItano = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Iec(GlobalContext);
			
			TempItano.__MOVE(this, GlobalContext);
			
			return TempItano;
		}
		
		public virtual void __MOVE(Object obj, IGlobalContext GlobalContext)
		{
			global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Iec _ResultObject = (global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Iec) obj;
			
			this.crg = _ResultObject.crg;
			
			this.cms = ((System.Int32) (_ResultObject.cms));
			this.cmt = ((System.Int32) (_ResultObject.cmt));
			this.cmu = ((System.Int32) (_ResultObject.cmu));
			this.cmv = ((System.Int32) (_ResultObject.cmv));
			this.cmw = ((System.Int32) (_ResultObject.cmw));
			this.cmx = ((System.Int32) (_ResultObject.cmx));
			this.ied = (_ResultObject.ied);
			this.iee = (_ResultObject.iee);
		}

		
		/// <summary>
		/// Rolling checksum: each field is rotated right by 1 bit within 32 bits and added, then
		/// the running sum is rotated right by 3 bits. Because of this, field order matters, and a
		/// new field has to be added here or its changes will not trigger a repaint.
		/// </summary>
		public virtual System.Int64 __checksum()
		{
			System.Int64 _ResultObject = default(System.Int64);
			
			// The two constants keep the true and false states of crg from both adding 0.
			_ResultObject += __Rotate.ror( (System.Int64) (this.crg ? 65552 : 131840), 1, 32);
			_ResultObject = __Rotate.ror( _ResultObject, 3, 32);
			_ResultObject += __Rotate.ror( (System.Int64) this.cms, 1, 32);
			_ResultObject = __Rotate.ror( _ResultObject, 3, 32);
			_ResultObject += __Rotate.ror( (System.Int64) this.cmt, 1, 32);
			_ResultObject = __Rotate.ror( _ResultObject, 3, 32);
			_ResultObject += __Rotate.ror( (System.Int64) this.cmu, 1, 32);
			_ResultObject = __Rotate.ror( _ResultObject, 3, 32);
			_ResultObject += __Rotate.ror( (System.Int64) this.cmv, 1, 32);
			_ResultObject = __Rotate.ror( _ResultObject, 3, 32);
			_ResultObject += __Rotate.ror( (System.Int64) this.cmw, 1, 32);
			_ResultObject = __Rotate.ror( _ResultObject, 3, 32);
			_ResultObject += __Rotate.ror( (System.Int64) this.cmx, 1, 32);
			_ResultObject = __Rotate.ror( _ResultObject, 3, 32);
			_ResultObject += __Rotate.ror( (System.Int64) this.ied, 1, 32);
			_ResultObject = __Rotate.ror( _ResultObject, 3, 32);
			_ResultObject += __Rotate.ror( (System.Int64) this.iee, 1, 32);
			_ResultObject = __Rotate.ror( _ResultObject, 3, 32);
			return _ResultObject;
			
		}
		
		
		public virtual System.Boolean arm(System.Boolean initRetains, System.Boolean inCopyCode, IGlobalContext GlobalContext)
		{
			this.__init(GlobalContext);
			
			System.Boolean _ResultObject = default(System.Boolean);
			
			return _ResultObject;
			
		}

		
		
		public virtual void alb(IGlobalContext GlobalContext)
		{
		}

		
		public virtual System.Int64 cs(IGlobalContext GlobalContext)
		{
			return this.__checksum();
		}

		
	}


	/// <summary>
	/// Works out the region and size of a scrolled frame. bym and byn lock the horizontal or
	/// vertical axis. bye and ahb are fixed sizes, where -1 means the size is derived.
	/// </summary>
	public class Iey
	{
		public global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Cii iez;
		public System.Boolean bym;
		public System.Boolean byn;
		public System.Int16 bye;
		public System.Int16 ahb;
		public System.Int16 cfb;
		public System.Int16 cfc;



		public Iey(IGlobalContext GlobalContext)
		{
			__GlobalContext InternalContext = ((__GlobalContext) GlobalContext);
			this.arm(false, false, GlobalContext);
		}
		
		public virtual void __init(IGlobalContext GlobalContext)
		{
			__GlobalContext InternalContext = ((__GlobalContext) GlobalContext);
			
			this.iez = ((global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Cii)(default(global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Cii)));
			this.bym = ((System.Boolean) false);
			this.byn = ((System.Boolean) false);
			this.bye = ((System.Int16) 0);
			this.ahb = ((System.Int16) 0);
			this.cfb = ((System.Int16) 0);
			this.cfc = ((System.Int16) 0);
		}

		#pragma warning restore

		
		public virtual object __getDeepCopy(IGlobalContext GlobalContext)
		{
			__GlobalContext InternalContext = ((__GlobalContext) GlobalContext);
			
			global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Iey TempItano = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Iey(GlobalContext);
			
			TempItano.__MOVE(this, GlobalContext);
			
			return TempItano;
		}
		
		public virtual void __MOVE(Object obj, IGlobalContext GlobalContext)
		{
			global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Iey _ResultObject = (global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Iey) obj;
			
			this.iez = _ResultObject.iez;
			this.bym = _ResultObject.bym;
			this.byn = _ResultObject.byn;
			this.bye = (_ResultObject.bye);
			this.ahb = (_ResultObject.ahb);
			this.cfb = (_ResultObject.cfb);
			this.cfc = (_ResultObject.cfc);
		}

		
		
		public virtual System.Boolean arm(System.Boolean initRetains, System.Boolean inCopyCode, IGlobalContext GlobalContext)
		{
			this.__init(GlobalContext);
			
			System.Boolean _ResultObject = default(System.Boolean);
			
			return _ResultObject;
			
		}

		
		
		public virtual void alb(IGlobalContext GlobalContext)
		{
		}

		

		/// <summary>
		/// This does nothing when handle is -1. The reset of handle at the end changes only the
		/// local copy, not the caller's value.
		/// </summary>
		public virtual void ifa(System.Int16 handle, System.Int32 x, System.Int32 y, global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 ClientData, global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle bounds, global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle result, IGlobalContext GlobalContext)
		{
			if ( handle != -1 )
			{
				ClientData.PaintBuffer.byf(handle, GlobalContext);
				ClientData.cdc.dta(handle, GlobalContext);
				
				global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle firstBounds = bounds;
				
				global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle firstRect = this.ifb(x, y, firstBounds, GlobalContext);
				global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle secondBounds = bounds;
				
				global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle secondRect = this.ifb(x, y, secondBounds, GlobalContext);
				result.__MOVE(secondRect, GlobalContext);
				handle = ((System.Int16) (-1));
			}
		}

		

		/// <summary>
		/// A locked axis keeps the start coordinate at the default of a new Fe instead of x or y. A
		/// non-negative fixed size sets the end to start plus that size. Otherwise the end is taken
		/// from bounds.
		/// </summary>
		public virtual global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle ifb(System.Int32 x, System.Int32 y, global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle bounds, IGlobalContext GlobalContext)
		{
			global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle _ResultObject = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
			
			if ( ! this.bym )
			{
				_ResultObject.TopLeft.X = __ConversionFunctions.DINT_TO_INT( x );
			}
			
			if ( ! this.byn )
			{
				_ResultObject.TopLeft.Y = __ConversionFunctions.DINT_TO_INT( y );
			}
			
			if ( this.bye > -1 )
			{
				_ResultObject.BottomRight.X = (short)( _ResultObject.TopLeft.X + this.bye );
			}
			else
			{
				_ResultObject.BottomRight.X = bounds.BottomRight.X;
			}
			
			if ( this.ahb > -1 )
			{
				_ResultObject.BottomRight.Y = (short)( _ResultObject.TopLeft.Y + this.ahb );
			}
			else
			{
				_ResultObject.BottomRight.Y = bounds.BottomRight.Y;
			}
			
			return _ResultObject;
			
		}

		

		public virtual global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint ife(global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 ClientData, global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle bounds, IGlobalContext GlobalContext)
		{
			global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint _ResultObject = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
			
			global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle scaledBounds = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
			global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle clipBounds = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
			
			scaledBounds = ClientData.GlobalData.ahg.sw(bounds, GlobalContext);
			
			if ( ClientData.GlobalData.ahg.qf.dxa(clipBounds, GlobalContext) )
			{
				// The offset of the clip start inside the scaled bounds, with 0 as the lower
				// limit. It is left at 0 when dxa returns false.
				_ResultObject.X = Math.Max( (short) 0, (short)( clipBounds.TopLeft.X - scaledBounds.TopLeft.X ) );
				_ResultObject.Y = Math.Max( (short) 0, (short)( clipBounds.TopLeft.Y - scaledBounds.TopLeft.Y ) );
			}
			

			return _ResultObject;
			
		}

		

		public virtual System.Int16 ifl(global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 ClientData, global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle bounds, global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint offset, global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Htj horizontalValue, global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Htj verticalValue, global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint scrollPosition, global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint size, global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle result, IGlobalContext GlobalContext)
		{
			__GlobalContext InternalContext = ((__GlobalContext) GlobalContext);
			
			System.Int16 _ResultObject = default(System.Int16);
			
			System.Int16 handle = ((System.Int16) 0);
			
			global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle scaledBounds = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
			global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle referenceBounds = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
			
			global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint clipOffset = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
			global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint areaSize = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
			global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint boundsSize = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
			global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint margin = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);

			// dsz returning -1 means there is no handle. In that case result, scrollPosition and
			// size are left unchanged and -1 is returned.
			handle = ClientData.cdc.dsz(GlobalContext);
			if ( handle != -1 )
			{
				// The +1 makes both ends count, since these are inclusive pixel ranges. An area
				// from 0 to 799 is 800 wide.
				areaSize.X = (short)( ClientData.ago.vo.vf - ClientData.ago.vn.vf + 1 );
				areaSize.Y = (short)( ClientData.ago.vo.vg - ClientData.ago.vn.vg + 1 );
				scaledBounds = ClientData.GlobalData.ahg.sw(bounds, GlobalContext);
				boundsSize.X = (short)( scaledBounds.BottomRight.X - scaledBounds.TopLeft.X + 1 );
				boundsSize.Y = (short)( scaledBounds.BottomRight.Y - scaledBounds.TopLeft.Y + 1 );
				// The margin is Ct.cho times the bounds size. For example, 0.5 times 200 gives
				// 100.
				margin.X = __ConversionFunctions.REAL_TO_INT((System.Single)(InternalContext.Visuelembase.Ct.cho * boundsSize.X));
				margin.Y = __ConversionFunctions.REAL_TO_INT((System.Single)(InternalContext.Visuelembase.Ct.cho * boundsSize.Y));

				if ( InternalContext.Visuelembase.Ct.chq )
				{
					// When Ct.chq is set, only the end of referenceBounds is set, to the area
					// size, and its start keeps the default of a new Fe.
					referenceBounds.BottomRight = (global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)areaSize.__getDeepCopy(GlobalContext);
				}
				else
				{
					referenceBounds = (global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)scaledBounds.__getDeepCopy(GlobalContext);
				}

				global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 clientDataArg = ClientData;
				global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle boundsArg = bounds;
				global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint clipResult = this.ife(clientDataArg, boundsArg, GlobalContext);
				clipOffset = clipResult;
				if ( ! this.bym )
				{
					// The start of the visible region is the scroll value minus the reference end,
					// adjusted by offset and margin, with 0 as the lower limit. Example: value
					// 900, reference end 800, offset 0, margin 100 gives 0.
					result.TopLeft.X = Math.Max( (short) 0, (short)( ClientData.GlobalData.ahg.auv( __ConversionFunctions.DINT_TO_INT(horizontalValue.hub(GlobalContext)), GlobalContext ) - ( referenceBounds.BottomRight.X - offset.X + margin.X ) ) );
					scrollPosition.X = (short)( ClientData.GlobalData.ahg.auv( __ConversionFunctions.DINT_TO_INT(horizontalValue.hub(GlobalContext)), GlobalContext ) - result.TopLeft.X + clipOffset.X - this.cfb );
				}
				else
				{
					result.TopLeft.X = (short) 0;
					scrollPosition.X = (short)( -this.cfb );
				}
				
				if ( this.bye == -1 )
				{
					// The derived width is the smaller of the bounds plus range size and the space
					// left past the offset plus margin. This width is added to the scroll
					// position.
					size.X = (short)( scrollPosition.X + Math.Min( (short)( boundsSize.X + ClientData.GlobalData.ahg.auv( __ConversionFunctions.DINT_TO_INT(horizontalValue.htz(GlobalContext)), GlobalContext ) ), (short)( offset.X - referenceBounds.TopLeft.X + boundsSize.X + margin.X ) ) );
				}
				else
				{
					size.X = this.bye;
				}
				
				if ( ! this.byn )
				{
					result.TopLeft.Y = Math.Max( (short) 0, (short)( ClientData.GlobalData.ahg.auu( __ConversionFunctions.DINT_TO_INT(verticalValue.hub(GlobalContext)), GlobalContext ) - ( referenceBounds.BottomRight.Y - offset.Y + margin.Y ) ) );
					scrollPosition.Y = (short)( ClientData.GlobalData.ahg.auu( __ConversionFunctions.DINT_TO_INT(verticalValue.hub(GlobalContext)), GlobalContext ) - result.TopLeft.Y + clipOffset.Y - this.cfc );
				}
				else
				{
					result.TopLeft.Y = (short) 0;
					scrollPosition.Y = (short)( -this.cfc );
				}

				if ( this.ahb == -1 )
				{
					size.Y = (short)( scrollPosition.Y + Math.Min( (short)( boundsSize.Y + ClientData.GlobalData.ahg.auu( __ConversionFunctions.DINT_TO_INT(verticalValue.htz(GlobalContext)), GlobalContext ) ), (short)( offset.Y - referenceBounds.TopLeft.Y + boundsSize.Y + margin.Y ) ) );
				}
				else
				{
					size.Y = this.ahb;
				}

				// The end is computed in unscaled units first. Both corners are then converted
				// with cgg, and byc receives the size before conversion.
				result.BottomRight.X = (short)( result.TopLeft.X + size.X );
				result.BottomRight.Y = (short)( result.TopLeft.Y + size.Y );
				result.TopLeft = ClientData.GlobalData.ahg.cgg(result.TopLeft, GlobalContext);
				result.BottomRight = ClientData.GlobalData.ahg.cgg(result.BottomRight, GlobalContext);
				ClientData.PaintBuffer.byc(handle, size.X, size.Y, 1, GlobalContext);
			}
			
			_ResultObject = handle;
			
			return _ResultObject;
		}

		
	}


	public class Iis
	{
		public global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString dmz;
		public System.Int64 dov;



		public Iis(IGlobalContext GlobalContext)
		{
			__GlobalContext InternalContext = ((__GlobalContext) GlobalContext);
			this.arm(false, false, GlobalContext);
		}
		
		public virtual void __init(IGlobalContext GlobalContext)
		{
			__GlobalContext InternalContext = ((__GlobalContext) GlobalContext);
			
			this.dmz = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
			this.dov = ((System.Int64) 0);
		}

		#pragma warning restore

		
		public virtual object __getDeepCopy(IGlobalContext GlobalContext)
		{
			__GlobalContext InternalContext = ((__GlobalContext) GlobalContext);
			
			global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Iis TempItano = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Iis(GlobalContext);
			
			TempItano.__MOVE(this, GlobalContext);
			
			return TempItano;
		}
		
		public virtual void __MOVE(Object obj, IGlobalContext GlobalContext)
		{
			global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Iis _ResultObject = (global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Iis) obj;
			
			this.dmz.__MOVE(_ResultObject.dmz);
			this.dov = ((System.Int64) (_ResultObject.dov));
		}

		
		
		public virtual System.Boolean arm(System.Boolean initRetains, System.Boolean inCopyCode, IGlobalContext GlobalContext)
		{
			this.__init(GlobalContext);
			
			System.Boolean _ResultObject = default(System.Boolean);
			
			return _ResultObject;
			
		}

		
	}

	public class Kgi
	{
        public const System.Int16 cmq = ((System.Int16) 0);

		public const System.Int16 Kgj = ((System.Int16) 1);
	}

}
