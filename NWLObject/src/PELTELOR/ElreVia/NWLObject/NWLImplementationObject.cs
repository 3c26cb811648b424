/*
 * Keeps an ordered list of networks for a graphical implementation object. It turns them into
 * declaration and implementation source text, structured language-model snippets, searchable and
 * replaceable text, and localizable texts. Most operations call Accept with an NWLItemVisitor that
 * wraps a specialised worker (finder, id setter, collector) and then read that worker's result.
 * Positions from outside are packed values: PositionHelper splits off a short text offset, and
 * NWLElementPosition splits the rest into an item id and an element type, which together pick the
 * item and which of its strings is read or edited. Assigning OwnerObject sets up the id generator
 * and repairs item ids, after which adding, inserting or replacing networks assigns ids and raises
 * Changed. A static handler, registered once per type, puts language models again for queued
 * objects when the primary project finishes loading.
 */
namespace PELTELOR.ElreVia.NWLObject{
    using System;
	using System.Collections.Generic;
	using PELTELOR.ElreVia.Core;
	using PELTELOR.ElreVia.Core.Components;
	using PELTELOR.ElreVia.Core.Objects;
	using PELTELOR.ElreVia.Core.LanguageModel;
	using PELTELOR.ElreVia.Utilities;
	using PELTELOR.ElreVia.ImplementationObject;
	using PELTELOR.ElreVia.LanguageModelUtilities;
	using PELTELOR.ElreVia.Refactoring;
	using PELTELOR.ElreVia.ProjectLocalization;

	/// <summary>
	/// Implementation of the NWL Implementation Object.
	/// </summary>
	///<internal>
	/// The NWL object consists of a list of networks.
	/// </internal>
	[TypeGuid("{25E509DE-33D4-4447-93F8-C9E4EA381C8B}")]
	[StorageVersion("3.3.0.0")]
    public class NWLImplementationObject : GenericObject2, INWLImplementationObject2, INWLImplementationObject, IImplementationObject, IEmbeddedObject, ILanguageModelSnippetProvider, ISignatureAttribute, IFindReplace2, IFindReplace, IConsistent, PELTELOR.ElreVia.Core.LanguageModel.IStructuredLanguageModelSnippetProvider, ISupportRefactoring, IEditorSupportsUpdatePins, ISupportLocalization
	{

		#region Private Members
		/// <summary>
		/// Read from the environment on every access rather than stored.
		/// </summary>
		private static IRefactoringHelper RefactoringHelper
		{
			get
			{
				return APEnvironment.RefactoringService.Helper;
			}
		}

		/// <summary>
		/// Serialized flag telling whether the items already carry ids from the owner's generator.
		/// The OwnerObject setter sets it to true after verifying or reassigning ids. While it is
		/// false, AppendNetwork, InsertNetwork and ReplaceNetwork add networks without giving their
		/// items new ids.
		/// </summary>
		[DefaultSerialization("ValidIds")]
		[StorageVersion("3.3.0.0")]
		[DefaultDuplication(DuplicationMethod.Ignore)]
		private bool _bValidIds;
		/// <summary>
		/// Assigned only in the OwnerObject setter, from the owner's UniqueIdGenerator, and used to
		/// give ids to the items of networks added later.
		/// </summary>
		private IUniqueIdGenerator _idGenerator;
		
		private IObject _ownerObject;

		[DefaultSerialization("NetworkListComment")]
		[StorageVersion("3.3.0.0")]
		[DefaultDuplication(DuplicationMethod.Ignore)]
		private string _stNWLComment = "";

		[DefaultSerialization("DefaultViewMode")]
		[StorageVersion("3.3.0.0")]
		[DefaultDuplication(DuplicationMethod.Ignore)]
		private string _stDefaultViewMode = "Fbd";

		/// <summary>
		/// Networks in display order. The list index is the network index used by GetNetwork, the
		/// insert, replace and remove methods, and the visitor's CurrentNetwork. The list is copied
		/// on duplication, so AfterClone has to point each copied network back at the clone.
		/// </summary>
		[DefaultSerialization("NetworkList")]
		[StorageVersion("3.3.0.0")]
		[StorageSaveAsNonGenericCollection("3.3.0.0-3.5.0.255")]
		[DefaultDuplication(DuplicationMethod.Copy)]
		private LList<INetwork> _networkList = new LList<INetwork>();

		/// <summary>
		/// Holds the last value computed by GetNextBranchCounter; that method recomputes it from
		/// the items each time.
		/// </summary>
		[DefaultSerialization("BranchCounter")]
		[StorageVersion("3.3.0.0")]
		[DefaultDuplication(DuplicationMethod.Ignore)]
		private int _nBranchCounter = 1;

        ///<internal> If this variable is set to true in the call GetDeclarationSnippet the attribute is declared </internal>
		private bool _bInstanceVarAttributeDeclared = false;
		/// <summary>
		/// Set by GetImplementationSnippet when any box tree reports an inconsistency and never
		/// cleared in this class; IsConsistent returns its negation.
		/// </summary>
		private bool _bInconsistent;
        /// <summary>
        /// Queue shared by all instances; OnProjectLoadFinished works through it and clears it once
        /// the primary project has finished loading.
        /// </summary>
        public static LList<ObjectToCheckAfterProjectLoad> ObjectsToCheckAfterLoad = new LList<ObjectToCheckAfterProjectLoad>();
        /// <summary>
        /// Set to true the first time the handler finds queued entries for the primary project;
        /// nothing in this class sets it back to false.
        /// </summary>
        public static bool ProjectLoadAlreadyFinished = false;
		#endregion

		#region Constructor
		///<exclude />
		static NWLImplementationObject()
		{
			// A static constructor runs once per type, so this one handler serves every instance.
			APEnvironment.ObjectMgr.ProjectLoadFinished += new ProjectLoadFinishedEventHandler(OnProjectLoadFinished);
		}

