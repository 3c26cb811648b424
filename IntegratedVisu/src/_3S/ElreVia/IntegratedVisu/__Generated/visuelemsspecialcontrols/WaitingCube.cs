/*
 * Draws a cube out of eight four-corner polygons and rotates their fill colours through four
 * patterns as a frame counter advances. Initialize calls AttachVisualisation, which lays out the
 * polygon corners once from Position into FaceVertices1..8 and CubeFaces. Each RefreshContent
 * copies CubeFaces into CubeFace1..8, applies any ActiveAnimation to Toggle, and advances
 * FrameState.Counter when the timer elapses. PaintContent picks one of four colour patterns from
 * that counter modulo 4 and draws the faces through ScratchElement. Property values arrive by
 * numeric id through SetValuesGeneric, and CreateAnimationInstances must run first or the
 * ActiveAnimation fields cannot be set.
 */
using _3S.ElreVia.VisuGenerated;
using _3S.ElreVia.ConvertedIECCode;
using System;
using System.Collections;
using _3S.ElreVia.IntegratedVisu.__Generated.__Predefined;

namespace _3S.ElreVia.IntegratedVisu.__Generated.visuelemsspecialcontrols
{
	/// <summary>
	/// Implements IVisualElementIECGenericAccess, so outside code can push values into this element
	/// through the id-keyed Hashtable methods below.
	/// </summary>
	public class WaitingCube:_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.PositionedVisualElement, IVisualElementIECGenericAccess
	{
		/// <summary>
		/// Working copies of the eight faces. RefreshContent overwrites them from CubeFaces on
		/// every call, and PaintContent draws them one at a time through ScratchElement.
		/// </summary>
		public _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.PointList CubeFace1;
		public _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.PointList CubeFace2;
		public _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.PointList CubeFace3;
		public _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.PointList CubeFace4;
		public _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.PointList CubeFace5;
		public _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.PointList CubeFace6;
		public _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.PointList CubeFace7;
		public _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.PointList CubeFace8;
		/// <summary>
		/// Holds the one face being drawn. PaintContent copies each CubeFace into it before each
		/// DrawPolygon call.
		/// </summary>
		public _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.PointList ScratchElement;
		/// <summary>
		/// Eight face outlines filled in by AttachVisualisation. Index i holds the corners in
		/// FaceVertices(i+1) with Count 4.
		/// </summary>
		public _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.PointList[] CubeFaces;
		/// <summary>
		/// Four corner points per face. AttachVisualisation writes them only while LayoutPending is
		/// true.
		/// </summary>
		public _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint[] FaceVertices1;
		public _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint[] FaceVertices2;
		public _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint[] FaceVertices3;
		public _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint[] FaceVertices4;
		public _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint[] FaceVertices5;
		public _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint[] FaceVertices6;
		public _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint[] FaceVertices7;
		public _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint[] FaceVertices8;
		/// <summary>
		/// True until AttachVisualisation has computed the layout once. Only __init sets it to true
		/// (__MOVE copies it), so a later change to Position is not laid out again unless this is
		/// reset.
		/// </summary>
		public bool LayoutPending;
		public _3S.ElreVia.IntegratedVisu.__Generated.standard.OnDelayTimer AnimationTimer;
		/// <summary>
		/// Preset passed to AnimationTimer on every RefreshContent. Each time the timer fires, the
		/// counter advances by at most one step.
		/// </summary>
		public long TimerPeriod;
		/// <summary>
		/// -1 means unregistered. Any other value lets RefreshContent advance FrameState.Counter
		/// and lets PaintContent and GetUpdateCounter read it.
		/// </summary>
		public int RegistrationId;
		/// <summary>
		/// Holds the frame counter. __MOVE shares this object by reference with copies instead of
		/// copying it.
		/// </summary>
		public FrameCounterState FrameState;
		public _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.DualElement ActiveAnimation;
		/// <summary>
		/// Set through SetErrorState. ErrorCode is folded into GetUpdateCounter's result. ErrorText
		/// is not read anywhere in this class.
		/// </summary>
		protected long ErrorCode = 0L;
		protected string ErrorText = "???";
		/// <summary>
		/// Construction goes through Activate, which runs __init, so every field and array exists
		/// once the constructor returns.
		/// </summary>
		public WaitingCube(IGlobalContext GlobalContext) : base (GlobalContext)
		{
			__GlobalContext f = (__GlobalContext)GlobalContext;
			this.Activate(false, false, GlobalContext);
		}
		
		/// <summary>
		/// Calls base.__init first so the inherited fields exist. Then it creates every face list
		/// and point array and sets the defaults: layout pending, timer preset 1000, unregistered
		/// (-1), and no animation.
		/// </summary>
		public override void __init(IGlobalContext GlobalContext)
		{
			base.__init(GlobalContext);
			__GlobalContext f = (__GlobalContext)GlobalContext;
			CubeFace1 = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.PointList(GlobalContext);
			CubeFace2 = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.PointList(GlobalContext);
			CubeFace3 = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.PointList(GlobalContext);
			CubeFace4 = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.PointList(GlobalContext);
			CubeFace5 = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.PointList(GlobalContext);
			CubeFace6 = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.PointList(GlobalContext);
			CubeFace7 = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.PointList(GlobalContext);
			CubeFace8 = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.PointList(GlobalContext);
			ScratchElement = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.PointList(GlobalContext);
			// Creates the eight-slot array. The loop that follows fills each slot with its own
			// PointList, because an element left empty would fail in RefreshContent's copies.
			this.CubeFaces = __ArrayCopy.__CREATE_37(new int[] {8}, GlobalContext);
			for (int i = 0;
			i < 8;
			i++)
			{
				CubeFaces[i] = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.PointList(GlobalContext);
			}
			// Each face is a quadrilateral. All four VisuPoint objects are allocated here so
			// AttachVisualisation can write X and Y into them without checking.
			this.FaceVertices1 = __ArrayCopy.__CREATE_0(new int[] {4}, GlobalContext);
			FaceVertices1[0] = new _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
			FaceVertices1[1] = new _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
			FaceVertices1[2] = new _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
			FaceVertices1[3] = new _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
			this.FaceVertices2 = __ArrayCopy.__CREATE_0(new int[] {4}, GlobalContext);
			FaceVertices2[0] = new _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
			FaceVertices2[1] = new _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
			FaceVertices2[2] = new _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
			FaceVertices2[3] = new _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
			this.FaceVertices3 = __ArrayCopy.__CREATE_0(new int[] {4}, GlobalContext);
			FaceVertices3[0] = new _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
			FaceVertices3[1] = new _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
			FaceVertices3[2] = new _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
			FaceVertices3[3] = new _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
			this.FaceVertices4 = __ArrayCopy.__CREATE_0(new int[] {4}, GlobalContext);
			FaceVertices4[0] = new _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
			FaceVertices4[1] = new _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
			FaceVertices4[2] = new _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
			FaceVertices4[3] = new _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
			this.FaceVertices5 = __ArrayCopy.__CREATE_0(new int[] {4}, GlobalContext);
			FaceVertices5[0] = new _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
			FaceVertices5[1] = new _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
			FaceVertices5[2] = new _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
			FaceVertices5[3] = new _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
			this.FaceVertices6 = __ArrayCopy.__CREATE_0(new int[] {4}, GlobalContext);
			FaceVertices6[0] = new _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
			FaceVertices6[1] = new _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
			FaceVertices6[2] = new _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
			FaceVertices6[3] = new _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
			this.FaceVertices7 = __ArrayCopy.__CREATE_0(new int[] {4}, GlobalContext);
			FaceVertices7[0] = new _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
			FaceVertices7[1] = new _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
			FaceVertices7[2] = new _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
			FaceVertices7[3] = new _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
			this.FaceVertices8 = __ArrayCopy.__CREATE_0(new int[] {4}, GlobalContext);
			FaceVertices8[0] = new _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
			FaceVertices8[1] = new _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
			FaceVertices8[2] = new _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
			FaceVertices8[3] = new _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
			// Makes sure the first AttachVisualisation call computes the geometry.
			this.LayoutPending = true;
			AnimationTimer = new _3S.ElreVia.IntegratedVisu.__Generated.standard.OnDelayTimer(GlobalContext);
			this.TimerPeriod = 1000L;
			this.RegistrationId = -1;
			FrameState = new FrameCounterState(GlobalContext);
			// No animation until CreateAnimationInstances sees one of its ids. RefreshContent and
			// GetUpdateCounter test this field before using it.
			this.ActiveAnimation = null;
		}
		
