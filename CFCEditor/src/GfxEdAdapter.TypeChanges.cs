/*
 * Re-shapes CFC boxes, composers and selectors after the user edits their type text. Each handler
 * reads the new name, looks up the matching signature, and removes pins that no longer match. It
 * then adds the missing pins in declaration order and, for boxes, sets the kind of call and the
 * instance text. All handlers open BeginUpdate and then Host.BeginCompoundAction. They close both
 * in a finally block in reverse order, so the pin edits form one compound action.
 * CheckOverlappingPins runs two visitors over the reduced implementation object to set or clear
 * the PretendsToBeConnected mark on pin cells.
 */
using System;
using PELTELOR.ElreVia.CFCObject;
using PELTELOR.ElreVia.Utilities;

namespace PELTELOR.ElreVia.CFCEditor
{
	internal partial class GfxEdAdapter : ICFCViewModel, IDisposable
	{
		/// <summary>
		/// Adapts the pins, the kind of call and the instance of a call box to the POU
		/// that is called by the box after the user has changed its type
		/// </summary>
		/// <param name="boxId">id of the box that is clicked by the user</param>
		private void HandleBoxTypeChanged(long boxId)
		{
			#region init
			
			// Set only when an auto-named instance text is written. The finally block reads it to
			// start editing that text cell once the update and compound action are closed.
			long? idToBeginEditFor = null;
			
			#endregion
			
			try
			{
				// The finally block undoes these two calls in reverse order, so an exception in
				// any branch still closes the compound action and the update.
				BeginUpdate(true);
				
				Host.BeginCompoundAction();
				
				#region get the box and the new call
				
				ICFCElement complexElement = Host.ImplementationObject.Find(boxId) as ICFCElement;
				System.Diagnostics.Debug.Assert(complexElement != null);
				
				// The box texts hold input pin texts first, then output pin texts, then the called
				// name, then the instance. For example, with 2 inputs and 1 output, Texts[3] is
				// the name and Texts[4] is the instance.
				string functionName = ((ICFCText) complexElement.Texts[complexElement.Inputs.Count + complexElement.Outputs.Count]).Text;
				string boxInstance = ((ICFCText) complexElement.Texts[complexElement.Inputs.Count + complexElement.Outputs.Count + 1]).Text;
				
				// The operator picks the branch below: EXP, a standard operator (anything but
				// NOP), or a lookup of a POU by name.
				Core.LanguageModel.Operator functionOperator = Common.GetOperator(functionName);
				
				#endregion
				
				#region remove all parameters of the call box
				
				// All parameters are dropped before the pins change. The signature branch
				// re-creates parameters only for function block inputs marked input_constant.
				ClearParameters(boxId, true);
				
				#endregion
				
				#region EXP
				// The EXP handling applies only from compiler version 3.4.1.0. With an older
				// compiler the name is tested again by the standard-operator condition below.
				if (functionOperator == Core.LanguageModel.Operator.Exp &&
				    Common.CompilerVersionManager.CompilerVersionGreaterEq(3, 4, 1, 0))
				{
					SetKindOfCall(boxId, KindOfCall.ExpFunction, true);
					
					// Pins are removed from the end until only the EN pin (index 0 when EnEno is
					// set) or no pin remains. The same is then done for outputs, keeping only ENO.
					while (complexElement.Inputs.Count > (complexElement.EnEno ? 1 : 0))
					{
						RemoveInputFromComplexElement(boxId, complexElement.Inputs.Count - 1, true);
					}
					
					while (complexElement.Outputs.Count > (complexElement.EnEno ? 1 : 0))
					{
						RemoveOutputFromComplexElement(boxId, complexElement.Outputs.Count - 1, true);
					}
					
					for (int i = (complexElement.EnEno ? 1 : 0); i < complexElement.Inputs.Count; i++)
					{
						ChangeInputTextOfComplexElement(boxId, i, string.Empty, false, true);
					}
					
					for (int i = (complexElement.EnEno ? 1 : 0); i < complexElement.Outputs.Count; i++)
					{
						ChangeOutputTextOfComplexElement(boxId, i, string.Empty, false, true);
					}
					
					for (int i = 0; i < complexElement.Inputs.Count; i++)
					{
						MaybeChangeInputTypeOfComplexElement(boxId, i, false, true);
					}
					
					ChangeInstanceTextOfBox(boxId, string.Empty, false, true);
				}
				#endregion
				
				#region standard function
				else if (Common.GetOperator(functionName) != Core.LanguageModel.Operator.NOP)
				{
					// The two input loops clamp the pin count into the operator's range, counting
					// the EN pin on top. For example, with EnEno set, MinInputPinCount 2 and one
					// input, pins are appended at index Count until there are 3.
					SetKindOfCall(boxId, KindOfCall.BinaryOperation, true);
					
					while (complexElement.Inputs.Count > (long) complexElement.MaxInputPinCount + (complexElement.EnEno ? 1 : 0))
					{
						RemoveInputFromComplexElement(boxId, complexElement.Inputs.Count - 1, true);
					}
					
					while (complexElement.Inputs.Count < (long) complexElement.MinInputPinCount + (complexElement.EnEno ? 1 : 0))
					{
						AddInputToComplexElement(boxId, complexElement.Inputs.Count, false, true);
					}
					
					while (complexElement.Outputs.Count > (long) complexElement.MaxOutputPinCount + (complexElement.EnEno ? 1 : 0))
					{
						RemoveOutputFromComplexElement(boxId, complexElement.Outputs.Count - 1, true);
					}
					
					while (complexElement.Outputs.Count < (long) complexElement.MinOutputPinCount + (complexElement.EnEno ? 1 : 0))
					{
						AddOutputToComplexElement(boxId, complexElement.Outputs.Count, true);
					}
					
					// Operator pins carry no names, so every non-EN pin text is cleared after the
					// counts are fixed.
					for (int i = (complexElement.EnEno ? 1 : 0); i < complexElement.Inputs.Count; i++)
					{
						ChangeInputTextOfComplexElement(boxId, i, string.Empty, false, true);
					}
					
					for (int i = (complexElement.EnEno ? 1 : 0); i < complexElement.Outputs.Count; i++)
					{
						ChangeOutputTextOfComplexElement(boxId, i, string.Empty, false, true);
					}
					
					// Every input, EN included, is passed false for the flag that the signature
					// branch sets from VarFlag.InOut.
					for (int i = 0; i < complexElement.Inputs.Count; i++)
					{
						MaybeChangeInputTypeOfComplexElement(boxId, i, false, true);
					}
					
					// Operators have no instance, so the instance text is emptied.
					ChangeInstanceTextOfBox(boxId, string.Empty, false, true);
				}
				#endregion
				
				#region other function, function block, etc.
				else
				{
					// Only the first match is used. If there is none, the box keeps its pins and
					// kind of call, having only lost its parameters above.
					Core.LanguageModel.ISignature[] signatures = Common.FindSignaturesByName(Host.ProjectHandle, Host.ObjectGuid, functionName, true);
					System.Diagnostics.Debug.Assert(signatures != null);
					
					bool specialCaseArguments = false;
					
					if (signatures.Length > 0)
					{
						Core.LanguageModel.ISignature signature = signatures[0];
						// dclSignature is the signature whose variables define the pins. It starts
						// as the called signature and is replaced below for actions (by the parent
						// POU) and for inherited method calls.
						Core.LanguageModel.ISignature dclSignature = signature;
						
						if (signature.POUType == Core.LanguageModel.Operator.ACTION)
						{
							Core.LanguageModel.IPreCompileContext context;
							dclSignature = Common.FindSignature(signature.ParentObjectGuid, out context, false);
							System.Diagnostics.Debug.Assert(dclSignature != null);
						}
						
						bool hasInstance = false;
						bool isLocalAction = false;
						
						switch (signature.POUType)
						{
							#region method
							case Core.LanguageModel.Operator.METHOD:
								// Method calls start with an instance. Only the super-or-variable
								// case below clears this.
								hasInstance = true;
								
								if (Common.CompilerVersionManager.CompilerVersionGreaterEq(3, 4, 1, 0))
								{
									bool variableMethodCall = false;
									bool localMethodCall = false;
									bool superOrVariableMethodCall = false;
									bool inheritedMethodCall = false;
									Core.LanguageModel.ISignature inheritedSignature = null;
									Core.LanguageModel.ISignature currentMethod = null;
									Core.LanguageModel.ISignature containingPOU = null;
									Core.LanguageModel.ISignature superSignature = null;
									
									Core.LanguageModel.IPreCompileContext context;
									// containingPOU is the POU that declares the called method.
									// currentMethod is the signature of the object being edited,
									// and superSignature is that object's parent.
									containingPOU = Common.FindSignature(signature.ParentObjectGuid, out context, false);
									System.Diagnostics.Debug.Assert(containingPOU != null);
									currentMethod = Common.FindSignature(Host.ObjectGuid, out context, false);
									if (currentMethod != null)
									{
										superSignature = Common.FindSignature(currentMethod.ParentObjectGuid, out context, false);
									}
									
									// The qualified-name checks run only when the edited object is
									// a function block. The box text is upper-cased first, and the
									// comparisons below use Contains and Replace on that
									// upper-cased text.
									if (currentMethod.POUType == Core.LanguageModel.Operator.FUNCTION_BLOCK)
									{
										string functionNameUpper = functionName.ToUpperInvariant();
										if (functionNameUpper.Contains(currentMethod.Name + "."))
										{
											// A prefix of the edited object's name plus a dot is
											// stripped and the rest is looked up again. For
											// example, with Name "MYFB" and box text "myFB.Run",
											// the lookup is for "RUN". If its first hit is the
											// called method, the call is local.
											string functionNameWithoutSelf = functionNameUpper.Replace(currentMethod.Name + ".", "");
											Core.LanguageModel.ISignature[] tmpSigs = Common.FindSignaturesByName(Host.ProjectHandle, Host.ObjectGuid, functionNameWithoutSelf, false);
											System.Diagnostics.Debug.Assert(tmpSigs != null);
											if (tmpSigs.Length > 0 && tmpSigs[0].ObjectGuid == signature.ObjectGuid)
											{
												localMethodCall = true;
											}
										}
										// Looks up the base signature of the edited function
										// block. The cast assumes the language model manager
										// implements ILanguageModelManager4.
										Core.LanguageModel.ISignature baseSig = ((Core.LanguageModel.ILanguageModelManager4) Core.SystemInstances.LanguageModelMgr).GetBaseSignature(currentMethod as Core.LanguageModel.ISignature2);
										if (baseSig != null)
										{
											Core.LanguageModel.ISignature[] tmpSigs = Common.FindSignaturesByName(Host.ProjectHandle, baseSig.ObjectGuid, functionNameUpper, true);
											if (tmpSigs != null && tmpSigs.Length > 0)
											{
												// Runs only when the name resolves in the base. The
												// first entry of the original lookup whose parent is
												// the base becomes the inherited method, and its
												// signature is kept for the pins.
												foreach(Core.LanguageModel.ISignature tmpSig in signatures)
												{
													if (tmpSig.ParentObjectGuid == baseSig.ObjectGuid)
													{
														inheritedMethodCall = true;
														inheritedSignature = tmpSig;
														break;
													}
												}
											}
											// Handles a prefix of the base name plus a dot in the
											// same way. After stripping, any hit marks a local
											// call if the called signature is among the original
											// lookup results.
											if (functionNameUpper.Contains(baseSig.Name + "."))
											{
												string functionNameWithoutSelf = functionNameUpper.Replace(baseSig.Name + ".", "");
												Core.LanguageModel.ISignature[] tmpSigs2 = Common.FindSignaturesByName(Host.ProjectHandle, Host.ObjectGuid, functionNameWithoutSelf, false);
												System.Diagnostics.Debug.Assert(tmpSigs2 != null);
												if (tmpSigs2.Length > 0)
												{
													//check if the found signatures include 'signature'
													foreach(Core.LanguageModel.ISignature tmpSig in signatures)
													{
														if (tmpSig.ObjectGuid == signature.ObjectGuid)
														{
															localMethodCall = true;
														}
													}
												}
											}
										}
									}
									
									// variableMethodCall means the method belongs to the edited
									// object itself. superOrVariableMethodCall means it belongs to
									// the edited object's parent.
									variableMethodCall = containingPOU.ObjectGuid == Host.ObjectGuid;
									superOrVariableMethodCall = (superSignature != null) && (containingPOU != null) && (superSignature.ObjectGuid == containingPOU.ObjectGuid);
									
									// The order of tests sets the precedence: local first, then
									// inherited together with own, own, inherited, parent, and
									// finally a plain method call. Own-only and inherited-only
									// calls set specialCaseArguments, which later writes a single
									// space as the instance.
									if (localMethodCall)
									{
										SetKindOfCall(boxId, KindOfCall.FunctionBlockMethod, true);
									}
									else if (inheritedMethodCall && variableMethodCall)
									{
										SetKindOfCall(boxId, KindOfCall.LocalFunctionBlockMethod, true);
									}
									else if (variableMethodCall)
									{
										specialCaseArguments = true;
										SetKindOfCall(boxId, KindOfCall.LocalFunctionBlockMethod, true);
									}
									else if (inheritedMethodCall)
									{
										specialCaseArguments = true;
										SetKindOfCall(boxId, KindOfCall.LocalFunctionBlockMethod, true);
										// Inherited calls take their pins from the inherited
										// method's signature rather than the first lookup result.
										dclSignature = inheritedSignature;
									}
									else if (superOrVariableMethodCall)
									{
										// A method of the parent POU is called without an
										// instance.
										hasInstance = false;
										SetKindOfCall(boxId, KindOfCall.LocalFunctionBlockMethod, true);
									}
									else
									{
										SetKindOfCall(boxId, KindOfCall.FunctionBlockMethod, true);
									}
								}
								else
								{
									SetKindOfCall(boxId, KindOfCall.FunctionBlockMethod, true);
									hasInstance = true;
								}
								break;
							#endregion
								
							#region program
							case Core.LanguageModel.Operator.PROGRAM:
								SetKindOfCall(boxId, KindOfCall.Program, true);
								hasInstance = false;
								break;
							#endregion
								
							#region function
							case Core.LanguageModel.Operator.FUNCTION:
								SetKindOfCall(boxId, KindOfCall.Function, true);
								hasInstance = false;
								break;
							#endregion
								
							#region function block
							case Core.LanguageModel.Operator.FUNCTION_BLOCK:
								SetKindOfCall(boxId, KindOfCall.FunctionBlock, true);
								hasInstance = true;
								break;
							#endregion
								
							#region action
							case Core.LanguageModel.Operator.ACTION:
								
								#region check if we actually call a local action
								
								Core.LanguageModel.IPreCompileContext actionContext;
								Core.LanguageModel.ISignature currentSignature = Common.FindSignature(Host.ObjectGuid, out actionContext, false);
								
								// An action is local when its declaring POU is the edited object,
								// or the edited object's parent. This covers, for example, editing
								// another action or method of the same function block.
								if (dclSignature.ObjectGuid == Host.ObjectGuid ||
								    (currentSignature != null && currentSignature.ParentObjectGuid == dclSignature.ObjectGuid))
								{
									SetKindOfCall(boxId, KindOfCall.LocalFunctionBlockAction, true);
									hasInstance = false;
									isLocalAction = true;
								}
								
								#endregion
								
								else if (dclSignature.POUType == Core.LanguageModel.Operator.FUNCTION_BLOCK)
								{
									SetKindOfCall(boxId, KindOfCall.FunctionBlockAction, true);
									hasInstance = true;
								}
								else if (dclSignature.POUType == Core.LanguageModel.Operator.PROGRAM)
								{
									SetKindOfCall(boxId, KindOfCall.ProgramAction, true);
									hasInstance = false;
								}
								else
								{
									// If the action's declaring POU is neither a function block
									// nor a program, the kind of call is Unknown and there is no
									// instance.
									SetKindOfCall(boxId, KindOfCall.Unknown, true);
									hasInstance = false;
								}
								break;
							#endregion
								
							#region default
							default:
								SetKindOfCall(boxId, KindOfCall.Unknown, true);
								hasInstance = false;
								break;
							#endregion
						}
						
						#region remove or add arguments
						
						if (isLocalAction)
						{
							// A local action call gets no pins except EN and ENO.
							while (complexElement.Inputs.Count > (complexElement.EnEno ? 1 : 0))
							{
								RemoveInputFromComplexElement(boxId, complexElement.Inputs.Count - 1, true);
							}
							
							while (complexElement.Outputs.Count > (complexElement.EnEno ? 1 : 0))
							{
								RemoveOutputFromComplexElement(boxId, complexElement.Outputs.Count - 1, true);
							}
						}
						else
						{
							// The dictionaries are keyed case-insensitively by OrgName and hold
							// the names still to be placed. The sorted lists keep declaration
							// order, which fixes the pin positions.
							LDictionary<string, Core.LanguageModel.IVariable> inputs = new LDictionary<string, Core.LanguageModel.IVariable>(CaseInsensitiveEqualityComparer.Singleton);
							LDictionary<string, Core.LanguageModel.IVariable> temp = new LDictionary<string, Core.LanguageModel.IVariable>(CaseInsensitiveEqualityComparer.Singleton);
							LDictionary<string, Core.LanguageModel.IVariable> outputs = new LDictionary<string, Core.LanguageModel.IVariable>(CaseInsensitiveEqualityComparer.Singleton);
							LList<Core.LanguageModel.IVariable> sortedInputs = new LList<Core.LanguageModel.IVariable>();
							LList<Core.LanguageModel.IVariable> sortedOutputs = new LList<Core.LanguageModel.IVariable>();
								
							// The preferred path takes all variables from LMM4_GetAllVariables in
							// the returned order, so inputs and in-outs interleave as declared.
							// The fallback below uses the Inputs, InOuts and Outputs arrays.
							if (dclSignature is Core.LanguageModel.ISignature2 &&
							    Core.SystemInstances.LanguageModelMgr is Core.LanguageModel.ILanguageModelManager4)
							{
								Core.LanguageModel.IVariable2[] variables = Common.LMM4_GetAllVariables((Core.LanguageModel.ISignature2) dclSignature, true);
								System.Diagnostics.Debug.Assert(variables != null);
								foreach (Core.LanguageModel.IVariable2 variable in variables)
								{
									//'VAR_INPUT'
									if (variable.GetFlag(Core.LanguageModel.VarFlag.Input))
									{
										//do not add THIS and &THIS of function blocks
										if (dclSignature.POUType != Core.LanguageModel.Operator.FUNCTION_BLOCK || !variable.GetFlag(Core.LanguageModel.VarFlag.Implicit))
										{
											inputs[variable.OrgName] = variable;
											sortedInputs.Add(variable);
										}
										else
										{
											temp[variable.OrgName] = variable;
										}
									}
									//'VAR_IN_OUT'
									else if (variable.GetFlag(Core.LanguageModel.VarFlag.InOut))
									{
										inputs[variable.OrgName] = variable;
										sortedInputs.Add(variable);
									}
									//'VAR_OUTPUT'
									else if (variable.GetFlag(Core.LanguageModel.VarFlag.Output))
									{
										outputs[variable.OrgName] = variable;
										sortedOutputs.Add(variable);
									}
								}
							}
							//fallback
							else
							{
								//'VAR_INPUT'
								foreach (Core.LanguageModel.IVariable variable in dclSignature.Inputs)
								{
									//do not add THIS of function blocks
									if (dclSignature.POUType != Core.LanguageModel.Operator.FUNCTION_BLOCK || !variable.GetFlag(Core.LanguageModel.VarFlag.Implicit))
									{
										inputs[variable.OrgName] = variable;
									}
									else
									{
										temp[variable.OrgName] = variable;
									}
								}
								//'VAR_IN_OUT'
								foreach (Core.LanguageModel.IVariable variable in dclSignature.InOuts)
								{
									inputs[variable.OrgName] = variable;
								}
								//'VAR_OUTPUT'
								foreach (Core.LanguageModel.IVariable variable in dclSignature.Outputs)
								{
									outputs[variable.OrgName] = variable;
								}
								
								sortedInputs.AddRange(dclSignature.AllInputs);   //include VAR_IN_OUT
								sortedOutputs.AddRange(dclSignature.Outputs);
							}
							
							// Existing input pins are walked from last to first so that removing
							// pin i doesn't shift pins not yet visited. A pin whose text names a
							// variable is kept, gets its in-out type updated, and leaves the
							// dictionary so it is not added again.
							for (int i = complexElement.Inputs.Count - 1; i >= (complexElement.EnEno ? 1 : 0); i--)
							{
								string varName = ((ICFCText) complexElement.Texts[i]).Text;
								if (inputs.ContainsKey(varName))
								{
									Core.LanguageModel.IVariable inputVariable = inputs[varName];
									MaybeChangeInputTypeOfComplexElement(boxId, i, inputVariable.GetFlag(Core.LanguageModel.VarFlag.InOut), true);
									
									inputs.Remove(varName);
								}
								else
								{
									RemoveInputFromComplexElement(boxId, i, true);
								}
							}
							
							// The remaining variables are inserted at their declaration index plus
							// the EN offset. For example, with sorted A, B, C, only B kept and no
							// EN, A is inserted at 0 and C at 2, giving A, B, C.
							for (int i = 0; i < sortedInputs.Count; i++)
							{
								Core.LanguageModel.IVariable inputVariable = sortedInputs[i];
								if (inputs.ContainsKey(inputVariable.OrgName))
								{
									AddInputToComplexElement(boxId, i + (complexElement.EnEno ? 1 : 0), inputVariable.GetFlag(Core.LanguageModel.VarFlag.InOut), true);
									ChangeInputTextOfComplexElement(boxId, i + (complexElement.EnEno ? 1 : 0), inputVariable.OrgName, true, true);
								}
							}
							
							for (int i = complexElement.Outputs.Count - 1; i >= (complexElement.EnEno ? 1 : 0); i--)
							{
								// Output pin texts follow all input pin texts, so output i reads
								// Texts[Inputs.Count + i]. This is read after the input pins have
								// been rebuilt.
								string varName = ((ICFCText) complexElement.Texts[complexElement.Inputs.Count + i]).Text;
								if (outputs.ContainsKey(varName))
								{
									outputs.Remove(varName);
								}
								else
								{
									RemoveOutputFromComplexElement(boxId, i, true);
								}
							}
							
							for (int i = 0; i < sortedOutputs.Count; i++)
							{
								Core.LanguageModel.IVariable outputVariable = sortedOutputs[i];
								if (outputs.ContainsKey(outputVariable.OrgName))
								{
									AddOutputToComplexElement(boxId, i + (complexElement.EnEno ? 1 : 0), true);
									ChangeOutputTextOfComplexElement(boxId, i + (complexElement.EnEno ? 1 : 0), outputVariable.OrgName, true, true);
								}
							}
						}
						#endregion
						
						#region change constant VAR_INPUTS to CFCParameters
						// Walks backwards so that removing input i leaves lower indices valid. For
						// function blocks, each input with the input_constant attribute becomes a
						// CFCParameter with the same name, type and initial value text, and the
						// input pin at index i is removed.
						for (int i = dclSignature.AllInputs.Length - 1; i >= 0; i--)
						{
							// check if input is constant via pragma attribute
							if (dclSignature.POUType == Core.LanguageModel.Operator.FUNCTION_BLOCK &&
							    dclSignature.AllInputs[i].HasAttribute("input_constant"))
							{
								ICFCParameter param = (ICFCParameter) Core.Components.ComponentManager.Singleton.CreateInstance(Common.GUID_CFCPARAMETER);
								System.Diagnostics.Debug.Assert(param != null);
								param.Identifier = dclSignature.AllInputs[i].OrgName;
								param.Type = dclSignature.AllInputs[i].Type;
								
								Core.LanguageModel.IExpression expression = dclSignature.AllInputs[i].Initial;
								if (expression != null)
								{
									param.InitialValue = expression.ToString();
								}
								
								AddParameter(boxId, param, true);
								RemoveInputFromComplexElement(boxId, i, true);
							}
						}
						#endregion
						
						#region set instance name
						// An instance is written only for calls that need one, in a CFCEditor host
						// whose object is not excluded from build. Any other case clears the
						// instance text below.
						if (hasInstance && Host is CFCEditor && !((CFCEditor) Host).IsExcludedFromBuild)
						{
							// An instance text the user already entered is left as it is. Only a
							// blank one gets a name.
							if (boxInstance == null || boxInstance.Trim().Length == 0)
							{
								// The fallback name is used unless the auto-name service exists
								// and FB auto-naming is enabled in the smart coding options.
								string instanceName = "???";
								AutoDeclare.IAutoNameServiceProvider nsp = (AutoDeclare.IAutoNameServiceProvider) Core.Components.ComponentManager.Singleton.CreateInstance(Common.GUID_AUTONAMESERVICEPROVIDER);
								System.Diagnostics.Debug.Assert(nsp != null);
								if (nsp != null && SmartCodingOptionsHelper.EnableFBAutoName)
								{
									instanceName = nsp.AutoNameSerice.GetNameProposal(Host.ProjectHandle, Host.ObjectGuid, functionName);
								}
								
								ChangeInstanceTextOfBox(boxId, specialCaseArguments ? " " : instanceName, true, true);
								
								// The instance cell is found through the box texts after the pins
								// were rebuilt. Its id is stored so editing can begin after
								// EndUpdate.
								CFCSynEdTextCell instanceCell = GetCellForItem(((ICFCText) complexElement.Texts[complexElement.Inputs.Count + complexElement.Outputs.Count + 1]).Id) as CFCSynEdTextCell;
								if (instanceCell != null)
								{
									instanceCell.AutoTextPrepared = true;
									idToBeginEditFor = instanceCell.ItemId;
								}
								// Records the proposed name even when a single space was written
								// because of specialCaseArguments.
								if (Host is CFCEditor)
								{
									((CFCEditor) Host).LastAutoName = instanceName;
								}
							}
						}
						else
						{
							ChangeInstanceTextOfBox(boxId, string.Empty, false, true);
						}
						#endregion
					}
				}
				#endregion
			}
			finally
			{
				// The compound action closes before the update ends. Only then is the stored text
				// cell looked up again by id and put into edit mode.
				Host.EndCompoundAction();
				
				EndUpdate(true);
				
				if (idToBeginEditFor != null)
				{
					CFCSynEdTextCell textCell = GetCellForItem((long) idToBeginEditFor) as CFCSynEdTextCell;
					if (textCell != null)
					{
						textCell.AutoTextPrepared = true;
						textCell.BeginEdit();
					}
				}
			}
		}
		