        /// <summary>
        /// Completions for projects other than the primary one return before the Clear at the end,
        /// so queued entries keep waiting for the primary project.
        /// </summary>
        private static void OnProjectLoadFinished(object sender, ProjectLoadFinishedEventArgs e) 
        {
                    if (APEnvironment.Engine.Projects.PrimaryProject == null)
                        return;
                    if (e.ProjectHandle != APEnvironment.Engine.Projects.PrimaryProject.Handle)
                        return;
            
                    if (ObjectsToCheckAfterLoad.Count > 0)
           		    {
            		    // Information, ob Projekt geladen wird.

                        ProjectLoadAlreadyFinished = true;
            		    // Filled by FindSignature; when it stays null, the context for Guid.Empty
            		    // is used instead.
            		    IPreCompileContext linkedContext;
            		    foreach (ObjectToCheckAfterProjectLoad ocatpl in ObjectsToCheckAfterLoad)
            		    {
            			    // Die Signatur, die erstellt.wurde finden.
            			    ISignature signature = APEnvironment.LanguageModelMgr.FindSignature(ocatpl.ObjectGuidSignature, out linkedContext);
            			    if (linkedContext == null)
            			    {
            				    linkedContext = APEnvironment.LanguageModelMgr.GetPrecompileContext(Guid.Empty);
            			    }
            			    if (linkedContext != null && signature != null)
            			    {
            				    IVariable[] inputs = signature.AllInputs;
            				    IVariable[] outputs = signature.Outputs;
            				    // Only signatures whose first input is EN or whose first output is
            				    // ENO make the queued object's language model be put again. The
            				    // comparison ignores case and surrounding spaces, so an input
            				    // named " en " matches.
            				    if ((inputs.Length != 0 && inputs[0].OrgName.ToUpperInvariant().Trim() == "EN") ||
            					    (outputs.Length != 0 && outputs[0].OrgName.ToUpperInvariant().Trim() == "ENO"))
            				    {
		                           // The object is read from the primary project by its queued
		                           // guid, and only language-model providers are put again.
		                           IMetaObject mo = APEnvironment.ObjectMgr.GetObjectToRead(APEnvironment.Engine.Projects.PrimaryProject.Handle, ocatpl.ObjectGuidToLoad);
	                                if (mo.Object is ILanguageModelProvider)
	        			                APEnvironment.LanguageModelMgr.PutLanguageModel((ILanguageModelProvider)mo.Object, false);
            				    }
            			    }
            		    }
        		    }
                    // The queue is cleared even when no entry matched, so each entry is handled
                    // once per primary-project load.
                    ObjectsToCheckAfterLoad.Clear();
        }


		#endregion

		#region Overrides
		///<exclude/>
		///<summary>
		/// Overrides <see cref="IObject.AfterClone"/>.
		/// </summary>
		public override void AfterClone()
		{
			// After base cloning, the copied networks still refer to the source object, so each
			// one is pointed at this clone.
			base.AfterClone();
			foreach (INetwork inw in _networkList)
				SetImplObjOfNetwork(inw, this);
		}

		///<exclude/>
		///<summary>
		/// Overrides <see cref="IObject.AfterDeserialize"/>.
		/// </summary>
		public override void AfterDeserialize()
		{
			// Networks restored from storage have no back-reference yet, so it is set here.
			base.AfterDeserialize();
			foreach (INetwork inw in _networkList)
				SetImplObjOfNetwork(inw, this);
		}

		/// <summary>
		/// Sets or clears a network's back-reference to its implementation object; null entries and
		/// networks that don't implement INetwork3 are skipped without error.
		/// </summary>
		private static void SetImplObjOfNetwork(INetwork network, INWLImplementationObject implObj)
		{
			if (network == null)
			{
				return;
			}

			if (network is INetwork3)
			{
				((INetwork3)network).ImplObj = implObj;
			}
		}

		///<exclude/>
		///<summary>
		/// Implements <see cref="IEmbeddedObject.GetPositionText"/>.
		/// </summary>
		public string GetPositionText(long nPosition)
		{
			// Returns "Network n / element text" for a packed position, null for a negative
			// position, and "Unknown Position" when no item has the position's id.
			string st = string.Empty;
			if (nPosition < 0)
				return null;
			long	nCombined;
			short	nOffset;
			// Removes the text offset first; the remaining combined value holds the item id and
			// the element type.
			Utilities.PositionHelper.SplitPosition(nPosition, out nCombined, out nOffset);
			long nLongPosition, nType;
			NWLElementPosition.Split(nCombined, out nLongPosition, out nType);

			// The collector looks for the item with this id and also gathers the ST snippets it
			// passes, which are used below to number execute boxes.
			NWLSTSnippetCollector snippetCollector = new NWLSTSnippetCollector(nLongPosition);
			NWLItemVisitor v = new NWLItemVisitor(snippetCollector);
			this.Accept(v);
			if (snippetCollector.Item != null)
			{
				// CurrentNetwork is zero-based, so index 2 is shown as "Network 3".
				string stNetwork = (v.CurrentNetwork + 1).ToString("Network #####");
				string stElement = string.Empty;
				if(snippetCollector.Item is IOperand)
				{
					IOperand operand = (IOperand)snippetCollector.Item;
					// An operand whose expression is the placeholder "???" is shown as RETURN or
					// JUMP when that flag is set, otherwise with the placeholder itself.
					if (operand.OperandExpr != "???")
						stElement = Strings.NWLOperand + " '" + ((IOperand)snippetCollector.Item).OperandExpr + "'";
					else if (operand.Flags.Return)
						stElement = Strings.NWLOperand + " 'RETURN'";
					else if (operand.Flags.Jump)
						stElement = Strings.NWLOperand + " 'JUMP'";
					else
						stElement = Strings.NWLOperand + " '" + ((IOperand)snippetCollector.Item).OperandExpr + "'";
				}
				else if (snippetCollector.Item is IBoxTreeOperand)
					stElement = Strings.NWLOperand + " '" + ((IBoxTreeOperand)snippetCollector.Item).Operand.OperandExpr + "'";
				else if (snippetCollector.Item is IBoxTreeBox)
				{
					// The box label depends on tests made in this order: instance call
					// (instance:type), operator-like call with a known operator, function,
					// program, action, method, a box with its own ST snippet (numbered), and
					// finally a plain box.
					if (((BoxTreeBox)snippetCollector.Item).CallType == Operator.InstanceCall)
					{
						string operandValue = string.Empty;
						if(((BoxTreeBox)snippetCollector.Item).Instance != null)
							operandValue = ((BoxTreeBox)snippetCollector.Item).Instance.OperandExpr;
						stElement = Strings.NWLFunctionBlock + " '" + operandValue + ":" + ((BoxTreeBox)snippetCollector.Item).BoxType + "'";
					}
					else if (Common.OperatorLikeCall((snippetCollector.Item as IBoxTreeBox)) && Common.GetOperator((snippetCollector.Item as IBoxTreeBox)) != null)
						stElement = Strings.NWLOperator + " '" + ((BoxTreeBox)snippetCollector.Item).BoxType + "'";
					else if (((BoxTreeBox)snippetCollector.Item).CallType == Operator.FunctionCall)
						stElement = Strings.NWLFunction + " '" + ((BoxTreeBox)snippetCollector.Item).BoxType + "'";
                    else if (((BoxTreeBox)snippetCollector.Item).CallType == Operator.Call)
                        stElement = Strings.NWLProgram + " '" + ((BoxTreeBox)snippetCollector.Item).BoxType + "'";
					else if (((BoxTreeBox)snippetCollector.Item).CallType == Operator.ActionCall)
						stElement = Strings.NWLAction + " '" + ((BoxTreeBox)snippetCollector.Item).BoxType + "'";
					else if (((BoxTreeBox)snippetCollector.Item).CallType == Operator.MethodCall)
						stElement = Strings.NWLMethod + " '" + ((BoxTreeBox)snippetCollector.Item).BoxType + "'";
                    else if (snippetCollector.Item is IBoxTreeBox8 && (snippetCollector.Item as IBoxTreeBox8).ProvidesSTSnippet)
                    {
                         // IndexOf gives -1 when the snippet is not found, so adding 1 yields a
                         // 1-based number, or 0 for an unknown snippet.
                         int index1 = snippetCollector.STSnippets.IndexOf(((IBoxTreeBox7)snippetCollector.Item).STSnippet) + 1;
                        stElement = Strings.NWLBox + " '" + ((BoxTreeBox)snippetCollector.Item).BoxType + String.Format(" ({0})'", index1);
                    }
					else
						stElement = Strings.NWLBox + " '" + ((BoxTreeBox)snippetCollector.Item).BoxType + "'";

					// For this one element type value, the text is prefixed with the EN/ENO
					// assignment label.
					if (nType == 211106232532992L)
                        stElement = string.Format("{0} {1}", Strings.NWLEnEnoAssignment, stElement);
				}
				else if (snippetCollector.Item is IBoxTreeAssign)
				{
					string stOperand = string.Empty;
					// An assignment shows its first output's expression when there is one,
					// otherwise only the assignment label.
					if (((BoxTreeAssign)snippetCollector.Item).Outputs.List.Length != 0)
						if (((BoxTreeAssign)snippetCollector.Item).Outputs.List[0] != null)
							stOperand = " '" + ((BoxTreeAssign)snippetCollector.Item).Outputs.List[0].OperandExpr + "'";
					stElement = Strings.NWLAssignment + stOperand;
				}
				else if (snippetCollector.Item is IBoxTreeDemux)
					stElement = Strings.NWLBranch;
				else if (snippetCollector.Item is IILStatement)
					stElement = Strings.NWLStatement + " '" + ((ILStatement)snippetCollector.Item).Operator + " " + ((ILStatement)snippetCollector.Item).PreFix +
						((ILStatement)snippetCollector.Item).Operand.OperandExpr + ((ILStatement)snippetCollector.Item).PostFix + "'";
				else if (snippetCollector.Item is ISTSnippet)
				{
					// Uses the same 1-based numbering as boxes, and the snippet's own
					// GetPositionText gives the text inside the quotes.
					int index = snippetCollector.STSnippets.IndexOf(snippetCollector.Item as ISTSnippet) + 1;
					stElement = string.Format("Execute ({0}) '", index) +
						((ISTSnippet)snippetCollector.Item).Snippet.GetPositionText(nLongPosition) + "'";
				}
				// For example, an operand x in the third network gives "Network 3 / " followed by
				// the operand label and 'x'.
				st = stNetwork + " / " + stElement;
			}

			// st is still empty when no item matched the position.
			if(!string.IsNullOrEmpty(st))
				return st;
			return "Unknown Position";
		}
		
