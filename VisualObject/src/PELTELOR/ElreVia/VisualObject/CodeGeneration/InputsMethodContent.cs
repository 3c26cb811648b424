/*
 * Accumulates generated code fragments for one input method and renders them as a method body and
 * as a declaration block. Fragments arrive through AddMethodCode, either for every element (number
 * -1) or keyed by element number. GetImplementation emits the shared fragments first, then a CASE
 * over the element-number variable with one branch per key in ascending order. Declare attaches
 * the MethodVariables whose entries GetDeclaration writes into a VAR block; without it the
 * declaration has no VAR section.
 */
using System;
using System.Collections.Generic;
using System.Text;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.VisualElem;


namespace PELTELOR.ElreVia.VisualObject.CodeGeneration
{
	internal class InputsMethodContent
	{
		private string _stMethod;
		/// <summary>
		/// Keyed by element number; SortedList keeps the CASE branches in ascending key order
		/// whatever order fragments arrive in.
		/// </summary>
		private SortedList<int, string> _content = new SortedList<int,string>();
		/// <summary>
		/// Fragments added with element number -1, emitted before the CASE statement in insertion
		/// order.
		/// </summary>
		private List<string> _codeForAllElems = new List<string>();
		
		/// <summary>
		/// Stays null until Declare is called; IsAlreadyDeclared reports exactly this.
		/// </summary>
		private MethodVariables _varsToDeclare = null;

		public InputsMethodContent(string stMethod)
		{
			if (stMethod == null)
			{
				throw new ArgumentNullException("stMethod");
			}
			_stMethod = stMethod;			
		}

		public void AddMethodCode(int iElemNr, string stCode)
		{
			if (stCode == null)
			{
				throw new ArgumentNullException("stCode");
			}

			if (iElemNr == -1)
			{
				_codeForAllElems.Add(stCode);
				return;
			}

			string stContent;
			// Repeated element numbers are joined with a newline, e.g. code A then B for element 3
			// yields one branch holding "A", newline, "B".
			if (_content.TryGetValue(iElemNr, out stContent))
				_content[iElemNr] = string.Format("{0}{1}{2}", stContent, Environment.NewLine, stCode);
			else
				_content.Add(iElemNr, stCode);
		}

		public string GetImplementation()
		{
			StringBuilder sb = new StringBuilder(100 * _codeForAllElems.Count);
			foreach (string st in _codeForAllElems)
			{
				sb.AppendLine(st);
			}
			if (_content.Count > 0)
			{
				sb.EnsureCapacity(sb.Capacity + 200 * _content.Count);
				sb.AppendLine(string.Format("CASE {0} OF", InputsFbUtil.ElemNrVariable));
				foreach (KeyValuePair<int, string> kvp in _content)
				{
					sb.AppendLine(string.Format("\t{0}:", kvp.Key));
					// The branch body is appended as given; any line ending after it comes from
					// the fragment itself.
					sb.Append(kvp.Value);
				}
				sb.AppendLine("END_CASE");
			}
			return sb.ToString();
		}

		public string GetDeclaration(VariableDeclarationTable vars)
		{
			StringBuilder sb = new StringBuilder(200);
			sb.Append(InputsFbUtil.GetDeclaration(_stMethod));
			
			if(vars != null && vars.UsingInstanceLazies(_stMethod))
			{
				// Inserted at position 0, so the attribute precedes the header returned by
				// InputsFbUtil.
				sb.Insert(0, string.Format("{{attribute '{0}'}}",CompileAttributes.ATTRIBUTE_USESINSTANCELAZIES));
			}

			if (_varsToDeclare != null)
			{
				ICollection<IVariableToDeclare> varsToDeclare = _varsToDeclare.AllVariablesToDeclare;

				sb.EnsureCapacity(sb.Capacity + varsToDeclare.Count*Heuristics.AvgVarDeclarationLength);
				sb.AppendLine("{implicit}");
				sb.AppendLine("VAR");
				foreach (IVariableToDeclare varToDecl in varsToDeclare)
				{
					// Entries folded into an array are skipped here; they are covered by the ARRAY
					// lines written below.
					if (varToDecl.ArrayDeclaration != ArrayDeclaration.UsesArrayDeclarationSignal)
					{
						string[] initialVals = varToDecl.InitialValues;
						// Names and, if present, initial values must each hold exactly Count
						// items, one per generated variable.
						if(varToDecl.VariableNames.Length != varToDecl.Count || (initialVals != null && initialVals.Length != varToDecl.Count))
						{
							throw new ArgumentException("Invalid IVariableToDeclare. See specification of the interface");
						}
						for (int i = 0; i < varToDecl.Count; i++)
						{
							string stLine = string.Format("{0} : {1}", varToDecl.VariableNames[i], varToDecl.Type);
							if (initialVals != null)
							{
								if (initialVals[i] == null)
								{
									throw new ArgumentNullException("initialVals");									
								}
								// Empty means no initializer; null was rejected above. E.g. name
								// genv, type INT, initial 5 gives "genv : INT := 5;".
								if (initialVals[i] != string.Empty)
								stLine = string.Format("{0} := {1}", stLine, initialVals[i]);								
							}
							stLine += ";";

							sb.AppendLine(stLine);
						}
					}
				}
				
				foreach (ArrayDeclaration arrDecl in _varsToDeclare.ArrayDeclarations)
				{
					// Bounds come from VariableDeclarationTable, e.g. "arrgenv : ARRAY[0..2] OF
					// BOOL;".
					sb.AppendLine(string.Format("{0} : ARRAY[{1}..{2}] OF {3};", arrDecl.VariableName, arrDecl.LowerBound, arrDecl.UpperBound, arrDecl.BaseType));
				}
				
				sb.AppendLine("END_VAR");

			}

			return sb.ToString();
		}

		public string Method
		{
			get { return _stMethod; }
		}

		internal bool IsAlreadyDeclared()
		{
			return _varsToDeclare != null;
		}

		internal void Declare(MethodVariables mthVars)
		{
			_varsToDeclare = mthVars;
		}
	}
}