		/// <summary>
		/// The new instance gets its own fields from its constructor, and __MOVE then copies this
		/// instance's state into them.
		/// </summary>
		public override object __getDeepCopy(IGlobalContext GlobalContext)
		{
			__GlobalContext f = (__GlobalContext)GlobalContext;
			WaitingCube result = new WaitingCube(GlobalContext);
			result.__MOVE(this, GlobalContext);
			return result;
		}

		/// <summary>
		/// Copies the state of obj into this instance. Toggle, Position, Bounds, the CubeFace lists
		/// and the timer are deep-copied. The arrays are copied element by element into the arrays
		/// this instance already has. Data, Visualisation, Owner, FrameState and ActiveAnimation
		/// are shared, so both instances read and advance the same frame counter.
		/// </summary>
		public override void __MOVE(object obj, IGlobalContext GlobalContext)
		{
			WaitingCube old = (WaitingCube)obj;
			this.Data = old.Data; //POINTER MOVE
			this.Visualisation = old.Visualisation; //POINTER MOVE
			this.Owner = old.Owner; //POINTER MOVE
			Toggle = (_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementFlags2)old.Toggle.__getDeepCopy(GlobalContext);
			StaticStateSet = old.StaticStateSet;
			IsEnabled = old.IsEnabled;
			LineWidth = old.LineWidth;
			LastIndex = old.LastIndex;
			Position = (_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint)old.Position.__getDeepCopy(GlobalContext);
			Bounds = (_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)old.Bounds.__getDeepCopy(GlobalContext);
			this.CubeFace1 = (_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.PointList)old.CubeFace1.__getDeepCopy(GlobalContext);
			this.CubeFace2 = (_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.PointList)old.CubeFace2.__getDeepCopy(GlobalContext);
			this.CubeFace3 = (_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.PointList)old.CubeFace3.__getDeepCopy(GlobalContext);
			this.CubeFace4 = (_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.PointList)old.CubeFace4.__getDeepCopy(GlobalContext);
			this.CubeFace5 = (_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.PointList)old.CubeFace5.__getDeepCopy(GlobalContext);
			this.CubeFace6 = (_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.PointList)old.CubeFace6.__getDeepCopy(GlobalContext);
			this.CubeFace7 = (_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.PointList)old.CubeFace7.__getDeepCopy(GlobalContext);
			this.CubeFace8 = (_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.PointList)old.CubeFace8.__getDeepCopy(GlobalContext);
			this.ScratchElement = (_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.PointList)old.ScratchElement.__getDeepCopy(GlobalContext);
			// The target arrays must already exist and have matching lengths. The constructor's
			// __init provides this for copies made by __getDeepCopy.
			__ArrayCopy.__MOVE(old.CubeFaces, CubeFaces, GlobalContext);
			__ArrayCopy.__MOVE(old.FaceVertices1, FaceVertices1, GlobalContext);
			__ArrayCopy.__MOVE(old.FaceVertices2, FaceVertices2, GlobalContext);
			__ArrayCopy.__MOVE(old.FaceVertices3, FaceVertices3, GlobalContext);
			__ArrayCopy.__MOVE(old.FaceVertices4, FaceVertices4, GlobalContext);
			__ArrayCopy.__MOVE(old.FaceVertices5, FaceVertices5, GlobalContext);
			__ArrayCopy.__MOVE(old.FaceVertices6, FaceVertices6, GlobalContext);
			__ArrayCopy.__MOVE(old.FaceVertices7, FaceVertices7, GlobalContext);
			__ArrayCopy.__MOVE(old.FaceVertices8, FaceVertices8, GlobalContext);
			this.LayoutPending = old.LayoutPending;
			this.AnimationTimer = (_3S.ElreVia.IntegratedVisu.__Generated.standard.OnDelayTimer)old.AnimationTimer.__getDeepCopy(GlobalContext);
			this.TimerPeriod = old.TimerPeriod;
			this.RegistrationId = old.RegistrationId;
			this.FrameState = old.FrameState; //POINTER MOVE
			this.ActiveAnimation = old.ActiveAnimation; //POINTER MOVE
		}
		