		///<exclude />
		///<summary>
		/// Implements <see cref="IObject.OwnerObject"/>.
		/// </summary>
		public IObject OwnerObject
		{
			get
			{
				return _ownerObject;
			}
			set
			{
				// Assigning an owner runs the id steps in this order: verify the ids, take the
				// owner's generator, then either set new ids on all items (when ids are invalid or
				// corrupted) or seed the generator with the existing ids, then repair boxes and
				// instance operands. Assigning null only clears the field. The owner must
				// implement IObject2, or the cast throws InvalidCastException.
				_ownerObject = value;
				if (_ownerObject != null)
				{
					NWLItemIdVerifier verifier = new NWLItemIdVerifier();
					this.Accept(new NWLItemVisitor(verifier));
					if (verifier.Corrupted) 
						_bValidIds = false;
                    _idGenerator = ((IObject2)_ownerObject).UniqueIdGenerator;
					if (!_bValidIds)
						this.Accept(new NWLItemVisitor(new NWLItemIdSetter(_idGenerator)));
					else
						this.Accept(new NWLItemVisitor(new NWLItemIdGeneratorInitalizer(_idGenerator)));
					this.Accept(new NWLItemVisitor(new NWLItemBoxRepair()));
					this.Accept(new NWLInstanceOperandVisitor());
					// From here on, networks added through AppendNetwork, InsertNetwork or
					// ReplaceNetwork get ids from _idGenerator.
					_bValidIds = true;
				}
			}
		}

		#endregion



		private string GetContentString(string st, ref short nOffset, ref int nLength, bool bWord)
		{
			// Picks part of st and reports the chosen range back through nOffset and nLength. With
			// length 0 and bWord set, it returns the word around nOffset, or null if the offset is
			// past the end. With length 0 and bWord clear, it returns the whole string at offset
			// 0. Otherwise it returns the requested length, cut to fit: for "ABC" at offset 1 with
			// length 5, nLength becomes 2 and "BC" is returned.
			if (nLength==0)
			{
				if (bWord)
				{
					if (nOffset<st.Length)
					{
						int nStart = Utilities.TextUtilities.FindWordStart(st, nOffset, null);
						int nEnd = Utilities.TextUtilities.FindWordEnd(st, nOffset, null);
						nOffset = (short)nStart;
						nLength = nEnd-nStart;
						return st.Substring(nOffset, nLength); 
					}
					else
						return null;
				}
				else
				{
					nOffset = 0;
					nLength = st.Length;
					return st;
				}
			}
			
			nLength = Math.Min(nLength, st.Length - nOffset);
			return  st.Substring(nOffset, nLength);
		}


