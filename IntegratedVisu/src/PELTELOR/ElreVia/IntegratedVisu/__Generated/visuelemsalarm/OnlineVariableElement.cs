/*
 * Reads and resets one named online variable as a boolean alarm input. Registration is lazy: the
 * first ReadBool or ResetValue calls EnsureRegistered. That method registers the name with the
 * online manager of the event hub in the global context, resumes the returned variable, and marks
 * the element initialized so this happens at most once until the next reset. Both accessors act
 * only when registration succeeded and the variable reports IsGood; otherwise ReadBool yields
 * false and ResetValue writes nothing.
 */
using System;
using PELTELOR.ElreVia;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
using PELTELOR.ElreVia.IntegratedVisu.__Generated;
using PELTELOR.ElreVia.VisuGenerated;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm
{
	public class OnlineVariableElement : ClientBoundElement
	{
		
		public PELTELOR.ElreVia.VisuGenerated.IVisuOnlineVariable Variable;
		
		public PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC Element;
		
		public bool IsRegistered;
		
		public bool IsInitialized;
		
		public string VariableName;
		
		public OnlineVariableElement(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
			:base(GlobalContext)
		{
			
			__GlobalContext _ = (__GlobalContext)GlobalContext;
			// The base constructor already dispatched to this class's ResetState, so __init runs
			// twice during construction, and both runs leave the same values.
			ResetState(retainFlag:false,copyFlag:false,GlobalContext:GlobalContext);
		}
		
		public override void __init(IGlobalContext GlobalContext)
		{
			
			base.__init (GlobalContext:GlobalContext);
			__GlobalContext _ = (__GlobalContext)GlobalContext;
			Variable = null;
			Element = null;
			IsRegistered = false;
			IsInitialized = false;
			VariableName = "";
		}
		
		public override object __getDeepCopy(IGlobalContext GlobalContext)
		{
			
			__GlobalContext _ = (__GlobalContext)GlobalContext;
			global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.OnlineVariableElement __tmpValRetVal = new OnlineVariableElement(GlobalContext:GlobalContext);
			((OnlineVariableElement)__tmpValRetVal).__MOVE(obj:(OnlineVariableElement)this,GlobalContext:GlobalContext);
			return ((OnlineVariableElement)__tmpValRetVal);
		}
		
		public override void __MOVE(object obj, IGlobalContext GlobalContext)
		{
			
			OnlineVariableElement __tmpCastObj = (OnlineVariableElement)obj;
			// Client is copied here directly instead of through base.__MOVE. IsInitialized is
			// copied too, so a copy never re-registers and shares the source's Variable.
			Client = __tmpCastObj.Client;
			Variable = __tmpCastObj.Variable;
			Element = __tmpCastObj.Element;
			IsRegistered = __tmpCastObj.IsRegistered;
			IsInitialized = __tmpCastObj.IsInitialized;
			VariableName = __tmpCastObj.VariableName;
		}
		
		public override bool ResetState(bool retainFlag, bool copyFlag, IGlobalContext GlobalContext)
		{
			
			bool bk = default(bool);
			__init(GlobalContext:GlobalContext);
			
			//return value
			return bk;
		}
		
		public override void NotifyUpdate(IGlobalContext GlobalContext)
		{
		}
		
		public virtual void EnsureRegistered(IGlobalContext GlobalContext)
		{
			
			__GlobalContext _ = (__GlobalContext)GlobalContext;
			
			// A null or empty name still sets IsInitialized. For example, VariableName "" gives
			// IsRegistered false, and later calls skip registration even if a name is assigned
			// afterwards, until ResetState clears both flags.
			if(!(IsInitialized))
			{
				IsRegistered = (((((VariableName!=null)) && (!(VariableName.Equals(value:""))))));
				if(IsRegistered)
				{
					Variable = _.Visuelembase.EventHub.OnlineManager.RegisterVariable(Element, VariableName, GlobalContext);
					Variable.Resume(GlobalContext:GlobalContext);
				}
				IsInitialized = true;
			}
		}
		
		public override bool ReadBool(IGlobalContext GlobalContext)
		{
			
			bool bk = default(bool);
			double value = default(double);
			
			EnsureRegistered(GlobalContext:GlobalContext);
			if(((IsRegistered) && (Variable.IsGood(GlobalContext:GlobalContext))))
			{
				// The value arrives as a double and becomes the boolean result through
				// LREAL_TO_BOOL.
				value = (double)Variable.GetValueAsDouble(GlobalContext:GlobalContext);
				bk = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.LREAL_TO_BOOL((double)value);
			}
			
			//return value
			return bk;
		}
		
		public override void ResetValue(IGlobalContext GlobalContext)
		{
			
			EnsureRegistered(GlobalContext:GlobalContext);
			if(((IsRegistered) && (Variable.IsGood(GlobalContext:GlobalContext))))
			{
				Variable.WriteValueAsDouble(0.0, GlobalContext);
			}
		}
	}

}
