using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;

using PELTELOR.ElreVia.VisualObject.CodeGeneration.Utils;
using PELTELOR.ElreVia.VisualElem;
using PELTELOR.ElreVia.Core.LanguageModel;

namespace PELTELOR.ElreVia.VisualObject.CodeGeneration
{
	/// <summary>
	/// Key of an instance: element identification plus implementation name.
	/// </summary>
	internal class ComplexInputInstanceKey
	{
		Guid _gdElement;
		string _stName;

		public ComplexInputInstanceKey(Guid gdElement, string stName)
		{
			_gdElement = gdElement;
			_stName = stName;
		}

		public override bool Equals(object obj)
		{
			if (!(obj is ComplexInputInstanceKey))
				return false;

			ComplexInputInstanceKey other = (ComplexInputInstanceKey)obj;
			// Names compare with ordinal, case-sensitive string equality.
			return _gdElement == other._gdElement && _stName == other._stName;
		}

		public override int GetHashCode()
		{
			// Equal keys always produce equal hashes, which the Hashtable lookup requires.
			return _gdElement.GetHashCode() ^ _stName.GetHashCode();
		}
	}

	/// <summary>
	/// Mapping element+implementationname -> Instancename.
	/// Keep in mind that even instances of the name implementation name may be obtained in the end.
	/// This only depends on the instances needed.
	/// </summary>
	/// <remarks>
	/// This structure is inevitable for write access. There, the instances field
	/// cannot be evaluated like in read access.
    /// An array of ARRAY [0..n] of input FB type is declared for each input type required.
	/// </remarks>
	public class ComplexInputInstanceList
	{
		UniqueIdentifierGenerator _uidgen;
		Hashtable _htList = new Hashtable();
		Dictionary<KeyValuePair<string, string>, KeyValuePair<string, int>> _dictArrayDeclarationHelper
			= new Dictionary<KeyValuePair<string, string>, KeyValuePair<string, int>>();

		public static readonly string VariablePrefix = "GEN_CIs";

		public ComplexInputInstanceList(UniqueIdentifierGenerator uidgen)
		{
			_uidgen = uidgen;
		}

		/// <summary>
		/// Adds an instance for the element and returns the indexed array expression
		/// </summary>
		public string AddInstance(IVisualElem elem, string stInputFb, IComplexInput input)
		{
			// There is one array per pair of input FB name and implementation name. Three calls
			// with the same pair return name[0], name[1] and name[2], and the array is declared
			// ARRAY[0..2].
			KeyValuePair<string, string> key = new KeyValuePair<string, string>(stInputFb, input.ImplementationName);
			KeyValuePair<string, int> arrayInfo;
			if (_dictArrayDeclarationHelper.TryGetValue(key, out arrayInfo))
			{
				// Value holds the highest index handed out so far, which also serves as the
				// declared upper bound.
				arrayInfo = new KeyValuePair<string, int>(arrayInfo.Key, arrayInfo.Value + 1);
				_dictArrayDeclarationHelper[key] = arrayInfo;
			}
			else
			{
				// The array name is generated only once per pair, on first use.
				string stArrayName = _uidgen.GetUniqueVariableName(stInputFb, VariablePrefix);
				arrayInfo = new KeyValuePair<string, int>(stArrayName, 0);
				_dictArrayDeclarationHelper.Add(key, arrayInfo);
			}

			string stInstance = arrayInfo.Key + string.Format("[{0}]", arrayInfo.Value);
			// Adding the same element and implementation name again overwrites the mapping with
			// the new index, but the earlier slot stays declared.
			_htList[new ComplexInputInstanceKey(elem.Identification, input.ImplementationName)] = stInstance;
			return stInstance;
		}

		public string this[Guid gdElem, string stImplName]
		{
			get
			{
				// Returns null when no instance was added for this element and name.
				return (string)_htList[new ComplexInputInstanceKey(gdElem, stImplName)];
			}
		}

		/// <summary>
		/// Gets the declarations of all instance arrays
		/// </summary>
		public string Declarations
		{
			get
			{
				// The element type written is the implementation name, the second part of the key;
				// the input FB name only seeds the array name. An empty list still yields an empty
				// VAR_INPUT block.
				StringBuilder sb = new StringBuilder(_dictArrayDeclarationHelper.Count * 50);
				sb.AppendLine("VAR_INPUT");
				foreach (KeyValuePair<KeyValuePair<string, string>, KeyValuePair<string, int>> entry in _dictArrayDeclarationHelper)
				{
					sb.AppendLine(string.Format("{0} : ARRAY[0..{1}] OF {2};",
						entry.Value.Key, entry.Value.Value, entry.Key.Value));
				}
				sb.AppendLine("END_VAR");
				return sb.ToString();
			}
		}
	}
}