		///<exclude />
		///<summary>
		/// Returns the string content for references in the Global Variable List
		/// </summary>
		/// <param name="nPosition">Position of the content node</param>
		/// <param name="nLength">Length of the node</param>
		/// <param name="bWord">Determines whether the word is get or not</param>
		/// <returns>An object with a string </returns>
		///
		public string GetContentString(ref long nPosition, ref int nLength, bool bWord)
		{
			// Finds the item at nPosition and returns the requested part of the string that the
			// element type selects, writing back the adjusted packed position and length. When
			// nothing matches, it returns an empty string with length 0.
			long	nCombined;
			short	nOffset;
			Utilities.PositionHelper.SplitPosition(nPosition, out nCombined, out nOffset);
			long nLongPosition=0, nType=0;
			NWLElementPosition.Split(
				nCombined, 
				out nLongPosition, 
				out nType);
			INetwork nwForPosition = null;
			NWLItemFinder snippetCollector = new NWLItemFinder(nLongPosition);
			NWLItemVisitor v = new NWLItemVisitor(snippetCollector);
			this.Accept(v);
			if (snippetCollector.Item != null)
			{
				// CurrentNetwork is the index of the network the visitor was in when it found the
				// item.
				System.Diagnostics.Debug.Assert(v.CurrentNetwork < _networkList.Count);
				nwForPosition = _networkList[v.CurrentNetwork];
				IOperand operand = snippetCollector.Item as IOperand;
				if(nwForPosition != null)
				{
					INetworkWithIL nwil = nwForPosition as INetworkWithIL;
					ISTSnippet explicitTextFlowBox = snippetCollector.Item as ISTSnippet;
					// In networks shown as IL, a statement gives its operator plus prefix, and an
					// operand gives its expression plus the postfix of the IL line whose operand
					// has this id.
					if(nwil != null && nwil.ILActive)
					{
						IILStatement ilStatement = snippetCollector.Item as IILStatement;
						if(ilStatement != null)
						{
							string stOper = GetContentString(
								ilStatement.Operator + ilStatement.PreFix, 
								ref nOffset, ref nLength, bWord);
							nPosition = Utilities.PositionHelper.CombinePosition(
								nCombined, nOffset);
							return stOper;
						}
						else if(operand != null)
						{
							for(int i=0; i<nwil.ILLineCount; i++)
							{
								IILStatement ilStatement2 = nwil.GetILLine(i);
								if(ilStatement2.Operand.Id == nLongPosition)
								{
									string stOper2 = GetContentString(
										operand.OperandExpr + ilStatement2.PostFix,
										ref nOffset, ref nLength, bWord);
									nPosition = Utilities.PositionHelper.CombinePosition(
										nCombined, nOffset);
									return stOper2;
								}
							}
							
						}
					}
					else
					{
						// In graphical networks, an operand gives its expression unless the
						// element type is one of the three excluded values; the comment type gives
						// the operand's comment instead.
						if(operand != null && nType != 123145302310912L && nType != 140737488355328L
							&& nType != 158329674399744L && operand.OperandExpr != null)
						{
							string stOper = GetContentString(
								operand.OperandExpr, 
								ref nOffset, ref nLength, bWord);
							nPosition = Utilities.PositionHelper.CombinePosition(
								nCombined, nOffset);
							return stOper;
						}
						else if(operand != null && nType == 123145302310912L)
						{
							string stOper = GetContentString(
								operand.Comment,
								ref nOffset, ref nLength, bWord);
							nPosition = Utilities.PositionHelper.CombinePosition(
								nCombined, nOffset);
							return stOper;
						}
						else if(explicitTextFlowBox != null)
						{
							// For snippets, nPosition is split again: its id part names a line in
							// the snippet's text document and its offset is a column in that line.
							long positionInLine;
							short offsetInLine;
							Utilities.PositionHelper.SplitPosition(nPosition, out positionInLine, out offsetInLine);
							System.Diagnostics.Debug.Assert(explicitTextFlowBox.Snippet.TextDocument != null);
							int lineIndex = explicitTextFlowBox.Snippet.TextDocument.FindLineById(positionInLine);
							if(lineIndex < 0) 
								return null;
							try
							{
								if(nLength == 0)
								{
									if (bWord)
									{
										string line = explicitTextFlowBox.Snippet.TextDocument.GetLineText(lineIndex);
										if (String.IsNullOrEmpty(line) || offsetInLine >= line.Length)
											return null;
										
										int wordStart = Utilities.TextUtilities.FindWordStart(line, offsetInLine);
										int wordEnd = Utilities.TextUtilities.FindWordEnd(line, offsetInLine + 1);

										nPosition = Utilities.PositionHelper.CombinePosition(positionInLine, (short)wordStart);
										nLength = wordEnd - wordStart;
										string stValue = line.Substring(wordStart, nLength);
										return stValue;
									}
									else
									{
										nPosition = Utilities.PositionHelper.CombinePosition(positionInLine, 0);
										nLength = explicitTextFlowBox.Snippet.TextDocument.GetLineLength(lineIndex);
										string stValue = explicitTextFlowBox.Snippet.TextDocument.GetLineText(lineIndex);
										return stValue;
									}
								}
								else
								{
									// A negative nLength selects text ending at the offset; for
									// example, offset 10 with length -4 reads 4 characters
									// starting at column 6.
									if(nLength > 0)
									{
										string stValue = explicitTextFlowBox.Snippet.TextDocument.GetText(
											explicitTextFlowBox.Snippet.TextDocument.GetLineStartOffset(lineIndex) + offsetInLine, nLength);
										return stValue;
									}
									else
									{
										string stValue = explicitTextFlowBox.Snippet.TextDocument.GetText(
											explicitTextFlowBox.Snippet.TextDocument.GetLineStartOffset(lineIndex) + offsetInLine + nLength, -nLength);
										return stValue;
									}
								}
							}
							catch
							{
								// Any exception while reading the document, such as a range
								// outside the text, gives null.
								return null;
							}
						}
						else
						{
							IBoxTreeBox box = snippetCollector.Item as IBoxTreeBox;
							if(box != null)
							{
								string stOper = GetContentString(
									box.BoxType,
									ref nOffset, ref nLength, bWord);
								nPosition = Utilities.PositionHelper.CombinePosition(
									nCombined, nOffset);
								return stOper;
							}
							else
							{
								INetwork network = snippetCollector.Item as INetwork;
								if(network != null)
								{
									// Network items map three element types to title, comment and
									// label; any other type falls through to the empty result at
									// the end.
									if(nType == 17592186044416L)
									{
										string stOper = GetContentString(
											network.Title,
											ref nOffset, ref nLength, bWord);
										nPosition = Utilities.PositionHelper.CombinePosition(
											nCombined, nOffset);
										return stOper;
									}
									else if(nType == 123145302310912L)
									{
										string stOper = GetContentString(
											network.Comment,
											ref nOffset, ref nLength, bWord);
										nPosition = Utilities.PositionHelper.CombinePosition(
											nCombined, nOffset);
										return stOper;
									}
									else if(nType == 35184372088832L)
									{
										string stOper = GetContentString(
											network.Label,
											ref nOffset, ref nLength, bWord);
										nPosition = Utilities.PositionHelper.CombinePosition(
											nCombined, nOffset);
										return stOper;
									}
								}
								else
								{
									IBoxTreeOperand gate = snippetCollector.Item as IBoxTreeOperand;
									if(gate != null)
									{
										string stOut = GetContentString(
											gate.Operand.OperandExpr, 
											ref nOffset, ref nLength, bWord);
										nPosition = Utilities.PositionHelper.CombinePosition(
											nCombined, nOffset);
										return stOut;
									}
								}
							}
						}
					}
				}
			}
			// Fallback for an unmatched position: offset and length are reset and the item part of
			// the position is kept.
			nLength = 0;
			nOffset = 0;
			nPosition = Utilities.PositionHelper.CombinePosition(nCombined, nOffset);
			return "";
		}

		

