/*
 * Carries the inputs of a symbol search: identifier text, object guid, position id and token
 * column, plus the cross-reference nodes, which, unlike the other values, can be replaced after
 * construction.
 */
using System;
using System.Collections.Generic;

using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.LanguageModelUtilities;

namespace PELTELOR.ElreVia.IECTextEditor
{
	internal class SymbolsSearchArguments
	{
		public SymbolsSearchArguments(string stIdentifier, Guid objectGuid, long posId, int nTokenPosOffset, IList<ICrossReferenceNode> crNodes)
		{
			Identifier = stIdentifier;
			ObjectGuid = objectGuid;
			PositionId = posId;
			TokenPositionOffset = nTokenPosOffset;
			Nodes = crNodes;
		}

		public String Identifier { get; }

		public Guid ObjectGuid { get; }

		public long PositionId { get; }
		public int TokenPositionOffset { get; }

		public IList<ICrossReferenceNode> Nodes { get; set; }
		
	}
}
