/*
 * Builds one display element's settings as a tree of records: DateTimeElementSet owns a label,
 * position, border, value, color and model, TextElement owns a TextStyle, and ValueElement owns a
 * FontSettings. Every record is built the same way. The context constructor calls Poll, which runs
 * __init to set defaults and create fresh child objects, and then returns false. Copying works top
 * down: __getDeepCopy makes a new instance and __MOVE replaces each child with that child's own
 * __getDeepCopy result, while string fields are filled in place through __IecString.__MOVE.
 * DisplayAlignment and UnitKind are plain short constants.
 */
namespace _3S.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime 
{
	
	public class DateTimeElementSet
	{
		public TextElement Label;
		public ElementPosition Position;
		public BorderStyle Border;
		public ValueElement Value;
		public ColorValue Color;
		public DateTimeElement Model;
		
		public DateTimeElementSet(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __thiscomp = (__GlobalContext)GlobalContext;
			Poll(false, false, GlobalContext);
		}
		
		/// <summary>
		/// Each child is created through its own context constructor, which runs that child's
		/// __init, so building one set builds the whole default tree down to TextStyle and
		/// FontSettings.
		/// </summary>
		public virtual void __init(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __thiscomp = (__GlobalContext)GlobalContext;
			this.Label = new _3S.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime.TextElement(GlobalContext);
			this.Position = new _3S.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime.ElementPosition(GlobalContext);
			this.Border = new _3S.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime.BorderStyle(GlobalContext);
			this.Value = new _3S.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime.ValueElement(GlobalContext);
			this.Color = new _3S.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime.ColorValue(GlobalContext);
			this.Model = new _3S.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime.DateTimeElement(GlobalContext);
		}
		
		public virtual object __getDeepCopy(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __thiscomp = (__GlobalContext)GlobalContext;
			// The constructor already builds a default child tree, and __MOVE then drops it by
			// assigning deep copies of the source's children.
			DateTimeElementSet __copy = new _3S.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime.DateTimeElementSet(GlobalContext);
			__copy.__MOVE(this, GlobalContext);
			return __copy;
		}
		
		public virtual void __MOVE(object obj, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			// Each child of the source must be non-null, because __getDeepCopy is called on it; a
			// set whose children came from __init has all six.
			DateTimeElementSet __in = (DateTimeElementSet)obj;
			this.Label = (TextElement)__in.Label.__getDeepCopy(GlobalContext);
			this.Position = (ElementPosition)__in.Position.__getDeepCopy(GlobalContext);
			this.Border = (BorderStyle)__in.Border.__getDeepCopy(GlobalContext);
			this.Value = (ValueElement)__in.Value.__getDeepCopy(GlobalContext);
			this.Color = (ColorValue)__in.Color.__getDeepCopy(GlobalContext);
			this.Model = (DateTimeElement)__in.Model.__getDeepCopy(GlobalContext);
		}
		
		public virtual bool Poll(bool firstFlag, bool secondFlag, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			// Poll rebuilds every child as a new object, so edits made to the old children are
			// lost and anyone still holding an old child no longer reaches this set through it.
			this.__init(GlobalContext);
			bool @out = (bool)false;
			return @out;
		}
	}
	
	public class TextElement
	{
		public _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString Content;
		public TextStyle Style;
		
		public TextElement(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __thiscomp = (__GlobalContext)GlobalContext;
			Poll(false, false, GlobalContext);
		}
		
		public virtual void __init(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __thiscomp = (__GlobalContext)GlobalContext;
			// Content starts as an empty string, while the nested Style starts with its own
			// default text.
			this.Content = new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("");
			this.Style = new _3S.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime.TextStyle(GlobalContext);
		}
		
		public virtual object __getDeepCopy(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __thiscomp = (__GlobalContext)GlobalContext;
			TextElement __copy = new _3S.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime.TextElement(GlobalContext);
			__copy.__MOVE(this, GlobalContext);
			return __copy;
		}
		
