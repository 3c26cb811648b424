using System;
using System.Diagnostics;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.VisuGenerated;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler
{
	/// <summary>
	/// Message codes run from 0 to 36. Message36 marks the upper bound, so a new code must go below
	/// it and move it up.
	/// </summary>
	public class VisuMessageCodes
	{
		/// <summary>
		/// run custom action
		/// </summary>
		public const short Message0 = 0 /*16#0*/;
		/// <summary>
		/// general drag&drop event
		/// </summary>
		public const short Message1 = 1 /*16#1*/;
		/// <summary>
		/// start timer
		/// </summary>
		public const short Message2 = 2 /*16#2*/;
		/// <summary>
		/// stop timer
		/// </summary>
		public const short Message3 = 3 /*16#3*/;
		/// <summary>
		/// start scanning online values
		/// </summary>
		public const short Message4 = 4 /*16#4*/;
		/// <summary>
		/// stop scanning online values
		/// </summary>
		public const short Message5 = 5 /*16#5*/;
		/// <summary>
		/// lock values
		/// </summary>
		public const short Message6 = 6 /*16#6*/;
		/// <summary>
		/// change values for debug-stop-watches
		/// </summary>
		public const short Message7 = 7 /*16#7*/;
		/// <summary>
		/// keystroke event
		/// </summary>
		public const short Message8 = 8 /*16#8*/;
		/// <summary>
		/// simulates a simple key press
		/// </summary>
		public const short Message9 = 9 /*16#9*/;
		/// <summary>
		/// mouse event, which is generated as object is clicked.
		/// </summary>
		public const short Message10 = 10 /*16#A*/;
		/// <summary>
		/// Call IECFunction
		/// </summary>
		public const short Message11 = 11 /*16#B*/;
		/// <summary>
		/// write element-properties
		/// </summary>
		public const short Message12 = 12 /*16#C*/;
		/// <summary>
		/// get element-properties (current-value, name)
		/// </summary>
		public const short Message13 = 13 /*16#D*/;
		/// <summary>
		/// calculate size all elements of all groups (found in a visualization)
		/// </summary>
		public const short Message14 = 14 /*16#E*/;
		/// <summary>
		/// Force Simulation Task Environment, customer-dll has to switch back to VisuHandlerTask
		/// </summary>
		public const short Message15 = 15 /*16#F*/;
		/// <summary>
		/// Exit Simulation Task Environment (leave customer-dll)
		/// </summary>
		public const short Message16 = 16 /*16#10*/;
		/// <summary>
		/// Save window layout
		/// </summary>
		public const short Message17 = 17 /*16#11*/;
		/// <summary>
		/// Activate window
		/// </summary>
		public const short Message18 = 18 /*16#12*/;
		/// <summary>
		/// Generate Vis-File
		/// </summary>
		public const short Message19 = 19 /*16#13*/;
		/// <summary>
		/// Execute Vis-File
		/// </summary>
		public const short Message20 = 20 /*16#14*/;
		/// <summary>
		/// displays a combo picture and hands out the chosen value afterwards
		/// </summary>
		public const short Message21 = 21 /*16#15*/;
		/// <summary>
		/// Contains old size of a certain window-size
		/// </summary>
		public const short Message22 = 22 /*16#16*/;
		/// <summary>
		/// Call test module of Ull/Profile.dll
		/// </summary>
		public const short Message23 = 23 /*16#17*/;
		/// <summary>
		/// Execute task of Cmpvisuhanlder and wait for finishing subtask
		/// </summary>
		public const short Message24 = 24 /*16#18*/;
		/// <summary>
		/// Get name and boundings of bound element
		/// </summary>
		public const short Message25 = 25 /*16#19*/;
		/// <summary>
		/// Activate window
		/// </summary>
		public const short Message26 = 26 /*16#1A*/;
		/// <summary>
		/// Monitoring of actions
		/// </summary>
		public const short Message27 = 27 /*16#1B*/;
		/// <summary>
		/// Loading a dll to an existing Affected Color Set
		/// </summary>
		public const short Message28 = 28 /*16#1C*/;
		/// <summary>
		/// Scrolling
		/// </summary>
		public const short Message29 = 29 /*16#1D*/;
		/// <summary>
		/// Replace (Alias)
		/// </summary>
		public const short Message30 = 30 /*16#1E*/;
		public const short Message31 = 31 /*16#1F*/;
		public const short Message32 = 32 /*16#20*/;
		public const short Message33 = 33 /*16#21*/;
		public const short Message34 = 34 /*16#22*/;
		public const short Message35 = 35 /*16#23*/;
		/// <summary>
		/// max value
		/// </summary>
		public const short Message36 = 36 /*16#24*/;
		/// <summary>
		/// Constant holder only; it has no state to initialise.
		/// </summary>
		public VisuMessageCodes()
		{
		}
	}
	/// <summary>
	/// Base definition for all structs which support event types (e.g. drop event, mouse click event, etc)
	/// </summary>
	public class VisuEvent : IVisuStructEvent
	{
		public Int64 Source;
		public Int64 Flags;
		public System.Object __Flags;
		public Int64 Sequence;
		public Int64 ClientId;
		public Int64 Count;
		public Int16[] Data;
		public Boolean IsActive;
		public VisuRectangle Area;
		public VisuEvent(IGlobalContext GlobalContext)
		{
			__GlobalContext __GlobalFinder = (__GlobalContext)GlobalContext;
			this.ResetState(false, false, GlobalContext);
		}
		/// <summary>
		/// ClientId is set to 4294967295 (all 32 bits set), so it never looks like client 0. Source
		/// is read from the global context, so that context must already be set up when an event is
		/// created.
		/// </summary>
		public virtual void __init(IGlobalContext GlobalContext)
		{
			__GlobalContext __GlobalFinder = (__GlobalContext)GlobalContext;
			this.Source = __GlobalFinder.Cmpvisuhandler.EventKind.akf;
			this.Flags = 0;
			this.Sequence = 0;
			this.ClientId = 4294967295 /*16#FFFFFFFF*/;
			this.Count = 0;
			this.Data = null;
			this.IsActive = false;
			this.Area = new VisuRectangle(GlobalContext);
		}
		/// <summary>
		/// Builds a fresh event and copies into it, so the copy gets its own Area but shares the
		/// Data array and the __Flags object with the original.
		/// </summary>
		public virtual System.Object __getDeepCopy(IGlobalContext GlobalContext)
		{
			__GlobalContext __GlobalFinder = (__GlobalContext)GlobalContext;
			VisuEvent __vl = new VisuEvent(GlobalContext);
			__vl.__MOVE(this, GlobalContext);
			return __vl;
		}
		/// <summary>
		/// Data and __Flags are copied by reference, while Area is deep-copied, so later changes to
		/// one event's rectangle do not reach the other. Area must not be null in the source.
		/// </summary>
		public virtual void __MOVE(System.Object obj, IGlobalContext GlobalContext)
		{
			VisuEvent __old = ((VisuEvent)(obj));
			this.Source = __old.Source;
			this.Flags = __old.Flags;
			this.__Flags = __old.__Flags;
			this.Sequence = __old.Sequence;
			this.ClientId = __old.ClientId;
			this.Count = __old.Count;
			this.Data = __old.Data;
			this.IsActive = __old.IsActive;
			this.Area = ((VisuRectangle)(__old.Area.__getDeepCopy(GlobalContext)));
		}
		
		/// <summary>
		/// The two flags are ignored and the result is always false; the method only re-runs
		/// __init.
		/// </summary>
		public virtual Boolean ResetState(Boolean firstFlag, Boolean secondFlag, IGlobalContext GlobalContext)
		{
			this.__init(GlobalContext);
			Boolean result = false;
			return result;
		}
	}
	/// <summary>
	/// Header for Visu rectangle-Structure, has to be the first element of each STRUCT which is based on a rectangle
	/// </summary>
	public class VisuRectangle : IVisuStructSimpleRectangle2, IVisuStructSimpleRectangle
	{
		public VisuPoint TopLeft;
		public VisuPoint BottomRight;
		public VisuRectangle(IGlobalContext GlobalContext)
		{
			__GlobalContext __GlobalFinder = (__GlobalContext)GlobalContext;
			this.ResetState(false, false, GlobalContext);
		}
		public virtual void __init(IGlobalContext GlobalContext)
		{
			__GlobalContext __GlobalFinder = (__GlobalContext)GlobalContext;
			this.TopLeft = new VisuPoint(GlobalContext);
			this.BottomRight = new VisuPoint(GlobalContext);
		}
		public virtual System.Object __getDeepCopy(IGlobalContext GlobalContext)
		{
			__GlobalContext __GlobalFinder = (__GlobalContext)GlobalContext;
			VisuRectangle __vl = new VisuRectangle(GlobalContext);
			__vl.__MOVE(this, GlobalContext);
			return __vl;
		}
		/// <summary>
		/// Both corners are deep-copied, so the two rectangles share no points afterwards.
		/// </summary>
		public virtual void __MOVE(System.Object obj, IGlobalContext GlobalContext)
		{
			VisuRectangle __old = ((VisuRectangle)(obj));
			this.TopLeft = ((VisuPoint)(__old.TopLeft.__getDeepCopy(GlobalContext)));
			this.BottomRight = ((VisuPoint)(__old.BottomRight.__getDeepCopy(GlobalContext)));
		}
		
		public virtual Boolean ResetState(Boolean firstFlag, Boolean secondFlag, IGlobalContext GlobalContext)
		{
			this.__init(GlobalContext);
			Boolean result = false;
			return result;
		}
		#region IVisuStructSimpleRectangle2
		/// <summary>
		/// Stores the given point by reference, without copying it. The cast throws if the point is
		/// not a VisuPoint, and a null argument leaves the corner null.
		/// </summary>
		public void Set_pttopleft(IVisuStructPoint pttopleft)
		{
			VisuPoint v = (VisuPoint)pttopleft;
			this.TopLeft = v;
		}
		public IVisuStructPoint Get_pttopleft()
		{
			return this.TopLeft;
		}
		public void Set_ptbottomright(IVisuStructPoint ptbottomright)
		{
			VisuPoint v = (VisuPoint)ptbottomright;
			this.BottomRight = v;
		}
		public IVisuStructPoint Get_ptbottomright()
		{
			return this.BottomRight;
		}
		#endregion
	}
	/// <summary>
	/// Reset sets only Kind to 1. MinValue and MaxValue are left untouched, so they start null and
	/// survive a reset.
	/// </summary>
	public class InputCheck : IVisu_InputChecks
	{
		/// <summary>
		/// specifies how the boundaries are to be checked
		/// 
		/// when no 'VisuFlags_InputChecks_*' is defined, the algorithm &lt;>VisuFlags_InputChecks_MinMax should be used for checking
		/// </summary>
		public Int16 Kind;
		public Char[] MinValue;
		public Char[] MaxValue;
		public InputCheck(IGlobalContext GlobalContext)
		{
			__GlobalContext __GlobalFinder = (__GlobalContext)GlobalContext;
			this.ResetState(false, false, GlobalContext);
		}
		public virtual void __init(IGlobalContext GlobalContext)
		{
			__GlobalContext __GlobalFinder = (__GlobalContext)GlobalContext;
			this.Kind = 1 /*16#1*/;
		}
		public virtual System.Object __getDeepCopy(IGlobalContext GlobalContext)
		{
			__GlobalContext __GlobalFinder = (__GlobalContext)GlobalContext;
			InputCheck __vl = new InputCheck(GlobalContext);
			__vl.__MOVE(this, GlobalContext);
			return __vl;
		}
		/// <summary>
		/// The limit arrays are shared with the source, not copied.
		/// </summary>
		public virtual void __MOVE(System.Object obj, IGlobalContext GlobalContext)
		{
			InputCheck __old = ((InputCheck)(obj));
			this.Kind = __old.Kind;
			this.MinValue = __old.MinValue;
			this.MaxValue = __old.MaxValue;
		}
		
		public virtual Boolean ResetState(Boolean firstFlag, Boolean secondFlag, IGlobalContext GlobalContext)
		{
			this.__init(GlobalContext);
			Boolean result = false;
			return result;
		}
		#region IVisu_InputChecks
		public Char[] Get_pmin()
		{
			return this.MinValue;
		}
		public Char[] Get_pmax()
		{
			return this.MaxValue;
		}
		#endregion
	}
	/// <summary>
	/// Same as InputCheck, except that Kind is reset to 2 and MaxLength to 0. The limit arrays are
	/// neither reset nor copied.
	/// </summary>
	public class InputCheckWithLength : IVisu_InputChecks2, IVisu_InputChecks
	{
		/// <summary>
		/// specifies how the boundaries are to be checked
		/// 
		/// when no 'VisuFlags_InputChecks_*' is defined, the algorithm &lt;>VisuFlags_InputChecks_MinMax should be used for checking
		/// </summary>
		public Int16 Kind;
		public Char[] MinValue;
		public Char[] MaxValue;
		public Int32 MaxLength;
		public InputCheckWithLength(IGlobalContext GlobalContext)
		{
			__GlobalContext __GlobalFinder = (__GlobalContext)GlobalContext;
			this.ResetState(false, false, GlobalContext);
		}
		public virtual void __init(IGlobalContext GlobalContext)
		{
			__GlobalContext __GlobalFinder = (__GlobalContext)GlobalContext;
			this.Kind = 2 /*16#2*/;
			this.MaxLength = 0;
		}
		public virtual System.Object __getDeepCopy(IGlobalContext GlobalContext)
		{
			__GlobalContext __GlobalFinder = (__GlobalContext)GlobalContext;
			InputCheckWithLength __vl = new InputCheckWithLength(GlobalContext);
			__vl.__MOVE(this, GlobalContext);
			return __vl;
		}
		public virtual void __MOVE(System.Object obj, IGlobalContext GlobalContext)
		{
			InputCheckWithLength __old = ((InputCheckWithLength)(obj));
			this.Kind = __old.Kind;
			this.MinValue = __old.MinValue;
			this.MaxValue = __old.MaxValue;
			this.MaxLength = __old.MaxLength;
		}
		
		public virtual Boolean ResetState(Boolean firstFlag, Boolean secondFlag, IGlobalContext GlobalContext)
		{
			this.__init(GlobalContext);
			Boolean result = false;
			return result;
		}
		#region IVisu_InputChecks2
		public Char[] Get_pmin()
		{
			return this.MinValue;
		}
		public Char[] Get_pmax()
		{
			return this.MaxValue;
		}
		public Int32 Get_dimaxlen()
		{
			return this.MaxLength;
		}
		#endregion
	}
	/// <summary>
	/// Text is created with a capacity of 40 on every reset, so any earlier text object is
	/// replaced, not cleared.
	/// </summary>
	public class SizedText
	{
		public Int16 Length;
		public __Predefined.__IecString Text;
		public SizedText(IGlobalContext GlobalContext)
		{
			__GlobalContext __GlobalFinder = (__GlobalContext)GlobalContext;
			this.ResetState(false, false, GlobalContext);
		}
		public virtual void __init(IGlobalContext GlobalContext)
		{
			__GlobalContext __GlobalFinder = (__GlobalContext)GlobalContext;
			this.Length = 0;
			this.Text = new __Predefined.__IecString(40);
		}
		public virtual System.Object __getDeepCopy(IGlobalContext GlobalContext)
		{
			__GlobalContext __GlobalFinder = (__GlobalContext)GlobalContext;
			SizedText __vl = new SizedText(GlobalContext);
			__vl.__MOVE(this, GlobalContext);
			return __vl;
		}
		public virtual void __MOVE(System.Object obj, IGlobalContext GlobalContext)
		{
			// Text is copied into the existing string object, so this instance keeps its own
			// buffer.
			SizedText __old = ((SizedText)(obj));
			this.Length = __old.Length;
			this.Text.__MOVE(__old.Text);
		}
		
		public virtual Boolean ResetState(Boolean firstFlag, Boolean secondFlag, IGlobalContext GlobalContext)
		{
			this.__init(GlobalContext);
			Boolean result = false;
			return result;
		}
	}
	/// <summary>
	/// contains position information with 16bit precision
	/// </summary>
	public class VisuPoint : IVisuStructPoint2, IVisuStructPoint, IGenericSetterProvider
	{
		public Int16 X;
		public Int16 Y;
		public VisuPoint(IGlobalContext GlobalContext)
		{
			__GlobalContext __GlobalFinder = (__GlobalContext)GlobalContext;
			this.ResetState(false, false, GlobalContext);
		}
		/// <summary>
		/// Leaves X and Y at their default of zero without touching the global context.
		/// __getDeepCopy uses this constructor, so a copy can be made without a context.
		/// </summary>
		public VisuPoint()
		{
		}
		public virtual void __init(IGlobalContext GlobalContext)
		{
			__GlobalContext __GlobalFinder = (__GlobalContext)GlobalContext;
			this.X = 0;
			this.Y = 0;
		}
		public virtual System.Object __getDeepCopy(IGlobalContext GlobalContext)
		{
			__GlobalContext __GlobalFinder = (__GlobalContext)GlobalContext;
			VisuPoint __vl = new VisuPoint();
			__vl.__MOVE(this, GlobalContext);
			return __vl;
		}
		public virtual void __MOVE(System.Object obj, IGlobalContext GlobalContext)
		{
			VisuPoint __old = ((VisuPoint)(obj));
			this.X = __old.X;
			this.Y = __old.Y;
		}
		
		/// <summary>
		/// Each coordinate is rotated right by 2 within 32 bits and added, and the running sum is
		/// rotated right by 3 after each term, so swapping X and Y usually changes the result. For
		/// X=0 and Y=0 the sum is 0.
		/// </summary>
		public virtual Int64 __checksum()
		{
			Int64 __sum = 0;
			__sum = __sum + __Predefined.__Rotate.ror(this.X, 2, 32);
			__sum = __Predefined.__Rotate.ror(__sum, 3, 32);
			__sum = __sum + __Predefined.__Rotate.ror(this.Y, 2, 32);
			__sum = __Predefined.__Rotate.ror(__sum, 3, 32);
			return __sum;
		}
		
		/// Manage assignment without reflection
		public void SetValueGeneric(String key, System.Object value)
		{
			try
			{
				switch (key.ToLowerInvariant())
				{
					case "ix":
						this.X = System.Convert.ToInt16(value);
						break;
					case "iy":
						this.Y = System.Convert.ToInt16(value);
						break;
				}
			}
			catch (Exception e)
			{
				System.Console.WriteLine("Invalid assignment: key = " + key + ", value = " + value);
				System.Console.WriteLine(e.StackTrace);
			}
		}
		public virtual Boolean ResetState(Boolean firstFlag, Boolean secondFlag, IGlobalContext GlobalContext)
		{
			this.__init(GlobalContext);
			Boolean result = false;
			return result;
		}
		#region IVisuStructPoint2
		public void Set_ix(Int16 ix)
		{
			this.X = ix;
		}
		public Int16 Get_ix()
		{
			return this.X;
		}
		public void Set_iy(Int16 iy)
		{
			this.Y = iy;
		}
		public Int16 Get_iy()
		{
			return this.Y;
		}
		#endregion

	}
}