		///<exclude/>
		///<summary>
		/// Implements <see cref="INWLSnippetProvider.GetDeclarationSnippet"/>.
		/// </summary>
		public string GetDeclarationSnippet()
		{
			// Builds one VAR ... END_VAR block of hidden __LAZY implicit variables from the
			// networks that are not commented out. These come from text split points, from the
			// implicit variables of box trees, and for IL networks from their implicit variables.
			// bIsFirst stays true while the VAR header has not been written.
			LStringBuilder declSnippet = new LStringBuilder();
			LList<string> declaredVarExprs = new LList<string>();
			bool bIsFirst = true;
			// When the owner is an action, each split-point variable gets an 'action' attribute
			// and the suffix "_" plus the action name.
			string stActionName = ActionName;

			for (int j = 0; j < _networkList.Count; ++j)
			{
				INetwork nw = _networkList[j];
				if (nw.OutCommented)
					continue;

				INetworkWithIL nwil = nw as INetworkWithIL;
				if (nwil != null)
				{
					if (!nwil.ILActive)
					{
						for (int i = 0; i < nw.NetworkItemCount; ++i)
						{
							// DeclSnippet für Text Split Points zusammenstellen
							IOperand textSplitPoint = nw.GetSplitPoint(i);
							if (textSplitPoint != null)
							{
								bool bExprFound = false;
								// Duplicates are compared on the unsuffixed expression, ignoring
								// case, so "Tmp" and "TMP" are declared once.
								for (int k = 0; k < declaredVarExprs.Count; ++k)
								{
									if (declaredVarExprs[k].ToUpperInvariant() == textSplitPoint.OperandExpr.ToUpperInvariant())
									{
										bExprFound = true;
										break;
									}
								}
								if (!bExprFound)
								{
									if (bIsFirst)
									{
										declSnippet.Append("VAR\r\n\t{implicit on}\r\n");
									}
									if (stActionName != null)
									{
										declSnippet.AppendFormat("\t{{attribute 'action' := '{0}'}}\r\n", stActionName);
									}
									declSnippet.Append("\t{attribute 'hide'} ");
									declSnippet.Append(textSplitPoint.OperandExpr);
									if (stActionName != null)
									{
										declSnippet.Append("_");
										declSnippet.Append(stActionName);
									}
									declSnippet.Append(": __LAZY;\r\n");
									declaredVarExprs.Add(textSplitPoint.OperandExpr);
									bIsFirst = false;
								}
							}

							// DeclSnippet für IndexedEn-/EnoIppins zusammenstellen
							IBoxTree box = nw.GetTree(i);
							if (box != null)
							{
								NWLImplicitVariablesGenerator impVariables = new NWLImplicitVariablesGenerator(box, this);
								// The provider appends straight into declSnippet and can clear
								// bIsFirst through ref, which keeps the header to one emission.
								NWLLanguageImplicitDeclarationProvider p = new NWLLanguageImplicitDeclarationProvider(declSnippet, box, OwnerObject, ref bIsFirst);
								if (p.AttributeInstanceVarDeclared)
								{
									_bInstanceVarAttributeDeclared = true;
								}
								
								if (APEnvironment.CompilerVersionMgr.CompilerVersionGreaterEq(3, 3, 2, 0))
								{
									foreach (ImplicitVariable v in impVariables.Vars.List)
									{
										if (bIsFirst && APEnvironment.CompilerVersionMgr.CompilerVersionGreaterEq(3, 4, 1, 0))
										{
											declSnippet.Append("VAR\r\n\t{implicit on}\r\n");
											bIsFirst = false;
										}
										declSnippet.Append("\t{attribute 'hide'} ");
										declSnippet.Append(v.Name);
										declSnippet.Append(": __LAZY;\r\n");
									}
								}
							}
						} // end for i
					}
					else // NW with IL
					{
						// IL networks add implicit variables only from compiler 3.4.1.0.
						if (APEnvironment.CompilerVersionMgr.CompilerVersionGreaterEq(3, 4, 1, 0))
						{
							NWLImplicitVariablesGenerator impVariables = new NWLImplicitVariablesGenerator(nwil, this);
							if (bIsFirst)
							{
								declSnippet.Append("VAR\r\n\t{implicit on}\r\n");
								bIsFirst = false;
							}
							foreach (ImplicitVariable v in impVariables.Vars.List)
							{
								declSnippet.Append("\t{attribute 'hide'} ");
								declSnippet.Append(v.Name);
								declSnippet.Append(": __LAZY;\r\n");
							}
						}
					}
				}
			} // end for j

			// Content was appended without a header, so the header is inserted at the front.
			if (bIsFirst && declSnippet.Length > 0)
			{
				declSnippet.Insert(0, "VAR\r\n\t{implicit on}\r\n");
				bIsFirst = false;
			}
			if (!bIsFirst)
			{
				declSnippet.Append("\t{implicit off}\r\n");
				declSnippet.Append("END_VAR");
			}

			// Returns null rather than an empty string when there is nothing to declare.
			if (declSnippet.Length == 0)
				return null;

			return declSnippet.ToString();
		}

		///<exclude/>
		///<summary>
		/// Implements <see cref="INWLSnippetProvider.GetImplementationSnippet"/>.
		/// </summary>
		public string GetImplementationSnippet()
		{
			LStringBuilder sourceSnippet = new LStringBuilder();
			bool bInconsistencyNWLErrorPlaced = true;
			for (int j = 0; j < _networkList.Count; ++j)
			{
				INetwork nw = _networkList[j];
				if (nw.OutCommented) // gefilterte Netzwerke
					continue;
				
				LStringBuilder networkSource = new LStringBuilder();

				// Label-Anweisung in Netzwerk-Quelle einbauen
				if (nw.Label != null && nw.Label != "")
				{
					// damit Label mit Extrasyntax (Kriterium, Interrupt, etc) auch von IEC-Compiler akzeptiert wird
					IScanner scanner = APEnvironment.LanguageModelMgr.CreateScanner(nw.Label, false, false, false, false);
					sourceSnippet.Append(nw.Label);
					IToken t;
					// ":" is appended only when the label starts with an identifier that is not
					// followed by a colon. Any other label is emitted as written, followed by a line break.
					if (scanner.GetNext(out t) == TokenType.Identifier &&
						scanner.GetNext(out t) != TokenType.Colon)
					{
						sourceSnippet.Append(":");
					}
					
					sourceSnippet.Append("\r\n");
				}

				INetworkWithIL nwil = nw as INetworkWithIL;
				if (nwil != null && !nwil.ILActive)
				{
					// Schnipsel für Zeilen in Netzwerk-Quelle einbauen
					int p = nw.NetworkItemCount;
					for (int nodeIndex = 0; nodeIndex < p; ++nodeIndex)
					{
						IBoxTree box = nw.GetTree(nodeIndex);
						if (box == null)
							continue;
						// Each tree's source is appended to networkSource, and p1.Inconsistent is
						// OR-ed into the object-wide flag.
						NWLLanguageSnippetProvider p1 = new NWLLanguageSnippetProvider(networkSource, box, null, -1, this, false, true, true, true, false, false);
						
						_bInconsistent |= p1.Inconsistent;
						if (_bInconsistent && bInconsistencyNWLErrorPlaced)
						{
							bInconsistencyNWLErrorPlaced = false;
							// The error goes into sourceSnippet ahead of this network's code and
							// is tagged with the network id.
							sourceSnippet.Append(@"{p " + nw.Id + "}");
							sourceSnippet.Append("{ error '" + String.Format(Strings.NWLErrInconsistencyDetected, Strings.RepairCommand_Name) + "'};\r\n");
						}
					}
				}
				else
				{
                    (nwil as Network).GetImplementationSnippetFromIL(networkSource, true, true);
				}
				if (!APEnvironment.CompilerVersionMgr.CompilerVersionGreaterEq(3, 4, 0, 0))
				{
					bool bContainsCode = Common.ContainsCode(networkSource.ToString());
					if (bContainsCode)
					{
						sourceSnippet.Append(@"{bpdef ");
						sourceSnippet.Append(nw.Id);
						sourceSnippet.Append("}");
					}
					else
					{
						sourceSnippet.Append("{nobp}");
					}
					sourceSnippet.Append(@"{p ");
					sourceSnippet.Append(nw.Id);
					sourceSnippet.Append("}");
					
					sourceSnippet.Append(networkSource);
					if (!bContainsCode)
						sourceSnippet.Append("{bp}");
				}
				else
				{
					sourceSnippet.Append("{nobp}");
					sourceSnippet.Append(@"{p ");
					sourceSnippet.Append(nw.Id);
					sourceSnippet.Append("}");
					sourceSnippet.Append("{bp}");
					sourceSnippet.Append(networkSource);
				}
			}
			// The semantics-change prompt appears at most once, because
			// ShowCriticalSemanticsChangeMessage sets AlreadySeen.
			if (NWLSystemInterface.CriticalWarning && !NWLSystemInterface.AlreadySeen && !NWLSystemInterface.CompilerVersionChangeover)
			{
				ShowCriticalSemanticsChangeMessage();
			}
			return sourceSnippet.ToString();
		}


