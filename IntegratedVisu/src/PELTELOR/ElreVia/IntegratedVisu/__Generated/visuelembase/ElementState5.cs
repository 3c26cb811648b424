/*
 * Defines ElementState5, which pairs a dirty flag and a checksum with an ElementBounds, and
 * ElementBounds itself, which holds a position, offsets, fixed-size flags and a visibility flag.
 * Both types follow the same lifecycle: the context-taking constructor runs ResetState, ResetState
 * calls __init, and __getDeepCopy creates a target and fills it through __MOVE. ElementState5
 * copies its Bounds through ElementBounds.__getDeepCopy, so copying the state also copies its
 * bounds.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase {
	using PELTELOR.ElreVia.ConvertedIECCode;
	using __Predefined = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
	using __ConversionFunctions = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions;
	
	public class ElementState5 {
		
		public bool IsDirty;
		
		public long Checksum;
		
		public ElementBounds Bounds;
		
		#region Constructors & Destructor
		
		/// <summary>
		/// Construction runs ResetState, which calls __init, so a new instance always starts with
		/// fresh Bounds.
		/// </summary>
		public ElementState5(IGlobalContext GlobalContext)
		{
			__GlobalContext __globalContext = (__GlobalContext)GlobalContext;
			this.ResetState(false, false, GlobalContext);
		}
		
		#endregion
		
		#region Methods
		
		public virtual void __init(IGlobalContext GlobalContext) {
			__GlobalContext __globalContext = (__GlobalContext)GlobalContext;
			IsDirty = false;
			Checksum = 0;
			// Each reset replaces Bounds with a new object, so a reference to the old bounds no
			// longer reflects this state.
			Bounds = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementBounds(GlobalContext);
		}
		
		#region "explicit Deep copy methods"
		public virtual object __getDeepCopy(IGlobalContext GlobalContext) {
			__GlobalContext __globalContext = (__GlobalContext)GlobalContext;
			global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementState5 __tmp = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementState5(GlobalContext);
			__tmp.__MOVE(this, GlobalContext);
			return __tmp;
		}
		
		public virtual void __MOVE(object obj, IGlobalContext GlobalContext) {
			__GlobalContext __globalContext = (__GlobalContext)GlobalContext;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementState5 source = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementState5)obj;
			IsDirty = source.IsDirty;
			Checksum = source.Checksum;
			// Bounds is deep-copied so the copy and the source never share one bounds object.
			Bounds = (ElementBounds)source.Bounds.__getDeepCopy(GlobalContext);
		}
		
		#endregion
		
		#region "explicit InternalLinkage methods"
		public virtual bool ResetState(bool primaryFlag, bool secondaryFlag, IGlobalContext GlobalContext)
		{
			// Both flags are ignored and false is always returned.
			__init(GlobalContext);
			bool result = false;
			return(result);
		}
		
		#endregion
		#endregion
	}
	
	public class ElementBounds {
		
		public short X;
		
		public short Y;
		
		public short LeftOffset;
		
		public short TopOffset;
		
		public bool IsFixedWidth;
		
		public bool IsFixedHeight;
		
		public bool IsVisible;
		
		#region Constructors & Destructor
		
		public ElementBounds(IGlobalContext GlobalContext) {
			__GlobalContext __globalContext = (__GlobalContext)GlobalContext;
			this.ResetState(false, false, GlobalContext);
		}
		
		/// <summary>
		/// This constructor skips ResetState, so the fields stay at their C# defaults, IsVisible
		/// false and offsets 0, until __MOVE or __init sets them.
		/// </summary>
		public ElementBounds() {
		}
		
		#endregion
		
		#region Methods
		
		public virtual void __init(IGlobalContext GlobalContext) {
			__GlobalContext __globalContext = (__GlobalContext)GlobalContext;
			X = 0;
			Y = 0;
			// -1 offsets serve as the initial state, unlike the 0 used for X and Y.
			LeftOffset = -1;
			TopOffset = -1;
			IsFixedWidth = false;
			IsFixedHeight = false;
			// A new bounds object starts visible and with neither size fixed.
			IsVisible = true;
		}
		
		#region "explicit Deep copy methods"
		public virtual object __getDeepCopy(IGlobalContext GlobalContext) {
			__GlobalContext __globalContext = (__GlobalContext)GlobalContext;
			// The parameterless constructor is enough here because __MOVE assigns all seven
			// fields, so none of its defaults survive.
			global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementBounds __tmp = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementBounds();
			__tmp.__MOVE(this, GlobalContext);
			return __tmp;
		}
		
		public virtual void __MOVE(object obj, IGlobalContext GlobalContext) {
			__GlobalContext __globalContext = (__GlobalContext)GlobalContext;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementBounds source = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementBounds)obj;
			// Every field is a value type, so plain assignment already gives an independent copy.
			X = source.X;
			Y = source.Y;
			LeftOffset = source.LeftOffset;
			TopOffset = source.TopOffset;
			IsFixedWidth = source.IsFixedWidth;
			IsFixedHeight = source.IsFixedHeight;
			IsVisible = source.IsVisible;
		}
		
		#endregion
		
		#region "explicit InternalLinkage methods"
		/// <summary>
		/// Both flags are ignored; __init restores the defaults and false is always returned.
		/// </summary>
		public virtual bool ResetState(bool primaryFlag, bool secondaryFlag, IGlobalContext GlobalContext)
		{
			__init(GlobalContext);
			bool result = false;
			return(result);
		}
		
		#endregion
		#endregion
	}
}
