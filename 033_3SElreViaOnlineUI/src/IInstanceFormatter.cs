using System;

namespace _3S.ElreVia.OnlineUI
{	
	/// <summary>
	/// Interface IInstanceFormatter.
	/// </summary>
	[_3S.ElreVia.Core.Components.ReleasedInterfaceAttribute()]
	public interface IInstanceFormatter
	{
		/// <summary>
		/// Maps an instance path within the given application to the text shown during selection.
		/// </summary>
		string FormatInstance(Guid gdApplication, string stOriginalInstance);
	}
}