		///<exclude />
		///<summary>
		/// Implements <see cref="INWLImplementationObject.NWLComment"/>.
		/// </summary>
		public string NWLComment
		{
			get { return _stNWLComment; }
			set { _stNWLComment = value; }
		}


		///<exclude />
		///<summary>
		/// Implements <see cref="INWLImplementationObject.DefaultViewMode"/>.
		/// </summary>
		public string DefaultViewMode
		{
			get { return _stDefaultViewMode; }
			set { _stDefaultViewMode = value; }
		}
		

		#region Network Operations

		///<exclude />
		///<summary>
		/// Implements <see cref="INWLImplementationObject.NetworkList"/>.
		/// </summary>
		public INetwork[] NetworkList
		{
			get
			{
				return _networkList.ToArray();
			}
		}
		

		///<exclude />
		///<summary>
		/// Implements <see cref="INWLImplementationObject.GetNetwork"/>.
		/// </summary>
		public INetwork GetNetwork(int i)
		{
			// An index out of range gives null instead of throwing.
			if (i >= _networkList.Count || i < 0)
				return null;
			return _networkList[i];
		}


		///<exclude />
		///<summary>
		/// Implements <see cref="INWLImplementationObject.AppendNetwork"/>.
		/// </summary>
		public void AppendNetwork(INetwork inw)
		{
			// When ids are valid, the incoming network's items get ids from the generator and its
			// branch variables are renumbered before it is added. The network must implement
			// INetwork4 for the cast.
			if (_bValidIds)
			{ 
				((INetwork4)inw).Accept(new NWLItemVisitor(new NWLItemIdAdder(_idGenerator)));
				UpdateBranchVarIds(inw);
			}

			_networkList.Add(inw);
			SetImplObjOfNetwork(inw, this);
			// The event reports the new last index.
			OnChanged(new NetworkEventArgs2(null, inw.Id, _networkList.Count - 1, NetworkOperation.Append));
		}


		///<exclude />
		///<summary>
		/// Implements <see cref="INWLImplementationObject.InsertNetwork"/>.
		/// </summary>
		public void InsertNetwork(int i, INetwork inw)
		{
			if (_bValidIds)
			{ 
				((INetwork4)inw).Accept(new NWLItemVisitor(new NWLItemIdAdder(_idGenerator)));
				UpdateBranchVarIds(inw);
			}

			_networkList.Insert(i, inw);
			SetImplObjOfNetwork(inw, this);
			// An insert is reported as NetworkOperation.Append, carrying the insertion index.
			OnChanged(new NetworkEventArgs2(null, inw.Id, i, NetworkOperation.Append));
		}


		///<exclude />
		///<summary>
		/// Implements <see cref="INWLImplementationObject.ReplaceNetwork"/>.
		/// </summary>
		public void ReplaceNetwork(int i, INetwork inw)
		{
			if (_bValidIds)
			{ 
				((INetwork4)inw).Accept(new NWLItemVisitor(new NWLItemIdAdder(_idGenerator)));
				UpdateBranchVarIds(inw);
			}

			// Replacing a network with itself keeps the back-references, but ids are still
			// assigned (when valid) and Replace is still raised.
			if (inw != GetNetwork(i))
			{
				SetImplObjOfNetwork(_networkList[i], null);
				_networkList[i] = inw;
				SetImplObjOfNetwork(inw, this);
			}
			OnChanged(new NetworkEventArgs2(null, inw.Id, i, NetworkOperation.Replace));
		}


		///<exclude />
		///<summary>
		/// Implements <see cref="INWLImplementationObject.RemoveNetwork"/>.
		/// </summary>
		public void RemoveNetwork(int i)
		{
			// i must be a valid index; the old network loses its back-reference before it is
			// removed.
			long id = _networkList[i].Id;
			SetImplObjOfNetwork(_networkList[i], null);
			_networkList.RemoveAt(i);
			OnChanged(new NetworkEventArgs2(null, id, i, NetworkOperation.Remove));
		}


		/// <summary>
		/// Implements <see cref="INWLImplementationObject.GetNextBranchCounter"/>.
		/// </summary>
		public int GetNextBranchCounter()
		{
			// Recomputed from all items on every call, so the value reflects only the networks
			// currently in the list.
			NWLItemNextBranchFinder nextBranchCounterFinder = new NWLItemNextBranchFinder();
			Accept(new NWLItemVisitor(nextBranchCounterFinder));
			_nBranchCounter = nextBranchCounterFinder.NextBranchCounter;
			return nextBranchCounterFinder.NextBranchCounter;
		}


        ///<exclude />
        ///<summary>
        /// Implements <see cref="INWLImplementationObject.Changed"/>.
        /// </summary>
        public event NetworkEventHandler Changed;


		///<internal />
		///<summary>
		/// Raises the <see cref="Changed"/> event.
		/// </summary>
		/// <param name="e">Arguments to be passed.</param>
		internal virtual void OnChanged(NetworkEventArgs2 e)
		{
			// Raised synchronously, with this object as sender.
			if (Changed != null)
				Changed(this, e);
		}