		/// <summary>
		/// Applies values keyed by fixed long ids. Each id sits in its own try, so a bad value for
		/// one field is skipped quietly and the rest still apply. Keys are looked up as boxed long
		/// values, so an entry stored under an int key with the same number does not match. The
		/// outer catch only reports failures outside those inner blocks, such as a null table.
		/// </summary>
		public virtual void SetValuesGeneric(System.Collections.Hashtable values)
		{
			object id = null;
			object value = null;
			try
			{
				// @1_SET(ActiveAnimation.Source.IsEnabled);
				id = 2880254039L;
				// The ActiveAnimation fields need an instance. If CreateAnimationInstances has not
				// created one, the assignment throws and the inner catch skips the value.
				if (values.ContainsKey (id)) {
					try
					{
						// @1_SET(ActiveAnimation.Source.IsEnabled);
						value = values [id];
						// Only a boxed Boolean is accepted. Any other type, including the string
						// "true", leaves the flag unchanged.
						if (value is Boolean) ActiveAnimation.Source.IsEnabled = (Boolean)value;
					}
					catch{
					}
				}
				// @1_END
				// @1_SET(ActiveAnimation.Source.IsFocused);
				id = 2496894244L;
				if (values.ContainsKey (id)) {
					try
					{
						// @1_SET(ActiveAnimation.Source.IsFocused);
						value = values [id];
						if (value is Boolean) ActiveAnimation.Source.IsFocused = (Boolean)value;
					}
					catch{
					}
				}
				// @1_END
				// @1_SET(ActiveAnimation.Source.IsVisible);
				id = 2032199554L;
				if (values.ContainsKey (id)) {
					try
					{
						// @1_SET(ActiveAnimation.Source.IsVisible);
						value = values [id];
						if (value is Boolean) ActiveAnimation.Source.IsVisible = (Boolean)value;
					}
					catch{
					}
				}
				// @1_END
				// @1_SET(ActiveAnimation.Source.IsLocked);
				id = 684573748L;
				if (values.ContainsKey (id)) {
					try
					{
						// @1_SET(ActiveAnimation.Source.IsLocked);
						value = values [id];
						if (value is Boolean) ActiveAnimation.Source.IsLocked = (Boolean)value;
					}
					catch{
					}
				}
				// @1_END
				// @1_SET(ActiveAnimation.ChangeMask);
				id = 1992176533L;
				if (values.ContainsKey (id)) {
					try
					{
						// @1_SET(ActiveAnimation.ChangeMask);
						int converted_value;
						value = values [id];
						// A string is parsed, and an unparsable string leaves ChangeMask as it
						// was. Any other type goes through Convert.ToInt32, which throws for
						// values outside the int range, and the catch then skips the value.
						if (value is System.String && int.TryParse((string)value, out converted_value))
							ActiveAnimation.ChangeMask = converted_value;

						else if (!(value is System.String))
							ActiveAnimation.ChangeMask = Convert.ToInt32(value);

					}
					catch{
					}
				}
				// @1_END
				// @1_SET(Position.X);
				id = 1649127785L;
				if (values.ContainsKey (id)) {
					try
					{
						// @1_SET(Position.X);
						short converted_value;
						value = values [id];
						// The same rule applies to the short coordinates. For example, "120" sets
						// X to 120, "abc" changes nothing, and a boxed 40000 overflows
						// Convert.ToInt16 and is dropped by the catch.
						if (value is System.String && short.TryParse((string)value, out converted_value))
							Position.X = converted_value;

						else if (!(value is System.String))
							Position.X = Convert.ToInt16(value);

					}
					catch{
					}
				}
				// @1_END
				// @1_SET(Position.Y);
				id = 357335551L;
				if (values.ContainsKey (id)) {
					try
					{
						// @1_SET(Position.Y);
						short converted_value;
						value = values [id];
						if (value is System.String && short.TryParse((string)value, out converted_value))
							Position.Y = converted_value;

						else if (!(value is System.String))
							Position.Y = Convert.ToInt16(value);

					}
					catch{
					}
				}
				// @1_END
				// @1_SET(Position.Extra1);
				id = 2422045748L;
				if (values.ContainsKey (id)) {
					try
					{
						// @1_SET(Position.Extra1);
						short converted_value;
						value = values [id];
						// Extra1 and Extra2 are the sizes AttachVisualisation uses for the cube.
						// Setting them takes effect only while LayoutPending is still true.
						if (value is System.String && short.TryParse((string)value, out converted_value))
							Position.Extra1 = converted_value;

						else if (!(value is System.String))
							Position.Extra1 = Convert.ToInt16(value);

					}
					catch{
					}
				}
				// @1_END
				// @1_SET(Position.Extra2);
				id = 2134141914L;
				if (values.ContainsKey (id)) {
					try
					{
						// @1_SET(Position.Extra2);
						short converted_value;
						value = values [id];
						if (value is System.String && short.TryParse((string)value, out converted_value))
							Position.Extra2 = converted_value;

						else if (!(value is System.String))
							Position.Extra2 = Convert.ToInt16(value);

					}
					catch{
					}
				}
				// @1_END
				// @1_SET(Position.Extra3);
				id = 3719097617L;
				if (values.ContainsKey (id)) {
					try
					{
						// @1_SET(Position.Extra3);
						short converted_value;
						value = values [id];
						if (value is System.String && short.TryParse((string)value, out converted_value))
							Position.Extra3 = converted_value;

						else if (!(value is System.String))
							Position.Extra3 = Convert.ToInt16(value);

					}
					catch{
					}
				}
				// @1_END
			}
			catch (System.Exception exc)
			{
				// id still holds the last id assigned, so the message names the entry being
				// processed when the failure happened.
				Console.WriteLine("Invalid assignment: id = " + id + ", value = " + value);
				Console.WriteLine(exc.StackTrace);
			}
		}

		/// <summary>
		/// Uses the same five ids as the ActiveAnimation entries in SetValuesGeneric. Any of them
		/// being present creates a fresh DualElement. Each matching id replaces the instance again,
		/// and any existing one is replaced too. Call this before SetValuesGeneric with the same
		/// table so the values have an object to land in.
		/// </summary>
		public virtual void CreateAnimationInstances(System.Collections.Hashtable values, IGlobalContext GlobalContext)
		{
			object id = null;
			try
			{
				// @1_CA(ActiveAnimation);
				id = 2880254039L;
				if (values.ContainsKey (id)) {
					ActiveAnimation = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.DualElement(GlobalContext);
				}
				// @1_END
				// @1_CA(ActiveAnimation);
				id = 2496894244L;
				if (values.ContainsKey (id)) {
					ActiveAnimation = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.DualElement(GlobalContext);
				}
				// @1_END
				// @1_CA(ActiveAnimation);
				id = 2032199554L;
				if (values.ContainsKey (id)) {
					ActiveAnimation = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.DualElement(GlobalContext);
				}
				// @1_END
				// @1_CA(ActiveAnimation);
				id = 684573748L;
				if (values.ContainsKey (id)) {
					ActiveAnimation = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.DualElement(GlobalContext);
				}
				// @1_END
				// @1_CA(ActiveAnimation);
				id = 1992176533L;
				if (values.ContainsKey (id)) {
					ActiveAnimation = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.DualElement(GlobalContext);
				}
				// @1_END
			}
			catch (System.Exception exc)
			{
				Console.WriteLine(exc.StackTrace);
			}
		}

		/// <summary>
		/// The try block is empty, so this method has no effect.
		/// </summary>
		public virtual void CreateMultipleUsageInstances(System.Collections.Hashtable values, IGlobalContext GlobalContext)
		{
			object id = null;
			try
			{
			}
			catch (System.Exception exc)
			{
				Console.WriteLine(exc.StackTrace);
			}
		}
		public void SetErrorState(long dwError)
		{
			ErrorCode = dwError;
		}
		
		public void SetErrorText(string stError)
		{
			ErrorText = stError;
		}
		
		/// <summary>
		/// Re-runs __init, which resets every field to its default and discards the current
		/// geometry and counter state. It always returns false.
		/// </summary>
		public override bool Activate(bool initRetains, bool inCopyCode, IGlobalContext GlobalContext)
		{
			__init(GlobalContext);
			bool l12_eax = false;
			#region RETURN
			return l12_eax;
			#endregion
		}
		
		/// <summary>
		/// Builds a value from 0 by folding in the frame counter (only while registered), the
		/// animation checksum (only when an animation exists) and ErrorCode. A change in any of
		/// these feeds into the result. The first two results are masked to the unsigned 32-bit
		/// range.
		/// </summary>
		public override long GetUpdateCounter(IGlobalContext GlobalContext)
		{
			__GlobalContext f = (__GlobalContext)GlobalContext;
			long result = 0L;
			if (!(RegistrationId == (-1)))
			{
				result = f.Visuelembase.VisuFctAddChecksum(result, FrameState.Counter, GlobalContext) & 0xFFFFFFFFL;
			}
			// Compared with the library's NullInstance constant rather than with null.
			if (!((object)ActiveAnimation == f.Visuelembase.Constants.NullInstance))
			{
				result = f.Visuelembase.VisuFctAddChecksum(result, ActiveAnimation.GetChecksum(GlobalContext), GlobalContext) & 0xFFFFFFFFL;
			}
			result = f.Visuelembase.VisuFctAddChecksum(result, ErrorCode, GlobalContext);
			return result;
		}
		
