namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
	using System; 	using PELTELOR.ElreVia.ConvertedIECCode; 	using PELTELOR.ElreVia.VisuGenerated;
	/// <summary>
	/// BOOL binding of an element property to a controller variable named VariableName, registered
	/// for Element on first use, as OnlineVariableValue does for REAL.
	/// </summary>
	public class BoolVariable : ValueBinding, IGenericSetterProvider
	{
		public IVisuOnlineVariable Variable;
		
		public string VariableName;
		
		public IVisualElementIEC Element;
		
		public BoolVariable(IGlobalContext GlobalContext) : base(GlobalContext)
		{
		}
		
		public override void __init(IGlobalContext GlobalContext)
		{
			base.__init(GlobalContext);
			Variable = null;
			VariableName = "";
			Element = null;
		}
		
		public override object __getDeepCopy(IGlobalContext GlobalContext)
		{
			BoolVariable copy = new BoolVariable(GlobalContext);
			copy.__MOVE(this, GlobalContext);
			return copy;
		}
		
		public override void __MOVE(object obj, IGlobalContext GlobalContext)
		{
			BoolVariable source = (BoolVariable)obj;
			base.__MOVE(obj, GlobalContext);
			Variable = source.Variable;
			VariableName = source.VariableName;
			Element = source.Element;
		}
		
		public virtual void EnsureVariable(IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
			if ((object)Variable == context.Visuelembase.Constants2.NullObject)
			{
				Variable = context.Visuelembase.EventHub.OnlineManager.RegisterVariable(Element, VariableName, GlobalContext);
				Variable.Resume(GlobalContext);
			}
		}
		
		/// <summary>
		/// The checksum of the variable, cut to 32 bits.
		/// </summary>
		public override long ReadValue(IGlobalContext GlobalContext)
		{
			EnsureVariable(GlobalContext);
			return Variable.GetChecksum(GlobalContext) & 0xFFFFFFFF;
		}
		
		public override bool TryBindElement(IVisualElementIEC element, IGlobalContext GlobalContext)
		{
			Element = element;
			return false;
		}
		
		public override bool IsAttached(IGlobalContext GlobalContext)
		{
			EnsureVariable(GlobalContext);
			return Variable.IsGood(GlobalContext);
		}
		
		/// <summary>
		/// False while the variable is not good.
		/// </summary>
		public override bool GetValue(IGlobalContext GlobalContext)
		{
			EnsureVariable(GlobalContext);
			return Variable.IsGood(GlobalContext) && Variable.GetValueAsDouble(GlobalContext) != 0.0;
		}
		
		public override void SetValue(bool value, IGlobalContext GlobalContext)
		{
			EnsureVariable(GlobalContext);
			if (Variable.IsGood(GlobalContext))
			{
				Variable.WriteValueAsDouble(value ? 1.0 : 0.0, GlobalContext);
			}
		}
		
		/// <summary>
		/// The host sets the variable's name (pvar) and the owning element by their IEC names, as it does for the
		/// array and parameter analysers (VisuFbAnalyzeArrayVarConverted, VisuFbAnalyzeParameter; the string one reads
		/// pvariable). Keys are matched without regard to case; unknown keys are ignored; a bad cast is logged to the console.
		/// </summary>
		public void SetValueGeneric(string key, object value)
		{
			try {
				var __mapKey = key.ToLowerInvariant();
				
				if (__mapKey.Equals("pvar")) { VariableName = (string)value; }
				else if (__mapKey.Equals("_owningelement")) { Element = (IVisualElementIEC)value; }
			} catch (System.Exception e) {
				System.Console.WriteLine("Invalid assignment: key = " + key + ", value = " + value);
				System.Console.WriteLine(e.StackTrace);
			}
		}
	}
}