		/// <summary>
		/// Returns the index of a network in the object.
		/// </summary>
		/// <param name="inw">The network.</param>
		/// <returns>The network index of the network or -1 if the network is not in the object anymore.</returns>
		public int IndexOf(INetwork inw)
        {
            return _networkList.IndexOf(inw);
        }
		
		private void UpdateBranchVarIds(INetwork inw)
		{
			// Renumbers the branch variables of a network that is about to be added. The finder
			// groups demux item ids by their current branch number, and each group then gets the
			// next consecutive counter, starting from GetNextBranchCounter of the existing list.
			// For example, with two groups and a next counter of 5, one group's demuxes get 5 and
			// the other's get 6. IL-active networks add no groups.
			LDictionary<int, LList<long>> branchDemuxLists = new LDictionary<int, LList<long>>();
			INetworkWithIL inwil = inw as INetworkWithIL;
			if (inwil == null || !inwil.ILActive)
			{
				for (int i=0; i < inw.NetworkItemCount; i++)
				{
					IBoxTree box = inw.GetTree(i);
					if (box != null)
                        box.Visit(new NWLBranchReferenceFinder(branchDemuxLists));
				}
			}
			int nextBranchCounter = GetNextBranchCounter();
			foreach (KeyValuePair<int, LList<long>> lists in branchDemuxLists)
			{
				foreach (long vid in lists.Value)
				{
                    ((IBoxTreeDemux)(inw.GetItemById(vid))).VarId = nextBranchCounter;
				} // end foreach vid
				++nextBranchCounter;
			} // end foreach lists
		}

		#endregion

        #region INWLImplementationObject2 Member
        /// <exclude/>
        /// <summary>
        /// The name of the action to which the implementation object belongs, or null.
        /// </summary>
        /// <value>The name of the action to which the implementation object belongs to.</value>
        internal string ActionName
        {
            get
            {
                // Only an owner that implements IActionObject gives a name, which is its meta
                // object's name.
                if ((_ownerObject != null) && (typeof(PELTELOR.ElreVia.ActionObject.IActionObject).IsAssignableFrom(_ownerObject.GetType())))
                {
                    return _ownerObject.MetaObject.Name;
                }
                else
                    return null;
            }
        }
        /// <exclude/>
        /// <summary>
        /// Implements <see cref="INWLImplementationObject2.SignatureAttributes"/>
        /// </summary>
        /// <value>The attributes needed for the owner's implicit declarations</value>
        public string SignatureAttributes
        {
            get
            {
                string s = string.Empty;

                // Set by either declaration-snippet method when its provider declared the
                // instance-var attribute; it is never reset, so the attribute stays once added.
                if (_bInstanceVarAttributeDeclared)
                {
                    s += "{attribute 'instancevar'}";   
                }
                return s;
            }
        }

        /// <exclude/>
        /// <summary>
        /// Implements <see cref="INWLImplementationObject2.IsConsistent"/>
        /// </summary>
        public bool IsConsistent
        {
            get { return !_bInconsistent; }
        }

        #endregion

        #region Visitor

        /// <summary>
        /// Starting point for every visitor pass; the visitor drives the traversal from this
        /// object.
        /// </summary>
        public void Accept(INWLItemVisitor visitor)
        {
            visitor.Visit(this);
        }

        #endregion

        #region IStructuredLanguageModelSnippetProvider Member

        /// <summary>
        /// Returns a structured source snippet for the declaration part.
        /// </summary>
        /// <param name="builder">The language model builder to create all references.</param>
        /// <param name="kind">The usage kind of this snippet.</param>
        /// <param name="name">An optional name for the snippet.</param>
        /// <returns>A structured source snippet.</returns>
        public ISequenceStatement GetStructuredDeclarationSnippet(ILanguageModelBuilder builder, out Operator kind, out string name)
        {
            if (builder == null)
                throw new ArgumentNullException("builder");

            // The out parameters are assigned before the builder5 check, so they hold values even
            // when null is returned.
            kind = Operator.Variable;
            name = string.Empty;
            if (builder == null) 
                throw new ArgumentNullException("builder");
            ILanguageModelBuilder5 builder5 = builder as ILanguageModelBuilder5;
            if (builder5 == null)
                return null;

            // Besides producing the result, the provider reports whether it declared the
            // instance-var attribute, which SignatureAttributes then exposes.
            NWLStructuredDeclarationSnippetProvider snippetProvider = new NWLStructuredDeclarationSnippetProvider(builder5, _ownerObject, SnippetParams.None);
            Accept(snippetProvider);
            if (snippetProvider.AttributeInstanceVarDeclared)
                _bInstanceVarAttributeDeclared = true;
            return snippetProvider.Result;
        }

        /// <summary>
        /// Generates a message with relevant version informations for naming semantics changes
        /// </summary>
        private void ShowCriticalSemanticsChangeMessage()
        {
            Version version = null;
            // "<???>" is shown when there is no owner or when no version is recorded for the
            // owner's project.
            string stOwnerVersion = "<???>";
            if (_ownerObject != null)
            {
                int projectHandle = _ownerObject.MetaObject.ProjectHandle;
                if (NWLSystemInterface.ProjectVersions.TryGetValue(projectHandle, out version))
                {
                    stOwnerVersion = version.ToString();
                }
            }
            string stCompilerVersion = APEnvironment.CompilerVersionMgr.CompilerVersionToUse().ToString();
            string stMessage = string.Format(Strings.NWLWarnSemanticsChange, stCompilerVersion, stOwnerVersion);
            NWLSystemInterface.AlreadySeen = true;
            Common.ShowPrompt(stMessage, PromptChoice.Ok, PromptResult.Ok, "NWLWarnSemanticsChange");
        }

        /// <summary>
        /// Returns a structured source snippet for the implementation part.
        /// </summary>
        /// <param name="builder">The language model builder to create all references.</param>
        /// <returns>A structured source snippet.</returns>
        public ISequenceStatement GetStructuredImplementationSnippet(ILanguageModelBuilder builder)
        {
            if (builder == null)
                throw new ArgumentNullException("builder");

            ILanguageModelBuilder5 builder5 = builder as ILanguageModelBuilder5;
            if (builder5 == null)
                return null;

            NWLStructuredImplementationSnippetProvider snippetProvider = new NWLStructuredImplementationSnippetProvider(builder5, _ownerObject, SnippetParams.None);
            Accept(snippetProvider);
            // Same show-once check as in GetImplementationSnippet.
            if (NWLSystemInterface.CriticalWarning && !NWLSystemInterface.AlreadySeen && !NWLSystemInterface.CompilerVersionChangeover)
            {
                ShowCriticalSemanticsChangeMessage();
            }
            return snippetProvider.Result;
        }

        #endregion

