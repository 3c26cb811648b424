/*
 * Extends a referenced style entry with a member path and default value.
 */
using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.VisualStyles
{
	[ReleasedInterface]
	public interface IInitializationFromStyle : IReferencedStyleEntry
	{
		string MemberPath { get; }
		object DefaultValue { get; }
	}
}
