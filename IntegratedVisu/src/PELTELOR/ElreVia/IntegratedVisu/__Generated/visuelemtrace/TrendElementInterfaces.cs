namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace
{
	/// <summary>
	/// Marker interfaces that TrendElement names in its base list and nothing calls (the element
	/// binding and the element base of the trend). Declared empty, as the
	/// ConvertedIECCode markers are.
	/// </summary>
	public interface IElementBinding
	{
	}

	/// <summary>The trend's other marker interface (see IElementBinding).</summary>
	public interface IElementBase
	{
	}
}
