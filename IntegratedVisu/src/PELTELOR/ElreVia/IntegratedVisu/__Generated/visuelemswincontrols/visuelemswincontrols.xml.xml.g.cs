#pragma warning disable 1591

using System;
using System.Xml.XPath;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols {
	public class MapOperationIds {
		public const Int16 Map = 0;
		public const Int16 MapChange = 1;
		public const Int16 MapRename = 2;
		public const Int16 OpenProjectUndoRedoConvert = 3;
	}
}
#pragma warning restore 1591
