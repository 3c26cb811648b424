// The element base library's holder Scaling (old Dct) with its two values: Divisor (old dfy), by which Position.LerpTo,
// Position's and RealPosition's ScaleAround (VisualElementsBase.cs) divide the scale that they are handed, and dfz, the
// scale that PositionedElement starts with. No line of either tree declares the holder, and the constructor
// (__GlobalContext.2.2.cs) does not create it: it stands here, created with the holder. The one line that gives a value
// is RealPosition.ScaleAround's comment ("With Divisor 100, center (0,0), X 20 and scale 150 the new X is 30"): the scale in
// percent, Divisor 100, and dfz the same 100, the unscaled scale, so that a new element's scale divided by Divisor is 1.
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
	public class Scaling
	{
		public float Divisor = 100f;
		public float dfz = 100f;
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
