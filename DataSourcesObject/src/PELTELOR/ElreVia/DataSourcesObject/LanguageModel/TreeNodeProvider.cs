using System.Collections;
using System.Collections.Generic;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.DataSourcesObject.Provider;

namespace PELTELOR.ElreVia.DataSourcesObject
{
	/// <summary>
	/// The root symbols of the data sources: one root per top-level mapping, in the array of its
	/// kind (0: named as on the remote device, 1: renamed locally, 3: addressed through the
	/// provider's address information), each entered into the root array.
	/// </summary>
	internal class TreeNodeProvider
	{
		private static readonly string[] s_stKindArrays = { "symbolsRootInstsArr", "symbolsRootRenamedInstsArr", null, "symbolsRootInstsArr" };

		private readonly LanguageModelHelper _lmh;
		private readonly ILanguageModelBuilderHelper _lmbh;
		private readonly IProgramBuilder _program;
		private readonly string _stRootArray;
		private readonly List<string> _errors = new List<string>();

		internal TreeNodeProvider(LanguageModelHelper lmh, ILanguageModelBuilderHelper lmbh, IProgramBuilder program, string stRootArray)
		{
			_lmh = lmh;
			_lmbh = lmbh;
			_program = program;
			_stRootArray = stRootArray;
		}

		/// <summary>
		/// A mapping of an unknown type, or a remote variable that the data source maps twice, gives
		/// a warning (GetErrorMessages) and no root.
		/// </summary>
		internal void DoCreateDataSourceSymbols(IDataSourceObject ds, Hashtable root2nodeDict, Hashtable dsDict, int dsIdx, ref int rootCount, ref int[] iRootComponentCounter, IAddressInfoProviderSettings settings)
		{
			if (dsDict != null)
				dsDict[ds.MetaObject.Name] = dsIdx;
			foreach (IMappingInstanceBase mapping in ds.Mapping.ToplevelMappings.Mappings)
			{
				if (ds.Mapping.GetMappingTypeByName(mapping.MappingTypeName) == null)
				{
					_errors.Add(string.Format(Strings.DataSourceSymbols_UnknownType, ds.MetaObject.Name, mapping.LocalVariableName, mapping.MappingTypeName));
					continue;
				}
				string stKey = dsIdx + ":" + mapping.RemoteVariableName;
				if (root2nodeDict.ContainsKey(stKey))
				{
					_errors.Add(string.Format(Strings.DataSourceSymbols_MappedTwice, ds.MetaObject.Name, mapping.RemoteVariableName));
					continue;
				}
				int nKind = settings != null ? 3 : mapping.LocalVariableName == mapping.RemoteVariableName ? 0 : 1;
				IExpression root = _lmbh.CreateLiteralArrayAccess(s_stKindArrays[nKind], iRootComponentCounter[nKind]);
				root2nodeDict[stKey] = root;
				_program.AddStatement(null, _lmbh.CreateAssignToCompo(root, "iDatasourceIndex", _lmbh.Lit(dsIdx)));
				_program.AddStatement(null, _lmbh.CreateAssignToCompo(_lmbh.Dup(root), "sName", _lmbh.Lit(mapping.RemoteVariableName)));
				if (nKind == 1)
					_program.AddStatement(null, _lmbh.CreateAssignToCompo(_lmbh.Dup(root), "sLocalName", _lmbh.Lit(mapping.LocalVariableName)));
				IExpression entry = CompilerVersions.GE_V35_12 ? _lmbh.Dup(root) : _lmbh.Adr(_lmbh.Dup(root));
				_program.AddStatement(null, _lmbh.Assign(_lmbh.CreateLiteralArrayAccess(_stRootArray, rootCount), entry));
				iRootComponentCounter[nKind]++;
				rootCount++;
			}
		}

		/// <summary>The warnings of the symbols made so far, as message pragmas.</summary>
		internal IStatement GetErrorMessages()
		{
			List<IStatement> messages = new List<IStatement>();
			foreach (string stError in _errors)
				messages.Add(_lmh.CreateMessageStatement(stError, Core.Messages.Severity.Warning, false));
			return _lmh.CreateSequenceStatement(messages.ToArray());
		}
	}
}
