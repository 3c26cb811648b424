using System;

using PELTELOR.ElreVia.CFCObject;
using PELTELOR.ElreVia.Core.LanguageModel;

namespace PELTELOR.ElreVia.CFCEditor
{
	abstract partial class Common
	{
		/// <summary>
		/// What the text of an element names: a variable of the object's POU (or, failing that, a
		/// POU of that name), as its tooltip shows it; null when it names nothing known.
		/// </summary>
		internal static ItemInfo GetItemInfoForText(IPreCompileContext pcc, ICFCText text, Guid objectGuid, int projectHandle)
		{
			if (pcc == null || text == null || string.IsNullOrEmpty(text.Text))
				return null;
			string stName = text.Text.Trim();
			ISignature signature = pcc.GetSignature(objectGuid);
			IVariable variable = signature != null ? signature[stName] : null;
			if (variable != null)
				return GetItemInfo(pcc, signature, variable, stName);
			ISignature[] signatures = FindSignaturesByName(projectHandle, objectGuid, stName, false);
			if (signatures != null && signatures.Length > 0)
				return GetItemInfo(pcc, signatures[0], null, stName);
			return null;
		}
	}
}