		public virtual void __MOVE(object obj, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			TextElement __in = (TextElement)obj;
			// Content is updated in place rather than replaced, so this instance keeps its own
			// string object; it must be non-null, which the constructor's __init ensures.
			this.Content.__MOVE(__in.Content);
			// Style gets a new object, so later edits to the source's style do not reach this
			// copy.
			this.Style = (TextStyle)__in.Style.__getDeepCopy(GlobalContext);
		}
		
		public virtual bool Poll(bool firstFlag, bool secondFlag, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			this.__init(GlobalContext);
			bool @out = (bool)false;
			return @out;
		}
	}
	
	public class TextStyle
	{
		public _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString Text;
		public long BackColor;
		public bool IsBold;
		public long ForeColor;
		
		public TextStyle(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __thiscomp = (__GlobalContext)GlobalContext;
			Poll(false, false, GlobalContext);
		}
		
		public virtual void __init(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __thiscomp = (__GlobalContext)GlobalContext;
			this.Text = new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("<default>");
			// Both colors are stored as long, so literals above int.MaxValue such as these
			// defaults fit without overflow; they are stored and copied unchanged.
			this.BackColor = 4278190080L;
			this.IsBold = false;
			this.ForeColor = 4283453520L;
		}
		
		public virtual object __getDeepCopy(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __thiscomp = (__GlobalContext)GlobalContext;
			TextStyle __copy = new _3S.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime.TextStyle(GlobalContext);
			__copy.__MOVE(this, GlobalContext);
			return __copy;
		}
		
		public virtual void __MOVE(object obj, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			TextStyle __in = (TextStyle)obj;
			// Text is copied into the existing string object, the same way Content is in
			// TextElement.
			this.Text.__MOVE(__in.Text);
			this.BackColor = __in.BackColor;
			this.IsBold = __in.IsBold;
			this.ForeColor = __in.ForeColor;
		}
		
		public virtual bool Poll(bool firstFlag, bool secondFlag, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			this.__init(GlobalContext);
			bool @out = (bool)false;
			return @out;
		}
	}
	
	public class ElementPosition
	{
		/// <summary>
		/// Left is a short while Top, Width and Height are long, so a long value needs an explicit
		/// cast to be stored in Left and may be truncated.
		/// </summary>
		public short Left;
		public long Top;
		public long Width;
		public long Height;
		
		public ElementPosition(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __thiscomp = (__GlobalContext)GlobalContext;
			Poll(false, false, GlobalContext);
		}
		
		public virtual void __init(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __thiscomp = (__GlobalContext)GlobalContext;
			// A new position has Left 4 and zero Top, Width and Height.
			this.Left = 4;
			this.Top = 0L;
			this.Width = 0L;
			this.Height = 0L;
		}
		
		public virtual object __getDeepCopy(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __thiscomp = (__GlobalContext)GlobalContext;
			ElementPosition __copy = new _3S.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime.ElementPosition(GlobalContext);
			__copy.__MOVE(this, GlobalContext);
			return __copy;
		}
		
		public virtual void __MOVE(object obj, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			ElementPosition __in = (ElementPosition)obj;
			this.Left = __in.Left;
			this.Top = __in.Top;
			this.Width = __in.Width;
			this.Height = __in.Height;
		}
		
		public virtual bool Poll(bool firstFlag, bool secondFlag, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			this.__init(GlobalContext);
			bool @out = (bool)false;
			return @out;
		}
	}
	
	public class BorderStyle
	{
		/// <summary>
		/// Thickness and Style are shorts and Color is a long; __init sets Thickness 2, Style 1 and
		/// no rounding.
		/// </summary>
		public short Thickness;
		public long Color;
		public short Style;
		public bool IsRounded;
		
		public BorderStyle(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __thiscomp = (__GlobalContext)GlobalContext;
			Poll(false, false, GlobalContext);
		}
		
