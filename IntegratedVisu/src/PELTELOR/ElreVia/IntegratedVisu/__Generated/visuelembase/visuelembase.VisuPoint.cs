/*
 * Holds an integer point that can be reset, copied and cloned through virtual lifecycle methods,
 * plus a table of shape-kind codes. The context constructor runs FbInit, which calls __init to
 * zero X and Y. __getDeepCopy builds an empty point and fills it via __MOVE.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
	using PELTELOR.ElreVia;
	using PELTELOR.ElreVia.ConvertedIECCode;

	public class VisuPoint
	{
		public VisuPoint(IGlobalContext GlobalContext)
		{
			__GlobalContext f = (__GlobalContext)GlobalContext;
			// FbInit ignores both flags and returns false here.
			this.FbInit(false, false, GlobalContext);
		}

		public VisuPoint()
		{
		}

		public int X;

		public int Y;

		public virtual void __init(IGlobalContext GlobalContext)
		{
			__GlobalContext f = (__GlobalContext)GlobalContext;
			this.X = 0;
			this.Y = 0;
		}

		public virtual object __getDeepCopy(IGlobalContext GlobalContext)
		{
			__GlobalContext f = (__GlobalContext)GlobalContext;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisuPoint i = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisuPoint();
			// Because both fields are ints, the clone shares nothing with this instance.
			i.__MOVE(this, GlobalContext);
			return i;
		}

		public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
		{
			// The cast throws if obj is not a VisuPoint.
			VisuPoint f = (VisuPoint)obj;
			this.X = f.X;
			this.Y = f.Y;
		}

		public virtual bool FbInit(bool initRetains, bool inCopyCode, IGlobalContext GlobalContext)
		{
			this.__init(GlobalContext);
			bool f = false;
			return f;
		}
	}
	public class VisuElementKind
	{
		public const System.Int16 Rectangle = 0;

		public const System.Int16 RoundRectangle = 1;

		public const System.Int16 Ellipse = 2;

		public const System.Int16 Line = 3;

		public const System.Int16 Polygon = 4;

		public const System.Int16 Polyline = 5;

		public const System.Int16 Curve = 6;

		public const System.Int16 Pie = 7;

		/// <summary>
		/// Count is one past the highest code, 7, so valid kinds run from 0 to Count - 1.
		/// </summary>
		public static System.Int16 Count = 8;
		public VisuElementKind()
		{
		}
	}
}
