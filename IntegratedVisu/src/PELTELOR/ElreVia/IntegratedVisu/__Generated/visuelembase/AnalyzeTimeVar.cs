namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
	using System; 	using PELTELOR.ElreVia.ConvertedIECCode; 	using PELTELOR.ElreVia.VisuGenerated;
	/// <summary>
	/// TIME binding to a controller variable named VariableName (VisuFbAnalyzeTimeVar), registered
	/// for Element on first use, as BoolVariable does for BOOL. The native control's method calls
	/// read their call interval (m_pTime) through it.
	/// </summary>
	public class AnalyzeTimeVar : IGenericSetterProvider
	{
		public IVisuOnlineVariable Variable;
		
		public string VariableName;
		
		public IVisualElementIEC Element;
		
		public AnalyzeTimeVar(IGlobalContext GlobalContext)
		{
			Variable = null;
			VariableName = "";
			Element = null;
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
		/// The time in milliseconds; 0 while the variable is not good.
		/// </summary>
		public virtual long GetValue(IGlobalContext GlobalContext)
		{
			EnsureVariable(GlobalContext);
			return Variable.IsGood(GlobalContext) ? (long)Variable.GetValueAsDouble(GlobalContext) : 0L;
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
