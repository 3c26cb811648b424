using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Text;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.VisualElem;
using PELTELOR.ElreVia.Compression.Checksums;

namespace PELTELOR.ElreVia.VisualObject.CodeGeneration
{
	class MethodVariables
	{
		/// <summary>
		/// Groups variable arrays by checksum; the first array seen for a checksum becomes the
		/// representative that gets declared.
		/// </summary>
		class CompactVarDeclInformation
		{
			private Dictionary<long, IVariableToDeclare[]> _dictVarsByChecksum = new Dictionary<long,IVariableToDeclare[]>() ;
			/// <summary>
			/// Representative entry to every entry mapped onto it, including the representative
			/// itself.
			/// </summary>
			private Dictionary<IVariableToDeclare, List<IVariableToDeclare>> _dictAllEqualVarsByDeclaredVar = new Dictionary<IVariableToDeclare,List<IVariableToDeclare>>();
			
			public void CombineVariables(IVariableToDeclare[] newVars)
			{
				if(newVars == null)
					return;
				long checksum = CalculateVariablesChecksum(newVars);
				IVariableToDeclare[] vars;
				// Arrays with equal checksums are treated as equal without comparing their
				// contents; the assert below expects equal lengths.
				if(!_dictVarsByChecksum.TryGetValue(checksum, out vars))
				{
					// this is the first variables configuration for this checksum
					vars = newVars;
					_dictVarsByChecksum.Add(checksum, newVars);
				}
				Debug.Assert(newVars.Length == vars.Length);
				// Pairs entries by position, e.g. first [a,b], then [c,d] with the same checksum
				// gives a to {a,c} and b to {b,d}.
				for(int i= 0; i < newVars.Length; i++)
				{
					AddVariableMapping(vars[i], newVars[i]);
				}
			}
			
			public ICollection<IVariableToDeclare> AllVariablesToDeclare
			{ 
				get
				{
					List<IVariableToDeclare> lstVariablesToDeclare = new List<IVariableToDeclare>();
					foreach(IVariableToDeclare[] varsDecl in _dictVarsByChecksum.Values)
					{
						lstVariablesToDeclare.AddRange(varsDecl);
					}
					return lstVariablesToDeclare;
				}
			}

			private void AddVariableMapping(IVariableToDeclare varDecl, IVariableToDeclare varOrg)
			{
				List<IVariableToDeclare>lstVarsByDecl;
				if(!_dictAllEqualVarsByDeclaredVar.TryGetValue(varDecl, out lstVarsByDecl))
				{
					lstVarsByDecl = new List<IVariableToDeclare>();
					_dictAllEqualVarsByDeclaredVar.Add(varDecl, lstVarsByDecl);
				}
				lstVarsByDecl.Add(varOrg);
			}

			public ICollection<IVariableToDeclare> GetEquivalentVariables(IVariableToDeclare varDeclared)
			{
				// Throws KeyNotFoundException for an entry that never became a representative.
				return _dictAllEqualVarsByDeclaredVar[varDeclared];
			}
			
			/// <summary>
			/// Hashes the array length, then per entry its Count, Type and each initial value
			/// prefixed by its length (-1 for null). Names are left out, so entries differing only
			/// in name match. Length prefixes keep values "ab","c" apart from "a","bc".
			/// </summary>
			private long CalculateVariablesChecksum(IVariableToDeclare[] vars)
			{
				StringBuilder sb = new StringBuilder();
				if(vars == null)
				{
					sb.Append("null");
				}
				else
				{
					sb.AppendLine(vars.Length.ToString());
					foreach(IVariableToDeclare varsToDecl in vars)
					{
						sb.Append(string.Format("{0},{1},", varsToDecl.Count, varsToDecl.Type));
						if(varsToDecl.InitialValues != null)
							foreach(string initialVal in varsToDecl.InitialValues)
							sb.Append(string.Format("{0}:{1}", initialVal == null ? -1 : initialVal.Length, initialVal));
						
						sb.AppendLine();
					}
				}

				Crc32 hash = new Crc32();
				byte[] source = Encoding.UTF8.GetBytes(sb.ToString());
				hash.Update(source);
				return hash.Value;
				
			}
		}
		
		/// <summary>
		/// Per action, the array it returned, which may be null.
		/// </summary>
		Dictionary<IInputAction, IVariableToDeclare[]> _action2Variables = new Dictionary<IInputAction, IVariableToDeclare[]>();
		List<ArrayDeclaration> _arrayDecls = new List<ArrayDeclaration>();
		CompactVarDeclInformation _compactInfo = new CompactVarDeclInformation();
		
		public void AddInputActionDeclarations(IInputActionHasDeclaration2 action, int nProjectHandle, Guid gdOwningObject, IVisualElem elem)
		{
			// Each action is expected once; Dictionary.Add throws on a second add of the same
			// action.
			Debug.Assert(!_action2Variables.ContainsKey(action));
			// The newer interface also receives the project handle and owning object.
			IInputActionHasDeclaration3 action3 = action as IInputActionHasDeclaration3;
			IVariableToDeclare[] vars;
			if(action3 != null)
			{
				vars = action3.GetVariablesToDeclare(nProjectHandle, gdOwningObject, elem);
			}
			else
			{
				vars = action.GetVariablesToDeclare(elem);
			}		
			// CombineVariables ignores a null array, yet the null is still stored for the action.
			_compactInfo.CombineVariables(vars);	
			_action2Variables.Add(action, vars);
		}

		public void AddArrayDecl(ArrayDeclaration decl)
		{
			if (decl == null)
				throw new ArgumentNullException("decl");
			_arrayDecls.Add(decl);
		}

		public IVariableToDeclare[] GetVariablesToDeclare(IInputAction action)
		{
			IVariableToDeclare[] vars;
			// Unknown actions get an empty array; a stored null is returned as null.
			if (!_action2Variables.TryGetValue(action, out vars))
			{
				vars = new IVariableToDeclare[0];
			}
			return vars;
		}

		public ICollection<IVariableToDeclare> AllVariablesToDeclare
		{
			get
			{
				if (Common.CompilerVersionManager.CompilerVersionToUse() >= new Version(3, 3, 0, 10))
					return _compactInfo.AllVariablesToDeclare;

				// before V3.3.0.10 there was no sharing of the variableToDeclare objects. 
				// So we need to create a combined array now.
				List<IVariableToDeclare> lstVariablesToDeclare = new List<IVariableToDeclare>();
				// Null arrays are skipped; equal configurations are listed once per action here.
				foreach (IVariableToDeclare[] varsDecl in _action2Variables.Values)
				{
					if (varsDecl != null)
						lstVariablesToDeclare.AddRange(varsDecl);
				}
				return lstVariablesToDeclare.ToArray();
			}
		}

		public ICollection<IVariableToDeclare> GetAllEquivalentVariables(IVariableToDeclare varsAsDeclared)
		{
			return _compactInfo.GetEquivalentVariables(varsAsDeclared);
		}

		public ICollection<ArrayDeclaration> ArrayDeclarations
		{
			get
			{
				return _arrayDecls;
			}
		}
	}
}
