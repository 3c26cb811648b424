/*
 * Ties a UniqueIdentifierGenerator to one fixed, non-empty signature, so that callers request
 * unique names by base name alone.
 */
using PELTELOR.ElreVia.VisualObject.CodeGeneration.Utils;

namespace PELTELOR.ElreVia.VisualObject.CodeGeneration
{
	/// <summary>
	/// Creates unique variable names within one signature
	/// </summary>
	internal class UniqueSignatureIdInfo
	{
		string _stSign;
		UniqueIdentifierGenerator _uidgen;

		public UniqueSignatureIdInfo(UniqueIdentifierGenerator uidgen, string stSign)
		{
			System.Diagnostics.Debug.Assert(uidgen != null && stSign != null && stSign.Length > 0,
				"Invalid usage of UniqueSignatureIdInfo");

			_stSign = stSign;
			_uidgen = uidgen;
		}

		public string GetUniqueVarname(string stBase)
		{
			// The signature is passed first and the base name second to the shared generator.
			return _uidgen.GetUniqueVariableName(_stSign, stBase);
		}
	}
}