		public virtual void __init(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __thiscomp = (__GlobalContext)GlobalContext;
			this.Thickness = 2;
			this.Color = 4278190080L;
			this.Style = 1;
			this.IsRounded = false;
		}
		
		public virtual object __getDeepCopy(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __thiscomp = (__GlobalContext)GlobalContext;
			BorderStyle __copy = new _3S.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime.BorderStyle(GlobalContext);
			__copy.__MOVE(this, GlobalContext);
			return __copy;
		}
		
		public virtual void __MOVE(object obj, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			BorderStyle __in = (BorderStyle)obj;
			this.Thickness = __in.Thickness;
			this.Color = __in.Color;
			this.Style = __in.Style;
			this.IsRounded = __in.IsRounded;
		}
		
		public virtual bool Poll(bool firstFlag, bool secondFlag, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			this.__init(GlobalContext);
			bool @out = (bool)false;
			return @out;
		}
	}
	
	/// <summary>
	/// These are short constants rather than an enum, so the compiler does not limit a short
	/// variable to these four values.
	/// </summary>
	public class DisplayAlignment
	{
		public const short None = 0;
		public const short Start = 1;
		public const short Center = 2;
		public const short End = 3;
	}
	
	public class ValueElement
	{
		public short Index;
		/// <summary>
		/// Element is deep-copied by __MOVE, so two ValueElements never share one FontSettings
		/// after a copy.
		/// </summary>
		public _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.FontSettings Element;
		
		public ValueElement(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __thiscomp = (__GlobalContext)GlobalContext;
			Poll(false, false, GlobalContext);
		}
		
		public virtual void __init(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __thiscomp = (__GlobalContext)GlobalContext;
			this.Index = (short)0;
			this.Element = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.FontSettings(GlobalContext);
		}
		
		public virtual object __getDeepCopy(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __thiscomp = (__GlobalContext)GlobalContext;
			ValueElement __copy = new _3S.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime.ValueElement(GlobalContext);
			__copy.__MOVE(this, GlobalContext);
			return __copy;
		}
		
		public virtual void __MOVE(object obj, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			ValueElement __in = (ValueElement)obj;
			this.Index = __in.Index;
			this.Element = (_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.FontSettings)__in.Element.__getDeepCopy(GlobalContext);
		}
		
		public virtual bool Poll(bool firstFlag, bool secondFlag, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			this.__init(GlobalContext);
			bool @out = (bool)false;
			return @out;
		}
	}
	
	/// <summary>
	/// These are short constants with no enum type behind them, in the same form as
	/// DisplayAlignment.
	/// </summary>
	public class UnitKind
	{
		public const short None = 0;
		public const short Seconds = 1;
		public const short Minutes = 2;
	}
	
	public class ColorValue
	{
		public long Value;
		
		public ColorValue(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __thiscomp = (__GlobalContext)GlobalContext;
			Poll(false, false, GlobalContext);
		}
		
		/// <summary>
		/// __getDeepCopy uses this constructor; Value is left at 0 until __MOVE overwrites it.
		/// </summary>
		public ColorValue()
		{
		}
		
		public virtual void __init(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __thiscomp = (__GlobalContext)GlobalContext;
			this.Value = 0L;
		}
		
		public virtual object __getDeepCopy(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __thiscomp = (__GlobalContext)GlobalContext;
			ColorValue __copy = new _3S.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime.ColorValue();
			__copy.__MOVE(this, GlobalContext);
			return __copy;
		}
		
		public virtual void __MOVE(object obj, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			ColorValue __in = (ColorValue)obj;
			this.Value = __in.Value;
		}
		
		/// <summary>
		/// Any call puts Value back to 0 and returns false.
		/// </summary>
		public virtual bool Poll(bool firstFlag, bool secondFlag, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			this.__init(GlobalContext);
			bool @out = (bool)false;
			return @out;
		}
	}
}
