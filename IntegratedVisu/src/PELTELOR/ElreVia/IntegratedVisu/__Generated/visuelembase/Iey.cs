/*
 * Computes the source rectangle, scroll position and size of a buffered visual element, and
 * manages the timer and paint-buffer handle behind it. ifl allocates a timer handle, derives those
 * values from the client data, two value providers and this element's fields, and then creates a
 * paint buffer of that size on the same handle. ifa later releases the buffer and the timer for
 * that handle and builds a rectangle through ifb. The fields bym and byn lock an axis, bye and ahb
 * fix a width or height, and cfb and cfc shift the scroll position; __init resets them and __MOVE
 * copies them for __getDeepCopy.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase {
	using System;
	using PELTELOR.ElreVia.ConvertedIECCode;
	using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
	using System.Windows.Forms;
	using __GlobalContext = global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext;
	public class Iey
	{
		/// <summary>
		/// Only reset and copied in the shown code; __MOVE assigns it as is instead of passing it
		/// through __getDeepCopy.
		/// </summary>
		public global::PELTELOR.ElreVia.IntegratedVisu.__Generated.mnvisuelem.Cii iez;
		/// <summary>
		/// When true, the X axis is locked: ifb keeps the constructed TopLeft.X instead of x, and
		/// ifl pins TopLeft.X to 0 with a scroll position of -cfb. byn does the same for Y.
		/// </summary>
		public System.Boolean bym;
		public System.Boolean byn;
		/// <summary>
		/// Fixed width added to TopLeft.X. With -1, ifb takes the right edge from bounds and ifl
		/// derives the width from the value providers. ahb plays the same role for height.
		/// </summary>
		public System.Int16 bye;
		public System.Int16 ahb;
		/// <summary>
		/// Subtracted from the horizontal scroll position in ifl (cfc does this vertically), so a
		/// value of 5 lowers scrollPosition.X by 5.
		/// </summary>
		public System.Int16 cfb;
		public System.Int16 cfc;



		/// <summary>
		/// Goes through arm and therefore __init, so a new instance starts with every field at its
		/// reset value.
		/// </summary>
		public Iey(IGlobalContext GlobalContext)
		{
			__GlobalContext InternalContext = ((__GlobalContext) GlobalContext);
			this.arm(false, false, GlobalContext);
		}
		
		public virtual void __init(IGlobalContext GlobalContext)
		{
			__GlobalContext InternalContext = ((__GlobalContext) GlobalContext);
			
			this.iez = ((global::PELTELOR.ElreVia.IntegratedVisu.__Generated.mnvisuelem.Cii)(default(global::PELTELOR.ElreVia.IntegratedVisu.__Generated.mnvisuelem.Cii)));
			this.bym = ((System.Boolean) false);
			this.byn = ((System.Boolean) false);
			this.bye = ((System.Int16) 0);
			this.ahb = ((System.Int16) 0);
			this.cfb = ((System.Int16) 0);
			this.cfc = ((System.Int16) 0);
		}

		#pragma warning restore

		
		/// <summary>
		/// Builds a fresh instance, which already runs __init, and then overwrites every field from
		/// this one through __MOVE.
		/// </summary>
		public virtual object __getDeepCopy(IGlobalContext GlobalContext)
		{
			__GlobalContext InternalContext = ((__GlobalContext) GlobalContext);
			
			global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Iey TempItano = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Iey(GlobalContext);
			
			TempItano.__MOVE(this, GlobalContext);
			
			return TempItano;
		}
		
		/// <summary>
		/// The cast throws InvalidCastException when obj is not an Iey.
		/// </summary>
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

		
		
		/// <summary>
		/// Both flags are ignored; the method only resets the fields and always returns false.
		/// </summary>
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
		/// Pairs with ifl: for a handle other than -1 it releases the paint buffer and the timer
		/// slot and writes into result the rectangle ifb builds from x, y and bounds. A handle of
		/// -1 does nothing and leaves result unchanged.
		/// </summary>
		public virtual void ifa(System.Int16 handle, System.Int32 x, System.Int32 y, global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 ClientData, global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle bounds, global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle result, IGlobalContext GlobalContext)
		{
			if ( handle != -1 )
			{
				// The buffer is released before the timer slot, the reverse of ifl, which
				// allocates the timer first and creates the buffer last.
				ClientData.PaintBuffer.ReleaseBuffer(handle, GlobalContext);
				ClientData.Timer.Release(handle, GlobalContext);
				
				global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle firstBounds = bounds;
				
				global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle firstRect = this.ifb(x, y, firstBounds, GlobalContext);
				global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle secondBounds = bounds;
				
				global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle secondRect = this.ifb(x, y, secondBounds, GlobalContext);
				result.__MOVE(secondRect, GlobalContext);
				handle = ((System.Int16) (-1));
			}
		}

		

		/// <summary>
		/// Builds a new rectangle with its top-left taken from x and y, narrowed to 16 bits, on
		/// unlocked axes. The bottom-right is either top-left plus the fixed size or the edge of
		/// bounds. Example: x = 10 and bye = 50 give BottomRight.X = 60; with bye = -1 it copies
		/// bounds.BottomRight.X.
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

		

		/// <summary>
		/// Returns how far the clip area's top-left lies inside the cloned bounds, clamped to 0 per
		/// axis. Example: a clip TopLeft.X of 120 and a bounds TopLeft.X of 100 give X = 20, and a
		/// clip starting left of the bounds gives 0. When dxa returns false, the point keeps its
		/// constructed values.
		/// </summary>
		public virtual global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint ife(global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 ClientData, global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle bounds, IGlobalContext GlobalContext)
		{
			global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint _ResultObject = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
			
			global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle scaledBounds = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
			global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle clipBounds = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
			
			scaledBounds = ClientData.GlobalData.ChartMath.CloneBounds(bounds, GlobalContext);
			
			// clipBounds is passed to dxa and read only after it returns true.
			if ( ClientData.GlobalData.ChartMath.qf.dxa(clipBounds, GlobalContext) )
			{
				_ResultObject.X = Math.Max( (short) 0, (short)( clipBounds.TopLeft.X - scaledBounds.TopLeft.X ) );
				_ResultObject.Y = Math.Max( (short) 0, (short)( clipBounds.TopLeft.Y - scaledBounds.TopLeft.Y ) );
			}
			

			return _ResultObject;
			
		}

		

		/// <summary>
		/// Allocates a timer handle. On success it computes the source rectangle in result, the
		/// scroll position and the buffer size, and then creates a paint buffer of that size on the
		/// handle. It returns the handle, or -1 with result, scrollPosition and size left untouched
		/// when allocation fails; the caller passes the handle to ifa to release it.
		/// </summary>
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

			handle = ClientData.Timer.Allocate(GlobalContext);
			if ( handle != -1 )
			{
				// Sizes are inclusive: a PrimaryStore running from 0 to 799 gives areaSize.X =
				// 800.
				areaSize.X = (short)( ClientData.PrimaryStore.BottomRight.X - ClientData.PrimaryStore.TopLeft.X + 1 );
				areaSize.Y = (short)( ClientData.PrimaryStore.BottomRight.Y - ClientData.PrimaryStore.TopLeft.Y + 1 );
				scaledBounds = ClientData.GlobalData.ChartMath.CloneBounds(bounds, GlobalContext);
				boundsSize.X = (short)( scaledBounds.BottomRight.X - scaledBounds.TopLeft.X + 1 );
				boundsSize.Y = (short)( scaledBounds.BottomRight.Y - scaledBounds.TopLeft.Y + 1 );
				// The margin is Gain times the bounds size, converted by REAL_TO_INT; for example,
				// a Gain of 0.5 and a width of 200 give 100.
				margin.X = __ConversionFunctions.REAL_TO_INT((System.Single)(InternalContext.Visuelembase.Commands.Gain * boundsSize.X));
				margin.Y = __ConversionFunctions.REAL_TO_INT((System.Single)(InternalContext.Visuelembase.Commands.Gain * boundsSize.Y));

				// When IsEnabled is set, only BottomRight is assigned (from areaSize), so
				// referenceBounds.TopLeft keeps its constructed values; otherwise the whole cloned
				// bounds are copied.
				if ( InternalContext.Visuelembase.Commands.IsEnabled )
				{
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
					// The window starts at the forward index of hub's value minus the reference
					// right edge adjusted by offset and margin, and never below 0. Example: index
					// 500, right edge 300, offset 0 and margin 100 give 100 and a scroll position
					// of 400 + clipOffset.X - cfb. Index 300 clamps to 0, and the scroll position
					// becomes 300 plus the same terms.
					result.TopLeft.X = Math.Max( (short) 0, (short)( ClientData.GlobalData.ChartMath.ForwardIndex( __ConversionFunctions.DINT_TO_INT(horizontalValue.hub(GlobalContext)), GlobalContext ) - ( referenceBounds.BottomRight.X - offset.X + margin.X ) ) );
					scrollPosition.X = (short)( ClientData.GlobalData.ChartMath.ForwardIndex( __ConversionFunctions.DINT_TO_INT(horizontalValue.hub(GlobalContext)), GlobalContext ) - result.TopLeft.X + clipOffset.X - this.cfb );
				}
				else
				{
					result.TopLeft.X = (short) 0;
					scrollPosition.X = (short)( -this.cfb );
				}
				
				// The derived width is the scroll position plus the smaller of two values: the
				// bounds width plus the forward index of htz's value, or the room from the
				// reference left edge to offset plus the width and the margin.
				if ( this.bye == -1 )
				{
					size.X = (short)( scrollPosition.X + Math.Min( (short)( boundsSize.X + ClientData.GlobalData.ChartMath.ForwardIndex( __ConversionFunctions.DINT_TO_INT(horizontalValue.htz(GlobalContext)), GlobalContext ) ), (short)( offset.X - referenceBounds.TopLeft.X + boundsSize.X + margin.X ) ) );
				}
				else
				{
					size.X = this.bye;
				}
				
				// The vertical axis repeats the horizontal steps but maps values with ForwardCount
				// instead of ForwardIndex.
				if ( ! this.byn )
				{
					result.TopLeft.Y = Math.Max( (short) 0, (short)( ClientData.GlobalData.ChartMath.ForwardCount( __ConversionFunctions.DINT_TO_INT(verticalValue.hub(GlobalContext)), GlobalContext ) - ( referenceBounds.BottomRight.Y - offset.Y + margin.Y ) ) );
					scrollPosition.Y = (short)( ClientData.GlobalData.ChartMath.ForwardCount( __ConversionFunctions.DINT_TO_INT(verticalValue.hub(GlobalContext)), GlobalContext ) - result.TopLeft.Y + clipOffset.Y - this.cfc );
				}
				else
				{
					result.TopLeft.Y = (short) 0;
					scrollPosition.Y = (short)( -this.cfc );
				}

				if ( this.ahb == -1 )
				{
					size.Y = (short)( scrollPosition.Y + Math.Min( (short)( boundsSize.Y + ClientData.GlobalData.ChartMath.ForwardCount( __ConversionFunctions.DINT_TO_INT(verticalValue.htz(GlobalContext)), GlobalContext ) ), (short)( offset.Y - referenceBounds.TopLeft.Y + boundsSize.Y + margin.Y ) ) );
				}
				else
				{
					size.Y = this.ahb;
				}

				// The end is computed in unscaled units first. Both corners are then converted
				// with cgg, and CreateBuffer receives the size before conversion.
				result.BottomRight.X = (short)( result.TopLeft.X + size.X );
				result.BottomRight.Y = (short)( result.TopLeft.Y + size.Y );
				result.TopLeft = ClientData.GlobalData.ChartMath.ResolveVisuHandle(result.TopLeft, GlobalContext);
				result.BottomRight = ClientData.GlobalData.ChartMath.ResolveVisuHandle(result.BottomRight, GlobalContext);
				// The buffer is created only on the success path, pairing it with the timer handle
				// that ifa later releases together with it.
				ClientData.PaintBuffer.CreateBuffer(handle, size.X, size.Y, 1, GlobalContext);
			}
			
			_ResultObject = handle;
			
			return _ResultObject;
		}

		
	}
}
