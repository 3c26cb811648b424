/*
 * Decides whether a signature is hidden in the GUI, asking the language model manager when it
 * supports the query and otherwise applying local rules.
 */
using System;

using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Utilities;

namespace PELTELOR.ElreVia.CrossReferenceView
{
	internal static class VisibilityUtil
	{
		#region Public Methods
		internal static bool IsHiddenSignature(ISignature signature, GUIHidingFlags flags)
		{
			ILanguageModelManager15 lmMgr = SystemInstances.LanguageModelMgr as ILanguageModelManager15;
			if (null != lmMgr)
				return lmMgr.IsHiddenSignature(signature, flags);
			else
			{
				// A null signature counts as hidden.
				if (null == signature) return true;

				if (signature.HasAttribute(CompileAttributes.ATTRIBUTE_HIDE) || signature.OrgName.IndexOf("__")>=0) return true;

				SignatureFlag filter = SignatureFlag.None;
				// Only the cross-reference hiding flag adds a signature flag to the filter.
				if (0<(flags & GUIHidingFlags.CrossReferenceView)) filter |= SignatureFlag.ShowInCrossReference;

				foreach(Enum e in EnumHelper.GetFlags(filter))
				{
					SignatureFlag flag = (SignatureFlag) e;
					// Any filter flag set on the signature returns true.
					if (signature.GetFlag(flag)) return true;
				}

				return false;
			}
		}
		#endregion
	}
}