		/// <summary>
		/// Unregisters from the client data registry only when not called from copy code and only
		/// when an id is held. Otherwise it changes nothing. It always returns false.
		/// </summary>
		public virtual bool ReleaseRegistration(bool inCopyCode, IGlobalContext GlobalContext)
		{
			__GlobalContext f = (__GlobalContext)GlobalContext;
			bool l12_eax = false;
			if (!inCopyCode)
			{
				if (!(RegistrationId == (-1)))
				{
					f.Visuelembase.Runtime.ClientDataRegistry.Unregister(RegistrationId, GlobalContext);
					// After release the id returns to -1, so the counter and frame checks
					// treat the element as unregistered.
					RegistrationId = -1;
				}
			}
			#region RETURN
			return l12_eax;
			#endregion
		}
		
		/// <summary>
		/// Draws all eight faces in order 1 to 8 with one of four colour patterns. The pattern is
		/// chosen from FrameState.Counter modulo 4, or from slot 0 when unregistered, so an
		/// unregistered cube always shows pattern 0. Data must already be set by SetClientData,
		/// because both the paint buffer and the drawing helper come from it.
		/// </summary>
		public override bool PaintContent(long clientId, IGlobalContext GlobalContext)
		{
			__GlobalContext f = (__GlobalContext)GlobalContext;
			bool l12_eax = false;
			short l12_vnStatusGet = 0;
			_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook l12_vAPlcVisuHashGet = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook(GlobalContext);
			_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme l12_vstPlcVisuHashset = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme(GlobalContext);
			// Supplies the face and highlight colours that each branch assigns as SecondaryColor.
			LayoutConstants l12_fbPlcVisuHashSet = new LayoutConstants(GlobalContext);
			//VAR_TEMP part
			_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.RenderTarget l12_vClientDataAccess = null;
			long l12_vnSlotIndex = 0L;
			// ACTION IMPLEMENTATION
			l12_vClientDataAccess = Data.PaintBuffer;
			// Every face uses the same PrimaryColor. Only SecondaryColor changes from face to
			// face.
			l12_vstPlcVisuHashset.PrimaryColor = (f.Visuelembase.Constants.DefaultColor & 0xFFFFFFFFL);
			if (!(RegistrationId == (-1)))
			{
				// The mask keeps the counter in the unsigned 32-bit range. After a wrap from
				// 4294967295 (remainder 3) to 0 (remainder 0), the four-step cycle continues
				// without a jump.
				l12_vnSlotIndex = FrameState.Counter & 0xFFFFFFFFL;
			}
			// Pattern 0 uses HighlightColor on face 3, RightHighlightColor on face 6 and
			// LeftHighlightColor on face 7.
			if (l12_vnSlotIndex % 4L == 0L)
			{
				l12_vstPlcVisuHashset.SecondaryColor = l12_fbPlcVisuHashSet.TopFaceColor & 0xFFFFFFFFL;
				f.Visuelembase.CopyPointList(this.CubeFace1, this.ScratchElement, GlobalContext);
				// Every DrawPolygon call in this method draws ScratchElement, never a CubeFace
				// list directly, so each face is copied in first.
				Data.GlobalData.ChartMath.DrawPolygon(ScratchElement, (short)0, l12_vAPlcVisuHashGet, l12_vstPlcVisuHashset, true, false, Data, l12_vClientDataAccess, GlobalContext);
				l12_vstPlcVisuHashset.SecondaryColor = l12_fbPlcVisuHashSet.TopFaceColor & 0xFFFFFFFFL;
				f.Visuelembase.CopyPointList(this.CubeFace2, this.ScratchElement, GlobalContext);
				Data.GlobalData.ChartMath.DrawPolygon(ScratchElement, (short)0, l12_vAPlcVisuHashGet, l12_vstPlcVisuHashset, true, false, Data, l12_vClientDataAccess, GlobalContext);
				l12_vstPlcVisuHashset.SecondaryColor = l12_fbPlcVisuHashSet.HighlightColor & 0xFFFFFFFFL;
				f.Visuelembase.CopyPointList(this.CubeFace3, this.ScratchElement, GlobalContext);
				Data.GlobalData.ChartMath.DrawPolygon(ScratchElement, (short)0, l12_vAPlcVisuHashGet, l12_vstPlcVisuHashset, true, false, Data, l12_vClientDataAccess, GlobalContext);
				l12_vstPlcVisuHashset.SecondaryColor = l12_fbPlcVisuHashSet.TopFaceColor & 0xFFFFFFFFL;
				f.Visuelembase.CopyPointList(this.CubeFace4, this.ScratchElement, GlobalContext);
				Data.GlobalData.ChartMath.DrawPolygon(ScratchElement, (short)0, l12_vAPlcVisuHashGet, l12_vstPlcVisuHashset, true, false, Data, l12_vClientDataAccess, GlobalContext);
				l12_vstPlcVisuHashset.SecondaryColor = l12_fbPlcVisuHashSet.RightFaceColor & 0xFFFFFFFFL;
				f.Visuelembase.CopyPointList(this.CubeFace5, this.ScratchElement, GlobalContext);
				Data.GlobalData.ChartMath.DrawPolygon(ScratchElement, (short)0, l12_vAPlcVisuHashGet, l12_vstPlcVisuHashset, true, false, Data, l12_vClientDataAccess, GlobalContext);
				l12_vstPlcVisuHashset.SecondaryColor = l12_fbPlcVisuHashSet.RightHighlightColor & 0xFFFFFFFFL;
				f.Visuelembase.CopyPointList(this.CubeFace6, this.ScratchElement, GlobalContext);
				Data.GlobalData.ChartMath.DrawPolygon(ScratchElement, (short)0, l12_vAPlcVisuHashGet, l12_vstPlcVisuHashset, true, false, Data, l12_vClientDataAccess, GlobalContext);
				l12_vstPlcVisuHashset.SecondaryColor = l12_fbPlcVisuHashSet.LeftHighlightColor & 0xFFFFFFFFL;
				f.Visuelembase.CopyPointList(this.CubeFace7, this.ScratchElement, GlobalContext);
				Data.GlobalData.ChartMath.DrawPolygon(ScratchElement, (short)0, l12_vAPlcVisuHashGet, l12_vstPlcVisuHashset, true, false, Data, l12_vClientDataAccess, GlobalContext);
				l12_vstPlcVisuHashset.SecondaryColor = l12_fbPlcVisuHashSet.LeftFaceColor & 0xFFFFFFFFL;
				f.Visuelembase.CopyPointList(this.CubeFace8, this.ScratchElement, GlobalContext);
				Data.GlobalData.ChartMath.DrawPolygon(ScratchElement, (short)0, l12_vAPlcVisuHashGet, l12_vstPlcVisuHashset, true, false, Data, l12_vClientDataAccess, GlobalContext);
			}
			// Pattern 1 moves the HighlightColor to face 4 and puts LeftHighlightColor on face 8.
			// Both right faces use plain RightFaceColor.
			if (l12_vnSlotIndex % 4L == 1L)
			{
				l12_vstPlcVisuHashset.SecondaryColor = l12_fbPlcVisuHashSet.TopFaceColor & 0xFFFFFFFFL;
				f.Visuelembase.CopyPointList(this.CubeFace1, this.ScratchElement, GlobalContext);
				Data.GlobalData.ChartMath.DrawPolygon(ScratchElement, (short)0, l12_vAPlcVisuHashGet, l12_vstPlcVisuHashset, true, false, Data, l12_vClientDataAccess, GlobalContext);
				l12_vstPlcVisuHashset.SecondaryColor = l12_fbPlcVisuHashSet.TopFaceColor & 0xFFFFFFFFL;
				f.Visuelembase.CopyPointList(this.CubeFace2, this.ScratchElement, GlobalContext);
				Data.GlobalData.ChartMath.DrawPolygon(ScratchElement, (short)0, l12_vAPlcVisuHashGet, l12_vstPlcVisuHashset, true, false, Data, l12_vClientDataAccess, GlobalContext);
				l12_vstPlcVisuHashset.SecondaryColor = l12_fbPlcVisuHashSet.TopFaceColor & 0xFFFFFFFFL;
				f.Visuelembase.CopyPointList(this.CubeFace3, this.ScratchElement, GlobalContext);
				Data.GlobalData.ChartMath.DrawPolygon(ScratchElement, (short)0, l12_vAPlcVisuHashGet, l12_vstPlcVisuHashset, true, false, Data, l12_vClientDataAccess, GlobalContext);
				l12_vstPlcVisuHashset.SecondaryColor = l12_fbPlcVisuHashSet.HighlightColor & 0xFFFFFFFFL;
				f.Visuelembase.CopyPointList(this.CubeFace4, this.ScratchElement, GlobalContext);
				Data.GlobalData.ChartMath.DrawPolygon(ScratchElement, (short)0, l12_vAPlcVisuHashGet, l12_vstPlcVisuHashset, true, false, Data, l12_vClientDataAccess, GlobalContext);
				l12_vstPlcVisuHashset.SecondaryColor = l12_fbPlcVisuHashSet.RightFaceColor & 0xFFFFFFFFL;
				f.Visuelembase.CopyPointList(this.CubeFace5, this.ScratchElement, GlobalContext);
				Data.GlobalData.ChartMath.DrawPolygon(ScratchElement, (short)0, l12_vAPlcVisuHashGet, l12_vstPlcVisuHashset, true, false, Data, l12_vClientDataAccess, GlobalContext);
				l12_vstPlcVisuHashset.SecondaryColor = l12_fbPlcVisuHashSet.RightFaceColor & 0xFFFFFFFFL;
				f.Visuelembase.CopyPointList(this.CubeFace6, this.ScratchElement, GlobalContext);
				Data.GlobalData.ChartMath.DrawPolygon(ScratchElement, (short)0, l12_vAPlcVisuHashGet, l12_vstPlcVisuHashset, true, false, Data, l12_vClientDataAccess, GlobalContext);
				l12_vstPlcVisuHashset.SecondaryColor = l12_fbPlcVisuHashSet.LeftFaceColor & 0xFFFFFFFFL;
				f.Visuelembase.CopyPointList(this.CubeFace7, this.ScratchElement, GlobalContext);
				Data.GlobalData.ChartMath.DrawPolygon(ScratchElement, (short)0, l12_vAPlcVisuHashGet, l12_vstPlcVisuHashset, true, false, Data, l12_vClientDataAccess, GlobalContext);
				l12_vstPlcVisuHashset.SecondaryColor = l12_fbPlcVisuHashSet.LeftHighlightColor & 0xFFFFFFFFL;
				f.Visuelembase.CopyPointList(this.CubeFace8, this.ScratchElement, GlobalContext);
				Data.GlobalData.ChartMath.DrawPolygon(ScratchElement, (short)0, l12_vAPlcVisuHashGet, l12_vstPlcVisuHashset, true, false, Data, l12_vClientDataAccess, GlobalContext);
			}
			// Pattern 2 uses HighlightColor on face 1 and no side highlight. Faces 5 and 6 use
			// RightFaceColor, and faces 7 and 8 use LeftFaceColor.
			if (l12_vnSlotIndex % 4L == 2L)
			{
				l12_vstPlcVisuHashset.SecondaryColor = l12_fbPlcVisuHashSet.HighlightColor & 0xFFFFFFFFL;
				f.Visuelembase.CopyPointList(this.CubeFace1, this.ScratchElement, GlobalContext);
				Data.GlobalData.ChartMath.DrawPolygon(ScratchElement, (short)0, l12_vAPlcVisuHashGet, l12_vstPlcVisuHashset, true, false, Data, l12_vClientDataAccess, GlobalContext);
				l12_vstPlcVisuHashset.SecondaryColor = l12_fbPlcVisuHashSet.TopFaceColor & 0xFFFFFFFFL;
				f.Visuelembase.CopyPointList(this.CubeFace2, this.ScratchElement, GlobalContext);
				Data.GlobalData.ChartMath.DrawPolygon(ScratchElement, (short)0, l12_vAPlcVisuHashGet, l12_vstPlcVisuHashset, true, false, Data, l12_vClientDataAccess, GlobalContext);
				l12_vstPlcVisuHashset.SecondaryColor = l12_fbPlcVisuHashSet.TopFaceColor & 0xFFFFFFFFL;
				f.Visuelembase.CopyPointList(this.CubeFace3, this.ScratchElement, GlobalContext);
				Data.GlobalData.ChartMath.DrawPolygon(ScratchElement, (short)0, l12_vAPlcVisuHashGet, l12_vstPlcVisuHashset, true, false, Data, l12_vClientDataAccess, GlobalContext);
				l12_vstPlcVisuHashset.SecondaryColor = l12_fbPlcVisuHashSet.TopFaceColor & 0xFFFFFFFFL;
				f.Visuelembase.CopyPointList(this.CubeFace4, this.ScratchElement, GlobalContext);
				Data.GlobalData.ChartMath.DrawPolygon(ScratchElement, (short)0, l12_vAPlcVisuHashGet, l12_vstPlcVisuHashset, true, false, Data, l12_vClientDataAccess, GlobalContext);
				l12_vstPlcVisuHashset.SecondaryColor = l12_fbPlcVisuHashSet.RightFaceColor & 0xFFFFFFFFL;
				f.Visuelembase.CopyPointList(this.CubeFace5, this.ScratchElement, GlobalContext);
				Data.GlobalData.ChartMath.DrawPolygon(ScratchElement, (short)0, l12_vAPlcVisuHashGet, l12_vstPlcVisuHashset, true, false, Data, l12_vClientDataAccess, GlobalContext);
				l12_vstPlcVisuHashset.SecondaryColor = l12_fbPlcVisuHashSet.RightFaceColor & 0xFFFFFFFFL;
				f.Visuelembase.CopyPointList(this.CubeFace6, this.ScratchElement, GlobalContext);
				Data.GlobalData.ChartMath.DrawPolygon(ScratchElement, (short)0, l12_vAPlcVisuHashGet, l12_vstPlcVisuHashset, true, false, Data, l12_vClientDataAccess, GlobalContext);
				l12_vstPlcVisuHashset.SecondaryColor = l12_fbPlcVisuHashSet.LeftFaceColor & 0xFFFFFFFFL;
				f.Visuelembase.CopyPointList(this.CubeFace7, this.ScratchElement, GlobalContext);
				Data.GlobalData.ChartMath.DrawPolygon(ScratchElement, (short)0, l12_vAPlcVisuHashGet, l12_vstPlcVisuHashset, true, false, Data, l12_vClientDataAccess, GlobalContext);
				l12_vstPlcVisuHashset.SecondaryColor = l12_fbPlcVisuHashSet.LeftFaceColor & 0xFFFFFFFFL;
				f.Visuelembase.CopyPointList(this.CubeFace8, this.ScratchElement, GlobalContext);
				Data.GlobalData.ChartMath.DrawPolygon(ScratchElement, (short)0, l12_vAPlcVisuHashGet, l12_vstPlcVisuHashset, true, false, Data, l12_vClientDataAccess, GlobalContext);
			}
			// Pattern 3 puts HighlightColor on face 2 and RightHighlightColor on face 5. Over
			// counter values 0 to 3, the HighlightColor moves through faces 3, 4, 1, 2.
			if (l12_vnSlotIndex % 4L == 3L)
			{
				l12_vstPlcVisuHashset.SecondaryColor = l12_fbPlcVisuHashSet.TopFaceColor & 0xFFFFFFFFL;
				f.Visuelembase.CopyPointList(this.CubeFace1, this.ScratchElement, GlobalContext);
				Data.GlobalData.ChartMath.DrawPolygon(ScratchElement, (short)0, l12_vAPlcVisuHashGet, l12_vstPlcVisuHashset, true, false, Data, l12_vClientDataAccess, GlobalContext);
				l12_vstPlcVisuHashset.SecondaryColor = l12_fbPlcVisuHashSet.HighlightColor & 0xFFFFFFFFL;
				f.Visuelembase.CopyPointList(this.CubeFace2, this.ScratchElement, GlobalContext);
				Data.GlobalData.ChartMath.DrawPolygon(ScratchElement, (short)0, l12_vAPlcVisuHashGet, l12_vstPlcVisuHashset, true, false, Data, l12_vClientDataAccess, GlobalContext);
				l12_vstPlcVisuHashset.SecondaryColor = l12_fbPlcVisuHashSet.TopFaceColor & 0xFFFFFFFFL;
				f.Visuelembase.CopyPointList(this.CubeFace3, this.ScratchElement, GlobalContext);
				Data.GlobalData.ChartMath.DrawPolygon(ScratchElement, (short)0, l12_vAPlcVisuHashGet, l12_vstPlcVisuHashset, true, false, Data, l12_vClientDataAccess, GlobalContext);
				l12_vstPlcVisuHashset.SecondaryColor = l12_fbPlcVisuHashSet.TopFaceColor & 0xFFFFFFFFL;
				f.Visuelembase.CopyPointList(this.CubeFace4, this.ScratchElement, GlobalContext);
				Data.GlobalData.ChartMath.DrawPolygon(ScratchElement, (short)0, l12_vAPlcVisuHashGet, l12_vstPlcVisuHashset, true, false, Data, l12_vClientDataAccess, GlobalContext);
				l12_vstPlcVisuHashset.SecondaryColor = l12_fbPlcVisuHashSet.RightHighlightColor & 0xFFFFFFFFL;
				f.Visuelembase.CopyPointList(this.CubeFace5, this.ScratchElement, GlobalContext);
				Data.GlobalData.ChartMath.DrawPolygon(ScratchElement, (short)0, l12_vAPlcVisuHashGet, l12_vstPlcVisuHashset, true, false, Data, l12_vClientDataAccess, GlobalContext);
				l12_vstPlcVisuHashset.SecondaryColor = l12_fbPlcVisuHashSet.RightFaceColor & 0xFFFFFFFFL;
				f.Visuelembase.CopyPointList(this.CubeFace6, this.ScratchElement, GlobalContext);
				Data.GlobalData.ChartMath.DrawPolygon(ScratchElement, (short)0, l12_vAPlcVisuHashGet, l12_vstPlcVisuHashset, true, false, Data, l12_vClientDataAccess, GlobalContext);
				l12_vstPlcVisuHashset.SecondaryColor = l12_fbPlcVisuHashSet.LeftFaceColor & 0xFFFFFFFFL;
				f.Visuelembase.CopyPointList(this.CubeFace7, this.ScratchElement, GlobalContext);
				Data.GlobalData.ChartMath.DrawPolygon(ScratchElement, (short)0, l12_vAPlcVisuHashGet, l12_vstPlcVisuHashset, true, false, Data, l12_vClientDataAccess, GlobalContext);
				l12_vstPlcVisuHashset.SecondaryColor = l12_fbPlcVisuHashSet.LeftFaceColor & 0xFFFFFFFFL;
				f.Visuelembase.CopyPointList(this.CubeFace8, this.ScratchElement, GlobalContext);
				Data.GlobalData.ChartMath.DrawPolygon(ScratchElement, (short)0, l12_vAPlcVisuHashGet, l12_vstPlcVisuHashset, true, false, Data, l12_vClientDataAccess, GlobalContext);
			}
			#region RETURN
			return l12_eax;
			#endregion
		}
		
