namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
	using PELTELOR.ElreVia.ConvertedIECCode;
	using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
	using PELTELOR.ElreVia.VisuGenerated;
	using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;
	
	public class TextSource
	{
		
		
		/// <summary>
		/// Constructor with FB instantiation
		/// </summary>
		/// <param name="GlobalContext">Central object on which all tasks are synchronized.</param>
		public TextSource(IGlobalContext GlobalContext)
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
		}
		
		/// <summary>
		/// Creates a copy of this instance. 
		/// </summary>
		/// <param name="GlobalContext">Central object on which all tasks are synchronized.</param>
		public virtual object __getDeepCopy(IGlobalContext GlobalContext)
		{
			__GlobalContext globals = (__GlobalContext)(GlobalContext);
			TextSource copy = new TextSource(GlobalContext);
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
			TextSource source = ((TextSource)(obj));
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
	
	public class ItemState2
	{
		public short itemIndex;
		public TextSource text;
		
		
		/// <summary>
		/// Constructor with FB instantiation
		/// </summary>
		/// <param name="GlobalContext">Central object on which all tasks are synchronized.</param>
		public ItemState2(IGlobalContext GlobalContext)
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
			this.itemIndex = 0;
			this.text = new TextSource(GlobalContext);
		}
		
		/// <summary>
		/// Creates a copy of this instance. 
		/// </summary>
		/// <param name="GlobalContext">Central object on which all tasks are synchronized.</param>
		public virtual object __getDeepCopy(IGlobalContext GlobalContext)
		{
			__GlobalContext globals = (__GlobalContext)(GlobalContext);
			ItemState2 copy = new ItemState2(GlobalContext);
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
			ItemState2 source = ((ItemState2)(obj));
			this.itemIndex = source.itemIndex;
			this.text = ((TextSource)(source.text.__getDeepCopy(GlobalContext)));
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
	
	public class LayoutDefaults
	{
		public short maxWidth;
		public short margin;
		public short padding;
		public short spacing;
		public short defaultX;
		public short defaultY;
		public short offset;
		public short defaultIndex;
		
		
		/// <summary>
		/// Default initialization
		/// </summary>
		/// <param name="GlobalContext">Central object on which all tasks are synchronized.</param>
		public LayoutDefaults(IGlobalContext GlobalContext) 
		{			
			this.maxWidth = 100;
			this.margin = 20;
			this.padding = 20;
			this.spacing = 40;
			this.defaultX = -1;
			// Default coordinates are negative, -1 and -2, and defaultIndex is -1.
			this.defaultY = -2;
			this.offset = 0;
			this.defaultIndex = -1;
		}
		
		/// <param name="GlobalContext">Central object on which all tasks are synchronized.</param>
		public void __Init(IGlobalContext GlobalContext)
		{
			__GlobalContext globals = (__GlobalContext)(GlobalContext);
		}
	}
}