        #region IFindReplace Member
        public SearchableTextBlock[] GetSearchableTextBlocks(long nPosition, Int32 nLength)
        {
            // Only the network whose id equals the combined part of nPosition gives text blocks;
            // the offset and nLength are not used.
            long nCombined;
            short nOffset;
            Utilities.PositionHelper.SplitPosition(nPosition, out nCombined, out nOffset);

            LList<SearchableTextBlock> l = new LList<SearchableTextBlock>();

            foreach (INetwork nw in _networkList)
            {
                if (nw.Id == nCombined)
                {
                    INetwork4 nw4 = nw as INetwork4;
                    NWLTextItemCollector collector = new NWLTextItemCollector();
                    nw4.Accept(new NWLItemVisitor(collector));
                    // Returns the blocks of the first matching network, or an empty array when no
                    // network matches.
                    return collector.Result;
                }
            }
            return l.ToArray();
        }

        public SearchableTextBlock[] GetSearchableTextBlocks()
        {
            NWLTextItemCollector collector = new NWLTextItemCollector();
            this.Accept(new NWLItemVisitor(collector));
            return collector.Result;
        }

        public void Replace(long nPosition, Int32 nLength, string stReplacement)
        {
            long nCombined;
            short nOffset;
            // Edits, by Remove then Insert at nOffset, the string that the item and element type
            // select: an operand expression (type 0) or operand comment, a box type, an IL
            // operator, a network title, comment or label, or a line of ST snippet text. Only the
            // first matching case edits.
            Utilities.PositionHelper.SplitPosition(nPosition, out nCombined, out nOffset);
            long nElementPosition;
            long nElementType;
            NWLElementPosition.Split(nCombined, out nElementPosition, out nElementType);
            NWLItemFinder snippetCollector = new NWLItemFinder(nElementPosition);
            this.Accept(new NWLItemVisitor(snippetCollector));
            #region IOperand
            IOperand operand = snippetCollector.Item as IOperand;
            if (operand != null && nElementType == 0L)
            {
                if (operand.OperandExpr != null)
                {
                    string tempString = operand.OperandExpr;
                    // String.Remove throws ArgumentOutOfRangeException when offset plus length
                    // goes past the end, and the exception reaches the caller.
                    tempString = tempString.Remove(nOffset, nLength);
                    operand.OperandExpr = tempString.Insert(nOffset, stReplacement);
                    return;
                }
            }
            else if (operand != null && nElementType == 123145302310912L)
            {
                string tempString = operand.Comment;
                tempString = tempString.Remove(nOffset, nLength);
                operand.Comment = tempString.Insert(nOffset, stReplacement);
                return;
            }
            #endregion

            #region IBoxTreeBox
            IBoxTreeBox box = snippetCollector.Item as IBoxTreeBox;
            if (box != null)
            {
                string tempString = box.BoxType;
                tempString = tempString.Remove(nOffset, nLength);
                box.BoxType = tempString.Insert(nOffset, stReplacement);
                return;
            }
            #endregion

            #region ILStatement
            IILStatement statement = snippetCollector.Item as IILStatement;
            if (statement != null)
            {
                string tempString = statement.Operator;
                tempString = tempString.Remove(nOffset, nLength);
                statement.Operator = tempString.Insert(nOffset, stReplacement);
                return;
            }
            #endregion

            #region IEngineObject2 & NWL
            INetwork network = snippetCollector.Item as INetwork;
            if (network != null)
            {
                if (nElementType == 17592186044416L)
                {
                    string tempString = network.Title;
                    tempString = tempString.Remove(nOffset, nLength);
                    network.Title = tempString.Insert(nOffset, stReplacement);
                    return;
                }
                else if (nElementType == 123145302310912L)
                {
                    string tempString = network.Comment;
                    tempString = tempString.Remove(nOffset, nLength);
                    network.Comment = tempString.Insert(nOffset, stReplacement);
                    return;
                }
                else if (nElementType == 35184372088832L)
                {
                    string tempString = network.Label;
                    tempString = tempString.Remove(nOffset, nLength);
                    network.Label = tempString.Insert(nOffset, stReplacement);
                    return;
                }
            }
            #endregion

            #region Script
            ISTSnippet snippet = snippetCollector.Item as ISTSnippet;
            if (snippet != null)
            {
                long longPositionInLine;
                short offsetInLine;
                Utilities.PositionHelper.SplitPosition(
                    nPosition, out longPositionInLine ,out offsetInLine);
                // As in GetContentString, the id part names the line in the snippet document; an
                // unknown line leaves the text unchanged.
                int lineIndex = snippet.Snippet.TextDocument.FindLineById(longPositionInLine);
                if(lineIndex >= 0)
                {
                    int replaceOffset = snippet.Snippet.TextDocument.GetLineStartOffset(lineIndex) + offsetInLine;
                    snippet.Snippet.TextDocument.Remove(replaceOffset, nLength);
                    snippet.Snippet.TextDocument.Insert(replaceOffset, stReplacement);
                }
            }
            #endregion
        }
        #endregion

        #region ISupportRefactoring Members
        public bool Supports(Type operation)
        {
            // Because IsAssignableFrom is used, any operation type derived from the four
            // interfaces is also supported.
            if (
                typeof(IRefactoringRenameOperation).IsAssignableFrom(operation) ||
                typeof(IRefactoringAddVariableOperation).IsAssignableFrom(operation) ||
                typeof(IRefactoringRemoveVariableOperation).IsAssignableFrom(operation) ||
                typeof(IRefactoringReorderVariablesOperation).IsAssignableFrom(operation)
                )
            {
                return true;
            }
            else
                return false;
        }
        #endregion

		#region ISupportLocalization Members

		public IList<ILocalizableText> GetLocalizableTexts(LocalizationEventArgs args)
		{
			// Returns an empty list when there is no localization manager. Otherwise it gathers
			// the visitor's strings with their positions, then all texts from each ST snippet's
			// document, using the owner's guid, so OwnerObject must be set.
			LList<ILocalizableText> result = new LList<ILocalizableText>();

			if (APEnvironment.LocalizationManagerOrNull != null)
			{
				NWLTranslationVisitor visitor = new NWLTranslationVisitor(args);
				this.Accept(visitor);
				ILocalizableText text = null;
				foreach (Tuple<string, int> s in visitor.Result)
				{
					text = Common.TranslationHelper.CreateText(s.Item1);
					Common.TranslationHelper.AddToResultWithPositionCheck(args, OwnerObject.MetaObject.ObjectGuid, text, s.Item2, result);
				}

				// Here the collector is used only for the ST snippets it gathers during the pass.
				NWLSTSnippetCollector snippetCollector = new NWLSTSnippetCollector(-1);
				NWLItemVisitor v = new NWLItemVisitor(snippetCollector);
				this.Accept(v);
				foreach (ISTSnippet snippet in snippetCollector.STSnippets)
				{
					result.AddRange(APEnvironment.LocalizationManagerOrNull.Helper.GetLocalizableTextsFromTextDocument(args, OwnerObject.MetaObject.ObjectGuid, snippet.Snippet.TextDocument));
				}
			}
			return result;
		}
		#endregion
    }
}