		/// <summary>
		/// Returns true when the Toggle flag IsEnabled is false, or when client data is disabled at
		/// runtime. It depends on nothing else in this element.
		/// </summary>
		public override bool ComputeVisibility(long clientId, IGlobalContext GlobalContext)
		{
			__GlobalContext f = (__GlobalContext)GlobalContext;
			bool l12_eax = false;
			long l12_vnSlotIndex = 0L;
			// ACTION IMPLEMENTATION
			l12_eax = (!Toggle.IsEnabled | !f.Visuelembase.Runtime.ClientDataEnabled);
			#region RETURN
			return l12_eax;
			#endregion
		}
		
		/// <summary>
		/// Runs once per refresh cycle. It restores the working face lists from CubeFaces, applies
		/// the animation to Toggle and recomputes IsEnabled, then steps the timer and advances the
		/// frame counter when the timer fires.
		/// </summary>
		public override bool RefreshContent(IGlobalContext GlobalContext)
		{
			__GlobalContext f = (__GlobalContext)GlobalContext;
			bool l12_eax = false;
			long l12_vnSlotIndex = 0L;
			// ACTION IMPLEMENTATION
			f.Visuelembase.CopyPointList(CubeFaces[0], CubeFace1, GlobalContext);
			f.Visuelembase.CopyPointList(CubeFaces[1], CubeFace2, GlobalContext);
			f.Visuelembase.CopyPointList(CubeFaces[2], CubeFace3, GlobalContext);
			f.Visuelembase.CopyPointList(CubeFaces[3], CubeFace4, GlobalContext);
			f.Visuelembase.CopyPointList(CubeFaces[4], CubeFace5, GlobalContext);
			f.Visuelembase.CopyPointList(CubeFaces[5], CubeFace6, GlobalContext);
			f.Visuelembase.CopyPointList(CubeFaces[6], CubeFace7, GlobalContext);
			f.Visuelembase.CopyPointList(CubeFaces[7], CubeFace8, GlobalContext);
			// Toggle is handed to the animation as its target, committed, and then replaced by a
			// deep copy of the result. IsEnabled becomes the inverse of Toggle.IsEnabled, so
			// frames advance only while that flag is false.
			if (!((object)ActiveAnimation == f.Visuelembase.Constants.NullInstance))
			{
				ActiveAnimation.Target = Toggle;
				ActiveAnimation.Commit(GlobalContext);
				Toggle = (_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementFlags2)ActiveAnimation.Target.__getDeepCopy(GlobalContext);
				StaticStateSet = false;
				IsEnabled = !Toggle.IsEnabled;
			}
			else
			{
				// With no animation the element counts as enabled, so the counter advances
				// whenever it is registered.
				StaticStateSet = false;
				IsEnabled = true;
			}
			// The timer input is held true on every call, so the timer counts toward TimerPeriod
			// across successive refreshes.
			AnimationTimer.input = true;
			AnimationTimer.presetTime = TimerPeriod;
			AnimationTimer.Update(GlobalContext);
			if (AnimationTimer.output)
			{
				// After the timer fires, the input is dropped and the timer updated once more.
				// With the usual on-delay behaviour this rearms it, so the next call starts a new
				// period.
				AnimationTimer.input = false;
				AnimationTimer.presetTime = TimerPeriod;
				AnimationTimer.Update(GlobalContext);
				// Both conditions are required. A disabled element or an unregistered one
				// (RegistrationId -1) keeps its current pattern.
				if (IsEnabled & !(RegistrationId == (-1)))
				{
					// Addition binds tighter than the mask, so this is (Counter + 1) masked. For
					// example, 4294967295 becomes 0.
					FrameState.Counter = FrameState.Counter + 1L & 0xFFFFFFFFL;
				}
			}
			#region RETURN
			return l12_eax;
			#endregion
		}
		
