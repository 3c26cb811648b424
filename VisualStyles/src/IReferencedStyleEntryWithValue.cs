/*
 * Exposes one default value both as an object and as a string.
 */
using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.VisualStyles
{
	[ReleasedInterface]
	public interface IReferencedStyleEntryWithValue
	{
		object DefaultValue { get; }

		string DefaultValueAsString { get; }
	}
}
