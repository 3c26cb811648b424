/*
 * Draws one or two 3D point paths projected onto the element's paint buffer, with an optional grid
 * and axis arrows, and lets analog input values or mouse drags move the view. Model3D is the view
 * transform behind all drawing. PaintContent gives Model3D to each assigned path through xts, sets
 * its view bounds, and then calls DrawGrid, DrawAxes, DrawPathElement and DrawSecondaryPath in
 * that order. RefreshContent and HandleInput change Model3D. SetValuesGeneric fills the settings
 * objects from a keyed hashtable, and GetUpdateCounter folds view and path state into a 32-bit
 * counter. The constructor runs Activate, which runs __init, so every field exists before any
 * other call.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath
{
	using System;
	
	using PELTELOR.ElreVia.VisuGenerated;
	using PELTELOR.ElreVia.ConvertedIECCode;
	using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
	
	public class PathElement3D : PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PositionedVisualElement, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IElementLayoutHandler, PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC3, PELTELOR.ElreVia.VisuGenerated.IVisualElementIECGenericAccess, PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC, PELTELOR.ElreVia.VisuGenerated.IGenericAccess, IDeeplyCloneable
	{
		
		// subclass properties
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Xqm DashState;
		/// <summary>
		/// Holds -1 until Initialize runs. Initialize sets it to 0 only while it is still -1 and
		/// g.Visuelembase.Commands.zl is set. ReleaseDash skips the release call while it is -1.
		/// </summary>
		public Int32 DashIndex;
		/// <summary>
		/// The view transform used for every projection. PaintContent assigns it to the xts field
		/// of each assigned path before drawing, and RefreshContent and HandleInput translate, zoom
		/// and rotate it. GetUpdateCounter reads its xry value, its translation and the first six
		/// elements of its matrix.
		/// </summary>
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Xqo Model3D;
		/// <summary>
		/// The last resolved pointer position of a drag. Each move event pans by the difference
		/// from this point and then stores the new position, so successive pans add up step by
		/// step.
		/// </summary>
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint DragAnchor;
		public Int64 Timestamp;
		/// <summary>
		/// The frame colour. Initialize reads it from the style entry, falls back to the gray
		/// constant, and keeps only the low 32 bits. PaintContent uses it as the primary colour of
		/// the frame border.
		/// </summary>
		public Int64 FrameColor;
		public Int16 Reserved;
		/// <summary>
		/// ShouldRedraw returns true only when both IsEnabled and this flag are set, and
		/// ComputeHitMask relies on ShouldRedraw.
		/// </summary>
		public Boolean IsEnabled2;
		/// <summary>
		/// A MouseDown inside Bounds sets this flag and the next MouseUp clears it. While it is
		/// set, any other event that reaches HandleInput pans the view.
		/// </summary>
		public Boolean IsDragging;
		public Boolean IsHighlighted;
		/// <summary>
		/// Settings of the main path. xtk is the path that DrawPathElement draws, PathColor is its
		/// normal colour, xtx is its look version and NodeMarkerKind picks the marker shape.
		/// </summary>
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.MainPathSettings PathData;
		/// <summary>
		/// Settings of the second path. DrawSecondaryPath draws xug in colour xuh with look version
		/// xui, without markers or active colouring.
		/// </summary>
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.SecondaryPathSettings SecondaryPath;
		/// <summary>
		/// InputState.xul carries the analog values and the three view preset flags that
		/// RefreshContent applies on each call.
		/// </summary>
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Xuk InputState;
		/// <summary>
		/// Options.xux turns on the grid and Options.xuw turns on the axes. Options.xuy is the
		/// colour of the grid lines.
		/// </summary>
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Xuv Options;
		/// <summary>
		/// Display.xvf supplies the live value that DrawPathElement compares with each node's xtn.
		/// xvb picks an equality test or a less-than test, and xvg is the colour of active pieces.
		/// </summary>
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Xva Display;
		/// <summary>
		/// Style.vi is both the frame inflation and the look version of the frame. agx and xvi feed
		/// the frame look and its secondary colour, and wyr sets look.ValueA for the frame.
		/// </summary>
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Xvh Style;
		
		/// <summary>
		/// SetErrorState sets this code, and GetUpdateCounter mixes it in as its last step, so the
		/// error code is part of the counter.
		/// </summary>
		protected Int64 ErrorCode = 0;
		/// <summary>
		/// Only SetErrorText writes this text in this class. GetUpdateCounter does not include it,
		/// so a change of text alone is not fed into the counter.
		/// </summary>
		protected String ErrorText = "???";
		
		
		//CONSTRUCTORS
		public PathElement3D (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) : base(GlobalContext)
		{
			__GlobalContext g = (__GlobalContext) GlobalContext;
			
			// The base constructor runs first. Activate then calls __init, which creates every
			// settings object, so a new element is fully built. This Activate does not read its
			// two false arguments.
			Activate(false, false, GlobalContext);
		}
		
		
		//METHODS
#pragma warning disable 109
		public override void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			// The base fields are set up first. The rest of this method then replaces every
			// subclass field, so calling it again resets the view transform, the drag state and
			// DashIndex.
			base.__init(GlobalContext);
			__GlobalContext g = (__GlobalContext) GlobalContext;
			
			// DrawSecondaryPath records its last visited node in DashState.xqn and reads it back
			// when it draws in clipped mode.
			DashState = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Xqm(GlobalContext);
			DashIndex = (Int32) (-1);
			Model3D = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Xqo(GlobalContext);
			DragAnchor = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
			Timestamp = (Int64) 0;
			FrameColor = (Int64) 0;
			Reserved = (Int16) 0;
			IsEnabled2 = (Boolean) false;
			IsDragging = (Boolean) false;
			IsHighlighted = (Boolean) false;
			PathData = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.MainPathSettings(GlobalContext);
			SecondaryPath = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.SecondaryPathSettings(GlobalContext);
			InputState = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Xuk(GlobalContext);
			Options = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Xuv(GlobalContext);
			Display = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Xva(GlobalContext);
			Style = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Xvh(GlobalContext);
		}
		
		// for CloneStruct
	    public override System.Object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	    {
			__GlobalContext g = (__GlobalContext) GlobalContext;
	        // The new element runs __init in its constructor. __MOVE then overwrites every field
	        // from this element, so the objects built by that __init are replaced.
	        PathElement3D deepCopy = new PathElement3D(GlobalContext);
	        deepCopy.__MOVE(this, GlobalContext);
	        return deepCopy;
	    }
	
	    // for CloneStruct
	    public System.Object Clone(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	    {
	        // Delegates to __getDeepCopy, so Clone and the struct-copy path give the same result.
	        return __getDeepCopy(GlobalContext);
	    }
#pragma warning restore 109
		
		// for STRUCT CLONE
		public override void __MOVE(System.Object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			// The cast throws InvalidCastException if obj is not a PathElement3D. Nothing has been
			// changed at that point.
			PathElement3D instance = (PathElement3D)obj;
			
			// inherited properties
			Data = instance.Data;
			Visualisation = instance.Visualisation;
			Owner = instance.Owner;
			Toggle = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementFlags2) instance.Toggle.__getDeepCopy(GlobalContext);
			StaticStateSet = instance.StaticStateSet;
			IsEnabled = instance.IsEnabled;
			LineWidth = instance.LineWidth;
			LastIndex = instance.LastIndex;
			Position = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint) instance.Position.__getDeepCopy(GlobalContext);
			Bounds = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots) instance.Bounds.__getDeepCopy(GlobalContext);
			
			// subclass properties
			DashState = instance.DashState;
			DashIndex = instance.DashIndex;
			Model3D = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Xqo) instance.Model3D.__getDeepCopy(GlobalContext);
			DragAnchor = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint) instance.DragAnchor.__getDeepCopy(GlobalContext);
			Timestamp = instance.Timestamp;
			FrameColor = instance.FrameColor;
			Reserved = instance.Reserved;
			IsEnabled2 = instance.IsEnabled2;
			IsDragging = instance.IsDragging;
			IsHighlighted = instance.IsHighlighted;
			PathData = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.MainPathSettings) instance.PathData.__getDeepCopy(GlobalContext);
			SecondaryPath = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.SecondaryPathSettings) instance.SecondaryPath.__getDeepCopy(GlobalContext);
			InputState = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Xuk) instance.InputState.__getDeepCopy(GlobalContext);
			Options = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Xuv) instance.Options.__getDeepCopy(GlobalContext);
			Display = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Xva) instance.Display.__getDeepCopy(GlobalContext);
			Style = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Xvh) instance.Style.__getDeepCopy(GlobalContext);
		}
		
		/// <summary>
		/// Checks each known id in values in turn and applies a match to one field. A numeric field
		/// takes a string only if it parses, and takes any other value through Convert; a string
		/// that does not parse leaves the field as it was. A Boolean field takes only a boxed
		/// Boolean. Each assignment has its own empty catch, so a failed cast or an overflow skips
		/// only that field. The outer catch is reached only by a failure outside those blocks, such
		/// as values being null, and then it prints the current id and value.
		/// </summary>
		public virtual void SetValuesGeneric(System.Collections.Hashtable values)
		{
			Object hash = null;
			Object rawValue = null;
			try {
				// Keys are boxed Int64 values, and Hashtable compares keys with Equals. A key
				// stored as a boxed Int32 with the same number therefore does not match.
				hash = 740006429L;
				if (values.ContainsKey(hash) == true) {
					try {
						rawValue = values[hash];
						// A value of another type makes the cast throw, and the empty catch leaves
						// xtk unchanged.
						PathData.xtk = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Xtl) rawValue;
					} catch {}
				}
				hash = 3263069701L;
				if (values.ContainsKey(hash) == true) {
					try {
						rawValue = values[hash];
						Int64 val;
						// Example: the string "12" sets PathColor to 12 and the string "red"
						// leaves it unchanged. A boxed Int32 12 goes through Convert.ToInt64 and
						// also gives 12.
						if (rawValue is System.String && Int64.TryParse((string)rawValue, out val)) PathData.PathColor = val;
						else if (!(rawValue is System.String)) PathData.PathColor = Convert.ToInt64(rawValue);
					} catch {}
				}
				hash = 2037495321L;
				if (values.ContainsKey(hash) == true) {
					try {
						rawValue = values[hash];
						Int16 val;
						// Int16 fields reject values outside -32768 to 32767. Convert.ToInt16 of
						// 40000 throws and Int16.TryParse of "40000" fails, so the field keeps its
						// value either way.
						if (rawValue is System.String && Int16.TryParse((string)rawValue, out val)) PathData.xtx = val;
						else if (!(rawValue is System.String)) PathData.xtx = Convert.ToInt16(rawValue);
					} catch {}
				}
				hash = 3811531199L;
				if (values.ContainsKey(hash) == true) {
					try {
						rawValue = values[hash];
						Int16 val;
						if (rawValue is System.String && Int16.TryParse((string)rawValue, out val)) PathData.NodeMarkerKind = val;
						else if (!(rawValue is System.String)) PathData.NodeMarkerKind = Convert.ToInt16(rawValue);
					} catch {}
				}
				hash = 81205988L;
				if (values.ContainsKey(hash) == true) {
					try {
						rawValue = values[hash];
						SecondaryPath.xug = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Xtl) rawValue;
					} catch {}
				}
				hash = 2512950533L;
				if (values.ContainsKey(hash) == true) {
					try {
						rawValue = values[hash];
						Int64 val;
						if (rawValue is System.String && Int64.TryParse((string)rawValue, out val)) SecondaryPath.xuh = val;
						else if (!(rawValue is System.String)) SecondaryPath.xuh = Convert.ToInt64(rawValue);
					} catch {}
				}
				hash = 1107548205L;
				if (values.ContainsKey(hash) == true) {
					try {
						rawValue = values[hash];
						Int16 val;
						if (rawValue is System.String && Int16.TryParse((string)rawValue, out val)) SecondaryPath.xui = val;
						else if (!(rawValue is System.String)) SecondaryPath.xui = Convert.ToInt16(rawValue);
					} catch {}
				}
				hash = 3948326086L;
				if (values.ContainsKey(hash) == true) {
					try {
						rawValue = values[hash];
						InputState.xul = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Xum) rawValue;
					} catch {}
				}
				hash = 2285475810L;
				if (values.ContainsKey(hash) == true) {
					try {
						rawValue = values[hash];
						// Only a boxed Boolean is accepted. A string such as "true", or a number,
						// is ignored without error.
						if (rawValue is Boolean) Options.xuw = (Boolean)rawValue;
					} catch {}
				}
				hash = 4203445113L;
				if (values.ContainsKey(hash) == true) {
					try {
						rawValue = values[hash];
						if (rawValue is Boolean) Options.xux = (Boolean)rawValue;
					} catch {}
				}
				hash = 1618605074L;
				if (values.ContainsKey(hash) == true) {
					try {
						rawValue = values[hash];
						Int64 val;
						if (rawValue is System.String && Int64.TryParse((string)rawValue, out val)) Options.xuy = val;
						else if (!(rawValue is System.String)) Options.xuy = Convert.ToInt64(rawValue);
					} catch {}
				}
				hash = 3296926728L;
				if (values.ContainsKey(hash) == true) {
					try {
						rawValue = values[hash];
						Int16 val;
						if (rawValue is System.String && Int16.TryParse((string)rawValue, out val)) Display.xvb = val;
						else if (!(rawValue is System.String)) Display.xvb = Convert.ToInt16(rawValue);
					} catch {}
				}
				hash = 4231319864L;
				if (values.ContainsKey(hash) == true) {
					try {
						rawValue = values[hash];
						// If Display.xvf has not been created yet, this line throws and the empty
						// catch skips both assignments. CreateAnimationInstances replaces xvf with
						// a new object, so it must run before this method or the name and element
						// set here are lost.
						Display.xvf.VariableName = (String) rawValue;
						Display.xvf.Element = this;
					} catch {}
				}
				hash = 2503680135L;
				if (values.ContainsKey(hash) == true) {
					try {
						rawValue = values[hash];
						Int64 val;
						if (rawValue is System.String && Int64.TryParse((string)rawValue, out val)) Display.xvg = val;
						else if (!(rawValue is System.String)) Display.xvg = Convert.ToInt64(rawValue);
					} catch {}
				}
				hash = 1011852618L;
				if (values.ContainsKey(hash) == true) {
					try {
						rawValue = values[hash];
						Int16 val;
						if (rawValue is System.String && Int16.TryParse((string)rawValue, out val)) Style.vi = val;
						else if (!(rawValue is System.String)) Style.vi = Convert.ToInt16(rawValue);
					} catch {}
				}
				hash = 2984454966L;
				if (values.ContainsKey(hash) == true) {
					try {
						rawValue = values[hash];
						Int16 val;
						if (rawValue is System.String && Int16.TryParse((string)rawValue, out val)) Style.agx = val;
						else if (!(rawValue is System.String)) Style.agx = Convert.ToInt16(rawValue);
					} catch {}
				}
				hash = 1703415282L;
				if (values.ContainsKey(hash) == true) {
					try {
						rawValue = values[hash];
						if (rawValue is Boolean) Style.wyr = (Boolean)rawValue;
					} catch {}
				}
				hash = 1791576053L;
				if (values.ContainsKey(hash) == true) {
					try {
						rawValue = values[hash];
						Int64 val;
						if (rawValue is System.String && Int64.TryParse((string)rawValue, out val)) Style.xvi = val;
						else if (!(rawValue is System.String)) Style.xvi = Convert.ToInt64(rawValue);
					} catch {}
				}
				hash = 1649127785L;
				if (values.ContainsKey(hash) == true) {
					try {
						rawValue = values[hash];
						Int16 val;
						// Position holds X and Y, the width in Extra1 and the height in Extra2, as
						// FillRectangle reads them. Extra3 is set here as well.
						if (rawValue is System.String && Int16.TryParse((string)rawValue, out val)) Position.X = val;
						else if (!(rawValue is System.String)) Position.X = Convert.ToInt16(rawValue);
					} catch {}
				}
				hash = 357335551L;
				if (values.ContainsKey(hash) == true) {
					try {
						rawValue = values[hash];
						Int16 val;
						if (rawValue is System.String && Int16.TryParse((string)rawValue, out val)) Position.Y = val;
						else if (!(rawValue is System.String)) Position.Y = Convert.ToInt16(rawValue);
					} catch {}
				}
				hash = 2422045748L;
				if (values.ContainsKey(hash) == true) {
					try {
						rawValue = values[hash];
						Int16 val;
						if (rawValue is System.String && Int16.TryParse((string)rawValue, out val)) Position.Extra1 = val;
						else if (!(rawValue is System.String)) Position.Extra1 = Convert.ToInt16(rawValue);
					} catch {}
				}
				hash = 2134141914L;
				if (values.ContainsKey(hash) == true) {
					try {
						rawValue = values[hash];
						Int16 val;
						if (rawValue is System.String && Int16.TryParse((string)rawValue, out val)) Position.Extra2 = val;
						else if (!(rawValue is System.String)) Position.Extra2 = Convert.ToInt16(rawValue);
					} catch {}
				}
				hash = 3719097617L;
				if (values.ContainsKey(hash) == true) {
					try {
						rawValue = values[hash];
						Int16 val;
						if (rawValue is System.String && Int16.TryParse((string)rawValue, out val)) Position.Extra3 = val;
						else if (!(rawValue is System.String)) Position.Extra3 = Convert.ToInt16(rawValue);
					} catch {}
				}
			} catch (Exception ex) {
				// Prints the id being processed and the last raw value read, followed by the stack
				// trace.
				System.Console.WriteLine("Invalid assignment: id = " + hash + ", value = " + rawValue);
				System.Console.WriteLine(ex.StackTrace);
			}
		}
		
		/// <summary>
		/// When either of two ids is present, creates a new OnlineVariableValue for Display.xvf and
		/// discards any earlier one together with its variable name and element. SetValuesGeneric
		/// then fills in the name. When neither id is present, xvf is left untouched.
		/// </summary>
		public virtual void CreateAnimationInstances(System.Collections.Hashtable values, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			Object hash = null;
			try {
				hash = 4231319864L;
				if (values.ContainsKey(hash) == true) {
					Display.xvf = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariableValue(GlobalContext);
				}
				hash = 3835446394L;
				if (values.ContainsKey(hash) == true) {
					Display.xvf = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariableValue(GlobalContext);
				}
			} catch (Exception ex) {
				System.Console.WriteLine(ex.StackTrace);
			}
		}
		
		/// <summary>
		/// There are no instances to create here, and the try block is empty.
		/// </summary>
		public virtual void CreateMultipleUsageInstances(System.Collections.Hashtable values, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			try {
			} catch (Exception ex) {
				System.Console.WriteLine(ex.StackTrace);
			}
		}
		
		public void SetErrorState(Int64 dwError)
		{
			ErrorCode = dwError;
		}
		
		public void SetErrorText(System.String stError)
		{
			ErrorText = stError;
		}
		
		/// <summary>
		/// Calls __init, which rebuilds every field. Activating an element that is already in use
		/// therefore discards its view transform, drag state and DashIndex. The two flags are not
		/// read, and the result is always false.
		/// </summary>
		public override bool Activate(bool initial, bool retain, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__init (GlobalContext);
			
			Boolean result;
			
			result = false;
			
			return result;
		}
		
		/// <summary>
		/// Builds the counter from the base counter and feeds in values one at a time through
		/// VisuFctAddChecksum, masking to 32 bits after each step. Doubles are multiplied by
		/// 1000000 before LREAL_TO_UDINT, so a translation X of 0.25 contributes 250000. Paths are
		/// sampled rather than hashed whole, so a change to a node that is not sampled here is not
		/// fed into the counter.
		/// </summary>
		public override  Int64 GetUpdateCounter(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext g = (__GlobalContext) GlobalContext;
			
			Int64 checksum;
			
			checksum = base.GetUpdateCounter(GlobalContext) & 0xFFFFFFFF;
			// GetTranslation and GetMatrix are called again for each value. Only Elements 0 to 5
			// of the matrix are included.
			checksum = g.Visuelembase.VisuFctAddChecksum(__ConversionFunctions.LREAL_TO_UDINT((this.Model3D.xry * 1000000)), checksum, GlobalContext) & 0xFFFFFFFF;
			checksum = g.Visuelembase.VisuFctAddChecksum(__ConversionFunctions.LREAL_TO_UDINT((this.Model3D.xqs.GetTranslation(GlobalContext).X * 1000000)), checksum, GlobalContext) & 0xFFFFFFFF;
			checksum = g.Visuelembase.VisuFctAddChecksum(__ConversionFunctions.LREAL_TO_UDINT((this.Model3D.xqs.GetTranslation(GlobalContext).Y * 1000000)), checksum, GlobalContext) & 0xFFFFFFFF;
			checksum = g.Visuelembase.VisuFctAddChecksum(__ConversionFunctions.LREAL_TO_UDINT((this.Model3D.xqs.GetTranslation(GlobalContext).Z * 1000000)), checksum, GlobalContext) & 0xFFFFFFFF;
			checksum = g.Visuelembase.VisuFctAddChecksum(__ConversionFunctions.LREAL_TO_UDINT((this.Model3D.xqs.GetMatrix(GlobalContext).Elements[0] * 1000000)), checksum, GlobalContext) & 0xFFFFFFFF;
			checksum = g.Visuelembase.VisuFctAddChecksum(__ConversionFunctions.LREAL_TO_UDINT((this.Model3D.xqs.GetMatrix(GlobalContext).Elements[1] * 1000000)), checksum, GlobalContext) & 0xFFFFFFFF;
			checksum = g.Visuelembase.VisuFctAddChecksum(__ConversionFunctions.LREAL_TO_UDINT((this.Model3D.xqs.GetMatrix(GlobalContext).Elements[2] * 1000000)), checksum, GlobalContext) & 0xFFFFFFFF;
			checksum = g.Visuelembase.VisuFctAddChecksum(__ConversionFunctions.LREAL_TO_UDINT((this.Model3D.xqs.GetMatrix(GlobalContext).Elements[3] * 1000000)), checksum, GlobalContext) & 0xFFFFFFFF;
			checksum = g.Visuelembase.VisuFctAddChecksum(__ConversionFunctions.LREAL_TO_UDINT((this.Model3D.xqs.GetMatrix(GlobalContext).Elements[4] * 1000000)), checksum, GlobalContext) & 0xFFFFFFFF;
			checksum = g.Visuelembase.VisuFctAddChecksum(__ConversionFunctions.LREAL_TO_UDINT((this.Model3D.xqs.GetMatrix(GlobalContext).Elements[5] * 1000000)), checksum, GlobalContext) & 0xFFFFFFFF;
			// The main path adds its xtq and xtr values. When xtk.nd is not NullObject, it also
			// adds the xpc lengths of the first entry of the drawn window, the middle entry and
			// the entry just past the end. Example: xtq = 90, xtr = 20 and xtp = 100 give entries
			// 90, (90 + 10) % 100 = 0 and 110 % 100 = 10, while DrawPathElement draws entries 90
			// to 99 and 0 to 9.
			if((object) this.PathData.xtk != g.Visuelembase.Constants2.NullObject)
			{
				checksum = g.Visuelembase.VisuFctAddChecksum(this.PathData.xtk.xtq, checksum, GlobalContext) & 0xFFFFFFFF;
				checksum = g.Visuelembase.VisuFctAddChecksum(this.PathData.xtk.xtr, checksum, GlobalContext) & 0xFFFFFFFF;
				if((object) this.PathData.xtk.nd != g.Visuelembase.Constants2.NullObject)
				{
					checksum = g.Visuelembase.VisuFctAddChecksum(__ConversionFunctions.LREAL_TO_UDINT(this.PathData.xtk.nd[(int) this.PathData.xtk.xtq].xpc.Length(GlobalContext)), checksum, GlobalContext) & 0xFFFFFFFF;
					checksum = g.Visuelembase.VisuFctAddChecksum(__ConversionFunctions.LREAL_TO_UDINT(this.PathData.xtk.nd[(int) ((this.PathData.xtk.xtq + this.PathData.xtk.xtr / 2) % this.PathData.xtk.xtp)].xpc.Length(GlobalContext)), checksum, GlobalContext) & 0xFFFFFFFF;
					checksum = g.Visuelembase.VisuFctAddChecksum(__ConversionFunctions.LREAL_TO_UDINT(this.PathData.xtk.nd[(int) ((this.PathData.xtk.xtq + this.PathData.xtk.xtr) % this.PathData.xtk.xtp)].xpc.Length(GlobalContext)), checksum, GlobalContext) & 0xFFFFFFFF;
				}
			}
			// The second path contributes only its xtq and xtr, so a change to its node positions
			// alone is not fed into the counter.
			if((object) this.SecondaryPath.xug != g.Visuelembase.Constants2.NullObject)
			{
				checksum = g.Visuelembase.VisuFctAddChecksum(this.SecondaryPath.xug.xtq, checksum, GlobalContext) & 0xFFFFFFFF;
				checksum = g.Visuelembase.VisuFctAddChecksum(this.SecondaryPath.xug.xtr, checksum, GlobalContext) & 0xFFFFFFFF;
			}
			// The live value of Display.xvf is included, so a change of the value that picks
			// active pieces is fed into the counter.
			if((object) this.Display.xvf != g.Visuelembase.Constants2.NullObject)
			{
				checksum = g.Visuelembase.VisuFctAddChecksum(__ConversionFunctions.REAL_TO_UDINT((System.Single) this.Display.xvf.GetValue(GlobalContext)), checksum, GlobalContext) & 0xFFFFFFFF;
			}
			checksum = checksum & 0xFFFFFFFF;
			
			// ErrorCode is mixed in after the final mask, through the same helper.
			checksum = g.Visuelembase.VisuFctAddChecksum(checksum, this.ErrorCode, GlobalContext);
			return checksum;
		}
		
		/// <summary>
		/// With retain true, nothing is released and DashIndex is kept. The result is always false.
		/// </summary>
		public virtual  Boolean ReleaseDash(Boolean retain, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext g = (__GlobalContext) GlobalContext;
			
			Boolean result;
			
			result = false;
			
			if(!(retain))
			{
				if(this.DashIndex != (-1))
				{
					g.Visuelembase.Commands.Pump.Release(this.DashIndex, GlobalContext);
					// After a release the index is -1 again, so a later call with retain false
					// releases nothing.
					this.DashIndex = (Int32) (-1);
				}
			}
			return result;
		}
		
		/// <summary>
		/// Draws the main path as a chain of open polyline pieces. It walks xtr entries of xtk.nd
		/// starting at xtq and wrapping at xtp, projects each entry's xpc through Model3D and
		/// appends the point to a buffer. A piece is flushed when the buffer reaches
		/// Visu3DPathPoint.xxj points, at the last step, when the active state changes between this
		/// node and the next, or when the node has bit 1 of xto set. Markers for a node are drawn
		/// after any flush at that node. xtk is read without a check, so the caller must make sure
		/// it is assigned.
		/// </summary>
		public virtual void DrawPathElement(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext g = (__GlobalContext) GlobalContext;
			
			// local variables
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RenderTarget target;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElement painter;
			// ValueB stays 0 here. Version is set from PathData.xtx before the walk, so every
			// piece and marker uses the same look.
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook look = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook(GlobalContext);
			look.ValueB = (UInt32) 0;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme colors = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme markerColors = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme(GlobalContext);
			// This fixed colour is used only for the bit-2 frames. The other markers use colors,
			// which holds the colour of the most recent flush.
			markerColors.SecondaryColor = (UInt32) 0xFFFF6060;
			markerColors.PrimaryColor = (UInt32) 0xFFFF6060;
			// Four corner slots that the square markers fill, starting at the top-left and going
			// round.
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots marker = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint[] polygonPoints;
			int pointIndex;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PointList polygon;
			// A two-point buffer for the strokes of the plus and x markers.
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint[] linePoints;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PointList line;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Vector2D projected;
			Int32 nodeIndex;
			Int32 step;
			Boolean isActive;
			Boolean nextActive;
			// Holds 101 points. Index Visu3DPathPoint.xxj serves as a scratch slot when a piece is flushed, so
			// Visu3DPathPoint.xxj must be at most 100. It must also be at least 1, or the buffer never reaches
			// the full condition and overruns.
			polygonPoints = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__CREATE_0(new int[1] { 101 }, GlobalContext);
			for (pointIndex = 0; pointIndex < 101; pointIndex++) {
				polygonPoints[pointIndex] = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
			}
			polygon = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PointList(GlobalContext);
			polygon.Points = polygonPoints;
			linePoints = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__CREATE_0(new int[1] { 2 }, GlobalContext);
			linePoints[0] = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
			linePoints[1] = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
			line = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PointList(GlobalContext);
			line.Points = linePoints;
			projected = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Vector2D(GlobalContext);
			nodeIndex = (Int32) 0;
			step = (Int32) 0;
			isActive = (Boolean) false;
			nextActive = (Boolean) false;
				
			// main
			target = this.Data.PaintBuffer;
			painter = this.Data.GlobalData.ChartMath;
			look.Version = this.PathData.xtx;
			// Start of the drawn window. With xtr = 0 the loop below draws nothing.
			nodeIndex = __ConversionFunctions.UDINT_TO_DINT(this.PathData.xtk.xtq);
			polygon.Count = (Int16) 0;
			for (step = 1; step <= __ConversionFunctions.UDINT_TO_DINT(this.PathData.xtk.xtr); step++)
			{
				projected = this.Model3D.ProjectPoint(this.PathData.xtk.nd[(int) nodeIndex].xpc, GlobalContext);
				polygon.Points[(int) polygon.Count].X = __ConversionFunctions.LREAL_TO_INT(projected.X);
				polygon.Points[(int) polygon.Count].Y = __ConversionFunctions.LREAL_TO_INT(projected.Y);
				polygon.Count = (Int16) (polygon.Count + 1);
				
				if((object) this.Display.xvf != g.Visuelembase.Constants2.NullObject)
				{
					// With xvb 0, a node is active when its xtn equals the live value converted by
					// REAL_TO_UDINT; otherwise a node is active when its xtn is smaller. Example:
					// a live value of 7 makes only nodes with xtn 7 active when xvb is 0, and
					// nodes with xtn 0 to 6 active otherwise. nextActive tests the following node,
					// wrapping at xtp, so a piece ends exactly at a state change.
					isActive = this.Display.xvb == (Int16) 0 ? this.PathData.xtk.nd[(int) nodeIndex].xtn == __ConversionFunctions.REAL_TO_UDINT((System.Single) this.Display.xvf.GetValue(GlobalContext)) : this.PathData.xtk.nd[(int) nodeIndex].xtn < __ConversionFunctions.REAL_TO_UDINT((System.Single) this.Display.xvf.GetValue(GlobalContext));
					nextActive = this.Display.xvb == (Int16) 0 ? this.PathData.xtk.nd[(int) ((nodeIndex + 1) % __ConversionFunctions.UDINT_TO_DINT(this.PathData.xtk.xtp))].xtn == __ConversionFunctions.REAL_TO_UDINT((System.Single) this.Display.xvf.GetValue(GlobalContext)) : this.PathData.xtk.nd[(int) ((nodeIndex + 1) % __ConversionFunctions.UDINT_TO_DINT(this.PathData.xtk.xtp))].xtn < __ConversionFunctions.REAL_TO_UDINT((System.Single) this.Display.xvf.GetValue(GlobalContext));
				}
				else
				{
					// Without an online value every node is inactive. The whole path then uses
					// PathColor, and only the other three triggers split it.
					isActive = false;
					nextActive = false;
				}
				// The | operators evaluate all four tests on every step. Example with xxj = 100
				// and 250 nodes without breaks: flushes happen at counts 100, 100 and 52, because
				// each piece after the first starts with the last point of the previous piece.
				if((polygon.Count == __ConversionFunctions.UINT_TO_INT(g.Visuelem3dpath.Visu3DPathPoint.xxj)) | (step == __ConversionFunctions.UDINT_TO_DINT(this.PathData.xtk.xtr)) | (isActive != nextActive) | __BitAccess.isBitSet(this.PathData.xtk.nd[(int) nodeIndex].xto, (Int32) 1))
				{
					if(isActive)
					{
						// The colour follows the state of the node that ends the piece.
						colors.PrimaryColor = this.Display.xvg & 0xFFFFFFFF;
					}
					else
					{
						colors.PrimaryColor = this.PathData.PathColor & 0xFFFFFFFF;
					}
					// The last point is copied to the scratch slot and from there into slot 0
					// below, so the next piece starts where this one ended.
					polygon.Points[(int) g.Visuelem3dpath.Visu3DPathPoint.xxj] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint) polygon.Points[(int) polygon.Count - 1].__getDeepCopy(GlobalContext);
					// Count is at most xxj here, so the scratch slot lies outside the drawn range.
					painter.DrawPolygon(polygon, 1, look, colors, this.Data, target, GlobalContext);
					if(__BitAccess.isBitSet(this.PathData.xtk.nd[(int) nodeIndex].xto, (Int32) 1))
					{
						// Bit 1 breaks the line. The next node starts a new piece, so no segment
						// joins this node to the next one.
						polygon.Count = (Int16) 0;
					}
					else
					{
						polygon.Points[(int) 0] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint) polygon.Points[(int) g.Visuelem3dpath.Visu3DPathPoint.xxj].__getDeepCopy(GlobalContext);
						// Otherwise the next piece starts at this node's point, so consecutive
						// pieces join without a gap even where the colour changes.
						polygon.Count = (Int16) 1;
					}
				}
				// Bit 0 of xto marks the node when NodeMarkerKind is not 0. A value of 1 draws a 5x5 square
				// frame (±2 px), 3 draws a plus and 2 draws an x, both 5 px wide. Any other
				// non-zero value draws nothing.
				if(((this.PathData.NodeMarkerKind != (Int16) 0)) && __BitAccess.isBitSet(this.PathData.xtk.nd[(int) nodeIndex].xto, (Int32) 0))
				{
					// Example for kind 1 at projected point (50, 30): the corners are (48, 28),
					// (52, 28), (52, 32) and (48, 32), drawn with colors.
					if(this.PathData.NodeMarkerKind == (Int16) 1)
					{
						marker.Items[(int) 0].X = (Int16) (__ConversionFunctions.LREAL_TO_INT(projected.X) - 2);
						marker.Items[(int) 0].Y = (Int16) (__ConversionFunctions.LREAL_TO_INT(projected.Y) - 2);
						marker.Items[(int) 1].X = (Int16) (__ConversionFunctions.LREAL_TO_INT(projected.X) + 2);
						marker.Items[(int) 1].Y = (Int16) (__ConversionFunctions.LREAL_TO_INT(projected.Y) - 2);
						marker.Items[(int) 2].X = (Int16) (__ConversionFunctions.LREAL_TO_INT(projected.X) + 2);
						marker.Items[(int) 2].Y = (Int16) (__ConversionFunctions.LREAL_TO_INT(projected.Y) + 2);
						marker.Items[(int) 3].X = (Int16) (__ConversionFunctions.LREAL_TO_INT(projected.X) - 2);
						marker.Items[(int) 3].Y = (Int16) (__ConversionFunctions.LREAL_TO_INT(projected.Y) + 2);
						painter.DrawElementFrame(marker, 2, look, colors, this.Data, target, GlobalContext);
					}
					else if(this.PathData.NodeMarkerKind == (Int16) 3)
					{
						// Plus marker: a horizontal stroke from X-2 to X+2 and a vertical stroke
						// from Y-2 to Y+2. At (50, 30) these are (48, 30)-(52, 30) and (50,
						// 28)-(50, 32).
						line.Points[(int) 0].X = (Int16) (__ConversionFunctions.LREAL_TO_INT(projected.X) - 2);
						line.Points[(int) 0].Y = __ConversionFunctions.LREAL_TO_INT(projected.Y);
						line.Points[(int) 1].X = (Int16) (line.Points[(int) 0].X + 4);
						line.Points[(int) 1].Y = line.Points[(int) 0].Y;
						line.Count = (Int16) 2;
						painter.DrawPolygon(line, 1, look, colors, this.Data, target, GlobalContext);
						line.Points[(int) 0].X = __ConversionFunctions.LREAL_TO_INT(projected.X);
						line.Points[(int) 0].Y = (Int16) (__ConversionFunctions.LREAL_TO_INT(projected.Y) - 2);
						line.Points[(int) 1].X = line.Points[(int) 0].X;
						line.Points[(int) 1].Y = (Int16) (line.Points[(int) 0].Y + 4);
						line.Count = (Int16) 2;
						painter.DrawPolygon(line, 1, look, colors, this.Data, target, GlobalContext);
					}
					else if(this.PathData.NodeMarkerKind == (Int16) 2)
					{
						// x marker: at (50, 30) the strokes are (48, 28)-(52, 32) and (52,
						// 28)-(48, 32).
						line.Points[(int) 0].X = (Int16) (__ConversionFunctions.LREAL_TO_INT(projected.X) - 2);
						line.Points[(int) 0].Y = (Int16) (__ConversionFunctions.LREAL_TO_INT(projected.Y) - 2);
						line.Points[(int) 1].X = (Int16) (line.Points[(int) 0].X + 4);
						line.Points[(int) 1].Y = (Int16) (line.Points[(int) 0].Y + 4);
						line.Count = (Int16) 2;
						painter.DrawPolygon(line, 1, look, colors, this.Data, target, GlobalContext);
						line.Points[(int) 0].X = (Int16) (__ConversionFunctions.LREAL_TO_INT(projected.X) + 2);
						line.Points[(int) 0].Y = (Int16) (__ConversionFunctions.LREAL_TO_INT(projected.Y) - 2);
						line.Points[(int) 1].X = (Int16) (line.Points[(int) 0].X - 4);
						line.Points[(int) 1].Y = (Int16) (line.Points[(int) 0].Y + 4);
						line.Count = (Int16) 2;
						painter.DrawPolygon(line, 1, look, colors, this.Data, target, GlobalContext);
					}
				}
				// Bit 2 draws a larger 7x7 frame (±3 px) in the fixed marker colour. It is
				// independent of NodeMarkerKind.
				if(__BitAccess.isBitSet(this.PathData.xtk.nd[(int) nodeIndex].xto, (Int32) 2))
				{
					// Example at (50, 30): the corners are (47, 27), (53, 27), (53, 33) and (47,
					// 33).
					marker.Items[(int) 0].X = (Int16) (__ConversionFunctions.LREAL_TO_INT(projected.X) - 3);
					marker.Items[(int) 0].Y = (Int16) (__ConversionFunctions.LREAL_TO_INT(projected.Y) - 3);
					marker.Items[(int) 1].X = (Int16) (__ConversionFunctions.LREAL_TO_INT(projected.X) + 3);
					marker.Items[(int) 1].Y = (Int16) (__ConversionFunctions.LREAL_TO_INT(projected.Y) - 3);
					marker.Items[(int) 2].X = (Int16) (__ConversionFunctions.LREAL_TO_INT(projected.X) + 3);
					marker.Items[(int) 2].Y = (Int16) (__ConversionFunctions.LREAL_TO_INT(projected.Y) + 3);
					marker.Items[(int) 3].X = (Int16) (__ConversionFunctions.LREAL_TO_INT(projected.X) - 3);
					marker.Items[(int) 3].Y = (Int16) (__ConversionFunctions.LREAL_TO_INT(projected.Y) + 3);
					painter.DrawElementFrame(marker, 2, look, markerColors, this.Data, target, GlobalContext);
				}
				
				// Wraps the index into the range 0 to xtp-1. xtp must not be zero, or the Int32
				// modulo throws DivideByZeroException.
				nodeIndex = (nodeIndex + 1) % __ConversionFunctions.UDINT_TO_DINT(this.PathData.xtk.xtp);
			}
		}
		
		/// <summary>
		/// Draws only while Toggle.IsEnabled is false. It draws the frame first; if the region
		/// cannot be drawn, it calls target.app with the surrounding rectangle and marks the paint
		/// as clipped. While Commands.IsRunning, it fits Model3D to Bounds. It draws the grid, the
		/// axes and the main path only when the paint is not clipped, and draws the second path in
		/// either case, passing the clipped flag. The result is always false.
		/// </summary>
		public override  Boolean PaintContent(Int64 paintFlags, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext g = (__GlobalContext) GlobalContext;
			
			Boolean result = (Boolean) false;
			
			// local variables
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RenderTarget target;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElement painter;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots area = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook look = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook(GlobalContext);
			look.Version = (Int16) 1;
			look.ValueB = (UInt32) 0;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme colors = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle outerRect = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle viewRect = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots frame = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
			Boolean clipped = (Boolean) false;
				
			// main
			if(!(this.Toggle.IsEnabled))
			{
				target = this.Data.PaintBuffer;
				painter = this.Data.GlobalData.ChartMath;
				// area is filled from Position with inclusive corners, as FillRectangle describes.
				FillRectangle(this.Position, area, GlobalContext);
				outerRect = g.Visuelembase.RegionToRect(this.Data.GlobalData.ChartMath.GetRegionOffset(area, GlobalContext), GlobalContext);
				// Works on a copy, so inflating and deflating the frame leaves Bounds unchanged
				// for hit tests and later paints.
				frame = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots) this.Bounds.__getDeepCopy(GlobalContext);
				colors.PrimaryColor = this.FrameColor & 0xFFFFFFFF;
				colors.SecondaryColor = this.Style.xvi & 0xFFFFFFFF;
				// wyr switches look.ValueA between 1 and 0, for the frame only.
				if(this.Style.wyr)
				{
					look.ValueA = (UInt32) 1;
				}
				else
				{
					look.ValueA = (UInt32) 0;
				}
				look.Version = this.Style.vi;
				look.ValueB = this.Style.agx & 0xFFFFFFFF;
				// Inflates by Style.vi, which is also the look version passed with the frame.
				g.Visuelembase.InflateRegion(frame, look.Version, GlobalContext);
				// When the region can be drawn, the frame is shrunk by one on each side before its
				// border is painted.
				if(this.Data.GlobalData.ChartMath.DrawRegion(frame, this.Data, GlobalContext))
				{
					g.Visuelembase.DeflateRegion(frame, (Int16) 1, (Int16) 1, (Int16) 1, (Int16) 1, GlobalContext);
					painter.DrawElementFrame(frame, (Int16) 0, look, colors, this.Data, target, GlobalContext);
					clipped = false;
				}
				else
				{
					// Setting clipped stops the grid, the axes and the main path from being drawn.
					// It also switches DrawSecondaryPath to resume from DashState.
					target.app((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle) GetSurroundingRect(GlobalContext), true, GlobalContext);
					clipped = true;
				}
				if(g.Visuelembase.Commands.IsRunning)
				{
					// The projection is fitted to Bounds, not to the inflated frame.
					this.Model3D.SetViewBounds(this.Bounds, GlobalContext);
					// Items 0 and 2 of the frame give the top-left and bottom-right corners of
					// viewRect.
					viewRect.TopLeft = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint) frame.Items[(int) 0].__getDeepCopy(GlobalContext);
					viewRect.BottomRight = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint) frame.Items[(int) 2].__getDeepCopy(GlobalContext);
					// ReadElementValue before the paths and SaveElementBounds after them use the
					// same viewRect and target.
					painter.ReadElementValue(viewRect, target, GlobalContext);
					// The grid and the axes need at least one assigned path and no clipping.
					// DrawGrid takes its limits from both paths.
					if((((object) this.PathData.xtk != g.Visuelembase.Constants2.NullObject) | ((object) this.SecondaryPath.xug != g.Visuelembase.Constants2.NullObject)) & !(clipped))
					{
						if(this.Options.xux)
						{
							DrawGrid(GlobalContext);
						}
						if(this.Options.xuw)
						{
							DrawAxes(GlobalContext);
						}
						if((object) this.PathData.xtk != g.Visuelembase.Constants2.NullObject)
						{
							// The path receives the current view before it is drawn.
							this.PathData.xtk.xts = this.Model3D;
							DrawPathElement(GlobalContext);
						}
					}
					if((object) this.SecondaryPath.xug != g.Visuelembase.Constants2.NullObject)
					{
						this.SecondaryPath.xug.xts = this.Model3D;
						DrawSecondaryPath(clipped, GlobalContext);
					}
					painter.SaveElementBounds(viewRect, target, GlobalContext);
				}
			}
			
			return result;
		}
		
		/// <summary>
		/// Draws two families of straight lines in the plane spanned by firstAxis and secondAxis,
		/// spacing model units apart. Each line of the first family sits at index times firstStep
		/// and runs from secondFrom to secondTo along secondStep; the second family swaps the
		/// roles. Example: spacing 10, a first range of 0 to 2 and a second range of 0 to 3 give 3
		/// lines of length 30 and 4 lines of length 20, 7 in all. A range whose from value exceeds
		/// its to value draws no lines of that family.
		/// </summary>
		public virtual void DrawGridLine(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Vector3D firstAxis, Int16 firstFrom, Int16 firstTo, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Vector3D secondAxis, Int16 secondFrom, Int16 secondTo, Double spacing, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			// local variables
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RenderTarget target;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElement painter;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme colors = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook look = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook(GlobalContext);
			look.Version = (Int16) 1;
			look.ValueB = (UInt32) 0;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint[] linePoints;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PointList line;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Vector3D firstStep;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Vector3D secondStep;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Vector3D point;
			Int16 index;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Vector2D start;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Vector2D end;
			linePoints = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__CREATE_0(new int[1] { 2 }, GlobalContext);
			linePoints[0] = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
			linePoints[1] = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
			line = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PointList(GlobalContext);
			line.Points = linePoints;
			line.Count = (Int16) 2;
			firstStep = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Vector3D(GlobalContext);
			secondStep = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Vector3D(GlobalContext);
			point = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Vector3D(GlobalContext);
			index = (Int16) 0;
			start = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Vector2D(GlobalContext);
			end = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Vector2D(GlobalContext);
			
			// main
			target = this.Data.PaintBuffer;
			painter = this.Data.GlobalData.ChartMath;
			// All grid lines share Options.xuy as their colour and a fixed look version of 1.
			colors.PrimaryColor = this.Options.xuy & 0xFFFFFFFF;
			// Deep copies keep the shared axis constants in g.Visuelem3dpath.Visu3DPathRoute from being scaled
			// in place by xrc.
			firstStep = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Vector3D) firstAxis.__getDeepCopy(GlobalContext);
			firstStep.xrc(spacing, GlobalContext);
			secondStep = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Vector3D) secondAxis.__getDeepCopy(GlobalContext);
			secondStep.xrc(spacing, GlobalContext);
			for (index = firstFrom; index <= firstTo; index++)
			{
				// A new copy is taken for every end point because xrc and AddScaled change point in
				// place.
				point = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Vector3D) firstStep.__getDeepCopy(GlobalContext);
				point.xrc(index, GlobalContext);
				point.AddScaled(secondStep, secondFrom, GlobalContext);
				start = Model3D.ProjectPoint(point, GlobalContext);
				
				point = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Vector3D) firstStep.__getDeepCopy(GlobalContext);
				point.xrc(index, GlobalContext);
				point.AddScaled(secondStep, secondTo, GlobalContext);
				end = Model3D.ProjectPoint(point, GlobalContext);
				
				line.Points[(int) 0].X = __ConversionFunctions.LREAL_TO_INT(start.X);
				line.Points[(int) 0].Y = __ConversionFunctions.LREAL_TO_INT(start.Y);
				line.Points[(int) 1].X = __ConversionFunctions.LREAL_TO_INT(end.X);
				line.Points[(int) 1].Y = __ConversionFunctions.LREAL_TO_INT(end.Y);
				painter.DrawPolygon(line, 1, look, colors, this.Data, target, GlobalContext);
			}
			// Second family: the fixed index runs along secondStep, and each line spans firstFrom
			// to firstTo along firstStep.
			for (index = secondFrom; index <= secondTo; index++)
			{
				point = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Vector3D) secondStep.__getDeepCopy(GlobalContext);
				point.xrc(index, GlobalContext);
				point.AddScaled(firstStep, firstFrom, GlobalContext);
				start = Model3D.ProjectPoint(point, GlobalContext);
				
				point = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Vector3D) secondStep.__getDeepCopy(GlobalContext);
				point.xrc(index, GlobalContext);
				point.AddScaled(firstStep, firstTo, GlobalContext);
				end = Model3D.ProjectPoint(point, GlobalContext);
				
				line.Points[(int) 0].X = __ConversionFunctions.LREAL_TO_INT(start.X);
				line.Points[(int) 0].Y = __ConversionFunctions.LREAL_TO_INT(start.Y);
				line.Points[(int) 1].X = __ConversionFunctions.LREAL_TO_INT(end.X);
				line.Points[(int) 1].Y = __ConversionFunctions.LREAL_TO_INT(end.Y);
				painter.DrawPolygon(line, 1, look, colors, this.Data, target, GlobalContext);
			}
		}
		
		/// <summary>
		/// Applies InputState.xul to the view on each refresh, then returns the base result. Each
		/// analog value acts only when its magnitude exceeds 10, and it acts again on every refresh
		/// while it stays there, so a held value keeps moving the view. Any preset flag sets the
		/// rotation rows, with xur taking priority over xus and xus over xut, and then fits the
		/// view to the limits of both paths.
		/// </summary>
		public override bool RefreshContent(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext g = (__GlobalContext) GlobalContext;
			
			Boolean result;
			
			// local variables
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.BoundingBox3D limits = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.BoundingBox3D(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Vector3D extent = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Vector3D(GlobalContext);
			
			result = false;
			
			if((object) this.InputState.xul != g.Visuelembase.Constants2.NullObject)
			{
				if(Math.Abs(this.InputState.xul.vf) > 10)
				{
					// Full scale is ±32768. Example: vf = 16384 gives 16384/32768*10 = 5 along
					// Visu3DPathRoute.xxs.
					this.Model3D.TranslateView(g.Visuelem3dpath.Visu3DPathRoute.xxs, (this.InputState.xul.vf / 32768.0) * 10, GlobalContext);
				}
				if(Math.Abs(this.InputState.xul.vg) > 10)
				{
					// vg pans along Visu3DPathRoute.xxt with the same scale as vf.
					this.Model3D.TranslateView(g.Visuelem3dpath.Visu3DPathRoute.xxt, (this.InputState.xul.vg / 32768.0) * 10, GlobalContext);
				}
				if(Math.Abs(this.InputState.xul.xun) > 10)
				{
					// xun uses the same scale, so 16384 gives 5 for ZoomBy.
					this.Model3D.ZoomBy((this.InputState.xul.xun / 32768.0) * 10, GlobalContext);
				}
				if(Math.Abs(this.InputState.xul.xuo) > 10)
				{
					// Rotation amounts are value / 32768 / 25 * 5, which equals value / 163840.
					// Example: 16384 gives 0.1 about xxs. xup and xuq turn about xxt and xxu in
					// the same way.
					this.Model3D.RotateView(g.Visuelem3dpath.Visu3DPathRoute.xxs, (this.InputState.xul.xuo / 32768.0) / 25 * 5, GlobalContext);
				}
				if(Math.Abs(this.InputState.xul.xup) > 10)
				{
					this.Model3D.RotateView(g.Visuelem3dpath.Visu3DPathRoute.xxt, (this.InputState.xul.xup / 32768.0) / 25 * 5, GlobalContext);
				}
				if(Math.Abs(this.InputState.xul.xuq) > 10)
				{
					this.Model3D.RotateView(g.Visuelem3dpath.Visu3DPathRoute.xxu, (this.InputState.xul.xuq / 32768.0) / 25 * 5, GlobalContext);
				}
				// Any one preset flag triggers the fit below, and the | operators evaluate all
				// three flags.
				if(this.InputState.xul.xur | this.InputState.xul.xus | this.InputState.xul.xut)
				{
					if((object) this.PathData.xtk != g.Visuelembase.Constants2.NullObject)
					{
						// limits is new and is not reset with ResetToEmpty here, unlike in DrawGrid. It
						// starts from its default values before the paths widen it.
						this.PathData.xtk.xtu(limits, GlobalContext);
					}
					if((object) this.SecondaryPath.xug != g.Visuelembase.Constants2.NullObject)
					{
						this.SecondaryPath.xug.xtu(limits, GlobalContext);
					}
					if(this.InputState.xul.xur)
					{
						this.Model3D.SetRotationRows(g.Visuelem3dpath.Visu3DPathRoute.xxs, g.Visuelem3dpath.Visu3DPathRoute.xxt, GlobalContext);
					}
					else if(this.InputState.xul.xus)
					{
						this.Model3D.SetRotationRows(g.Visuelem3dpath.Visu3DPathRoute.xxu, g.Visuelem3dpath.Visu3DPathRoute.xxt, GlobalContext);
					}
					else if(this.InputState.xul.xut)
					{
						this.Model3D.SetRotationRows(g.Visuelem3dpath.Visu3DPathRoute.xxs, g.Visuelem3dpath.Visu3DPathRoute.xxu, GlobalContext);
					}
					// extent becomes Max minus Min, because AddScaled adds Min times -1.
					extent = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Vector3D) limits.Max.__getDeepCopy(GlobalContext);
					extent.AddScaled(limits.Min, -1, GlobalContext);
					// A box shorter than 0.00001, such as one from paths whose nodes all lie at
					// one point, is replaced by a cube from -100 to 100 on each axis.
					if(extent.Length(GlobalContext) < 0.00001)
					{
						limits.Min.X = (-100);
						limits.Min.Y = (-100);
						limits.Min.Z = (-100);
						limits.Max.X = 100;
						limits.Max.Y = 100;
						limits.Max.Z = 100;
					}
					// The fit runs after the rotation rows have been set.
					this.Model3D.xsi(limits, GlobalContext);
				}
			}
			
			result = base.RefreshContent(GlobalContext);
			return result;
		}
		
		/// <summary>
		/// Draws one arrow for each of the axis constants xxs, xxt and xxu, each in its own fixed
		/// colour. One colour scheme is reused, and its PrimaryColor is changed between the calls.
		/// </summary>
		public virtual void DrawAxes(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext g = (__GlobalContext) GlobalContext;
			
			// local variables
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme axisColors = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme(GlobalContext);
			axisColors.PrimaryColor = (UInt32) 0xFFFF2020;
			DrawAxis(g.Visuelem3dpath.Visu3DPathRoute.xxs, axisColors, GlobalContext);
			axisColors.PrimaryColor = (UInt32) 0xFF20FF20;
			DrawAxis(g.Visuelem3dpath.Visu3DPathRoute.xxt, axisColors, GlobalContext);
			axisColors.PrimaryColor = (UInt32) 0xFF2020FF;
			DrawAxis(g.Visuelem3dpath.Visu3DPathRoute.xxu, axisColors, GlobalContext);
		}
		
		/// <summary>
		/// Draws a line from the projected origin to the projected axis vector, cut at the view
		/// bounds, with an arrowhead at its end. The axis constant is used as a point, so its
		/// length sets how far the arrow reaches. Nothing is drawn when the origin and the tip
		/// project to nearly the same place, that is, when the sum of the coordinate differences is
		/// below 0.00001.
		/// </summary>
		public virtual void DrawAxis(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Vector3D axis, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme colors, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			// local variables
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RenderTarget target;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElement painter;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook look = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook(GlobalContext);
			look.Version = (Int16) 1;
			look.ValueB = (UInt32) 0;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint[] arrowPoints;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PointList arrow;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Vector2D start;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Vector2D end;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Vector2D clippedEnd;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Vector2D normal;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Xvx clipper;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots clipArea;
			arrowPoints = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__CREATE_0(new int[1] { 4 }, GlobalContext);
			arrowPoints[0] = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
			arrowPoints[1] = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
			arrowPoints[2] = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
			arrowPoints[3] = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
			arrow = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PointList(GlobalContext);
			arrow.Points = arrowPoints;
			start = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Vector2D(GlobalContext);
			end = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Vector2D(GlobalContext);
			clippedEnd = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Vector2D(GlobalContext);
			normal = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Vector2D(GlobalContext);
			clipper = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Xvx(GlobalContext);
			clipArea = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
			
			// main
			target = this.Data.PaintBuffer;
			painter = this.Data.GlobalData.ChartMath;
			start = this.Model3D.ProjectCoordinates(0, 0, 0, GlobalContext);
			end = this.Model3D.ProjectPoint(axis, GlobalContext);
			if(!((System.Math.Abs(start.X - end.X) + System.Math.Abs(start.Y - end.Y)) < 0.00001))
			{
				// xwb receives the projected segment. xsp then tries to cut it at the view bounds
				// and writes the cut end into clippedEnd. When xsp returns false, the unclipped
				// end is used instead.
				clipper.xwb(start, end, true, false, GlobalContext);
				clipArea = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots) this.Model3D.GetViewBounds(GlobalContext).__getDeepCopy(GlobalContext);
				if(!(clipper.xsp(clipArea, clippedEnd, GlobalContext)))
				{
					clippedEnd = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Vector2D) end.__getDeepCopy(GlobalContext);
				}
				arrow.Points[(int) 0].X = __ConversionFunctions.LREAL_TO_INT(start.X);
				arrow.Points[(int) 0].Y = __ConversionFunctions.LREAL_TO_INT(start.Y);
				arrow.Points[(int) 1].X = __ConversionFunctions.LREAL_TO_INT(clippedEnd.X);
				arrow.Points[(int) 1].Y = __ConversionFunctions.LREAL_TO_INT(clippedEnd.Y);
				arrow.Count = (Int16) 2;
				painter.DrawPolygon(arrow, 1, look, colors, this.Data, target, GlobalContext);
				// The arrowhead goes back 5 from the tip along clipper.xvy, then 3 to each side
				// along the perpendicular (xvy.Y, -xvy.X). Example with xvy = (1, 0) and tip (100,
				// 50): the normal is (0, -1), and the triangle is (95, 47), (100, 50), (95, 53).
				end = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Vector2D) clippedEnd.__getDeepCopy(GlobalContext);
				end.AddScaled(clipper.xvy, -5, GlobalContext);
				normal.X = clipper.xvy.Y;
				normal.Y = 0 - clipper.xvy.X;
				end.AddScaled(normal, 3, GlobalContext);
				start = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Vector2D) end.__getDeepCopy(GlobalContext);
				end.AddScaled(normal, -6, GlobalContext);
				arrow.Points[(int) 0].X = __ConversionFunctions.LREAL_TO_INT(start.X);
				arrow.Points[(int) 0].Y = __ConversionFunctions.LREAL_TO_INT(start.Y);
				arrow.Points[(int) 1].X = __ConversionFunctions.LREAL_TO_INT(clippedEnd.X);
				arrow.Points[(int) 1].Y = __ConversionFunctions.LREAL_TO_INT(clippedEnd.Y);
				arrow.Points[(int) 2].X = __ConversionFunctions.LREAL_TO_INT(end.X);
				arrow.Points[(int) 2].Y = __ConversionFunctions.LREAL_TO_INT(end.Y);
				arrow.Count = (Int16) 3;
				look.ValueA = (UInt32) 0;
				painter.DrawPolygon(arrow, 0, look, colors, this.Data, target, GlobalContext);
			}
		}

		/// <summary>
		/// Handles mouse drags that pan the view. A MouseDown inside Bounds, in resolved
		/// coordinates, starts a drag and records the anchor; a MouseUp during a drag ends it; any
		/// other event during a drag pans by the pointer movement. Each handled event reports to
		/// EndInputHandling once and returns true. An event equal to NullObject, a MouseDown
		/// outside Bounds, or any other event with no drag running returns false.
		/// </summary>
		public override Boolean HandleInput(PELTELOR.ElreVia.VisuGenerated.IVisuStructEvent visuEvent, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext g = (__GlobalContext) GlobalContext;
			
			Boolean handled;
			
			// local variables
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots area = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint position = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Vector3D shift = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Vector3D(GlobalContext);
			Boolean reported = (Boolean) false;
			
			handled = false;
			
			if((object) (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent) visuEvent != g.Visuelembase.Constants2.NullObject)
			{
				
				if(((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent) visuEvent).Source == g.Cmpvisuhandler.EventKind.MouseDown)
				{
					position = g.Visuelembase.GetEventPoint((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent) visuEvent, GlobalContext);
					position = this.Data.GlobalData.ChartMath.ResolveVisuHandle(position, GlobalContext);
					// The hit test uses a copy of Bounds, and the event point is resolved through
					// ResolveVisuHandle, as DragAnchor is.
					area = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots) this.Bounds.__getDeepCopy(GlobalContext);
					if(g.Visuelembase.IsPointInRegion(position, area, GlobalContext))
					{
						this.IsDragging = (Boolean) true;
						this.DragAnchor = g.Visuelembase.GetEventPoint((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent) visuEvent, GlobalContext);
						this.DragAnchor = this.Data.GlobalData.ChartMath.ResolveVisuHandle(this.DragAnchor, GlobalContext);
						
						handled = true;
						g.Visuelembase.EndInputHandling(handled & !reported, (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent) visuEvent, this.Data, this, GlobalContext);
						reported = true;
					}
				}
				else if((((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent) visuEvent).Source == g.Cmpvisuhandler.EventKind.MouseUp) & this.IsDragging)
				{
					this.IsDragging = (Boolean) false;
					handled = true;
					g.Visuelembase.EndInputHandling(handled & !reported, (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent) visuEvent, this.Data, this, GlobalContext);
					reported = true;
				}
				else
				{
					if(this.IsDragging)
					{
						position = g.Visuelembase.GetEventPoint((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent) visuEvent, GlobalContext);
						position = this.Data.GlobalData.ChartMath.ResolveVisuHandle(position, GlobalContext);
						// Screen Y is subtracted the other way round. Example: anchor (100, 100)
						// and pointer (110, 90) give shift (10, 10), which is scaled by 1 /
						// Model3D.xrz before TranslateView.
						shift.X = position.X - this.DragAnchor.X;
						shift.Y = this.DragAnchor.Y - position.Y;
						this.Model3D.TranslateView(shift, 1.0 / this.Model3D.xrz(GlobalContext), GlobalContext);
						// The anchor moves to the current point, so the next event pans only by
						// the new movement.
						this.DragAnchor = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint) position.__getDeepCopy(GlobalContext);
						
						handled = true;
						g.Visuelembase.EndInputHandling(handled & !reported, (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent) visuEvent, this.Data, this, GlobalContext);
						reported = true;
					}
				}
			}
			
			return handled;
		}
		
		/// <summary>
		/// Returns the element's Bounds as a rectangle after GetRegionOffset. When
		/// DrawElementHandle fills handleRect and returns true, the rectangle is narrowed to
		/// handleRect through IntersectRects. The result is a deep copy of that rectangle.
		/// </summary>
		public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle GetRectForIndex(Int16 index, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext g = (__GlobalContext) GlobalContext;
			
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle result;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle rect;
			
			// local variables
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisuElement2 child;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle handleRect = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
			Boolean hasHandle = (Boolean) false;
			
			result = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
			rect = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
			
			child = this.Data.Info.Items[(int) index];
			if(this.Data.GlobalData.ChartMath.DrawElementHandle(handleRect, GlobalContext))
			{
				hasHandle = (Boolean) true;
			}
			rect = g.Visuelembase.RegionToRect(this.Data.GlobalData.ChartMath.GetRegionOffset(this.Bounds, GlobalContext), GlobalContext);
			if(hasHandle)
			{
				rect = g.Visuelembase.IntersectRects(rect, handleRect, GlobalContext);
			}
			result = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle) rect.__getDeepCopy(GlobalContext);
			return result;
		}

		/// <summary>
		/// Runs the base initialization first. It then reads FrameColor from the style entry, with
		/// ColorArgbGray as the fallback. The result is always false.
		/// </summary>
		public override Boolean Initialize(PELTELOR.ElreVia.VisuGenerated.IVisualisationIEC visualisation, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext g = (__GlobalContext) GlobalContext;
			
			Boolean result;
			
			// local variables
			Int64 colorFlags;
			
			result = false;
			
			colorFlags = (Int64) 0;
			
			
			base.Initialize(visualisation, GlobalContext);
			
			if(this.DashIndex == (-1) && g.Visuelembase.Commands.IsRunning)
			{
				this.DashIndex = (Int32) 0;
			}
			// The wrapper lets GetColor write back its flags, and colorFlags receives them after
			// the call.
			PELTELOR.ElreVia.ConvertedIECCode.LongWrapper colorWrapper = new PELTELOR.ElreVia.ConvertedIECCode.LongWrapper();
			colorWrapper.value = colorFlags;
			Int64 color = g.Visuelembase.Commands.Style.GetColor("Element-Frame-Color", g.Visuelembase.Constants2.ColorArgbGray, (PELTELOR.ElreVia.ConvertedIECCode.LongWrapper) colorWrapper, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext) GlobalContext);
			colorFlags = colorWrapper.value;
			// Only the low 32 bits are kept, as for the other colours.
			this.FrameColor = color & 0xFFFFFFFF;
				
			return result;
		}
		
		/// <summary>
		/// The &amp; operator does not short-circuit, so both flags are read on every call. The
		/// result is true only when both are set.
		/// </summary>
		public virtual Boolean ShouldRedraw(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			Boolean retVal = (Boolean) false;
			if (this.IsEnabled & this.IsEnabled2)
				retVal = true;
			return retVal;
		}
		
		public override Boolean SetClientData(PELTELOR.ElreVia.VisuGenerated.IVisuStructClientData clientData, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			Boolean result;
			
			result = false;
			
			// The cast throws InvalidCastException if clientData is not a ClientData2. The base
			// result is discarded and false is returned.
			base.SetClientData((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2) clientData, GlobalContext);
			
			return result;
		}
		
		public override Boolean SetStaticState(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			Boolean result;
			
			result = false;
			
			// Clears StaticStateSet on every call and returns false.
			StaticStateSet = (Boolean) false;
				
			return result;
		}
		
		/// <summary>
		/// Returns the Position rectangle inflated by 2 * Style.vi - 1. Example: vi = 2 inflates by
		/// 3, and vi = 1 inflates by 1.
		/// </summary>
		public override PELTELOR.ElreVia.VisuGenerated.IVisuStructSimpleRectangle GetCompleteSurroundingRect(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext g = (__GlobalContext) GlobalContext;
			
			PELTELOR.ElreVia.VisuGenerated.IVisuStructSimpleRectangle result;
			
			// local variables
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots area;
			
			result = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
			area = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
			
			g.Visuelembase.ShapeToRectangle(this.Position, area, GlobalContext);
			g.Visuelembase.InflateRegion(area, (Int16) ((this.Style.vi * 2) - 1), GlobalContext);
			result = g.Visuelembase.RegionToRect(area, GlobalContext);
			return result;
		}
		
		/// <summary>
		/// Releases nothing here; DashIndex is released only through ReleaseDash.
		/// </summary>
		public override void Deactivate(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
		}
		
		/// <summary>
		/// Works on copies of colors and look, so the caller's objects stay unchanged, and returns
		/// false without drawing any text.
		/// </summary>
		public virtual Boolean ProcessText(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElementState state, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme colors, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook look, Int16 horizontal, Int16 vertical, Int64 flags, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			colors = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme) colors.__getDeepCopy(GlobalContext);
			look = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook) look.__getDeepCopy(GlobalContext);
			
			Boolean retVal = (Boolean) false;
			return retVal;
		}
		
		/// <summary>
		/// Passes LastIndex through a wrapper so that HandleElementInfo can update it. The new value is written
		/// back for the next call.
		/// </summary>
		public override Int16 ElementInfo(PELTELOR.ElreVia.VisuGenerated.IVisu_StructElementInfo info, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext g = (__GlobalContext) GlobalContext;
			
			Int16 result;
			
			// local variables
			IntWrapper indexWrapper;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint position;
			Int16 status;
			
			result = (Int16) 0;
			
			// The base result is discarded. The status from HandleElementInfo, called with null in
			// place of a child element, becomes the result.
			base.ElementInfo((PELTELOR.ElreVia.VisuGenerated.IVisu_StructElementInfo) (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementInfo) info, GlobalContext);
			indexWrapper = new IntWrapper(this.LastIndex);
			position = this.Position;
			status = g.Visuelembase.HandleElementInfo((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementInfo) info, this.Toggle.IsEnabled, this.Toggle.IsFocused, null, this, (IntWrapper) indexWrapper, position, GlobalContext);
			this.LastIndex = indexWrapper.value;
			result = status;
			return result;
		}
		
		/// <summary>
		/// Draws a grid in the three coordinate planes that covers the combined limits of both
		/// paths. The spacing is the smallest power of two whose on-screen length along the
		/// longest-drawn axis is at least 25 screen units. It is doubled until no axis spans more
		/// than 100 grid cells. Axes without extent add no length to that choice, and a box with
		/// zero extent keeps the default ranges of 0 to 100 / spacing.
		/// </summary>
		public virtual void DrawGrid(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext g = (__GlobalContext) GlobalContext;
			
			// local variables
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Xtl path = null;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Vector3D extent = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Vector3D(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Vector2D origin = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Vector2D(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Vector2D unitPoint = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Vector2D(GlobalContext);
			Double maxUnit = (Double) 0.0;
			Double unitX = (Double) 0.0;
			Double unitY = (Double) 0.0;
			Double unitZ = (Double) 0.0;
			Double spacing = (Double) 0.0;
			Int16 minX = (Int16) 0;
			Int16 maxX = (Int16) 0;
			Int16 minY = (Int16) 0;
			Int16 maxY = (Int16) 0;
			Int16 minZ = (Int16) 0;
			Int16 maxZ = (Int16) 0;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.BoundingBox3D limits = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.BoundingBox3D(GlobalContext);
			// ResetToEmpty resets the limits before both paths widen them. When neither path is assigned,
			// the limits keep the reset values.
			limits.ResetToEmpty(GlobalContext);
			path = this.PathData.xtk;
			if((object) path != g.Visuelembase.Constants2.NullObject)
			{
				path.xtu(limits, GlobalContext);
			}
			path = this.SecondaryPath.xug;
			if((object) path != g.Visuelembase.Constants2.NullObject)
			{
				path.xtu(limits, GlobalContext);
			}
			// The grid is drawn only when limits.Min is shorter than 10000000000.
			if(limits.Min.Length(GlobalContext) < 10000000000)
			{
				origin = this.Model3D.ProjectCoordinates(0, 0, 0, GlobalContext);
				// Only an axis along which the limits differ gets a projected unit length. A flat
				// axis keeps 0.
				if(!(limits.Min.X == limits.Max.X))
				{
					unitPoint = this.Model3D.ProjectCoordinates(1, 0, 0, GlobalContext);
					// unitPoint becomes projected (1, 0, 0) minus the projected origin, and its
					// length is the screen size of one model unit along X.
					unitPoint.AddScaled(origin, -1, GlobalContext);
					unitX = unitPoint.Length(GlobalContext);
				}
				if(!(limits.Min.Y == limits.Max.Y))
				{
					unitPoint = this.Model3D.ProjectCoordinates(0, 1, 0, GlobalContext);
					unitPoint.AddScaled(origin, -1, GlobalContext);
					unitY = unitPoint.Length(GlobalContext);
				}
				if(!(limits.Min.Z == limits.Max.Z))
				{
					unitPoint = this.Model3D.ProjectCoordinates(0, 0, 1, GlobalContext);
					unitPoint.AddScaled(origin, -1, GlobalContext);
					unitZ = unitPoint.Length(GlobalContext);
				}
				maxUnit = (Double) System.Math.Max((double) System.Math.Max((double) unitX, (double) unitY), (double) unitZ);
				// With no extent on any axis, spacing falls back to 8.
				if(maxUnit == 0.0)
				{
					spacing = 8;
				}
				else
				{
					// Example: maxUnit 3 gives 25 / 3 = 8.33, log2 about 3.06, ceiling 4 and
					// spacing 16, so one cell is 48 units on screen.
					spacing = (Double) System.Math.Pow(2.0, (double) g.Visuelem3dpath.Ceiling((double) System.Math.Log10((double) (25.0 / maxUnit)) / (double) System.Math.Log10((double) 2.0), GlobalContext));
				}
				minX = (Int16) 0;
				// Default range when the limits have no extent: spacing 16 gives 100 / 16 = 6.25,
				// which converts to 6.
				maxX = __ConversionFunctions.LREAL_TO_INT(100.0 / spacing);
				minY = (Int16) 0;
				maxY = __ConversionFunctions.LREAL_TO_INT(100.0 / spacing);
				minZ = (Int16) 0;
				maxZ = __ConversionFunctions.LREAL_TO_INT(100.0 / spacing);
				extent = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Vector3D) limits.Max.__getDeepCopy(GlobalContext);
				extent.AddScaled(limits.Min, -1, GlobalContext);
				if(extent.Length(GlobalContext) > 0)
				{
					// The index ranges round outward. Example: Min.X -35 and Max.X 120 with
					// spacing 16 give floor(-2.19) = -3 and ceiling(7.5) = 8.
					minX = __ConversionFunctions.DINT_TO_INT(g.Visuelem3dpath.Floor(limits.Min.X / spacing, GlobalContext));
					maxX = __ConversionFunctions.DINT_TO_INT(g.Visuelem3dpath.Ceiling(limits.Max.X / spacing, GlobalContext));
					minY = __ConversionFunctions.DINT_TO_INT(g.Visuelem3dpath.Floor(limits.Min.Y / spacing, GlobalContext));
					maxY = __ConversionFunctions.DINT_TO_INT(g.Visuelem3dpath.Ceiling(limits.Max.Y / spacing, GlobalContext));
					minZ = __ConversionFunctions.DINT_TO_INT(g.Visuelem3dpath.Floor(limits.Min.Z / spacing, GlobalContext));
					maxZ = __ConversionFunctions.DINT_TO_INT(g.Visuelem3dpath.Ceiling(limits.Max.Z / spacing, GlobalContext));
				}
				// Each pass doubles spacing and halves the indexes, with C# integer division
				// truncating toward zero. Example: -150 to 150 becomes -75 to 75, then -38 to 37,
				// which spans 75 cells and ends the loop.
				while((((maxX - minX) > 100) | ((maxY - minY) > 100)) | ((maxZ - minZ) > 100))
				{
					spacing *= 2;
					minX = (Int16) ((minX - 1) / 2);
					maxX = (Int16) (maxX / 2);
					minY = (Int16) ((minY - 1) / 2);
					maxY = (Int16) (maxY / 2);
					minZ = (Int16) ((minZ - 1) / 2);
					maxZ = (Int16) (maxZ / 2);
				}
				// The planes drawn are xxs with xxt, xxu with xxt, and xxs with xxu, each with the
				// matching index ranges.
				DrawGridLine(g.Visuelem3dpath.Visu3DPathRoute.xxs, minX, maxX, g.Visuelem3dpath.Visu3DPathRoute.xxt, minY, maxY, spacing, GlobalContext);
				DrawGridLine(g.Visuelem3dpath.Visu3DPathRoute.xxu, minZ, maxZ, g.Visuelem3dpath.Visu3DPathRoute.xxt, minY, maxY, spacing, GlobalContext);
				DrawGridLine(g.Visuelem3dpath.Visu3DPathRoute.xxs, minX, maxX, g.Visuelem3dpath.Visu3DPathRoute.xxu, minZ, maxZ, spacing, GlobalContext);
			}
		}
		
		/// <summary>
		/// Draws the second path as open edges through DrawPolygonEdges in colour xuh. It uses the
		/// same buffer and flush rules as DrawPathElement but has no active-state trigger and no
		/// markers. Every visited node index is written to DashState.xqn, so after a walk xqn holds
		/// the last node drawn. In clipped mode the walk starts again from that node, which is
		/// drawn once more as the first point of the new piece.
		/// </summary>
		public virtual void DrawSecondaryPath(Boolean isClipped, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext g = (__GlobalContext) GlobalContext;
			
			// local variables
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RenderTarget target;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElement painter;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook look = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook(GlobalContext);
			look.ValueB = (UInt32) 0;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme colors = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint[] polygonPoints;
			int pointIndex;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PointList polygon;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Vector2D projected;
			Int32 nodeIndex;
			Int32 step;
			Int32 stepCount;
			polygonPoints = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__CREATE_0(new int[1] { 101 }, GlobalContext);
			for (pointIndex = 0; pointIndex < 101; pointIndex++) {
				polygonPoints[pointIndex] = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
			}
			polygon = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PointList(GlobalContext);
			polygon.Points = polygonPoints;
			projected = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Vector2D(GlobalContext);
			nodeIndex = (Int32) 0;
			step = (Int32) 0;
			stepCount = (Int32) 0;
			
			// main
			target = this.Data.PaintBuffer;
			painter = this.Data.GlobalData.ChartMath;
			colors.PrimaryColor = this.SecondaryPath.xuh & 0xFFFFFFFF;
			look.Version = this.SecondaryPath.xui;
			// In resume mode the walk starts at DashState.xqn and runs up to the end of the
			// window. When xqn lies before xtq, the index is taken as wrapped and one length xtp
			// is subtracted. Example: xtq = 90, xtr = 20, xtp = 100 and xqn = 5 give 90+20-5 =
			// 105, minus 100 = 5 steps from node 5.
			if(isClipped && ((object) this.DashState != g.Visuelembase.Constants2.NullObject))
			{
				nodeIndex = (Int32) this.DashState.xqn;
				// A result of zero or less makes the loop below draw nothing. Example: xqn equal
				// to xtq + xtr, with no wrap, gives 0 steps.
				stepCount = __ConversionFunctions.UDINT_TO_DINT(this.SecondaryPath.xug.xtq) + __ConversionFunctions.UDINT_TO_DINT(this.SecondaryPath.xug.xtr) - this.DashState.xqn;
				if(this.DashState.xqn < __ConversionFunctions.UDINT_TO_DINT(this.SecondaryPath.xug.xtq))
				{
					stepCount -= __ConversionFunctions.UDINT_TO_DINT(this.SecondaryPath.xug.xtp);
				}
			}
			else
			{
				nodeIndex = __ConversionFunctions.UDINT_TO_DINT(this.SecondaryPath.xug.xtq);
				stepCount = __ConversionFunctions.UDINT_TO_DINT(this.SecondaryPath.xug.xtr);
			}
			polygon.Count = (Int16) 0;
			for (step = 1; step <= stepCount; step++)
			{
				projected = this.Model3D.ProjectPoint(this.SecondaryPath.xug.nd[(int) nodeIndex].xpc, GlobalContext);
				polygon.Points[(int) polygon.Count].X = __ConversionFunctions.LREAL_TO_INT(projected.X);
				polygon.Points[(int) polygon.Count].Y = __ConversionFunctions.LREAL_TO_INT(projected.Y);
				polygon.Count = (Int16) (polygon.Count + 1);
				// No active-state test splits pieces here. The | operators evaluate all three
				// triggers.
				if((polygon.Count == __ConversionFunctions.UINT_TO_INT(g.Visuelem3dpath.Visu3DPathPoint.xxj)) | (step == stepCount) | __BitAccess.isBitSet(this.SecondaryPath.xug.nd[(int) nodeIndex].xto, (Int32) 1))
				{
					polygon.Points[(int) g.Visuelem3dpath.Visu3DPathPoint.xxj] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint) polygon.Points[(int) polygon.Count - 1].__getDeepCopy(GlobalContext);
					painter.DrawPolygonEdges(polygon, 1, look, colors, true, false, this.Data, target, GlobalContext);
					if(__BitAccess.isBitSet(this.SecondaryPath.xug.nd[(int) nodeIndex].xto, (Int32) 1))
					{
						// Bit 1 of xto breaks the line here, as it does in the main path.
						polygon.Count = (Int16) 0;
					}
					else
					{
						polygon.Points[(int) 0] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint) polygon.Points[(int) g.Visuelem3dpath.Visu3DPathPoint.xxj].__getDeepCopy(GlobalContext);
						polygon.Count = (Int16) 1;
					}
				}
				if((object) this.DashState != g.Visuelembase.Constants2.NullObject)
				{
					// The index is recorded after the flush for this node, so the stored index is
					// always the node most recently appended.
					this.DashState.xqn = nodeIndex;
				}
				// xtp must not be zero, or the modulo throws DivideByZeroException.
				nodeIndex = (nodeIndex + 1) % __ConversionFunctions.UDINT_TO_DINT(this.SecondaryPath.xug.xtp);
			}
		}
		
		/// <summary>
		/// Builds area from shape with inclusive corners. Example: X 10 and width Extra1 50 give a
		/// right edge of 59, and Y and Extra2 work the same way. The method works on a copy of
		/// shape and always returns false.
		/// </summary>
		public virtual Boolean FillRectangle(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint shape, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots area, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			shape = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint) shape.__getDeepCopy(GlobalContext);
			__GlobalContext g = (__GlobalContext) GlobalContext;
			
			// local variables
			Boolean result;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint bottomRight = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint topLeft = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
			
			result = false;
			
			topLeft.X = shape.X;
			topLeft.Y = shape.Y;
			bottomRight.X = (Int16) (shape.X + shape.Extra1 - 1);
			bottomRight.Y = (Int16) (shape.Y + shape.Extra2 - 1);
			g.Visuelembase.SetRectangleCorners(topLeft, bottomRight, area, GlobalContext);
			return result;
		}
		
		public virtual Int64 ComputeHitMask(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 clientData, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElementState oldState, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElementState newState, Int64 mode, Int64 mask, Int16[] indices, PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC element, Int16 first, Int16 second, Int16 slot, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext g = (__GlobalContext) GlobalContext;
			
			Int64 retVal = 0;
			Boolean hit = (Boolean) false;
			// The default result, kept when nothing is hit, is LevelOne masked to 32 bits.
			retVal = g.Visuelembase.Constants.LevelOne & 0xFFFFFFFF;
			// StatusNine hits when the index in slot equals second. StatusSixteen hits when
			// element is this element's Owner and ShouldRedraw is true. Any other mode hits when
			// StatesEqual reports a difference and ShouldRedraw is true.
			if(mode == g.Visuelembase.Constants.StatusNine)
			{
				if(indices[(int) slot] == second)
				{
					hit = (Boolean) true;
				}
			}
			else if(mode == g.Visuelembase.Constants.StatusSixteen)
			{
				if((object) element == (object) this.Owner)
				{
					if(this.ShouldRedraw(GlobalContext))
					{
						hit = (Boolean) true;
					}
				}
			}
			else
			{
				if(!((g.Visuelembase.StatesEqual(oldState, newState, first, second, slot, GlobalContext))))
				{
					if(this.ShouldRedraw(GlobalContext))
					{
						hit = (Boolean) true;
					}
				}
			}
			// ShouldRedraw is checked again, so even a StatusNine hit needs both enable flags
			// before SetFocusedElement supplies the result.
			if(this.ShouldRedraw(GlobalContext) & hit)
			{
				retVal = (g.Visuelembase.SetFocusedElement(this.Data, newState, (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle) GetSurroundingRect(GlobalContext), first, second, slot, this, GlobalContext)) & 0xFFFFFFFF;
			}
			return retVal;
		}
	}
}
