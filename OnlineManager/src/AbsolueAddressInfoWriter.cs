/*
 * Serializes an absolute address into one data tag appended to the tag list, written as area,
 * offset, size and variable id in that order. The writer reports that it cannot write and
 * references no other address infos.
 */
using System;
using PELTELOR.ElreVia.Core.Online;
using PELTELOR.ElreVia.Core.LanguageModel;

namespace PELTELOR.ElreVia.OnlineManager
{
	class AbsolueAddressInfoWriter : AddressInfoWriterBase
	{

		public override void WriteAddressInfo(IComplexNodeWriter tagList, IAddressInfo addrInfo, int? nVarId, byte[] rawDataToWrite)
		{
			IAbsoluteAddressInfo infoAbs = (IAbsoluteAddressInfo)addrInfo;

			int nSize = infoAbs.Size;
			// A size of zero is written as 1, so the tag never carries a zero length.
			if(nSize == 0)
				nSize = 1;
			IDataNodeWriter writer = tagList.AddDataTag(17, ContentAlignment.Align42);
			writer.Write((Int16)infoAbs.Area);
			writer.Write(infoAbs.Offset);
			writer.Write((Int16)nSize);
			// The caller must supply a variable id, because reading Value on an empty nullable
			// throws InvalidOperationException.
			writer.Write((Int16)nVarId.Value);
		}

		public override bool CanWrite
		{
			get { return false; }
		}

		protected override IAddressInfo[] GetReferencedAddressInfos(IAddressInfo addrInfoOuter)
		{
			return null;
		}

	}
}
