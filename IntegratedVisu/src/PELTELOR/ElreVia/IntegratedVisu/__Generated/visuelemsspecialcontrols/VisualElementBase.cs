/*
 * Forms the shared base for special-control elements, adding a style name and an identity text to
 * SpecialControlElement. Its constructor calls the virtual Activate, which reruns __init, so base
 * members are built first and then styleName and identity. It derives a style text from identity,
 * reads default flags from the style commands, and reports read-only mode for this type and any
 * subclass that does not override it.
 */
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.VisuGenerated;
using PELTELOR.ElreVia.IntegratedVisu.__Generated;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsspecialcontrols;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinputs;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsspecialcontrols
{
	public class VisualElementBase : SpecialControlElement
	{
		public __IecString styleName;
		public SpecialControlText identity;
		
		public VisualElementBase(IGlobalContext GlobalContext)
			: base(GlobalContext)
		{
			__GlobalContext __global = (__GlobalContext)GlobalContext;
 
			this.Activate(false, false, GlobalContext);
		}
		
		public override void __init(IGlobalContext GlobalContext)
		{
			base.__init(GlobalContext);
			__GlobalContext __global = (__GlobalContext)GlobalContext;
 
			styleName = new __IecString("");
			identity = new SpecialControlText(GlobalContext);
		}
		
		/// <summary>
		/// Creates a VisualElementBase even when called on a subclass that does not override it;
		/// VisualElement does override it.
		/// </summary>
		public override object __getDeepCopy(IGlobalContext GlobalContext)
		{
			__GlobalContext __global = (__GlobalContext)GlobalContext;
			VisualElementBase __deepcopy = new VisualElementBase(GlobalContext);
 
			__deepcopy.__MOVE(this, GlobalContext);
 
			return __deepcopy;
		}
		
		public override void __MOVE(object obj, IGlobalContext GlobalContext)
		{
			// Members with a __getDeepCopy are cloned, and strings are copied into this object's
			// existing instances. Data, Visualisation, Owner, ChildElement and the plain values
			// are assigned directly rather than cloned. VisualElement's __MOVE mirrors this list.
			VisualElementBase MOVETemp = (VisualElementBase)obj;
			Data = MOVETemp.Data;
			Visualisation = MOVETemp.Visualisation;
			Owner = MOVETemp.Owner;
			this.Toggle = (ElementFlags2)(MOVETemp.Toggle.__getDeepCopy(GlobalContext));
			StaticStateSet = MOVETemp.StaticStateSet;
			IsEnabled = MOVETemp.IsEnabled;
			LineWidth = MOVETemp.LineWidth;
			LastIndex = MOVETemp.LastIndex;
			Position = (ShapePoint)(MOVETemp.Position.__getDeepCopy(GlobalContext));
			Bounds = (ChildSlots)(MOVETemp.Bounds.__getDeepCopy(GlobalContext));
			this.ActiveText.__MOVE(MOVETemp.ActiveText);
			this.TextWhenTrue.__MOVE(MOVETemp.TextWhenTrue);
			this.TextWhenFalse.__MOVE(MOVETemp.TextWhenFalse);
			this.AltText.__MOVE(MOVETemp.AltText);
			OffsetX = MOVETemp.OffsetX;
			OffsetY = MOVETemp.OffsetY;
			this.ViewState = (cmpvisuhandler.VisuPoint)(MOVETemp.ViewState.__getDeepCopy(GlobalContext));
			this.TooltipElement = (ElementTexts)(MOVETemp.TooltipElement.__getDeepCopy(GlobalContext));
			this.ElementInfo2 = (ElementLook)(MOVETemp.ElementInfo2.__getDeepCopy(GlobalContext));
			ToggleState = MOVETemp.ToggleState;
			ClientDataIndex = MOVETemp.ClientDataIndex;
			this.IsPendingLayout = MOVETemp.IsPendingLayout;
			InputList = (ToggleInputElement)(MOVETemp.InputList.__getDeepCopy(GlobalContext));
			TooltipText = MOVETemp.TooltipText;
			this.SourceElement = (visuelembase.ElementTexts)(MOVETemp.SourceElement.__getDeepCopy(GlobalContext));
			this.DisplayStyle = (ElementReferenceHolder)(MOVETemp.DisplayStyle.__getDeepCopy(GlobalContext));
			ChildElement = MOVETemp.ChildElement;
			this.styleName.__MOVE(MOVETemp.styleName);
			this.identity = (SpecialControlText)(MOVETemp.identity.__getDeepCopy(GlobalContext));
		}
		
		/// <summary>
		/// Returns false after __init. It is called from the constructor, where virtual dispatch
		/// can reach a subclass override instead.
		/// </summary>
		public override bool Activate(bool initRetains, bool inCopyCode, IGlobalContext GlobalContext)
		{
			__init(GlobalContext);
			bool __cs_state = false;
 
 
			return __cs_state;
		}
		
		public override void Deactivate(IGlobalContext GlobalContext)
		{
			
		}
		
		/// <summary>
		/// Builds "__VisualizationStyle." followed by whatever Visuelembase.GetStyleIdentifier
		/// returns for identity.Text; if it returned "Frame", the result would be
		/// "__VisualizationStyle.Frame". The temporaries only pass the value along.
		/// </summary>
		public override __IecString CreateEmptyText(IGlobalContext GlobalContext)
		{
			__GlobalContext __global = (__GlobalContext)GlobalContext;
		   __IecString __result = new __IecString();
 
			__IecString __CONCATTemp1 = new __IecString();
			__IecString __CONCATTemp2 = new __IecString();
			__IecString __CONCATTemp3 = new __IecString();
 
			__CONCATTemp3.__MOVE(__global.Visuelembase.GetStyleIdentifier(this.identity.Text, GlobalContext));
			__CONCATTemp2.__MOVE(__IecString.__CONCAT("__VisualizationStyle.",__CONCATTemp3));
			__CONCATTemp1.__MOVE(__CONCATTemp2);
 
			__result.__MOVE(__CONCATTemp1);
			return __result;
		}
		
		/// <summary>
		/// Looks up the style entry named by __GlobalContext.SwitchTransparentColorElement through
		/// Commands.Style.GetUDINT. It passes a fixed number and a LongWrapper seeded with 0, whose
		/// value is copied back afterwards. The returned number is masked to its low 32 bits before
		/// it is returned.
		/// </summary>
		public override long GetDefaultFlags(IGlobalContext GlobalContext)
		{
			__GlobalContext __global = (__GlobalContext)GlobalContext;
			long __result = 0L;
			long __cs_result = 0L;
			__IecString __T1_Member_1 = new __IecString();
			long __T1_Member_2 = 0L;
			__T1_Member_1.__MOVE(__GlobalContext.SwitchTransparentColorElement);
			LongWrapper __refLong_128252 = new LongWrapper();
			__refLong_128252.value = __T1_Member_2;
			long __SAFETEMP_16862105 = __global.Visuelembase.Commands.Style.GetUDINT(__T1_Member_1.GetString(), 4286578943L, (LongWrapper)__refLong_128252, (IGlobalContext)GlobalContext);
			__T1_Member_2 = __refLong_128252.value;
 
			__cs_result = __SAFETEMP_16862105 & 4294967295L;
			__result = __cs_result & 4294967295L;
   
			return __result;
		}

		/// <summary>
		/// Always true here; VisualElement does not override it, so it reports true as well.
		/// </summary>
		public override bool IsReadOnlyMode(IGlobalContext GlobalContext)
		{
			bool __result = false;
			bool __cs_result = false;
			__cs_result = true;
 
			__result = __cs_result;
   
			return __result;
		}
		
		/// <summary>
		/// Does nothing and returns false.
		/// </summary>
		public override bool Cancel(bool inCopyCode, IGlobalContext GlobalContext)
		{
			bool __cs_state = false;
 
 
			return __cs_state;
		}
	}
}
