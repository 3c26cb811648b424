namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase {
	using PELTELOR.ElreVia.ConvertedIECCode;
	using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
	using PELTELOR.ElreVia.VisuGenerated;
	using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;
	
	public class FlagState
	{
		public bool isVisible;
		public bool isEnabled;
		public short order;
		
		
		/// <summary>
		/// Constructor with FB instantiation
		/// </summary>
		/// <param name="GlobalContext">Central object on which all tasks are synchronized.</param>
		public FlagState(IGlobalContext GlobalContext)
		{
			__GlobalContext globals = (__GlobalContext)(GlobalContext);
			Reset(false, false, GlobalContext);
		}
		
		/// <summary>
		/// Default initialization
		/// </summary>
		/// <param name="GlobalContext">Central object on which all tasks are synchronized.</param>
		public virtual void __init(IGlobalContext GlobalContext)
		{
			__GlobalContext globals = (__GlobalContext)(GlobalContext);
			this.isVisible = false;
			this.isEnabled = false;
			this.order = 0;
		}
		
		/// <summary>
		/// Creates a copy of this instance. 
		/// </summary>
		/// <param name="GlobalContext">Central object on which all tasks are synchronized.</param>
		public virtual object __getDeepCopy(IGlobalContext GlobalContext)
		{
			__GlobalContext globals = (__GlobalContext)(GlobalContext);
			FlagState copy = new FlagState(GlobalContext);
			copy.__MOVE(this, GlobalContext);
			return copy;
		}
		
		/// <summary>
		/// Copy the values of one instance to another instance. 
		/// </summary>
		/// <param name="obj">Instance which values are copied.</param>
		/// <param name="GlobalContext">Central object on which all tasks are synchronized.</param>
		public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
		{
			FlagState source = ((FlagState)(obj));
			this.isVisible = source.isVisible;
			this.isEnabled = source.isEnabled;
			this.order = source.order;
		}
		
		/// <summary>
		/// Aufruf beim Laden der Viss im Editor. Defaultwerte für alle Variablen setzen. 
		/// </summary>
		/// <param name="retainFlag">IN/OUT, TYPE BOOL</param>
		/// <param name="copyFlag">IN/OUT, TYPE BOOL</param>
		/// <param name="GlobalContext">Central object on which all tasks are synchronized.</param>
		public virtual bool Reset(bool retainFlag, bool copyFlag, IGlobalContext GlobalContext) // Visuelembase_inl
		{		
			__init(GlobalContext);
			bool result = false;
			return result;
		} // Reset
	}
}
