// The element base library's holder Scaling with its two values: Divisor, by which Position.LerpTo,
// Position's and RealPosition's ScaleAround (VisualElementsBase.cs) divide the scale that they are handed, and dfz, the
// scale that PositionedElement starts with. It is created with the holder. The scale is in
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