		/// <summary>
		/// Passes the event to the base class only while the Toggle flag IsEnabled is false, and
		/// otherwise returns false. A visuEvent that is not a VisuEvent fails the cast and throws.
		/// </summary>
		public override bool HandleInput(_3S.ElreVia.VisuGenerated.IVisuStructEvent visuEvent, IGlobalContext GlobalContext)
		{
			bool l12_eax = false;
			// ACTION IMPLEMENTATION
			if (!Toggle.IsEnabled)
			{
				l12_eax = base.HandleInput(((_3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent)visuEvent), GlobalContext);
			}
			#region RETURN
			return l12_eax;
			#endregion
		}
		
		/// <summary>
		/// Stores the visualisation, claims a registration when none is held and client data is
		/// enabled, then lays out the cube geometry through AttachVisualisation. It returns false.
		/// </summary>
		public override bool Initialize(IVisualisationIEC visualisation, IGlobalContext GlobalContext)
		{
			__GlobalContext f = (__GlobalContext)GlobalContext;
			bool result = false;
			this.Visualisation = visualisation;
			if (RegistrationId == (-1) & f.Visuelembase.Runtime.ClientDataEnabled)
			{
				// Any value other than -1 counts as registered, so from here on RefreshContent can
				// advance the counter and PaintContent reads it.
				RegistrationId = 0;
				// slot registration failed
				if (RegistrationId == (-1))
				{
					f.Visuelembase.LogError(new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((byte)73, "Visu.VisuFbWaitingCube.Initialize: Registering clientspecific data failed"), 0L, GlobalContext);
				}
			}
			// Has an effect only on the first call with non-zero sizes, because
			// AttachVisualisation clears LayoutPending once it has laid out the faces.
			AttachVisualisation(visualisation, GlobalContext);
			#region RETURN
			return result;
			#endregion
		}
		