		/// <summary>
		/// Marks the overlapping pins as connected and resets this marking for the other pins
		/// </summary>
		public void CheckOverlappingPins()
		{
			CFCPinCell pinCell = null;
			// The first pass collects overlapping pins and marks their cells as connected. The
			// second pass collects pins whose mark must be cleared. Each pass walks a freshly
			// fetched reduced implementation object.
			OverlappingPinVisitor v = new OverlappingPinVisitor(this);
			Host.GetReducedImplementationObject(false).Accept(v);
			
			ICFCPin[] overlappingPins = v.OverlappingPins;
			
			// An empty or null result simply marks nothing. Pins without a CFCPinCell are skipped.
			if (overlappingPins != null && overlappingPins.Length > 0 )
			{
				foreach (ICFCPin pin in overlappingPins)
				{
					pinCell = GetCellForItem(pin.Id) as CFCPinCell;
					if (pinCell != null)
					{
						pinCell.PretendsToBeConnected = true;
					}
				}
			}
			ResetOverlappingPinVisitor visitorRev = new ResetOverlappingPinVisitor(this);
			Host.GetReducedImplementationObject(false).Accept(visitorRev);
			
			ICFCPin[] resetPins = visitorRev.ResetPins;
			pinCell = null;
			
			foreach ( ICFCPin pin in resetPins)
			{			
				pinCell = GetCellForItem( pin.Id ) as CFCPinCell;
				if (pinCell != null)
				{
					pinCell.PretendsToBeConnected = false;
				}
			}
		}
		
