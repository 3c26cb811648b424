// The element base library's holder Scaling (old Dct) with its two values: Divisor (old dfy), by which Position.LerpTo,
// Position's and RealPosition's ScaleAround (VisualElementsBase.cs) divide the scale that they are handed, and dfz, the
// scale that PositionedElement starts with. No line of either tree declares the holder or gives the values, and the
// constructor (__GlobalContext.2.2.cs) does not create it: it stands here, created with the holder. The element library
// gives its scales in thousandths (VisuConfig.ScaleFactor, 1000, the unscaled size, which ElementTransform compares its INT
// Scale with): Divisor is that 1000, and dfz the same 1000, the unscaled scale, so that a new element's scale divided by
// Divisor is 1.
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
	public class Scaling
	{
		public float Divisor = 1000f;
		public float dfz = 1000f;
	}
}
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated
{
	public partial class __GlobalContext
	{
		public partial class __Visuelembase
		{
			public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Scaling Scaling = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Scaling();
		}
	}
}
