using System.Collections.Generic;

using PELTELOR.ElreVia.CFCObject;

namespace PELTELOR.ElreVia.CFCEditor
{
	/// <summary>A straight piece of one or more routed connections, as the user grabs it to move it.</summary>
	internal interface ICFCLineSegment
	{
		ICFCPoint StartPoint { get; }

		ICFCPoint EndPoint { get; }

		Orientation Orientation { get; }

		IEnumerable<ICFCRoutingConnection> ExistingConnections { get; }
	}
}