		/// <summary>
		/// Changes the type of a composer if the user clicks on a text cell.
		/// </summary>
		/// <param name="composerId">id of the composer the user clicked at</param>
		private void HandleComposerTypeChanged(long composerId)
		{
			try
			{
				BeginUpdate(true);
				
				Host.BeginCompoundAction();
				
				ICFCElement composer = Host.ImplementationObject.Find(composerId) as ICFCElement;
				System.Diagnostics.Debug.Assert(composer != null);
				
				// Composer texts hold one text per input pin, followed by the composed type's name
				// at index Inputs.Count.
				string composedTypeName = ((ICFCText) composer.Texts[composer.Inputs.Count]).Text;
				Core.LanguageModel.ISignature[] composedTypeSignatures = Common.FindSignaturesByName(Host.ProjectHandle, Host.ObjectGuid, composedTypeName, true);
				
				if (composedTypeSignatures != null && composedTypeSignatures.Length > 0)
				{
					Core.LanguageModel.ISignature composedTypeSignature = composedTypeSignatures[0];
					
					Core.LanguageModel.IVariable[] composedTypeVariables;
					if (composedTypeSignature is Core.LanguageModel.ISignature2 && Core.SystemInstances.LanguageModelMgr is Core.LanguageModel.ILanguageModelManager4)
					{
						// ConvertAll with an identity lambda only widens the variable array to
						// IVariable[]. This lets both branches feed the same loops.
						composedTypeVariables = Array.ConvertAll(
								Common.LMM4_GetAllVariables((Core.LanguageModel.ISignature2) composedTypeSignature, true),
								variable => variable);
					}
					else
					{
						composedTypeVariables = composedTypeSignature.All;
					}
					// Holds the names of visible variables that still need a pin. Hidden variables
					// never get one.
					LDictionary<string, string> composedTypeVars = new LDictionary<string, string>(CaseInsensitiveEqualityComparer.Singleton);
					foreach (Core.LanguageModel.IVariable variable in composedTypeVariables)
					{
						if (!Common.IsHidden(variable))
						{
							composedTypeVars[variable.OrgName] = variable.OrgName;
						}
					}
						
					// Backwards, so that removing input i doesn't shift pins not yet checked.
					// Matching pins stay and are taken out of the set.
					for (int i = composer.Inputs.Count - 1; i >= 0; i--)
					{
						string pinName = ((ICFCText) composer.Texts[i]).Text;
						if (composedTypeVars.ContainsKey(pinName))
						{
							composedTypeVars.Remove(pinName);
						}
						else
						{
							RemoveInputFromComplexElement(composerId, i, true);
						}
					}
					
					// Counts the hidden variables seen so far, so each visible variable is placed
					// at its index among visible ones. For example, with variables [hidden, a, b],
					// a goes to pin 0 and b to pin 1.
					int hiddenCount = 0;
					
					for (int i = 0; i < composedTypeVariables.Length; i++)
					{
						Core.LanguageModel.IVariable variable = composedTypeVariables[i];
						
						if (Common.IsHidden(variable))
						{
							++hiddenCount;
							continue;
						}
						
						if (composedTypeVars.ContainsKey(variable.OrgName))
						{
							// Composer inputs take their in-out kind from the variable's InOut
							// flag.
							AddInputToComplexElement(composerId, i - hiddenCount, variable.GetFlag(Core.LanguageModel.VarFlag.InOut), true);
							ChangeInputTextOfComplexElement(composerId, i - hiddenCount, variable.OrgName, true, true);
						}
					}
				}
			}
			finally
			{
				Host.EndCompoundAction();
				
				EndUpdate(true);
			}
		}
		
