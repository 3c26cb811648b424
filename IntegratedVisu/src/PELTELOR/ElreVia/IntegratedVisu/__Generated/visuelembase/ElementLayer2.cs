/*
 * Keeps one paintable layer's state: its level, index and screen offset, the client data and its
 * registration handle, the bounds and checksum in Data, and a Region rectangle. Setters and
 * getters read or write these fields, Initialize and SetClientData manage the client-data handle,
 * and ResolveHandle and GetResolvedHandle store and return copies of Region. Paint turns Data's
 * bounds into screen coordinates through the client's ChartMath, optionally relative to the clip
 * rectangle from GetBounds, and passes them with the layer index to the PaintBuffer's cvi call.
 * Paint and GetBounds dereference ClientData, so SetClientData must come first.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase {
/* END_TYPE*/
	
	public class ElementLayer2 : IPaintable, IHandleResolver
	{		public short Level;
		public short Index;
		public short OffsetX;
		public short OffsetY;
		public ClientData2 ClientData;
		/// <summary>
		/// A value of -1 means no client data is registered. Initialize moves it to 0, and
		/// SetClientData resets Data's bounds only when it is not -1.
		/// </summary>
		public int ClientDataHandle;
		/// <summary>
		/// Copies made by __MOVE share this object by reference, unlike Region, which is
		/// deep-copied.
		/// </summary>
		public ElementState5 Data;
		/// <summary>
		/// Read by IsResolved and set by SetResolved; when it is true, Paint makes the source
		/// position relative to the top-left from GetBounds.
		/// </summary>
		public bool IsDirty;
		/// <summary>
		/// Only GetTimestamp reads this field, and within this class only __init and __MOVE set it.
		/// </summary>
		public long Timestamp;
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle Region;
		public ElementLayer2(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __globalContext=(__GlobalContext)GlobalContext ;
			// Reset only calls __init, so each new layer starts with handle -1, a fresh
			// ElementState5 and a fresh Region.
			Reset(false,false,GlobalContext);
		}
		public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __globalContext=(__GlobalContext)GlobalContext ;
			
			Level=((short)0);
			Index=((short)0);
			OffsetX=((short)0);
			OffsetY=((short)0);
			ClientData=null;
			ClientDataHandle=((int)-1);
			Data=new ElementState5(GlobalContext);
			IsDirty=false;
			Timestamp=((long)0);
			Region=new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
		}
		public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __globalContext=(__GlobalContext)GlobalContext ;
			ElementLayer2 __deepCopy=new ElementLayer2(GlobalContext);
			__deepCopy.__MOVE(this,GlobalContext);
			return __deepCopy;
		}
		public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			ElementLayer2 __source=(ElementLayer2)obj;
			
			Level=((short)__source.Level);
			Index=((short)__source.Index);
			OffsetX=((short)__source.OffsetX);
			OffsetY=((short)__source.OffsetY);
			ClientData=__source.ClientData;
			ClientDataHandle=((int)__source.ClientDataHandle);
			Data=__source.Data;
			IsDirty=__source.IsDirty;
			Timestamp=((long)__source.Timestamp);
			// Region is deep-copied so the two layers can change their rectangles independently.
			Region=(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)__source.Region.__getDeepCopy(GlobalContext);
		}
		
		public virtual bool Reset(bool initRetains,bool inCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__init(GlobalContext);
			
			/* Init body for FB 'ElementLayer2' */
			bool ElementLayer2=false;
			
			return ElementLayer2;
		}
		public virtual short GetPositionX(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			short GetPositionX=((short)0);
			short @value=((short)0);
			@value=((short)Data.Bounds.X);
			GetPositionX=((short)@value);
			return GetPositionX;
		}
		public virtual short GetSourceY(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			short GetSourceY=((short)0);
			short @value=((short)0);
			@value=((short)Data.Bounds.TopOffset);
			GetSourceY=((short)@value);
			return GetSourceY;
		}
		public virtual long ComputeChecksum(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			// Always returns 0, so Paint's check reduces to Data.Checksum != 0.
			long ComputeChecksum=((long)0);
			return ComputeChecksum;
		}
		public virtual bool SetOffsetY(short offsetY, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			bool SetOffsetY=false;
			OffsetY=((short)offsetY);
			return SetOffsetY;
		}
		public virtual bool SetLevel(short level, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			bool SetLevel=false;
			Level=((short)level);
			return SetLevel;
		}
		public virtual bool SetSourceX(short sourceX, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			bool SetSourceX=false;
			Data.Bounds.LeftOffset=((short)sourceX);
			return SetSourceX;
		}
		public virtual short GetLevel(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			short GetLevel=((short)0);
			short @value=((short)0);
			@value=((short)Level);
			GetLevel=((short)@value);
			return GetLevel;
		}
		public virtual void Paint(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			/* VAR */
			long @value=0L;
			short screenLeft=((short)0);
			short screenTop=((short)0);
			short outerSourceLeft=((short)0);
			short outerSourceTop=((short)0);
			global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle clipRect=new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
			/* END_VAR */
			
			@value=(ComputeChecksum(GlobalContext) & 4294967295L);
			// Paints only when the stored checksum differs from the computed one masked to 32
			// bits. Because ComputeChecksum gives 0, a layer with Checksum 5 paints once, stores 0
			// below and is skipped on later calls until the checksum changes again.
			if(Data.Checksum != @value)
			{
				screenLeft=((short)Data.Bounds.LeftOffset);
				// A left offset of -1 passes to cvi unchanged. Any other value is mapped through
				// ForwardIndex and then shifted by OffsetX; for example, a mapped 40 with OffsetX
				// 10 gives 50.
				if(screenLeft != ((short)-1))
				{
					screenLeft=((short)ClientData.GlobalData.ChartMath.ForwardIndex(screenLeft, GlobalContext));
					screenLeft=((short)(screenLeft + OffsetX));
				}
				screenTop=((short)Data.Bounds.TopOffset);
				// The top offset follows the same rule, using ForwardCount and OffsetY.
				if(screenTop != ((short)-1))
				{
					screenTop=((short)ClientData.GlobalData.ChartMath.ForwardCount(screenTop, GlobalContext));
					screenTop=((short)(screenTop + OffsetY));
				}
				// The checksum is stored before cvi is called, so the next Paint sees a matching
				// value.
				Data.Checksum=(@value & 4294967295L);
				// The outer source position is always mapped from Bounds.X and Bounds.Y, with no
				// -1 check.
				outerSourceLeft=((short)ClientData.GlobalData.ChartMath.ForwardIndex(Data.Bounds.X, GlobalContext));
				outerSourceTop=((short)ClientData.GlobalData.ChartMath.ForwardCount(Data.Bounds.Y, GlobalContext));
				// When the layer is resolved, the source position becomes relative to Region's
				// absolute top-left from GetBounds; for example, a mapped 120 with a top-left of
				// 100 gives 20. Otherwise clipRect stays the freshly constructed rectangle.
				if(IsResolved(GlobalContext))
				{
					clipRect=(GetBounds(GlobalContext));
					outerSourceLeft=((short)(outerSourceLeft-clipRect.TopLeft.X ));
					outerSourceTop=((short)(outerSourceTop-clipRect.TopLeft.Y ));
				}
				// Width and height are the corner differences; for example, TopLeft (100,50) and
				// BottomRight (300,150) give 200 by 100. The short casts wrap if a difference
				// exceeds 32767.
				ClientData.PaintBuffer.cvi(outerSourceLeft,outerSourceTop,screenLeft,screenTop,Data.Bounds.IsFixedHeight,Data.Bounds.IsVisible,Index,clipRect.TopLeft.X ,clipRect.TopLeft.Y ,((short)(clipRect.BottomRight.X - clipRect.TopLeft.X)),((short)(clipRect.BottomRight.Y - clipRect.TopLeft.Y)), GlobalContext);
			}
		}
		
		public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle GetBounds(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{/* VAR */
			__GlobalContext __globalContext=(__GlobalContext)GlobalContext ;
			
			global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle rectAbs=new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
			// RectToRegion converts Region to corner points and the client's GetRegionOffset
			// shifts them. The two corners are then picked by the Constants2 indices and
			// deep-copied, so the result shares no points with the corner list.
			ChildSlots corners=new ChildSlots(GlobalContext);
			/* END_VAR */
			
			corners=(ChildSlots) __globalContext.Visuelembase.RectToRegion(Region, GlobalContext);
			corners=(ChildSlots) ClientData.GlobalData.ChartMath.GetRegionOffset(corners, GlobalContext);
			rectAbs.BottomRight=(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint) corners.Items[__globalContext.Visuelembase.Constants2.CornerBottomRight].__getDeepCopy(GlobalContext);
			rectAbs.TopLeft=(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint) corners.Items[__globalContext.Visuelembase.Constants2.CornerTopLeft].__getDeepCopy(GlobalContext);
			return rectAbs;
		}
		public virtual short GetSourceX(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			short GetSourceX=((short)0);
			short @value=((short)0);
			@value=((short)Data.Bounds.LeftOffset);
			GetSourceX=((short)@value);
			return GetSourceX;
		}
		public virtual short GetOffsetX(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			short GetOffsetX=((short)0);
			short @value=((short)0);
			@value=((short)OffsetX);
			GetOffsetX=((short)@value);
			return GetOffsetX;
		}
		public virtual bool SetClientData(ClientData2 clientData, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{/* VAR */
			__GlobalContext __globalContext=(__GlobalContext)GlobalContext ;
			/* END_VAR */
			
			bool SetClientData=false;
			// The reference is stored even while the handle is -1, so Paint and GetBounds can use
			// it either way.
			ClientData=clientData;
			// A handle of -1 means no client data is registered, and the ResetState call is skipped.
			if(ClientDataHandle != ((int)-1))
			{
				// Constants2.NullObject is compared by reference as a sentinel, and ResetState runs only when Data is not
				// the sentinel and IsFixedWidth is not set.
				if((Data != __globalContext.Visuelembase.Constants2.NullObject && !Data.Bounds.IsFixedWidth))
				{
					Data.Bounds.ResetState(true, false,GlobalContext);
				}
			}
			return SetClientData;
		}
		
		public virtual void Tick(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
		}
		
		public virtual bool IsVisible(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			bool IsVisible=false;
			bool @value=false;
			@value=((bool)Data.Bounds.IsVisible);
			IsVisible=((bool)@value);
			return IsVisible;
		}
		public virtual bool __setInitialized(bool initialized, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			bool __setInitialized=false;
			// Writes Data.IsDirty, which IsPaintPending reads. Clearing it also zeroes
			// Data.Checksum, and since ComputeChecksum gives 0, Paint then skips the layer.
			Data.IsDirty=((bool)initialized);
			if(!initialized)
			{
				Data.Checksum=((long)0);
			}
			return __setInitialized;
		}
		
		public virtual bool SetResolved(bool resolved, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			bool SetResolved=false;
			// Writes the layer's own IsDirty field, not Data.IsDirty. IsResolved reads this field,
			// and Paint uses it to choose relative coordinates.
			IsDirty=((bool)resolved);
			return SetResolved;
		}
		public virtual bool IsResolved(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			bool IsResolved=false;
			bool @value=false;
			@value=((bool)IsDirty);
			IsResolved=((bool)@value);
			return IsResolved;
		}
		public virtual bool SetOffsetX(short offsetX, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			bool SetOffsetX=false;
			OffsetX=((short)offsetX);
			return SetOffsetX;
		}
		public virtual bool SetSourceY(short sourceY, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			bool SetSourceY=false;
			// Source X and Y are stored in Data.Bounds.LeftOffset and TopOffset, the values Paint
			// maps to screen coordinates; a value of -1 leaves that coordinate unmapped.
			Data.Bounds.TopOffset=((short)sourceY);
			return SetSourceY;
		}
		public virtual long GetTimestamp(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			long GetTimestamp=((long)0);
			GetTimestamp=((long)Timestamp);
			return GetTimestamp;
		}
		
		public virtual bool Initialize(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{/* VAR */
			__GlobalContext __globalContext=(__GlobalContext)GlobalContext ;
			/* END_VAR */
			
			bool Initialize=false;
			// Registration happens only while Commands.IsRunning, and a handle that is already set
			// is left alone. Setting it to 0 makes later SetClientData calls reset Data's bounds.
			if(__globalContext.Visuelembase.Commands.IsRunning)
			{
				if(ClientDataHandle == ((int)-1))
				{
					ClientDataHandle=((int)0);
					if(ClientDataHandle == ((int)-1))
					{
						__globalContext.Visuelembase.LogMessage( new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(69,"Visu.VisuElemLayer.Initialize: Registering clientspecific data failed"), __globalContext.Cmplog.EventFlags.FlagC, GlobalContext);
					}
				}
			}
			return Initialize;
		}
		
		public virtual bool SetVisible(bool visible, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			bool SetVisible=false;
			Data.Bounds.IsVisible=((bool)visible);
			return SetVisible;
		}
		public virtual bool SetEnabled(bool enabled, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			bool SetEnabled=false;
			// The enabled state is kept in Data.Bounds.IsFixedHeight, which IsEnabled reads and
			// Paint passes to cvi.
			Data.Bounds.IsFixedHeight=((bool)enabled);
			return SetEnabled;
		}
		public virtual bool SetPositionX(short positionX, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			bool SetPositionX=false;
			// Position X and Y are stored in Data.Bounds.X and Y, which Paint maps into the outer
			// source position.
			Data.Bounds.X=((short)positionX);
			return SetPositionX;
		}
		public virtual bool SetPositionY(short positionY, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			bool SetPositionY=false;
			Data.Bounds.Y=((short)positionY);
			return SetPositionY;
		}
		public virtual bool IsPaintPending(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			bool IsPaintPending=false;
			bool @value=false;
			@value=((bool)Data.IsDirty);
			IsPaintPending=((bool)@value);
			return IsPaintPending;
		}
		public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle GetResolvedHandle(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{/* VAR */
			// Returns a deep copy of Region, so a caller that changes the result leaves the
			// layer's Region unchanged.
			global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle lrUpdateObj=new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
			global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle rectRelToParentClipRect=new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
			/* END_VAR */
			
			rectRelToParentClipRect=(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle) Region.__getDeepCopy(GlobalContext);
			lrUpdateObj=(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle) rectRelToParentClipRect.__getDeepCopy(GlobalContext);
			return lrUpdateObj;
		}
		public virtual bool IsEnabled(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			bool IsEnabled=false;
			bool @value=false;
			@value=((bool)Data.Bounds.IsFixedHeight);
			IsEnabled=((bool)@value);
			return IsEnabled;
		}
		public virtual bool SetIndex(short index, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			bool SetIndex=false;
			Index=((short)index);
			return SetIndex;
		}
		public virtual short GetOffsetY(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			short GetOffsetY=((short)0);
			short @value=((short)0);
			@value=((short)OffsetY);
			GetOffsetY=((short)@value);
			return GetOffsetY;
		}
		public virtual short GetPositionY(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			short GetPositionY=((short)0);
			short @value=((short)0);
			@value=((short)Data.Bounds.Y);
			GetPositionY=((short)@value);
			return GetPositionY;
		}
		public virtual short GetIndex(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			short GetIndex=((short)0);
			short @value=((short)0);
			@value=((short)Index);
			GetIndex=((short)@value);
			return GetIndex;
		}
		public virtual bool ResolveHandle(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle rect, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			// The argument is copied before it is stored, so the caller's rectangle and Region are
			// never the same object.
			rect=(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle) rect.__getDeepCopy(GlobalContext);
			
			bool ResolveHandle=false;
			Region=(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle) rect.__getDeepCopy(GlobalContext);
			return ResolveHandle;
		}
		
		
	}
}