		public override bool SetClientData(_3S.ElreVia.VisuGenerated.IVisuStructClientData clientData, IGlobalContext GlobalContext)
		{
			bool l12_eax = false;
			//VAR_INPUT part
			short l12___VAR_INPUT_nSlot = 0;
			// PaintContent reads Data.PaintBuffer and Data.GlobalData, so this must run before
			// painting. A clientData of another type fails the cast and throws.
			Data = (_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2)clientData;
			// ACTION IMPLEMENTATION
			if (!(RegistrationId == (-1)))
			{
			}
			#region RETURN
			return l12_eax;
			#endregion
		}
		
		/// <summary>
		/// Only clears StaticStateSet and returns false. RefreshContent clears the same flag on
		/// every call.
		/// </summary>
		public override bool SetStaticState(IGlobalContext GlobalContext)
		{
			bool l12_eax = false;
			StaticStateSet = false;
			#region RETURN
			return l12_eax;
			#endregion
		}
		
		/// <summary>
		/// Does nothing. The registration is dropped only through ReleaseRegistration.
		/// </summary>
		public override void Deactivate(IGlobalContext GlobalContext)
		{
		}

		/// <summary>
		/// Lays out the cube once, inside a square of side n = min(Extra1, Extra2) centred in the
		/// element. The x positions are centre ± n/4 and centre + n/2. The y positions go down in
		/// steps of n/8. Faces 1–4 are four rhombi covering the upper part, faces 5 and 6 are the
		/// right side, and faces 7 and 8 are the left side. It returns false.
		/// </summary>
		public override bool AttachVisualisation(IVisualisationIEC visualisation, IGlobalContext GlobalContext)
		{
			bool l12_eax = false;
			short l12_nSize = 0;
			_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint l12_pstArea = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint(GlobalContext);
			short l12_xCenter = 0;
			short l12_xLeft = 0;
			short l12_xRight = 0;
			short l12_xOuter = 0;
			short l12_y1 = 0;
			short l12_y2 = 0;
			short l12_y3 = 0;
			short l12_y4 = 0;
			short l12_y5 = 0;
			short l12_y6 = 0;
			short l12_y7 = 0;
			// ACTION IMPLEMENTATION
			if (LayoutPending & (!(Position.Extra2 == 0)) & (!(Position.Extra1 == 0)))
			{
				// Example: X=10, Y=20, Extra1=100, Extra2=80 gives n=80.
				l12_nSize = ((short)Math.Min(Position.Extra2, Position.Extra1));
				// When Extra1 is the smaller size, the square keeps X and is centred vertically.
				// Otherwise it keeps Y and is centred horizontally. In the example, X becomes
				// 10+50-40=20 and Y stays 20.
				if (l12_nSize == Position.Extra1)
				{
					l12_pstArea.X = Position.X;
					l12_pstArea.Y = (short)(Position.Y + (Position.Extra2 / 2) - (l12_nSize / 2));
				}
				else
				{
					l12_pstArea.X = (short)(Position.X + (Position.Extra1 / 2) - (l12_nSize / 2));
					l12_pstArea.Y = Position.Y;
				}
				l12_pstArea.Extra1 = l12_nSize;
				l12_pstArea.Extra2 = l12_nSize;
				// The centre is taken from the full Extra1 in both branches. In the example this
				// gives xCenter=60, xLeft=40, xRight=80 and xOuter=100. The left edge is the
				// square's X, which is 20.
				l12_xCenter = (short)(Position.X + (Position.Extra1 / 2));
				l12_xLeft = (short)(l12_xCenter - (l12_nSize / 4));
				l12_xRight = (short)(l12_xCenter + (l12_nSize / 4));
				l12_xOuter = (short)(l12_xCenter + (l12_nSize / 2));
				// In the example, y1..y4 are 30, 40, 50 and 60, each n/8=10 below the previous
				// one, measured from the square's top.
				l12_y1 = (short)(l12_pstArea.Y + (l12_nSize / 8));
				l12_y2 = (short)(l12_y1 + (l12_nSize / 8));
				l12_y3 = (short)(l12_y2 + (l12_nSize / 8));
				l12_y4 = (short)(l12_y3 + (l12_nSize / 8));
				// The multiplication happens before the integer division. With n=100, n/8 is 12
				// but 3*n/8 is 37, so y5 is y2+37 rather than y2+36. In the example with n=80,
				// y5=70, y6=80 and y7=90.
				l12_y5 = (short)(l12_y2 + (3 * l12_nSize / 8));
				l12_y6 = (short)(l12_y5 + (l12_nSize / 8));
				l12_y7 = (short)(l12_y6 + (l12_nSize / 8));
				// Face 1 has corners at the top centre, right, middle centre and left. In the
				// example these are (60,20), (80,30), (60,40) and (40,30).
				this.FaceVertices1[0].X = l12_xCenter;
				this.FaceVertices1[0].Y = l12_pstArea.Y;
				this.FaceVertices1[1].X = l12_xRight;
				this.FaceVertices1[1].Y = l12_y1;
				this.FaceVertices1[2].X = l12_xCenter;
				this.FaceVertices1[2].Y = l12_y2;
				this.FaceVertices1[3].X = l12_xLeft;
				this.FaceVertices1[3].Y = l12_y1;
				this.CubeFaces[0].Points = this.FaceVertices1;
				this.CubeFaces[0].Count = 4;
				// Face 2 is the rhombus to the right of the middle centre point, reaching out to
				// xOuter at y2.
				this.FaceVertices2[0].X = l12_xRight;
				this.FaceVertices2[0].Y = l12_y1;
				this.FaceVertices2[1].X = l12_xOuter;
				this.FaceVertices2[1].Y = l12_y2;
				this.FaceVertices2[2].X = l12_xRight;
				this.FaceVertices2[2].Y = l12_y3;
				this.FaceVertices2[3].X = l12_xCenter;
				this.FaceVertices2[3].Y = l12_y2;
				this.CubeFaces[1].Points = this.FaceVertices2;
				this.CubeFaces[1].Count = 4;
				// Face 3 is the rhombus below the middle centre point, down to y4. Together with
				// faces 1, 2 and 4 it tiles the upper diamond.
				this.FaceVertices3[0].X = l12_xCenter;
				this.FaceVertices3[0].Y = l12_y2;
				this.FaceVertices3[1].X = l12_xRight;
				this.FaceVertices3[1].Y = l12_y3;
				this.FaceVertices3[2].X = l12_xCenter;
				this.FaceVertices3[2].Y = l12_y4;
				this.FaceVertices3[3].X = l12_xLeft;
				this.FaceVertices3[3].Y = l12_y3;
				this.CubeFaces[2].Points = this.FaceVertices3;
				this.CubeFaces[2].Count = 4;
				// Face 4 mirrors face 2 on the left, reaching the square's left edge at y2.
				this.FaceVertices4[0].X = l12_xLeft;
				this.FaceVertices4[0].Y = l12_y1;
				this.FaceVertices4[1].X = l12_xCenter;
				this.FaceVertices4[1].Y = l12_y2;
				this.FaceVertices4[2].X = l12_xLeft;
				this.FaceVertices4[2].Y = l12_y3;
				this.FaceVertices4[3].X = l12_pstArea.X;
				this.FaceVertices4[3].Y = l12_y2;
				this.CubeFaces[3].Points = this.FaceVertices4;
				this.CubeFaces[3].Count = 4;
				// Face 5 is the outer right strip, from xOuter at y2..y5 to xRight at y3..y6.
				this.FaceVertices5[0].X = l12_xOuter;
				this.FaceVertices5[0].Y = l12_y2;
				this.FaceVertices5[1].X = l12_xOuter;
				this.FaceVertices5[1].Y = l12_y5;
				this.FaceVertices5[2].X = l12_xRight;
				this.FaceVertices5[2].Y = l12_y6;
				this.FaceVertices5[3].X = l12_xRight;
				this.FaceVertices5[3].Y = l12_y3;
				this.CubeFaces[4].Points = this.FaceVertices5;
				this.CubeFaces[4].Count = 4;
				// Face 6 is the inner right strip, between xRight and the centre line, ending at
				// y7 on the centre.
				this.FaceVertices6[0].X = l12_xRight;
				this.FaceVertices6[0].Y = l12_y3;
				this.FaceVertices6[1].X = l12_xRight;
				this.FaceVertices6[1].Y = l12_y6;
				this.FaceVertices6[2].X = l12_xCenter;
				this.FaceVertices6[2].Y = l12_y7;
				this.FaceVertices6[3].X = l12_xCenter;
				this.FaceVertices6[3].Y = l12_y4;
				this.CubeFaces[5].Points = this.FaceVertices6;
				this.CubeFaces[5].Count = 4;
				// Face 7 mirrors face 6 on the left of the centre line.
				this.FaceVertices7[0].X = l12_xCenter;
				this.FaceVertices7[0].Y = l12_y4;
				this.FaceVertices7[1].X = l12_xCenter;
				this.FaceVertices7[1].Y = l12_y7;
				this.FaceVertices7[2].X = l12_xLeft;
				this.FaceVertices7[2].Y = l12_y6;
				this.FaceVertices7[3].X = l12_xLeft;
				this.FaceVertices7[3].Y = l12_y3;
				this.CubeFaces[6].Points = this.FaceVertices7;
				this.CubeFaces[6].Count = 4;
				// Face 8 is the outer left strip and mirrors face 5 at the square's left edge.
				this.FaceVertices8[0].X = l12_xLeft;
				this.FaceVertices8[0].Y = l12_y3;
				this.FaceVertices8[1].X = l12_xLeft;
				this.FaceVertices8[1].Y = l12_y6;
				this.FaceVertices8[2].X = l12_pstArea.X;
				this.FaceVertices8[2].Y = l12_y5;
				this.FaceVertices8[3].X = l12_pstArea.X;
				this.FaceVertices8[3].Y = l12_y2;
				this.CubeFaces[7].Points = this.FaceVertices8;
				this.CubeFaces[7].Count = 4;
				// Cleared only after all eight faces are filled, so the layout is not recomputed
				// on later calls.
				LayoutPending = false;
			}
			#region RETURN
			return l12_eax;
			#endregion
		}
		
		/// <summary>
		/// Draws the rectangle covering area, with an inclusive bottom-right corner. For example,
		/// X=10, Y=20, Extra1=100, Extra2=80 gives corners (10,20) and (109,99). Nothing in this
		/// class calls it, and it returns false.
		/// </summary>
		public virtual bool DrawBoundingBox(_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint area, _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots slots, IGlobalContext GlobalContext)
		{
			__GlobalContext f = (__GlobalContext)GlobalContext;
			// Works on a copy of area, so the corner arithmetic cannot touch the caller's object.
			area = (_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint)area.__getDeepCopy(GlobalContext);
			bool l12_eax = false;
			//VAR part
			_3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint l12_pt = new _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
			_3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint l12_pb = new _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
			l12_pb.X = area.X;
			l12_pb.Y = area.Y;
			l12_pt.X = (short)(area.X + area.Extra1 - 1);
			l12_pt.Y = (short)(area.Y + area.Extra2 - 1);
			f.Visuelembase.DrawRectangle(l12_pb, l12_pt, slots, GlobalContext);
			#region RETURN
			return l12_eax;
			#endregion
		}
	}
}