		/// <summary>
		/// Changes the type of a selector if the user clicks on a text cell.
		/// </summary>
		/// <param name="selectorId">id of the selector the user clicked at</param>
		private void HandleSelectorTypeChanged(long selectorId)
		{
			try
			{
				BeginUpdate(true);
				
				Host.BeginCompoundAction();
				
				ICFCElement selector = Host.ImplementationObject.Find(selectorId) as ICFCElement;
				System.Diagnostics.Debug.Assert(selector != null);
				
				// Selector texts start with the selected type's name at index 0, so output pin i
				// reads Texts[i + 1].
				string selectedTypeName = ((ICFCText) selector.Texts[0]).Text;
				Core.LanguageModel.ISignature[] selectedTypeSignatures = Common.FindSignaturesByName(Host.ProjectHandle, Host.ObjectGuid, selectedTypeName, true);
				
				if (selectedTypeSignatures != null && selectedTypeSignatures.Length > 0)
				{
					Core.LanguageModel.ISignature selectedTypeSignature = selectedTypeSignatures[0];
			
					Core.LanguageModel.IVariable[] selectedTypeVariables;
					if (selectedTypeSignature is Core.LanguageModel.ISignature2 && Core.SystemInstances.LanguageModelMgr is Core.LanguageModel.ILanguageModelManager4)
					{
						selectedTypeVariables = Array.ConvertAll(
								Common.LMM4_GetAllVariables((Core.LanguageModel.ISignature2) selectedTypeSignature, true),
								variable => variable);
					}
					else
					{
						selectedTypeVariables = selectedTypeSignature.All;
					}
					LDictionary<string, string> selectedTypeVars = new LDictionary<string, string>(CaseInsensitiveEqualityComparer.Singleton);
					foreach (Core.LanguageModel.IVariable variable in selectedTypeVariables)
					{
						if (!Common.IsHidden(variable))
						{
							selectedTypeVars[variable.OrgName] = variable.OrgName;
						}
					}
					
					// Backwards for the same reason as in the composer. Outputs whose text is not
					// a visible variable of the type are removed.
					for (int i = selector.Outputs.Count - 1; i >= 0; i--)
					{
						string pinName = ((ICFCText) selector.Texts[i + 1]).Text;
						if (selectedTypeVars.ContainsKey(pinName))
						{
							selectedTypeVars.Remove(pinName);
						}
						else
						{
							RemoveOutputFromComplexElement(selectorId, i, true);
						}
					}
					
					int hiddenCount = 0;
					
					// Mirrors the composer placement, using outputs. The hiddenCount offset maps
					// each visible variable to its position among visible ones.
					for (int i = 0; i < selectedTypeVariables.Length; i++)
					{
						Core.LanguageModel.IVariable variable = selectedTypeVariables[i];
						
						if (Common.IsHidden(variable))
						{
							++hiddenCount;
							continue;
						}
						
						if (selectedTypeVars.ContainsKey(variable.OrgName))
						{
							AddOutputToComplexElement(selectorId, i - hiddenCount, true);
							ChangeOutputTextOfComplexElement(selectorId, i - hiddenCount, variable.OrgName, true, true);
						}
					}
				}
			}
			finally
			{
				Host.EndCompoundAction();
				
				EndUpdate(true);
			}
		}
	}
}
