/*
 * Implements a painted visual element, the renderer that builds its transform, a helper that
 * copies point lists into polygons, an empty tag-data record, and a link that forwards time
 * notifications and events. Every class has the same lifecycle: the constructor calls Reset, Reset
 * calls __init to set defaults, and __getDeepCopy builds a fresh instance and fills it through
 * __MOVE. Before VisualElement4.Paint runs, Initialize must have set Host and SetClientData must
 * have set ClientData, because Paint dereferences both. Paint derives a border from shared
 * configuration, sets the renderer's offsets, lets the renderer draw, zeroes the chart's extra
 * offsets, has the host process text, and then hands the renderer's buffer to the chart.
 */
using System;
using PELTELOR.ElreVia;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.VisuGenerated;
using PELTELOR.ElreVia.IntegratedVisu;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
	public class VisualElement4 : IPaintable
	{
		/// <summary>
		/// Set by Initialize. Paint calls ProcessText on it and tests whether it is an
		/// IShortProvider, so it must not be null when Paint runs.
		/// </summary>
		public IElementLayoutHandler Host;
		public short Left;
		public short Top;
		public short Width;
		public short Height;
		/// <summary>
		/// Stays null until SetClientData is called. Paint reads PaintBuffer, InputData and
		/// GlobalData from it.
		/// </summary>
		public ClientData2 ClientData;
		/// <summary>
		/// __MOVE deep-copies this, so copied elements never share offsets or a buffer with the
		/// source element.
		/// </summary>
		public ElementRenderer2 Renderer;
		public VisualElement4(IGlobalContext GlobalContext)
		{
			__GlobalContext __globalContext = (__GlobalContext)GlobalContext;
			Reset(false, false, GlobalContext);
		}
		public virtual void __init(IGlobalContext GlobalContext)
		{
			__GlobalContext __globalContext = (__GlobalContext)GlobalContext;
			this.Host = null;
			this.Left = 0;
			this.Top = 0;
			this.Width = 0;
			this.Height = 0;
			this.ClientData = null;
			this.Renderer = new ElementRenderer2(GlobalContext);
		}
		/// <summary>
		/// Host and ClientData are copied as references and so are shared with the source element.
		/// Only Renderer is duplicated.
		/// </summary>
		public virtual object __getDeepCopy(IGlobalContext GlobalContext)
		{
			__GlobalContext __globalContext = (__GlobalContext)GlobalContext;
			VisualElement4 __result__ = new VisualElement4(GlobalContext);
			__result__.__MOVE(this, GlobalContext);
			return __result__;
		}
		public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
		{
			VisualElement4 _obj = (VisualElement4)obj;
			this.Host = _obj.Host;
			this.Left = _obj.Left;
			this.Top = _obj.Top;
			this.Width = _obj.Width;
			this.Height = _obj.Height;
			this.ClientData = _obj.ClientData;
			this.Renderer = (ElementRenderer2)_obj.Renderer.__getDeepCopy(GlobalContext);
		}
		/// <summary>
		/// Ignores isRetain and isCopy, re-runs __init on every field, and always returns false.
		/// </summary>
		public virtual bool Reset(bool isRetain, bool isCopy, IGlobalContext GlobalContext)
		{
			__init(GlobalContext);
			bool Reset = false;
			return Reset;
		}
		public virtual void Release(IGlobalContext GlobalContext)
		{
		}
		public virtual bool Initialize(IElementLayoutHandler host, IGlobalContext GlobalContext)
		{
			bool Initialize = false;
			this.Host = host;
			return Initialize;
		}
		/// <summary>
		/// Each coordinate is converted to a short on its own by REAL_TO_INT. The parameters are
		/// reassigned to local copies, so the caller's objects are only read.
		/// </summary>
		public virtual bool UpdateBounds(RealPosition position, RealOffset size, IGlobalContext GlobalContext)
		{
			position = (RealPosition)position.__getDeepCopy(GlobalContext);
			size = (RealOffset)size.__getDeepCopy(GlobalContext);
			bool UpdateBounds = false;
			this.Left = __ConversionFunctions.REAL_TO_INT(position.X);
			this.Top = __ConversionFunctions.REAL_TO_INT(position.Y);
			this.Width = __ConversionFunctions.REAL_TO_INT(size.X);
			this.Height = __ConversionFunctions.REAL_TO_INT(size.Y);
			return UpdateBounds;
		}
		public virtual void Paint(IGlobalContext GlobalContext)
		{
			__GlobalContext __globalContext = (__GlobalContext)GlobalContext;
			VisualElementState state = null;
			ElementLook look = new ElementLook(GlobalContext);
			short border = 0;
			short offset = 0;
			float highlightX = 0;
			float highlightY = 0;
			IVisualElementIEC @part = null;
			IShortProvider shortProvider = null;
			// Replaces the default look built above with a private copy of the shared config.
			look = (ElementLook)__globalContext.Visuelembase.Commands.ItemHolder.GetConfigCopy(GlobalContext).__getDeepCopy(GlobalContext);
			// Half the Version, rounded up for non-negative values: Version 3 gives (3+1)/2 = 2,
			// Version 4 gives 2, and Version 0 gives 0.
			border = (short)((look.Version + 1) / 2);
			offset = border;
			// A host that provides shorts can override the border. For example, Version 3 gives
			// border 2; a scale of 5 makes the border and offset 5; an extra offset of 3 then
			// makes the offset 8. A negative scale keeps the border derived from Version, but the
			// extra offset is still added to it.
			if ((shortProvider = this.Host as IShortProvider) != null)
			{
				short scale = shortProvider.GetDefaultScale(GlobalContext);
				if (scale >= 0)
				{
					border = scale;
					offset = border;
				}
				short extraOffset = shortProvider.GetDefaultOffset(GlobalContext);
				if (extraOffset != 0)
				{
					offset = (short)(extraOffset + border);
				}
			}
			// The rectangle grows by the border on every side. With Width 100 and border 2, it
			// starts at x = -2 and is 104 wide. The sums are computed as int and then cast back to
			// short.
			this.ClientData.PaintBuffer.cvi((short)(-border), (short)(-border), (short)(((int)(this.Width) + border * 2)), (short)(((int)(this.Height) + border * 2)), false, false, 0, 0, 0, -1, -1, GlobalContext);
			// Captured before drawing and passed on to ProcessText.
			state = this.ClientData.InputData.Animation;
			// Must come before DrawHighlighted, because that call passes OffsetX and OffsetY into
			// SetAll.
			this.Renderer.SetOffset(offset, offset, GlobalContext);
			VisualElement target = this.ClientData.GlobalData.ChartMath;
			// @part is null here, so the wrapper holds null. DrawHighlighted therefore takes its
			// branch that uses the matrix's own extra offsets and Mode.
			__GenericWrapper wrapper = new __GenericWrapper(@part);
			this.Renderer.DrawHighlighted(highlightX, highlightY, true, target, wrapper, GlobalContext);
			@part = (IVisualElementIEC)wrapper.value;
			VisualElement originTarget = this.ClientData.GlobalData.ChartMath;
			// Zeroes ExtraOffsetX and ExtraOffsetY after drawing. The renderer's Buffer was copied
			// from the matrix before this point, so it keeps the old offsets.
			ResetOrigin(originTarget, GlobalContext);
			// Config is fetched again, so ProcessText gets its own copies of the style and config
			// together with the priority.
			this.Host.ProcessText(state, __globalContext.Visuelembase.Commands.ItemHolder.GetStyleCopy(GlobalContext), __globalContext.Visuelembase.Commands.ItemHolder.GetConfigCopy(GlobalContext), __globalContext.Visuelembase.Commands.ItemHolder.GetPriority(GlobalContext), 0, 0, GlobalContext);
			VisualElement paintTarget = this.ClientData.GlobalData.ChartMath;
			// Pushes the matrix copy that DrawHighlighted stored in Buffer back into the chart
			// element.
			this.Renderer.PaintTo(paintTarget, GlobalContext);
		}
		/// <summary>
		/// Always returns false.
		/// </summary>
		public virtual bool IsPaintPending(IGlobalContext GlobalContext)
		{
			bool IsPaintPending = false;
			bool pending = false;
			IsPaintPending = (pending);
			return IsPaintPending;
		}
		/// <summary>
		/// Ignores isInitialized and always returns false.
		/// </summary>
		public virtual bool __setInitialized(bool isInitialized, IGlobalContext GlobalContext)
		{
			bool __setInitialized = false;
			return __setInitialized;
		}
		public virtual bool SetClientData(ClientData2 clientData, IGlobalContext GlobalContext)
		{
			bool SetClientData = false;
			this.ClientData = clientData;
			return SetClientData;
		}
		/// <summary>
		/// Clears only the extra offsets of the element's matrix. Scale and Mode are left
		/// unchanged. Always returns false.
		/// </summary>
		public virtual bool ResetOrigin(VisualElement element, IGlobalContext GlobalContext)
		{
			bool ResetOrigin = false;
			element.Matrix.ExtraOffsetX = 0;
			element.Matrix.ExtraOffsetY = 0;
			return ResetOrigin;
		}
	}
	/// <summary>
	/// Turns an element's matrix plus its own integer offsets into a ZoomableElement transform, and
	/// keeps a copy of the matrix in Buffer.
	/// </summary>
	public class ElementRenderer2
	{
		/// <summary>
		/// Replaced on every DrawHighlighted call by a deep copy of the element's matrix. PaintTo
		/// hands it to a target.
		/// </summary>
		public ZoomableElement Buffer;
		public short OffsetX;
		public short OffsetY;
		public ElementRenderer2(IGlobalContext GlobalContext)
		{
			__GlobalContext __globalContext = (__GlobalContext)GlobalContext;
			Reset(false, false, GlobalContext);
		}
		public virtual void __init(IGlobalContext GlobalContext)
		{
			__GlobalContext __globalContext = (__GlobalContext)GlobalContext;
			this.Buffer = new ZoomableElement(GlobalContext);
			this.OffsetX = 0;
			this.OffsetY = 0;
		}
		public virtual object __getDeepCopy(IGlobalContext GlobalContext)
		{
			__GlobalContext __globalContext = (__GlobalContext)GlobalContext;
			ElementRenderer2 __result__ = new ElementRenderer2(GlobalContext);
			__result__.__MOVE(this, GlobalContext);
			return __result__;
		}
		public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
		{
			ElementRenderer2 _obj = (ElementRenderer2)obj;
			this.Buffer = (ZoomableElement)_obj.Buffer.__getDeepCopy(GlobalContext);
			this.OffsetX = _obj.OffsetX;
			this.OffsetY = _obj.OffsetY;
		}
		public virtual bool Reset(bool isRetain, bool isCopy, IGlobalContext GlobalContext)
		{
			__init(GlobalContext);
			bool Reset = false;
			return Reset;
		}
		public virtual void Release(IGlobalContext GlobalContext)
		{
		}
		public virtual void SetOffset(short x, short y, IGlobalContext GlobalContext)
		{
			this.OffsetX = x;
			this.OffsetY = y;
		}
		/// <summary>
		/// Passes the current Buffer itself, not a copy, to CloneSummary.
		/// </summary>
		public virtual void PaintTo(VisualElement element, IGlobalContext GlobalContext)
		{
			ZoomableElement buffer = this.Buffer;
			element.CloneSummary(buffer, GlobalContext);
		}
		/// <summary>
		/// The highlighted branch runs only when wrapper.value is an IActivator and highlight is
		/// true. In that branch the origin is the extra offset plus x times scale plus the border:
		/// ExtraOffsetX 10, x 4, ScaleX 2 and border 2 give origin X = 20. Otherwise the origin is
		/// the bare extra offsets and the border is the matrix's Mode.
		/// </summary>
		public virtual void DrawHighlighted(float x, float y, bool highlight, VisualElement element, __GenericWrapper wrapper, IGlobalContext GlobalContext)
		{
			ZoomableElement transform = new ZoomableElement(GlobalContext);
			IActivator activator = null;
			ILongProvider provider = null;
			Point2D origin = new Point2D(GlobalContext);
			short border = 0;
			short stateCode = 0;
			if (!((activator = wrapper.value as IActivator) == null || !highlight))
			{
				// An activator that is not also an ILongProvider keeps stateCode 0. That gives
				// border 0, so the origin has no border added.
				if ((provider = wrapper.value as ILongProvider) != null)
				{
					stateCode = provider.GetStateCode(GlobalContext);
				}
				// stateCode 3 gives border 2, and stateCode 1 gives border 1. Codes below 1 leave
				// the border at 0.
				if (stateCode >= 1)
				{
					border = (short)((stateCode + 1) / 2);
				}
				origin.X = (float)(element.Matrix.ExtraOffsetX + x * element.Matrix.ScaleX + border);
				origin.Y = (float)(element.Matrix.ExtraOffsetY + y * element.Matrix.ScaleY + border);
			}
			else
			{
				origin.X = element.Matrix.ExtraOffsetX;
				origin.Y = element.Matrix.ExtraOffsetY;
				border = element.Matrix.Mode;
			}
			transform.SetAll(this.OffsetX, this.OffsetY, (float)element.Matrix.ScaleX, (float)element.Matrix.ScaleY, x, y, origin.X, origin.Y, border, GlobalContext);
			// Buffer receives the matrix as it is before CloneSummary applies the new transform.
			this.Buffer = (ZoomableElement)element.Matrix.__getDeepCopy(GlobalContext);
			ZoomableElement newTransform = transform;
			element.CloneSummary(newTransform, GlobalContext);
		}
	}
	/// <summary>
	/// Keeps scratch Source and Target objects that are reused across calls. Results are handed to
	/// the caller's objects field by field.
	/// </summary>
	public class ElementCopier
	{
		public PointList Source;
		public PolygonShape Target;
		public ElementCopier(IGlobalContext GlobalContext)
		{
			__GlobalContext __globalContext = (__GlobalContext)GlobalContext;
			Reset(false, false, GlobalContext);
		}
		public virtual void __init(IGlobalContext GlobalContext)
		{
			__GlobalContext __globalContext = (__GlobalContext)GlobalContext;
			this.Source = new PointList(GlobalContext);
			this.Target = new PolygonShape(GlobalContext);
		}
		public virtual object __getDeepCopy(IGlobalContext GlobalContext)
		{
			__GlobalContext __globalContext = (__GlobalContext)GlobalContext;
			ElementCopier __result__ = new ElementCopier(GlobalContext);
			__result__.__MOVE(this, GlobalContext);
			return __result__;
		}
		public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
		{
			ElementCopier _obj = (ElementCopier)obj;
			this.Source = (PointList)_obj.Source.__getDeepCopy(GlobalContext);
			this.Target = (PolygonShape)_obj.Target.__getDeepCopy(GlobalContext);
		}
		public virtual bool Reset(bool isRetain, bool isCopy, IGlobalContext GlobalContext)
		{
			__init(GlobalContext);
			bool Reset = false;
			return Reset;
		}
		/// <summary>
		/// The source is first copied into the scratch list. The target then takes Count and Points
		/// from that scratch list rather than directly from source. Always returns false.
		/// </summary>
		public virtual bool Copy(PointList source, PointList target, IGlobalContext GlobalContext)
		{
			__GlobalContext __globalContext = (__GlobalContext)GlobalContext;
			bool result = false;
			__globalContext.Visuelembase.CopyPointList(source, this.Source, GlobalContext);
			target.Count = this.Source.Count;
			target.Points = this.Source.Points;
			return result;
		}
		public virtual void Release(IGlobalContext GlobalContext)
		{
		}
		/// <summary>
		/// PointsToPolygon fills the scratch Target from the count and points. Target.kind is then
		/// set to the point count, and the caller's shape takes kind and vertices from Target.
		/// Always returns false.
		/// </summary>
		public virtual bool Transfer(PointList source, PolygonShape shape, IGlobalContext GlobalContext)
		{
			__GlobalContext __globalContext = (__GlobalContext)GlobalContext;
			bool Transfer = false;
			__globalContext.Visuelembase.PointsToPolygon(source.Count, source.Points, this.Target, GlobalContext);
			this.Target.kind = source.Count;
			shape.kind = this.Target.kind;
			shape.vertices = this.Target.vertices;
			return Transfer;
		}
	}
	/// <summary>
	/// Has no fields, so __init, __MOVE and Reset change nothing.
	/// </summary>
	public class VisuClientTagData : IVisuStructClientTagData
	{
		public VisuClientTagData(IGlobalContext GlobalContext)
		{
			__GlobalContext __globalContext = (__GlobalContext)GlobalContext;
			Reset(false, false, GlobalContext);
		}
		public virtual void __init(IGlobalContext GlobalContext)
		{
			__GlobalContext __globalContext = (__GlobalContext)GlobalContext;
		}
		public virtual object __getDeepCopy(IGlobalContext GlobalContext)
		{
			__GlobalContext __globalContext = (__GlobalContext)GlobalContext;
			VisuClientTagData __result__ = new VisuClientTagData(GlobalContext);
			__result__.__MOVE(this, GlobalContext);
			return __result__;
		}
		public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
		{
			VisuClientTagData _obj = (VisuClientTagData)obj;
		}
		public virtual bool Reset(bool isRetain, bool isCopy, IGlobalContext GlobalContext)
		{
			__init(GlobalContext);
			bool Reset = false;
			return Reset;
		}
	}
	/// <summary>
	/// Manages two notifier slots: its own Link, which SetLink sets and Notify clears after
	/// forwarding, and the bcb target in the client's global data, which is shared through
	/// ClientData2.
	/// </summary>
	public class ElementLink : IVisualHandler, ITimeListener
	{
		public ITimeNotifier Link;
		public ElementLink(IGlobalContext GlobalContext)
		{
			__GlobalContext __globalContext = (__GlobalContext)GlobalContext;
			Reset(false, false, GlobalContext);
		}
		public virtual void __init(IGlobalContext GlobalContext)
		{
			__GlobalContext __globalContext = (__GlobalContext)GlobalContext;
			this.Link = null;
		}
		public virtual object __getDeepCopy(IGlobalContext GlobalContext)
		{
			__GlobalContext __globalContext = (__GlobalContext)GlobalContext;
			ElementLink __result__ = new ElementLink(GlobalContext);
			__result__.__MOVE(this, GlobalContext);
			return __result__;
		}
		public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
		{
			ElementLink _obj = (ElementLink)obj;
			this.Link = _obj.Link;
		}
		public virtual bool Reset(bool isRetain, bool isCopy, IGlobalContext GlobalContext)
		{
			__init(GlobalContext);
			bool Reset = false;
			return Reset;
		}
		public virtual bool IsLinked(IGlobalContext GlobalContext)
		{
			__GlobalContext __globalContext = (__GlobalContext)GlobalContext;
			bool IsLinked = false;
			// Compares the reference with Constants2.NullObject rather than with null directly.
			IsLinked = (object)this.Link != __globalContext.Visuelembase.Constants2.NullObject;
			return IsLinked;
		}
		public virtual void NotifyTarget(long time, ClientData2 clientData, IGlobalContext GlobalContext)
		{
			__GlobalContext __globalContext = (__GlobalContext)GlobalContext;
			if (((object)clientData.GlobalData.bcb != __globalContext.Visuelembase.Constants2.NullObject))
			{
				clientData.GlobalData.bcb.Notify(time, GlobalContext);
			}
		}
		/// <summary>
		/// Returns false unless a target is set and that target is an IFocusHandler. In that case
		/// the handler's own result is returned.
		/// </summary>
		public virtual bool TryHandle(VisuEvent visuEvent, ClientData2 clientData, IGlobalContext GlobalContext)
		{
			__GlobalContext __globalContext = (__GlobalContext)GlobalContext;
			bool TryHandle = false;
			IFocusHandler focusHandler = null;
			if (((object)clientData.GlobalData.bcb != __globalContext.Visuelembase.Constants2.NullObject))
			{
				if ((focusHandler = clientData.GlobalData.bcb as IFocusHandler) != null)
				{
					TryHandle = focusHandler.TryHandle(visuEvent, GlobalContext);
				}
			}
			return TryHandle;
		}
		/// <summary>
		/// Overwrites any existing target without notifying or clearing it first.
		/// </summary>
		public virtual void SetTarget(ITimeNotifier notifier, ClientData2 clientData, IGlobalContext GlobalContext)
		{
			clientData.GlobalData.bcb = notifier;
		}
		/// <summary>
		/// Forwards the time once, then sets Link to null so the same notifier is not forwarded
		/// again until SetLink assigns one.
		/// </summary>
		public virtual void Notify(long time, IGlobalContext GlobalContext)
		{
			__GlobalContext __globalContext = (__GlobalContext)GlobalContext;
			if (((object)this.Link != __globalContext.Visuelembase.Constants2.NullObject))
			{
				this.Link.Notify(time, GlobalContext);
				this.Link = null;
			}
		}
		public virtual bool HasTarget(ClientData2 clientData, IGlobalContext GlobalContext)
		{
			__GlobalContext __globalContext = (__GlobalContext)GlobalContext;
			bool HasTarget = false;
			HasTarget = (object)clientData.GlobalData.bcb != __globalContext.Visuelembase.Constants2.NullObject;
			return HasTarget;
		}
		/// <summary>
		/// Records whether a target existed before clearing it. The draw batch is marked dirty only
		/// in that case, so clearing an already empty slot does not mark it.
		/// </summary>
		public virtual void ClearTarget(ClientData2 clientData, IGlobalContext GlobalContext)
		{
			__GlobalContext __globalContext = (__GlobalContext)GlobalContext;
			bool hadTarget = false;
			hadTarget = (object)clientData.GlobalData.bcb != __globalContext.Visuelembase.Constants2.NullObject;
			clientData.GlobalData.bcb = null;
			if (hadTarget)
			{
				clientData.GlobalData.DrawBatch.MarkDirty(GlobalContext);
			}
		}
		public virtual void SetLink(ITimeNotifier notifier, IGlobalContext GlobalContext)
		{
			this.Link = notifier;
		}
		public virtual void Release(IGlobalContext GlobalContext)
		{
		}
	}
}
