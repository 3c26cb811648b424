/*
 * Declares one method that turns an application guid and an instance string into a formatted
 * string.
 */
using System;

namespace PELTELOR.ElreVia.OnlineUI
{	
	/// <summary>
	/// Interface IInstanceFormatter.
	/// </summary>
	[PELTELOR.ElreVia.Core.Components.ReleasedInterfaceAttribute()]
	public interface IInstanceFormatter
	{
		string FormatInstance(Guid gdApplication, string stOriginalInstance);
	}
}
