/*
 * Gathers, for every input method, the variables that element and hotkey input actions need and
 * gives them unique generated names. The constructor reserves existing and locked names; Collect
 * and CollectFromHotkeys group actions by method name into MethodVariables, record function-block
 * inputs and lazy-instance use, and then assign names. Entries with initial values get plain
 * names, while the others are folded into one array per method and type with element names such as
 * arrgenv[3]; which scheme applies depends on the compiler version. Consumers read the results
 * through the indexer, UsingInstanceLazies, GetVariablesToDeclare and AdditionalDeclarations.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Text;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.VisualElem;

namespace PELTELOR.ElreVia.VisualObject.CodeGeneration
{
	class VariableDeclarationTable
	{
		/// <summary>
		/// When true, the input configuration is read from the element alone, without the context's
		/// description trees.
		/// </summary>
		private bool _bProcessSubElements = false;

		/// <summary>
		/// Case-insensitive set of used names; each value is the next numeric suffix to try for
		/// that base name.
		/// </summary>
		private Dictionary<string, int> _declaredVars = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);

		private Dictionary<string, MethodVariables> _methods2Variables = new Dictionary<string, MethodVariables>(StringComparer.OrdinalIgnoreCase);

		/// <summary>
		/// Function-block input variables per action, written to VAR_INPUT by
		/// AdditionalDeclarations.
		/// </summary>
		private Dictionary<IInputAction, IVariableToDeclare[]> _action2FbVariables = new Dictionary<IInputAction, IVariableToDeclare[]>();
		/// <summary>
		/// Methods with at least one variable of type __LAZY; unlike the table above, method names
		/// here are compared case-sensitively.
		/// </summary>
		private Dictionary<string, bool> _methods2Lazy = new Dictionary<string, bool>();

		public VariableDeclarationTable(Utils.VarInfo[] alreadyDeclaredVars)
		{
			if (alreadyDeclaredVars == null)
				throw new ArgumentNullException("alreadyDeclaredVars");

			// Reserving these names makes generated names avoid them, e.g. an existing variable
			// genv makes the first generated one genv1.
			foreach (Utils.VarInfo vi in alreadyDeclaredVars)
				DeclareUnique(vi.name);

			foreach (string stVar in InputsFbUtil.GetLockedVariables())
				DeclareUnique(stVar);
		}

		internal void SetProcessSubElements(bool bProcessSubElements)
		{
			_bProcessSubElements = bProcessSubElements;
		}

		public MethodVariables this[string stMethod]
		{
			get
			{
				MethodVariables methVar;
				// Unknown methods get a fresh empty MethodVariables that is not stored, so changes
				// made to it are not kept.
				if (!_methods2Variables.TryGetValue(stMethod, out methVar))
					return new MethodVariables();
				return methVar;
			}
		}

		public void Collect(IEnumerable<IVisualElem> vel, CodeGenContext cgContext)
		{
			if (vel == null)
				throw new ArgumentNullException("vel");
			if (cgContext == null)
			{
				throw new ArgumentNullException("cgContext");
			}
			
			IInputConfiguration confElem;
			MethodVariables methVars;
			
			foreach (IVisualElem elem in vel)
			{
				confElem = null;
				
				if (_bProcessSubElements)
				{
					confElem = Utilities.GetInputConfiguration(elem);
				}
				else
				{
					confElem = Utilities.GetInputConfiguration(elem, cgContext.DescriptionTrees);
				}
				if (confElem == null)
					continue;
					
				// The event's method name selects the MethodVariables, so events of different
				// elements with the same method share one set.
				foreach (IInputEvent ievent in confElem.InputEvents)
				{
					methVars = AssureMethodAvailable(ievent.MethodName);				
					foreach (IInputAction action in ievent.Actions)
						AddDeclarations(methVars, action, cgContext.VisualObject.MetaObject.ProjectHandle, cgContext.VisualObject.MetaObject.ObjectGuid, elem, ievent.MethodName);
				}
			}
			// Names are assigned only after every element has been collected, so equal
			// configurations across elements can be grouped first.
			if (Common.CompilerVersionManager.CompilerVersionToUse() < new Version(3, 3, 0, 10))
				AssignDeclaredVariableNames_Before3301();
			else
				AssignDeclaredVariableNames();
			// Function-block inputs are named after the method variables, continuing the same
			// used-name table.
			AssignDeclaredFbVariableNames();
		}

		public void CollectFromHotkeys(IHotkeysConfiguration configuration, IMetaObject moCalling)
		{
			if (configuration == null)
				return;

			Hotkeys.VisualElementForHotkeysFinder ehf = new Hotkeys.VisualElementForHotkeysFinder(moCalling);

			foreach (IHotkeyInput hkInput in configuration.ConfiguredHotkeys)
			{
				string stMethod = InputsFbUtil.GetMethodByHotkey(hkInput.Hotkey);
				MethodVariables methVars = AssureMethodAvailable(stMethod);

				IExecuteStandardAction stdAction = hkInput.InputAction as IExecuteStandardAction;
				PELTELOR.ElreVia.VisualEditor.Hotkeys.ExecuteMouseInputAction mouseAction = hkInput.InputAction as PELTELOR.ElreVia.VisualEditor.Hotkeys.ExecuteMouseInputAction;

				if (stdAction != null && stdAction.InputAction != null)
				{
					IInputAction2 ia2 = stdAction.InputAction as IInputAction2;
					// Actions not implementing IInputAction2 are taken to need an element; they
					// are skipped when the hotkey's element cannot be found.
					bool requiresElementInstance = ia2 == null || ia2.RequiresElementInstance;
					IVisualElem elem = ehf.GetOptionalVisualElement(hkInput.ElementId);
					if (!requiresElementInstance || elem != null)
						AddDeclarations(methVars, stdAction.InputAction, moCalling.ProjectHandle, moCalling.ObjectGuid, elem, stMethod);
				}
				else if (mouseAction != null && mouseAction.CodeGenerationHelp != null && mouseAction.CodeGenerationHelp is PELTELOR.ElreVia.VisualObject.Hotkeys.ExecuteMouseEventsDummyInputAction)
				{
					// The mouse-events helper is declared with no element.
					AddDeclarations(methVars, (PELTELOR.ElreVia.VisualObject.Hotkeys.ExecuteMouseEventsDummyInputAction)mouseAction.CodeGenerationHelp, moCalling.ProjectHandle, moCalling.ObjectGuid, null, stMethod);
				}
			}
			AssignDeclaredVariableNames();
		}
		
		private void AddDeclarations(MethodVariables vars, IInputAction action, int nProjectHandle, Guid gdOwningObject, IVisualElem optionalVisualElem, string stMethodName)
		{
			// An action may implement both interfaces and then contributes both method-local and
			// function-block variables.
			if (action is IInputActionHasDeclaration2)
			{
				vars.AddInputActionDeclarations((IInputActionHasDeclaration2)action, nProjectHandle, gdOwningObject, optionalVisualElem);
			}
			if (action is IInputActionHasDeclaration4)
			{
				AddInputActionDeclarations((IInputActionHasDeclaration4)action, nProjectHandle, gdOwningObject, optionalVisualElem, stMethodName);
			}
		}

		public bool UsingInstanceLazies(string stMethodName)
		{
			bool bResult;
			// Methods never recorded count as not using lazies.
			bool found = _methods2Lazy.TryGetValue(stMethodName, out bResult);
			if(found)
			{
				return bResult;
			}
			return false;

		}
		
		public string AdditionalDeclarations
		{
			get
			{
				StringBuilder sb = new StringBuilder(400);
				sb.AppendLine("VAR_INPUT");
				foreach (IVariableToDeclare[] varToDecl in _action2FbVariables.Values)
				{
					foreach (IVariableToDeclare ivtd in varToDecl)
					{
						sb.Append(string.Format("{0} : {1}", ivtd.VariableNames[0], ivtd.Type));
						// Only the first name and first initial value of each entry are written; a
						// missing or empty initial value gives no initializer.
						if (ivtd.InitialValues != null && !string.IsNullOrEmpty(ivtd.InitialValues[0]))
							sb.AppendLine(string.Format(" := {0};", ivtd.InitialValues[0]));
						else
							sb.AppendLine(";");
					}
				}
				sb.AppendLine("END_VAR");
				return sb.ToString();
			}
		}

		public IVariableToDeclare[] GetVariablesToDeclare(IInputAction action)
		{
			IVariableToDeclare[] vars;
			if (!_action2FbVariables.TryGetValue(action, out vars))
			{
				vars = new IVariableToDeclare[0];
			}
			return vars;
		}

		private void AddInputActionDeclarations(IInputActionHasDeclaration4 action, int nProjectHandle, Guid gdOwningObject, IVisualElem elem, string stMethodName)
		{
			Debug.Assert(!_action2FbVariables.ContainsKey(action));
			if (action != null)
			{
				IVariableToDeclare[] fbVars = action.GetFbVariablesToDeclare(nProjectHandle, gdOwningObject, elem);
				if (fbVars != null)
				{
					bool bValue;
					foreach (IVariableToDeclare var in fbVars)
					{
						// Any __LAZY typed variable marks the method; the variable itself is still
						// stored with the others.
						if (var.Type.Equals("__LAZY"))
						{
							bool found = _methods2Lazy.TryGetValue(stMethodName, out bValue);
							if (found)
							{
								_methods2Lazy[stMethodName] = true;
							}
							else
							{
								_methods2Lazy.Add(stMethodName, true);
							}
						}
							
					}
					// Null results are not stored, so GetVariablesToDeclare then returns an empty
					// array for this action.
					_action2FbVariables.Add(action, fbVars);
				}
			}
		}

		
		private void AssignDeclaredFbVariableNames()
		{
			List<IVariableToDeclare> lstVarsToDeclare = new List<IVariableToDeclare>();
			foreach (IVariableToDeclare[] varsToDecl in _action2FbVariables.Values)
			{
				foreach (IVariableToDeclare varToDecl in varsToDecl)
					lstVarsToDeclare.Add(varToDecl);
			}
			foreach (IVariableToDeclare varToDecl in lstVarsToDeclare)
			{
				// Each function-block input gets its own name from base genvInput, e.g. genvInput,
				// genvInput1; equal entries are not shared here.
				string[] newVarNames = new string[varToDecl.Count];
				for (int i = 0; i < varToDecl.Count; i++)
					newVarNames[i] = DeclareUnique("genvInput");
				varToDecl.VariableNames = newVarNames;
			}
		}
		
		private void AssignDeclaredVariableNames()
		{
			Dictionary<MethodVariables, List<IVariableToDeclare>> methVar2lstNonArrayVars = new Dictionary<MethodVariables, List<IVariableToDeclare>>();
			Dictionary<MethodVariables, List<IVariableToDeclare>> methVar2lstArrayVars = new Dictionary<MethodVariables, List<IVariableToDeclare>>();

			// Argument order matters: methVar2lstArrayVars receives the entries with initial
			// values and methVar2lstNonArrayVars those without, so the first loop below names
			// initialized entries individually and the second folds uninitialized ones into
			// arrays.
			CollectVarToDeclareCandidatesForArray(methVar2lstArrayVars, methVar2lstNonArrayVars);
			
			List<IVariableToDeclare> lstCandidates;
			foreach (KeyValuePair<MethodVariables, List<IVariableToDeclare>> kvpMethVarVarsToDecl in methVar2lstArrayVars)
			{
				lstCandidates =kvpMethVarVarsToDecl.Value;
				// get the variables for this MethodVariables object
				foreach (IVariableToDeclare varToDecl in lstCandidates)
				{
					// create names for new variables for this entry
					string[] newVarNames = new string[varToDecl.Count];
					// E.g. Count 2 with genv unused yields genv and genv1.
					for (int i = 0; i < varToDecl.Count; i++)
						newVarNames[i] = DeclareUnique("genv");
						// assign new names to the VariableToDeclare entries
					// All varsToDecl that are considered equal shoud be assigned the same names (avoid duplicate variable declarations)
					ICollection<IVariableToDeclare> allEqualVarsToDecl = kvpMethVarVarsToDecl.Key.GetAllEquivalentVariables(varToDecl);
					foreach (IVariableToDeclare varToDeclCurrentType in allEqualVarsToDecl)
					{
						varToDeclCurrentType.VariableNames = newVarNames;
					}
				}
			}
			
			List<IVariableToDeclare> lstArrayCandidates;
			Dictionary<string, List<IVariableToDeclare>> dictArrayDeclTypeByVarsToDecl;
			foreach (MethodVariables methVars in _methods2Variables.Values)
			{
				if (methVar2lstNonArrayVars.TryGetValue(methVars, out lstArrayCandidates))
				{
					// One array per type per method; types are grouped case-insensitively.
					dictArrayDeclTypeByVarsToDecl = BuildArrayDeclarationTable(lstArrayCandidates);
					foreach (KeyValuePair<string, List<IVariableToDeclare>> kvpArrayDeclToDecl in dictArrayDeclTypeByVarsToDecl)
					{
						string stType = kvpArrayDeclToDecl.Key;
						List<IVariableToDeclare> lstVarToDeclThisType = kvpArrayDeclToDecl.Value;
						string arrVar = DeclareUnique("arrgenv");
						int nCount = 0;
						// Indices run on across entries of one type: entries with Count 2 and 1
						// get arrgenv[0], arrgenv[1] and arrgenv[2], giving bounds 0..2.
						for(int i= 0; i < lstVarToDeclThisType.Count; i++)
						{
							IVariableToDeclare varToDecl = lstVarToDeclThisType[i];
							string[] varNames = new string[varToDecl.Count];
							for (int j = 0; j < varToDecl.Count; j++)
								varNames[j] = string.Format("{0}[{1}]", arrVar, nCount++);

							varToDecl.VariableNames = varNames;
							// The signal makes InputsMethodContent leave the entry out of its
							// plain VAR lines.
							varToDecl.ArrayDeclaration = ArrayDeclaration.UsesArrayDeclarationSignal;
							// All varsToDecl that are considered equal shoud be assigned the same names (avoid duplicate variable declarations)
							ICollection<IVariableToDeclare> allEqualVarsToDecl = methVars.GetAllEquivalentVariables(varToDecl);
							foreach(IVariableToDeclare var in allEqualVarsToDecl)
							{
								var.VariableNames = varNames;
							}
						}
						// nCount is the total of elements, so the upper bound is its last index.
						methVars.AddArrayDecl(new ArrayDeclaration(stType, arrVar, 0, nCount - 1));
					}
				}
			}
		}

		private void AssignDeclaredVariableNames_Before3301()
		{
			Dictionary<MethodVariables, List<IVariableToDeclare>> methVar2lstArrayVars = new Dictionary<MethodVariables, List<IVariableToDeclare>>();
			List<IVariableToDeclare> allNonArrayVarsToDeclare = new List<IVariableToDeclare>();

			CollectVarToDeclareCandidatesForArray_Before3301(allNonArrayVarsToDeclare, methVar2lstArrayVars);
			
			// assign names for non array vars
			foreach (IVariableToDeclare varToDecl in allNonArrayVarsToDeclare)
			{
				// create names for new variables for this entry
				string[] newVarNames = new string[varToDecl.Count];
				// No equivalence groups exist in this scheme; every action's entries are listed
				// and named separately.
				for (int i = 0; i < varToDecl.Count; i++)
					newVarNames[i] = DeclareUnique("genv");

				// assign new names to the VariableToDeclare entries
				varToDecl.VariableNames = newVarNames;
			}

			List<IVariableToDeclare> lstArrayCandidates;
			Dictionary<string, List<IVariableToDeclare>> dictArrayDeclTypeByVarsToDecl;
			foreach (MethodVariables methVars in _methods2Variables.Values)
			{
				if (methVar2lstArrayVars.TryGetValue(methVars, out lstArrayCandidates))
				{
					dictArrayDeclTypeByVarsToDecl = BuildArrayDeclarationTable(lstArrayCandidates);
					foreach (KeyValuePair<string, List<IVariableToDeclare>> kvpArrayDeclToDecl in dictArrayDeclTypeByVarsToDecl)
					{
						string stType = kvpArrayDeclToDecl.Key;
						List<IVariableToDeclare> lstVarToDeclThisType = kvpArrayDeclToDecl.Value;
						string arrVar = DeclareUnique("arrgenv");
						int nCount = 0;
						for(int i= 0; i < lstVarToDeclThisType.Count; i++)
						{
							IVariableToDeclare varToDecl = lstVarToDeclThisType[i];
							string[] varNames = new string[varToDecl.Count];
							for (int j = 0; j < varToDecl.Count; j++)
								varNames[j] = string.Format("{0}[{1}]", arrVar, nCount++);

							varToDecl.VariableNames = varNames;
							// Equivalents are not updated here, as AllVariablesToDeclare already
							// lists every entry in this scheme.
							varToDecl.ArrayDeclaration = ArrayDeclaration.UsesArrayDeclarationSignal;
						}
						methVars.AddArrayDecl(new ArrayDeclaration(stType, arrVar, 0, nCount - 1));
					}
				}
			}
		}

		private Dictionary<string, List<IVariableToDeclare>> BuildArrayDeclarationTable(ICollection<IVariableToDeclare> varsToDeclare)
		{
			// Types that differ only in case share one array.
			Dictionary<string, List<IVariableToDeclare>> dictionary = new Dictionary<string, List<IVariableToDeclare>>(StringComparer.OrdinalIgnoreCase);
			List<IVariableToDeclare> lstVarsToDeclThisType;
			foreach (IVariableToDeclare varToDecl in varsToDeclare)
			{
				if(!dictionary.TryGetValue(varToDecl.Type, out lstVarsToDeclThisType))
				{
					lstVarsToDeclThisType = new List<IVariableToDeclare>();
					dictionary.Add(varToDecl.Type, lstVarsToDeclThisType);
				}
				lstVarsToDeclThisType.Add(varToDecl);
			}
			return dictionary;
		}

		private void CollectVarToDeclareCandidatesForArray_Before3301(List<IVariableToDeclare> lstNonArrayVars, Dictionary<MethodVariables, List<IVariableToDeclare>> dictArrayVars)
		{
			Debug.Assert(lstNonArrayVars != null);
			Debug.Assert(dictArrayVars != null);
				
			bool bDeclareArray = Common.CompilerVersionManager.CompilerVersionToUse() >= new Version(3, 2, 0, 4);

			List<IVariableToDeclare> lstTempCandidatesForArray;
			foreach (MethodVariables methVar in _methods2Variables.Values)
			{
				foreach (IVariableToDeclare varToDecl in methVar.AllVariablesToDeclare)
				{
					if (bDeclareArray && varToDecl.InitialValues == null)
					{
						if(!dictArrayVars.TryGetValue(methVar, out lstTempCandidatesForArray))
						{
							lstTempCandidatesForArray = new List<IVariableToDeclare>();
							dictArrayVars.Add(methVar, lstTempCandidatesForArray);
						}
						lstTempCandidatesForArray.Add(varToDecl);
					}
					else
					{
						lstNonArrayVars.Add(varToDecl);					
					}
				}
			}
		}

		private void CollectVarToDeclareCandidatesForArray(Dictionary<MethodVariables, List<IVariableToDeclare>> dictNonArrayVars, Dictionary<MethodVariables, List<IVariableToDeclare>> dictArrayVars)
		{
			Debug.Assert(dictNonArrayVars != null);
			Debug.Assert(dictArrayVars != null);

			List<IVariableToDeclare>tempListForArray;
			List<IVariableToDeclare>tempListForNonArray;

			foreach (MethodVariables methVar in _methods2Variables.Values)
			{
				foreach (IVariableToDeclare varToDecl in methVar.AllVariablesToDeclare)
				{
					if (varToDecl.InitialValues == null)
					{
						if (!dictArrayVars.TryGetValue(methVar, out tempListForArray))
						{
							tempListForArray = new List<IVariableToDeclare>();
							dictArrayVars.Add(methVar, tempListForArray);
						}
						tempListForArray.Add(varToDecl);
					}
					else
					{
						if (!dictNonArrayVars.TryGetValue(methVar, out tempListForNonArray))
						{
							tempListForNonArray = new List<IVariableToDeclare>();
							dictNonArrayVars.Add(methVar, tempListForNonArray);
						}
						tempListForNonArray.Add(varToDecl);
					}
				}
			}
		}

		private MethodVariables AssureMethodAvailable(string stMethod)
		{
			MethodVariables methVars;
			// Unlike the indexer, this stores the new entry, so later actions of the same method
			// land in it.
			if (!_methods2Variables.TryGetValue(stMethod, out methVars))
			{
				methVars = new MethodVariables();
				_methods2Variables.Add(stMethod, methVars);
			}
			return methVars;
		}

		/// <summary>
		/// Returns the base name if unused; otherwise the first free base plus number from the
		/// stored counter. E.g. with genv and genv1 taken and counter 2, it returns genv2 and
		/// stores 3.
		/// </summary>
		private string DeclareUnique(string stVar)
		{

			int iNext;
			// if variable wasn't used before, take it as is
			if (!_declaredVars.TryGetValue(stVar, out iNext))
			{
				_declaredVars.Add(stVar, 1);
				return stVar;
			}

			// try other variables
			while (_declaredVars.ContainsKey(GetIdentifier(stVar, iNext)))
				iNext++;

			// declare new name also for future variables
			string stReturn = DeclareUnique(GetIdentifier(stVar, iNext));

			_declaredVars[stVar] = iNext + 1;
			return stReturn;
		}

		private string GetIdentifier(string stVar, int iNr)
		{
			return string.Format("{0}{1}", stVar, iNr);
		}
	}
}
