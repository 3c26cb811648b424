/*
 * Draws one text element whose content follows a boolean binding: a true text, a false text, or an
 * alternate text when the element has focus at level 0. The text is drawn inside bounds copied
 * from Bounds or computed from Position. Construction runs Activate, which calls __init to reset
 * every field. Setup then goes through two Hashtable calls keyed by boxed long ids:
 * CreateAnimationInstances builds the binding and child objects, and SetValuesGeneric writes
 * values into them, so that order matters. UpdateOnOffLabels copies the settings texts into the
 * three texts PaintContent chooses from, and GetUpdateCounter folds child, binding, focus and
 * error state into one value.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using PELTELOR.ElreVia.VisuGenerated;
using PELTELOR.ElreVia.ConvertedIECCode;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsspecialcontrols
{
	/// <summary>
	/// Settings reach this element as Hashtables keyed by boxed long ids through SetValuesGeneric
	/// and CreateAnimationInstances; __getDeepCopy builds a new instance and fills it through
	/// __MOVE.
	/// </summary>
	public class SpecialControl : SpecialControlElement,IVisualElementIECGenericAccess
	{
		/// <summary>
		/// Null after __init. CreateAnimationInstances creates it when either of two ids is
		/// present, and GetCurrentFrame returns it, so with no binding PaintContent leaves
		/// ActiveText as it was.
		/// </summary>
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.BoolVariable textBinding;
		/// <summary>
		/// Holds the three texts, isFlagged, longValue and several short values; UpdateOnOffLabels
		/// copies its texts for drawing, and isFlagged and longValue shape the flags in ApplyFlags
		/// and GetDefaultFlags.
		/// </summary>
		public ElementProperties settings;
		/// <summary>
		/// Returned by GetLevel. Level 0 lets focus switch the text to AltText and adds focus to
		/// the update counter; level 1 with ToggleState.isLocked set skips the child commit in
		/// PaintContent.
		/// </summary>
		public short mode;
		/// <summary>
		/// Returned by GetDefaultToggle.
		/// </summary>
		public bool enabled;
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString caption;
		/// <summary>
		/// Returned by GetInputElement; __init points it at the toggle input element held in the
		/// global context.
		/// </summary>
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinputs.VisuFbInputBase inputSource;
		/// <summary>
		/// Set by SetErrorState and added last into GetUpdateCounter, so the error code takes part
		/// in the counter.
		/// </summary>
		protected long errorCode = 0L;
		/// <summary>
		/// Starts as three question marks and is replaced only through SetErrorText.
		/// </summary>
		protected string errorText = @"???";

		public SpecialControl(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) : base(GlobalContext)
		{
			__GlobalContext __globctx = (__GlobalContext) GlobalContext;
			// Activate calls __init, so every field gets its default value here; the false return
			// value is discarded.
			Activate(false,false,GlobalContext);
		}
		
		/// <summary>
		/// Runs the base reset first, then sets textBinding to null, a fresh settings object, mode
		/// 0, a one-space caption and the global toggle input element as inputSource.
		/// </summary>
		public override void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			base.__init(GlobalContext);
			__GlobalContext __globctx = (__GlobalContext) GlobalContext;
			this.textBinding = null;
			this.settings = new ElementProperties(GlobalContext);
			this.mode = (short) 0;
			this.enabled = false;
			this.caption = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(@" ");
			this.inputSource = __globctx.Visuinputs.ToggleInputDefinition.ToggleElement;
		}

		/// <summary>
		/// The constructor already runs __init, so the new instance has its own string objects for
		/// __MOVE to fill before its state is overwritten from this one.
		/// </summary>
		public override object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __globctx = (__GlobalContext) GlobalContext;
			SpecialControl __copyObject = new SpecialControl(GlobalContext);
			__copyObject.__MOVE(this,GlobalContext);
			return __copyObject;
		}

		/// <summary>
		/// obj must be a SpecialControl, or the cast throws InvalidCastException. Fields are
		/// handled three ways: some are assigned directly, several are passed through
		/// __getDeepCopy, and the IEC strings are moved into this instance's existing strings with
		/// __MOVE.
		/// </summary>
		public override void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			SpecialControl fPForm = (SpecialControl) obj;
			this.Data = fPForm.Data;
			this.Visualisation = fPForm.Visualisation;
			this.Owner = fPForm.Owner;
			this.Toggle = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementFlags2) fPForm.Toggle.__getDeepCopy(GlobalContext);
			this.StaticStateSet = fPForm.StaticStateSet;
			this.IsEnabled = fPForm.IsEnabled;
			this.LineWidth = fPForm.LineWidth;
			this.LastIndex = fPForm.LastIndex;
			this.Position = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint) fPForm.Position.__getDeepCopy(GlobalContext);
			this.Bounds = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots) fPForm.Bounds.__getDeepCopy(GlobalContext);
			this.ActiveText.__MOVE(fPForm.ActiveText);
			this.TextWhenTrue.__MOVE(fPForm.TextWhenTrue);
			this.TextWhenFalse.__MOVE(fPForm.TextWhenFalse);
			this.AltText.__MOVE(fPForm.AltText);
			this.OffsetX = fPForm.OffsetX;
			this.OffsetY = fPForm.OffsetY;
			this.ViewState = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint) fPForm.ViewState.__getDeepCopy(GlobalContext);
			this.TooltipElement = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTexts) fPForm.TooltipElement.__getDeepCopy(GlobalContext);
			this.ElementInfo2 = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook) fPForm.ElementInfo2.__getDeepCopy(GlobalContext);
			this.ToggleState = fPForm.ToggleState;
			this.ClientDataIndex = fPForm.ClientDataIndex;
			this.IsPendingLayout = fPForm.IsPendingLayout;
			this.InputList = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinputs.ToggleInputElement) fPForm.InputList.__getDeepCopy(GlobalContext);
			this.TooltipText = fPForm.TooltipText;
			this.SourceElement = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTexts) fPForm.SourceElement.__getDeepCopy(GlobalContext);
			this.DisplayStyle = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementReferenceHolder) fPForm.DisplayStyle.__getDeepCopy(GlobalContext);
			this.ChildElement = fPForm.ChildElement;
			// textBinding is assigned, not copied, so both instances read the same binding object,
			// and a null stays null.
			this.textBinding = fPForm.textBinding;
			this.settings = (ElementProperties) fPForm.settings.__getDeepCopy(GlobalContext);
			this.mode = fPForm.mode;
			this.enabled = fPForm.enabled;
			this.caption.__MOVE(fPForm.caption);
			this.inputSource = fPForm.inputSource;
		}

		/// <summary>
		/// Keys must be boxed Int64 values, since Hashtable compares keys with Equals and a boxed
		/// Int32 of the same number never matches. Each id has its own try with an empty catch, so
		/// a bad cast, overflow or null target skips just that entry and the rest still run. The
		/// outer handler sees only failures outside those, such as values being null.
		/// </summary>
		public virtual void SetValuesGeneric(Hashtable values)
		{
			object dwID = null;
			object dwValue = null;
			long longValue;
			short shortValue;
			int intValue;
			try
			{
				dwID = 743958181L;
				// textBinding is null after __init, so this assignment takes effect only when
				// CreateAnimationInstances has already created it for this id; otherwise the
				// NullReferenceException is swallowed and the name is dropped.
				if (values.ContainsKey(dwID)) {try { dwValue = values[dwID]; textBinding.VariableName = (System.String) dwValue;textBinding.Element = this;} catch {}}
				dwID = 296037572L;
				if (values.ContainsKey(dwID)) {try { dwValue = values[dwID]; settings.primaryText = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((System.String) dwValue); } catch {}}
				dwID = 427565733L;
				if (values.ContainsKey(dwID)) {try { dwValue = values[dwID]; settings.secondaryText = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((System.String) dwValue); } catch {}}
				dwID = 3148411668L;
				if (values.ContainsKey(dwID)) {try { dwValue = values[dwID]; settings.tertiaryText = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((System.String) dwValue); } catch {}}
				dwID = 1357176423L;
				// Only a real Boolean is accepted; a string such as "true" is ignored and
				// isFlagged keeps its value.
				if (values.ContainsKey(dwID)) {try { dwValue = values[dwID]; if (dwValue is System.Boolean) settings.isFlagged = (System.Boolean) dwValue; } catch {}}
				dwID = 318782457L;
				// Strings go through TryParse and other values through Convert.ToInt64, so "12"
				// and 12 both store 12. A string like "abc" leaves the field unchanged, and a
				// value Convert cannot handle throws into the empty catch.
				if (values.ContainsKey(dwID)) {try { dwValue = values[dwID]; if (dwValue is System.String && System.Int64.TryParse((System.String) dwValue, out longValue)) settings.longValue = longValue; else if (!(dwValue is System.String)) settings.longValue = System.Convert.ToInt64(dwValue); } catch {}}
				dwID = 977183128L;
				// Same pattern narrowed to Int16: "40000" fails TryParse and leaves index
				// unchanged, and a boxed 40000L makes Convert.ToInt16 throw OverflowException,
				// which is swallowed.
				if (values.ContainsKey(dwID)) {try { dwValue = values[dwID]; if (dwValue is System.String && System.Int16.TryParse((System.String) dwValue, out shortValue)) settings.index = shortValue; else if (!(dwValue is System.String)) settings.index = System.Convert.ToInt16(dwValue); } catch {}}
				dwID = 1485826586L;
				if (values.ContainsKey(dwID)) {try { dwValue = values[dwID]; if (dwValue is System.String && System.Int16.TryParse((System.String) dwValue, out shortValue)) settings.offset = shortValue; else if (!(dwValue is System.String)) settings.offset = System.Convert.ToInt16(dwValue); } catch {}}
				dwID = 658287759L;
				if (values.ContainsKey(dwID)) {try { dwValue = values[dwID]; if (dwValue is System.String && System.Int16.TryParse((System.String) dwValue, out shortValue)) settings.length = shortValue; else if (!(dwValue is System.String)) settings.length = System.Convert.ToInt16(dwValue); } catch {}}
				dwID = 1931512087L;
				if (values.ContainsKey(dwID)) {try { dwValue = values[dwID]; if (dwValue is System.String && System.Int16.TryParse((System.String) dwValue, out shortValue)) this.mode = shortValue; else if (!(dwValue is System.String)) this.mode = System.Convert.ToInt16(dwValue); } catch {}}
				dwID = 300685745L;
				if (values.ContainsKey(dwID)) {try { dwValue = values[dwID]; if (dwValue is System.Boolean) this.enabled = (System.Boolean) dwValue; } catch {}}
				dwID = 3285683919L;
				if (values.ContainsKey(dwID)) {try { dwValue = values[dwID]; this.caption = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((System.String) dwValue); } catch {}}
				dwID = 2831247615L;
				// Cast, not converted: a value of another type throws InvalidCastException and
				// inputSource keeps its previous value.
				if (values.ContainsKey(dwID)) {try { dwValue = values[dwID]; this.inputSource = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinputs.VisuFbInputBase) dwValue; } catch {}}
				dwID = 3438453433L;
				if (values.ContainsKey(dwID)) {try { dwValue = values[dwID]; this.TooltipText = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__toCharArray((System.String) dwValue); } catch {}}
				dwID = 390574330L;
				if (values.ContainsKey(dwID)) {try { dwValue = values[dwID]; this.SourceElement.Caption = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__toCharArray((System.String) dwValue); } catch {}}
				dwID = 571893170L;
				if (values.ContainsKey(dwID)) {try { dwValue = values[dwID]; this.SourceElement.Hint = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__toCharArray((System.String) dwValue); } catch {}}
				dwID = 3796103138L;
				// CreateAnimationInstances replaces DisplayStyle.Reference for this same id, so
				// running it after this call would discard the value written here.
				if (values.ContainsKey(dwID)) {try { dwValue = values[dwID]; if (dwValue is System.String && System.Int16.TryParse((System.String) dwValue, out shortValue)) this.DisplayStyle.Reference.CurrentValue = shortValue; else if (!(dwValue is System.String)) this.DisplayStyle.Reference.CurrentValue = System.Convert.ToInt16(dwValue); } catch {}}
				dwID = 2880254039L;
				// The four ChildElement.Source flags and ChangeMask use ids for which
				// CreateAnimationInstances builds a new DualElement; running it afterwards would
				// replace the object these values were written into.
				if (values.ContainsKey(dwID)) {try { dwValue = values[dwID]; if (dwValue is System.Boolean) this.ChildElement.Source.IsEnabled = (System.Boolean) dwValue; } catch {}}
				dwID = 2496894244L;
				if (values.ContainsKey(dwID)) {try { dwValue = values[dwID]; if (dwValue is System.Boolean) this.ChildElement.Source.IsFocused = (System.Boolean) dwValue; } catch {}}
				dwID = 2032199554L;
				if (values.ContainsKey(dwID)) {try { dwValue = values[dwID]; if (dwValue is System.Boolean) this.ChildElement.Source.IsVisible = (System.Boolean) dwValue; } catch {}}
				dwID = 684573748L;
				if (values.ContainsKey(dwID)) {try { dwValue = values[dwID]; if (dwValue is System.Boolean) this.ChildElement.Source.IsLocked = (System.Boolean) dwValue; } catch {}}
				dwID = 1992176533L;
				// Int32 range here: "3000000000" fails TryParse and the mask is left unchanged.
				if (values.ContainsKey(dwID)) {try { dwValue = values[dwID]; if (dwValue is System.String && System.Int32.TryParse((System.String) dwValue, out intValue)) this.ChildElement.ChangeMask = intValue; else if (!(dwValue is System.String)) this.ChildElement.ChangeMask = System.Convert.ToInt32(dwValue); } catch {}}
				dwID = 550940142L;
				if (values.ContainsKey(dwID)) {try { dwValue = values[dwID]; if (dwValue is System.String && System.Int16.TryParse((System.String) dwValue, out shortValue)) this.ViewState.X = shortValue; else if (!(dwValue is System.String)) this.ViewState.X = System.Convert.ToInt16(dwValue); } catch {}}
				dwID = 1473355128L;
				if (values.ContainsKey(dwID)) {try { dwValue = values[dwID]; if (dwValue is System.String && System.Int16.TryParse((System.String) dwValue, out shortValue)) this.ViewState.Y = shortValue; else if (!(dwValue is System.String)) this.ViewState.Y = System.Convert.ToInt16(dwValue); } catch {}}
				dwID = 1649127785L;
				// Position values feed ComputeBounds in PaintContent, but only while both OffsetX
				// and OffsetY are 0.
				if (values.ContainsKey(dwID)) {try { dwValue = values[dwID]; if (dwValue is System.String && System.Int16.TryParse((System.String) dwValue, out shortValue)) this.Position.X = shortValue; else if (!(dwValue is System.String)) this.Position.X = System.Convert.ToInt16(dwValue); } catch {}}
				dwID = 357335551L;
				if (values.ContainsKey(dwID)) {try { dwValue = values[dwID]; if (dwValue is System.String && System.Int16.TryParse((System.String) dwValue, out shortValue)) this.Position.Y = shortValue; else if (!(dwValue is System.String)) this.Position.Y = System.Convert.ToInt16(dwValue); } catch {}}
				dwID = 2422045748L;
				if (values.ContainsKey(dwID)) {try { dwValue = values[dwID]; if (dwValue is System.String && System.Int16.TryParse((System.String) dwValue, out shortValue)) this.Position.Extra1 = shortValue; else if (!(dwValue is System.String)) this.Position.Extra1 = System.Convert.ToInt16(dwValue); } catch {}}
				dwID = 2134141914L;
				if (values.ContainsKey(dwID)) {try { dwValue = values[dwID]; if (dwValue is System.String && System.Int16.TryParse((System.String) dwValue, out shortValue)) this.Position.Extra2 = shortValue; else if (!(dwValue is System.String)) this.Position.Extra2 = System.Convert.ToInt16(dwValue); } catch {}}
				dwID = 3719097617L;
				if (values.ContainsKey(dwID)) {try { dwValue = values[dwID]; if (dwValue is System.String && System.Int16.TryParse((System.String) dwValue, out shortValue)) this.Position.Extra3 = shortValue; else if (!(dwValue is System.String)) this.Position.Extra3 = System.Convert.ToInt16(dwValue); } catch {}}
				// When both this id and the earlier inputSource id are present, this later
				// assignment wins.
				dwID = 9223372036854775793L;
				if (values.ContainsKey(dwID)) {try { dwValue = values[dwID]; this.inputSource = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinputs.VisuFbInputBase) dwValue; } catch {}}
			}
			catch (Exception ex)
			{
				// dwValue still holds the value of the last id found, which need not belong to
				// dwID.
				Console.WriteLine(@"Invalid assignment: id = " + dwID + @", value = " + dwValue);
				Console.WriteLine(ex.StackTrace);
			}
		}
		
		/// <summary>
		/// Only the presence of ids matters here; no values are read. Each matching id creates a
		/// fresh object that replaces whatever the field held, including anything SetValuesGeneric
		/// wrote before.
		/// </summary>
		public virtual void CreateAnimationInstances(Hashtable values, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			object dwID = null;
			try
			{
				dwID = 743958181L;
				if (values.ContainsKey(dwID)) 
				{ 
					textBinding = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.BoolVariable(GlobalContext);
 				}
				// Either binding id creates textBinding; if both are present, the second new
				// object replaces the first, which has nothing set yet.
				dwID = 652264245L;
				if (values.ContainsKey(dwID)) 
				{ 
					textBinding = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.BoolVariable(GlobalContext);
 				}
				dwID = 3796103138L;
				if (values.ContainsKey(dwID)) 
				{ 
					DisplayStyle.Reference = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShortPairState(GlobalContext);
 				}
				dwID = 2880254039L;
				if (values.ContainsKey(dwID)) 
				{ 
					// Any of the five ids for the Source flags or ChangeMask creates a
					// DualElement; only the last one created is kept, and none holds values at
					// this point.
					ChildElement = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DualElement(GlobalContext);
 				}
				dwID = 2496894244L;
				if (values.ContainsKey(dwID)) 
				{ 
					ChildElement = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DualElement(GlobalContext);
 				}
				dwID = 2032199554L;
				if (values.ContainsKey(dwID)) 
				{ 
					ChildElement = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DualElement(GlobalContext);
 				}
				dwID = 684573748L;
				if (values.ContainsKey(dwID)) 
				{ 
					ChildElement = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DualElement(GlobalContext);
 				}
				dwID = 1992176533L;
				if (values.ContainsKey(dwID)) 
				{ 
					ChildElement = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DualElement(GlobalContext);
 				}
			}
			catch (Exception ex)
			{
				Console.WriteLine(ex.StackTrace);
			}
		}
		
		/// <summary>
		/// No ids are handled: the try block is empty, so this returns without changing anything.
		/// </summary>
		public virtual void CreateMultipleUsageInstances(Hashtable values, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			object dwID = null;
			try
			{
			}
			catch (Exception ex)
			{
				Console.WriteLine(ex.StackTrace);
			}
		}
		
		/// <summary>
		/// Only stores the code; it becomes visible through GetUpdateCounter.
		/// </summary>
		public void SetErrorState(long dwError)
		{
 			errorCode = dwError;
		}

		public void SetErrorText(string stError)
		{
 			errorText = stError;
		}

		/// <summary>
		/// Re-runs __init, so each activation resets all fields, including textBinding, settings
		/// and inputSource. Values set by SetValuesGeneric are lost if Activate is called after it.
		/// Always returns false, and dtl and baj are not read.
		/// </summary>
		public override Boolean Activate(bool dtl,bool baj,PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__init(GlobalContext);
			bool bHasChanged = false;
			return bHasChanged;
		}

		/// <summary>
		/// Starts at 0 and folds in, in this order: the child checksum when ChildElement is
		/// present, the binding's ReadValue when a binding exists, focus as 0 or 1 at level 0 only,
		/// and finally errorCode. The masks after the first three steps keep the running value in
		/// the unsigned 32-bit range.
		/// </summary>
		public override long GetUpdateCounter(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __globctx = (__GlobalContext) GlobalContext;
			long nb = 0L;
			// Presence is tested against Constants2.NullObject rather than with a plain null
			// check; the cast to object makes this a reference comparison.
			if (! ((object)this.ChildElement == __globctx.Visuelembase.Constants2.NullObject))
			{
				nb = __globctx.Visuelembase.VisuFctAddChecksum(nb,this.ChildElement.GetChecksum(GlobalContext),GlobalContext) & 0xFFFFFFFF;
			}
			if (! ((object)this.GetCurrentFrame(GlobalContext) == __globctx.Visuelembase.Constants2.NullObject))
			{
				// GetCurrentFrame returns textBinding both times, so the check and the read use
				// the same binding.
				nb = __globctx.Visuelembase.VisuFctAddChecksum(nb,this.GetCurrentFrame(GlobalContext).ReadValue(GlobalContext),GlobalContext) & 0xFFFFFFFF;
			}
			if (this.GetLevel(GlobalContext) == 0)
			{
				nb = __globctx.Visuelembase.VisuFctAddChecksum(nb,PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.BOOL_TO_UDINT(this.IsFocused(GlobalContext)),GlobalContext) & 0xFFFFFFFF;
			}
			nb = __globctx.Visuelembase.VisuFctAddChecksum(nb,errorCode,GlobalContext);
			return nb;
		}

		/// <summary>
		/// Changes no state and always returns false.
		/// </summary>
		public override Boolean Cancel(bool baj,PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			bool bHasChanged = false;
			return bHasChanged;
		}

		/// <summary>
		/// Copies the primary, secondary and tertiary texts into TextWhenTrue, TextWhenFalse and
		/// AltText. PaintContent reads only these copies, and the method always returns false.
		/// </summary>
		public override Boolean UpdateOnOffLabels(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			bool bHasChanged = false;
			this.TextWhenTrue.__MOVE(this.settings.primaryText);
			this.TextWhenFalse.__MOVE(this.settings.secondaryText);
			this.AltText.__MOVE(this.settings.tertiaryText);
			return bHasChanged;
		}

		/// <summary>
		/// Works out the draw rectangle, refreshes the toggle state, picks the text from the
		/// binding and computes flags. It then hands everything to DrawTextWithRange on
		/// Data.GlobalData.ChartMath with layer 1 and offset 0, writing into Data.PaintBuffer. nb
		/// is not read, and the method always returns false.
		/// </summary>
		public override Boolean PaintContent(long nb,PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __globctx = (__GlobalContext) GlobalContext;
			bool bHasChanged = false;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots __lokVisuOrigin = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElement __lokVisualization = null;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots __lokReplaceFault = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RenderTarget __lokppVisuElem = null;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLayer __lokVisuElemCreate = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLayer(GlobalContext);
			long __lokVariant = 0L;
			long __lokkind = 0L;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString __lokname;
			long __lokret = 0L;
			__lokppVisuElem = this.Data.PaintBuffer;
			// Any nonzero offset uses a copy of Bounds as it is; bounds come from Position only
			// when both offsets are 0. Example: OffsetX 0 and OffsetY 3 takes the copy, while 0
			// and 0 calls ComputeBounds.
			if (! (this.OffsetX == 0) || ! (this.OffsetY == 0))
			{
				__lokReplaceFault = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots) this.Bounds.__getDeepCopy(GlobalContext);
			}
			else
			{
				this.ComputeBounds(this.Position,__lokReplaceFault,GlobalContext);
			}
			__lokVisualization = this.Data.GlobalData.ChartMath;
			__lokVisuElemCreate.Layer = 1;
			__lokVisuElemCreate.Offset = 0L;
			// The toggle state is refreshed from the child only while StaticStateSet is false. At
			// level 1 with ToggleState.isLocked set, the commit is skipped, but IsEnabled is still
			// recomputed from the existing Toggle.
			if (! this.StaticStateSet)
			{
				if (!((object)this.ChildElement == __globctx.Visuelembase.Constants2.NullObject) && !((object)this.ToggleState == __globctx.Visuelembase.Constants2.NullObject))
				{
					if (!((this.GetLevel(GlobalContext) == (short) 1) && (bool)this.ToggleState.isLocked))
					{
						this.ChildElement.Target = this.Toggle;
						this.ChildElement.Commit(GlobalContext);
						this.Toggle = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementFlags2)this.ChildElement.Target.__getDeepCopy(GlobalContext);
					}
				}
				// IsEnabled is set to the opposite of Toggle.IsEnabled, so a Toggle with IsEnabled
				// true leaves this element with IsEnabled false.
				this.IsEnabled = ! this.Toggle.IsEnabled;
			}
			// __lokret is still 0 here, so only the presence of a binding decides. With no
			// binding, ActiveText keeps whatever it held from the last paint or __MOVE.
			if (! ((object)this.GetCurrentFrame(GlobalContext) == __globctx.Visuelembase.Constants2.NullObject) && (__lokret == 0L))
			{
				if (this.GetCurrentFrame(GlobalContext).GetValue(GlobalContext))
				{
					this.ActiveText.__MOVE(this.TextWhenTrue);
				}
				else
				{
					this.ActiveText.__MOVE(this.TextWhenFalse);
				}
				// Focus can override the text only at level 0, and only when Stringutils.eba on
				// AltText's value returns above 0; otherwise the true or false text stays.
				if (this.GetLevel(GlobalContext) == (short) 0 & ((bool) this.IsFocused(GlobalContext)))
				{
					if (__globctx.Stringutils.eba(this.AltText.value,GlobalContext) > 0L)
					{
						this.ActiveText.__MOVE(this.AltText);
					}
				}
			}
			// Base flags come from ComputeFlags on settings, masked to 32 bits; ApplyFlags then
			// ORs in Constants2.FourLong when settings.isFlagged is set.
			__lokVariant = this.ApplyFlags(this.GetBaseFlags(GlobalContext),GlobalContext) & 0xFFFFFFFF;
			__lokname = __globctx.Visuelemsspecialcontrols.SpecialControlDefaults.EmptyName;
			// Outside read-only mode the visualisation namespace is used as the name. In read-only
			// mode SpecialControlDefaults.EmptyName is used.
			if (! (this.IsReadOnlyMode(GlobalContext)))
			{
				__lokname = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(this.Visualisation.GetNamespace(GlobalContext));
			}
			// The flags argument after the 0 offset is GetDefaultFlags, the low 32 bits of
			// settings.longValue.
			__lokVisualization.DrawTextWithRange(__lokname,this.ActiveText,__lokReplaceFault,__lokVariant,__lokVisuElemCreate,0L,this.GetDefaultFlags(GlobalContext),((bool) true),this.Data,__lokppVisuElem,GlobalContext);
			return bHasChanged;
		}

		/// <summary>
		/// The result always fits in 32 bits. Example: oa = 0x100000002 with isFlagged false gives
		/// 2.
		/// </summary>
		public override long ApplyFlags(long oa,PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __globctx = (__GlobalContext) GlobalContext;
			long __retVal = 0L;
			if ((bool)this.settings.isFlagged)
			{
				__retVal = (oa | __globctx.Visuelembase.Constants2.FourLong) & 0xFFFFFFFF;
			}
			else
			{
				__retVal = oa & 0xFFFFFFFF;
			}
			return __retVal;
		}

		/// <summary>
		/// Returns textBinding itself; PaintContent and GetUpdateCounter test the result against
		/// Constants2.NullObject before using it.
		/// </summary>
		public override PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ValueBinding GetCurrentFrame(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ValueBinding retVal = null;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ValueBinding luhTemp = null;
			luhTemp = this.textBinding;
			retVal = luhTemp;
			return retVal;
		}

		/// <summary>
		/// Keeps only the low 32 bits of settings.longValue. Example: -1 gives 0xFFFFFFFF
		/// (4294967295), and 0x100000005 gives 5.
		/// </summary>
		public override long GetDefaultFlags(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			long retVal = 0L;
			long lpcTemp = 0L;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString lpbTemp = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
			long sizeElemIn = 0L;
			lpcTemp = (this.settings.longValue & 0xFFFFFFFF);
			retVal = ((long) lpcTemp) & 0xFFFFFFFF;
			return retVal;
		}

		/// <summary>
		/// Returns the enabled field as it stands.
		/// </summary>
		public override Boolean GetDefaultToggle(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			bool retVal = false;
			bool muzTemp = false;
			muzTemp = this.enabled;
			retVal = muzTemp;
			return retVal;
		}

		/// <summary>
		/// Returns mode, which PaintContent and GetUpdateCounter compare with 0 and 1.
		/// </summary>
		public override Int16 GetLevel(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			short retVal = 0;
			short mztTemp = 0;
			mztTemp = this.mode;
			retVal = mztTemp;
			return retVal;
		}

		/// <summary>
		/// Returns a fresh __IecString filled from settings.secondaryText through an intermediate
		/// string, so callers get an object separate from the one held in settings.
		/// </summary>
		public override PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString CreateEmptyText(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString retVal = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
			PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString lxdTemp = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
			lxdTemp.__MOVE(this.settings.secondaryText);
			retVal.__MOVE(lxdTemp);
			return retVal;
		}

		/// <summary>
		/// Does nothing; state stays as it is until the next Activate resets it through __init.
		/// </summary>
		public override void Deactivate(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
		}

		/// <summary>
		/// Returns inputSource: the default toggle input element after __init, or whatever
		/// SetValuesGeneric last cast into it.
		/// </summary>
		public override PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinputs.VisuFbInputBase GetInputElement(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinputs.VisuFbInputBase retVal = null;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinputs.VisuFbInputBase luoTemp = null;
			luoTemp = this.inputSource;
			retVal = luoTemp;
			return retVal;
		}

		/// <summary>
		/// Delegates to ComputeFlags with settings and keeps the low 32 bits; the second mask
		/// changes nothing further.
		/// </summary>
		public override long GetBaseFlags(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			long retVal = 0L;
			long lpiTemp = 0L;
			ElementProperties __INST_myu = this.settings;
			long __retValLocal = this.ComputeFlags(__INST_myu, GlobalContext);
			lpiTemp = ( __retValLocal ) & 0xFFFFFFFF;
			retVal = ((long) lpiTemp) & 0xFFFFFFFF;
			return retVal;
		}

	}
}
