/*
 * Finds variable references in visualizations that belong to applications in the primary project
 * which use a visual manager and integrated visualization, and turns them into extra cross
 * reference nodes. ProvideAdditionalCrossReferences flattens each visualization's element list and
 * gathers CrossReferenceCandidate entries, each holding text plus an encoded VisualSourcePosition.
 * The candidates come from element description trees, trace packet settings, input action
 * snippets, complex inputs and hotkey action snippets. AddCrossReferenceNodes parses every
 * candidate as an expression, collects its variables through AnalyzeExpression and VarVisitor, and
 * builds nodes with the cross reference service. The services are created lazily and cached in
 * static fields shared by all instances, and failures in parsing or analysis yield no nodes rather
 * than exceptions.
 */
using System;
using System.Collections.Generic;
using PELTELOR.ElreVia.VisualElem;
using PELTELOR.ElreVia.ApplicationObject;
using PELTELOR.ElreVia.LanguageModelUtilities;
using PELTELOR.ElreVia.ObjectManagerUtilities;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.ProjectManagement;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.Core.Compiler;
using PELTELOR.ElreVia.Core.OnlineParametrization;
using PELTELOR.ElreVia.Core.VisualComponent;
using PELTELOR.ElreVia.Core.VisuElement;
using PELTELOR.ElreVia.Utilities;

namespace PELTELOR.ElreVia.VisualObject.Refactoring
{
	[TypeGuid("{061B872E-DB9E-41A6-8709-9B058A7D6233}")]
	public sealed class VisualizationCrossReferenceProvider : ISimpleAdditionalCrossReferenceProvider
	{
		/// <summary>
		/// internal struct to collect the results of visiting all variables in an visualization object
		/// </summary>
		struct VarRefInfo
		{
			/// <summary>
			/// Its Position offset becomes the node offset, and its text length becomes the node
			/// length.
			/// </summary>
			public readonly IVariableExpression varExp;
			public readonly AccessFlag access;
			/// <summary>
			/// When this is null, AddCrossReferenceNodes drops the entry entirely.
			/// </summary>
			public readonly ISignature sig;
			/// <summary>
			/// When this is null but a signature exists, the node gets a global search type instead
			/// of a local one.
			/// </summary>
			public readonly IVariable variable;

			public VarRefInfo(IVariableExpression varExp_, AccessFlag access_, ISignature sig_, IVariable variable_)
			{
				varExp = varExp_;
				access = access_;
				sig = sig_;
				variable = variable_;
			}
		}

		/// <summary>
		/// visitor collecting VarRefInfo objects
		/// </summary>
		class VarVisitor : IVariableVisitor
		{
			/// <summary>
			/// Filled in visit order; Refs returns this list itself rather than a copy.
			/// </summary>
			private List<VarRefInfo> _refs;

			internal VarVisitor()
			{
				_refs = new List<VarRefInfo>();
			}

			public void visit(IVariableExpression varExp, AccessFlag access, IPrecompileScope5 scope)
			{
				// This is a hard cast, so a visited expression without IVariableExpression2
				// throws, and AnalyzeExpression's catch turns that into an empty result.
				IVariableExpression2 varExp2 = (IVariableExpression2)varExp;
				
				IVariable variable = varExp2.GetVariable(scope);
				ISignature sig = varExp2.GetSignature(scope);
				
				// The access flag is stored as the visitor received it and later forwarded into
				// the node's access info.
				this._refs.Add(new VarRefInfo(varExp, access, sig, variable));
			}

			public IEnumerable<VarRefInfo> Refs
			{
				get
				{
					return this._refs;
				}
			}
		}

		/// <summary>
		/// Created on first use through the component manager and shared by every instance
		/// afterwards.
		/// </summary>
		private static IObjectManagerUtilities s_ObjectManagerUtilities;
		private static IObjectManagerUtilities ObjectManagerUtilities
		{
			get
			{
				// A null result is not remembered, so creation is tried again on the next access.
				if( s_ObjectManagerUtilities == null )
				{
					s_ObjectManagerUtilities = (IObjectManagerUtilities)ComponentManager.Singleton.CreateInstance(Guids.OBJECT_MANAGER_UTILITIES);
				}
				return s_ObjectManagerUtilities;
			}
		}

		private static IVisualInformationService s_VisualInformationService;
		private static IVisualInformationService VisualInformationService
		{
			get 
			{
				if( s_VisualInformationService == null)
				{
					s_VisualInformationService = new VisualizationInformationService();
				}
				return s_VisualInformationService; 
			}
		}

		private static ICrossReferenceService2 s_CrossReferenceService2;
		private static ICrossReferenceService2 CrossReferenceService
		{
			get
			{
				if( s_CrossReferenceService2 == null )
				{
					s_CrossReferenceService2 = (ICrossReferenceService2)ComponentManager.Singleton.CreateInstance(Guids.CROSS_REFERENCE_SERVICE);
				}
				return s_CrossReferenceService2;
			}
		}

		private static ILanguageModelUtilities s_LanguageModelUtilities;
		private static ILanguageModelUtilities LanguageModelUtilities
		{
			get
			{
				if( s_LanguageModelUtilities == null )
				{
					s_LanguageModelUtilities = ComponentManager.Singleton.InstanceFactory.GetSystemInstance(typeof(ILanguageModelUtilities).FullName) as ILanguageModelUtilities;
				}
				return s_LanguageModelUtilities;
			}
		}

		/// <summary>
		/// Not cached: it is resolved on each call and is null when the language model utilities
		/// are missing or their PreCompileUtils does not implement IPreCompileUtilities6.
		/// </summary>
		private static IPreCompileUtilities6 PreCompileUtilities
		{
		   get
		   {
			   ILanguageModelUtilities lmu = LanguageModelUtilities;
			   if( lmu == null )
					return null;
				return lmu.PreCompileUtils as IPreCompileUtilities6;
		   }
		}

		private static IEditorPositionCalculator s_EditorPositionCalculator;
		private static IEditorPositionCalculator EditorPositionCalculator
		{
			get
			{
				if (s_EditorPositionCalculator == null)
				{
					s_EditorPositionCalculator = ComponentManager.Singleton.CreateInstance(Guids.EDITOR_POSITION_CALCULATOR) as IEditorPositionCalculator;
				}
				return s_EditorPositionCalculator;
			}
		}

		/// <summary>
		/// Adds one candidate for a trace setting, with null or empty names adding nothing. The
		/// calculated editor position becomes the element specific part of the source position,
		/// which keeps trace fields and variable slots apart.
		/// </summary>
		private void AddTraceVariable(FlatVisualElementEntry flatVisualElementEntry, List<CrossReferenceCandidate> lstCrossReferenceCandidates,
									  EEditorPosition eEditorPosition, string stVariable, int iVariableIndex = -1)
		{
			if (!string.IsNullOrEmpty(stVariable))
			{
				var editorPositionCalculator = EditorPositionCalculator;
				EEditorPosition position = editorPositionCalculator.CalculateEditorPosition(eEditorPosition, iVariableIndex);

				//Add source information for the variable
                VisualSourcePosition visualSourcePosition = VisualSourcePosition.GetCompilePositionForElement(flatVisualElementEntry.ElementIndexOrID);
                visualSourcePosition.AnyGeneratedMethod = true;
                // The cast keeps only the low 16 bits of the calculated editor position.
                visualSourcePosition.SetElementSpecificPosition((UInt16) position);
				CrossReferenceCandidate crossReferenceCandidate = new CrossReferenceCandidate(stVariable, visualSourcePosition);
				lstCrossReferenceCandidates.Add(crossReferenceCandidate);
			}
		}

		/// <summary>
		/// Walks the type node and all its descendants depth first, turning string values, trace
		/// packet containers and variable-with-conversion values into candidates for the element.
		/// </summary>
		private void CollectBasicTypeNodes(FlatVisualElementEntry flatVisualElementEntry, ITypeNode typeNode,
										   List<CrossReferenceCandidate> lstCrossReferenceCandidates)
		{
			IBasicTypeNode basicTypeNode = typeNode as IBasicTypeNode;
			if (basicTypeNode != null)
			{
				if (basicTypeNode.Value is string)
				{
					string variableName = (string) basicTypeNode.Value;
					if (!string.IsNullOrEmpty(variableName))
					{
						long lValue = 0;
						// Strings that parse as a long, such as "42", are skipped, as are nodes
						// carrying the AllocateText attribute.
						if (!long.TryParse(variableName, out lValue) && !basicTypeNode.Attributes.HasAttribute("AllocateText"))
						{
							//Add source information for the variable
							VisualSourcePosition visualSourcePosition = VisualSourcePosition.GetCompilePositionForElement(flatVisualElementEntry.ElementIndexOrID);
							visualSourcePosition.AnyGeneratedMethod = true;
							// The type node id separates candidates coming from different
							// properties of the same element.
							visualSourcePosition.SetTypeNodeId(basicTypeNode.IdNumber);
							CrossReferenceCandidate crossReferenceCandidate = new CrossReferenceCandidate(variableName, visualSourcePosition);
							lstCrossReferenceCandidates.Add(crossReferenceCandidate);
						}
					}
				}
				else if (basicTypeNode.Value is ITraceMgrPacketContainer)
				{
					ITraceMgrPacketContainer packetContainer = (ITraceMgrPacketContainer) basicTypeNode.Value;
					ITraceMgrPacket packet = packetContainer.Packet;
					// Uses the same index as the default, for the two fields that are not list
					// entries.
					int variableIndex = -1;
					AddTraceVariable(flatVisualElementEntry, lstCrossReferenceCandidates, EEditorPosition.TriggerVariable,
						packet.TriggerVariable, variableIndex);
					AddTraceVariable(flatVisualElementEntry, lstCrossReferenceCandidates, EEditorPosition.Condition, packet.Condition,
						variableIndex);

					ITraceMgrVariable[] variables = packet.Variables;
					if (variables != null)
					{
						// The index goes into the editor position, so for example the third trace
						// variable (i = 2) gets a different position than the first (i = 0).
						for (int i = 0; i < variables.Length; i++)
						{
							AddTraceVariable(flatVisualElementEntry, lstCrossReferenceCandidates, EEditorPosition.VariableName,
								variables[i].VariableName, i);
						}
					}
				}
				else if (basicTypeNode.Value is IVariableWithConversion)
				{
					IVariableWithConversion varConv = (IVariableWithConversion) basicTypeNode.Value;

					// Each value yields two candidates that share element and type node id and
					// differ only in IsSubValueConversion: first the variable, then the conversion
					// text.
					VisualSourcePosition visualSourcePos = VisualSourcePosition.GetCompilePositionForElement(flatVisualElementEntry.ElementIndexOrID);
					visualSourcePos.SetTypeNodeId(basicTypeNode.IdNumber);
					visualSourcePos.IsSubValueConversion = false;
					CrossReferenceCandidate crereference = new CrossReferenceCandidate(varConv.Variable, visualSourcePos);
					lstCrossReferenceCandidates.Add(crereference);

					visualSourcePos = VisualSourcePosition.GetCompilePositionForElement(flatVisualElementEntry.ElementIndexOrID);
					visualSourcePos.SetTypeNodeId(basicTypeNode.IdNumber);
					visualSourcePos.IsSubValueConversion = true;
					crereference = new CrossReferenceCandidate(varConv.Conversion, visualSourcePos);
					lstCrossReferenceCandidates.Add(crereference);			   
				}
			}

			// Children are visited whether or not this node matched, so nested values are found as
			// well.
			for (int i = 0; i < typeNode.ChildCount; ++i)
			{
				ITypeNode childType = typeNode.GetChild(i);
				CollectBasicTypeNodes(flatVisualElementEntry, childType, lstCrossReferenceCandidates);
			} 
		}

		/// <summary>
		/// Collects candidates for one flattened element from three places: its description tree,
		/// the code snippets of its input event actions, and the description trees of its complex
		/// inputs.
		/// </summary>
		private void CollectBasicTypeNodes(FlatVisualElementEntry flatVisualElementEntry, List<CrossReferenceCandidate> lstCrossReferenceCandidates)
		{
			IVisualElem visualElement = flatVisualElementEntry.Element;
			ITypeNodeTree elementTypeTree = visualElement.DescriptionTree;

			//The higher method fills a typetree with references if there are any, so a check is not neccessary.

			foreach (ITypeNode typeNode in elementTypeTree.TypeNodes)
			{
				CollectBasicTypeNodes(flatVisualElementEntry, typeNode, lstCrossReferenceCandidates);
			}

			//Add informatioon for configured inputs
			IInputConfiguration configuration = null;
			// Elements implementing IVisualElem4 derive the input configuration from the
			// description tree, while others use their stored InputConfiguration.
			if (visualElement is IVisualElem4)
			{
				IVisualElem4 basicVisuElem = (IVisualElem4) visualElement;
				configuration = basicVisuElem.GetInputConfiguration(elementTypeTree);
			}
			else
			{
				configuration = visualElement.InputConfiguration;
			}

			if( configuration != null )
			{
				if ((configuration.InputEvents != null) || (configuration.ComplexInputs != null))
				{
					IInputEvent[] events = configuration.InputEvents;
					if (events != null && 0 < events.Length)
					{
						for (int eventIndex = 0; eventIndex < events.Length; ++eventIndex)
						{
							if (events[eventIndex].Actions != null && 0 < events[eventIndex].Actions.Length)
							{
								for (int actionIndex = 0; actionIndex < events[eventIndex].Actions.Length; ++actionIndex)
								{
									// Only IInputAction4 actions expose code snippets; other
									// action kinds contribute nothing.
									if (events[eventIndex].Actions[actionIndex] is IInputAction4)
									{
										IInputAction4 inputAction = (IInputAction4) events[eventIndex].Actions[actionIndex];
										IEnumerable<IInputCodeSnippet> snippets = inputAction.STSnippets;
										foreach (IInputCodeSnippet codeSnippet in snippets)
										{
											// fill out the additionally needed infos
											VisualSourcePosition visualSourcePosition = VisualSourcePosition.GetCompilePositionForElement(flatVisualElementEntry.ElementIndexOrID);
											visualSourcePosition.AnyGeneratedMethod = true;
											visualSourcePosition.SetConfiguredInput(true);
											visualSourcePosition.ConfiguredInputEventNr = eventIndex;
											visualSourcePosition.ConfiguredInputActionNr = actionIndex;
											// ORing the snippet Tag into the element position
											// gives snippets of one action distinct positions
											// whenever their tags differ.
											Int64 position = visualSourcePosition.Position | codeSnippet.Tag;  //codeSnippet.Tag contains element specific offset
											visualSourcePosition.Position = position;
											CrossReferenceCandidate crossReferenceCandidate = new CrossReferenceCandidate(codeSnippet.Code, visualSourcePosition);
											lstCrossReferenceCandidates.Add(crossReferenceCandidate);
										}
									}
								}
							}
						}
					}

					IComplexInput[] complexInputs = configuration.ComplexInputs;
					if (complexInputs != null && 0 < complexInputs.Length)
					{
						for (int complexInputIndex = 0; complexInputIndex < complexInputs.Length; ++complexInputIndex)
						{
							// Complex input trees reuse the element's position, so their
							// candidates differ from the element's own only by type node id.
							elementTypeTree = complexInputs[complexInputIndex].DescriptionTree;
							//The higher method fills a typetree with references if there are any, so a check is not neccessary.
							foreach (ITypeNode typeNode in elementTypeTree.TypeNodes)
							{
								CollectBasicTypeNodes(flatVisualElementEntry, typeNode, lstCrossReferenceCandidates);
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Builds each hotkey candidate position from the hotkey Id with IsHotkeyActionPosition
		/// set; this is the flag VisualManagerObjectRefactoringSupport.Perform tests before
		/// renaming.
		/// </summary>
		private void CollectInputActions(IHotkeysConfiguration hotkeys, List<CrossReferenceCandidate> lstCrossReferenceCandidates)
		{
			ICollection<IHotkeyInput> collection = hotkeys.ConfiguredHotkeys;
			foreach (IHotkeyInput hotkeyInput in collection)
			{
				IExecuteStandardAction execAct = (hotkeyInput.InputAction as IExecuteStandardAction); //cast via "as" because inputAction might be a ExecuteAnimationAction, too
				if( execAct != null )
				{
					IInputAction4 visuInputAction = (execAct.InputAction as IInputAction4);
					if (visuInputAction != null)
					{
						IEnumerable<IInputCodeSnippet> snippets = visuInputAction.STSnippets;
						foreach (IInputCodeSnippet codeSnippet in snippets)
						{
							// fill out the additionally needed infos
							VisualSourcePosition visualSourcePosition = new VisualSourcePosition(hotkeyInput.Id);
							visualSourcePosition.IsHotkeyActionPosition = true;
							Int64 position = visualSourcePosition.Position | codeSnippet.Tag;  //codeSnippet.Tag contains element specific offset
							visualSourcePosition.Position = position;
							CrossReferenceCandidate crossReferenceCandidate = new CrossReferenceCandidate(codeSnippet.Code, visualSourcePosition);
							lstCrossReferenceCandidates.Add(crossReferenceCandidate);
						}
					}
				}
			}
		}

		/// <summary>
		/// Returns an empty list when there is no primary project or no matching application.
		/// </summary>
		public IEnumerable<ICrossReferenceNode> ProvideAdditionalCrossReferences()
		{
			List<ICrossReferenceNode> additionalCrossReferences = new List<ICrossReferenceNode>();
			IProject primaryProject = SystemInstances.Engine.Projects.PrimaryProject;
			if( primaryProject != null )
			{
				List<IObject> objs = ObjectManagerUtilities.GetAllObjects(primaryProject.Handle, typeof(IApplicationObject));
				foreach( IObject obj in objs )
				{
					Guid appGuid = obj.MetaObject.ObjectGuid;
					int appProjHndl = obj.MetaObject.ProjectHandle;
					// Visualizations are scanned only when the application has a visual manager
					// and also uses integrated visualization.
					if(Utilities.IsApplicationWithVisuManager( appProjHndl, appGuid ) && VisualInformationService.UsesIntegratedVisualization(appProjHndl, appGuid))
					{
						// Only visual objects below this application are fetched, because the
						// application guid is passed as a filter.
						List<IObject> objsVisu = ObjectManagerUtilities.GetAllObjects(primaryProject.Handle, typeof(IVisualObject), appGuid);
						foreach( IObject objVisu in objsVisu )
						{
							IVisualObject moVisu = (IVisualObject) objVisu.MetaObject.Object;
							// Only visual objects implementing IVisualObject4 contribute hotkey
							// candidates.
							IVisualObject4 moVisu4 =  moVisu as IVisualObject4;
							Guid moVisuGuid = objVisu.MetaObject.ObjectGuid;
							List<CrossReferenceCandidate> lstCrossReferenceCandidates = new List<CrossReferenceCandidate>();

							// Flattening lets nested elements be visited in the same loop as
							// top-level ones.
							FlatVisualElementList workList = new FlatVisualElementList(moVisu.VisualElemList);
							foreach (FlatVisualElementEntry entry in workList)
							{
								CollectBasicTypeNodes(entry, lstCrossReferenceCandidates);
							}

							if (moVisu4 != null)
								CollectInputActions(moVisu4.Hotkeys, lstCrossReferenceCandidates);

							foreach (CrossReferenceCandidate crossReferenceCandidate in lstCrossReferenceCandidates)
							{
								// The application guid selects the precompile context that is used
								// to resolve the candidate's variables.
								AddCrossReferenceNodes(additionalCrossReferences, appGuid, crossReferenceCandidate, objVisu.MetaObject);
							}
						}
					}
				}
			}

			return additionalCrossReferences;
		}
 
		/// <summary>
		/// Scans and parses one expression string; if the parser lacks IParser2 the call throws,
		/// which AnalyzeExpression catches.
		/// </summary>
		private static IExpression ParseExpression(string stExpression)
		{
			ILanguageModelManager lmgr = SystemInstances.LanguageModelMgr;
			// Scanner
			IScanner scanner = lmgr.CreateScanner(stExpression, false, false, false, false);
			// Parser
			IParser2 parser = lmgr.CreateParser(scanner) as IParser2;
			return parser.ParseExpression();
		}

		private ICrossReferenceNode CreateCrossReferenceNode(IMetaObject moVisu, string stName, IVariable variable, ISignature signature, ISourcePosition pos, CrossRefSearchType searchType, CrossReferenceMatchType matchType, AccessFlag access)
		{
			// Access info, we need to fill this ourselves, because this is not done in PreCompileUtilities.VisitAllVariables
			IAccessInfo2 accessInfo = CrossReferenceService.CreateAccessInfo(pos, access, moVisu.ParentObjectGuid, moVisu.ObjectGuid);
			// Every node is recorded as an expression occurrence matched by name.
			return CrossReferenceService.CreateNode(stName, accessInfo, variable, signature, searchType, CrossRefOccurence.Expression, matchType);
		}

		/// <summary>
		/// The service takes the offset before the length, which is the reverse of this method's
		/// parameter order.
		/// </summary>
		private ISourcePosition CreateSourcePos(IMetaObject mosVisu, long lPosition, short sLength, short sOffset)
		{
			return CrossReferenceService.CreateSourcePosition(mosVisu.ProjectHandle, mosVisu.ObjectGuid, lPosition, sOffset, sLength);
		}

		private void AddCrossReferenceNodes(List<ICrossReferenceNode> additionalCrossReferences, Guid gdApp,
											CrossReferenceCandidate crossReferenceCandidate, IMetaObject moVisu)
		{
			//This method gets an configured input expression and adds it to the additionalCrossReferences list.

			string configuredInputExpression = crossReferenceCandidate.ConfiguredCodeSnippet;
			// Whitespace-only snippets are skipped.
			if (!string.IsNullOrEmpty(configuredInputExpression.Trim()))
			{
				// Guid.Empty is passed as the signature id, so the lookup in AnalyzeExpression
				// uses that id.
				IEnumerable<VarRefInfo> varRefs = AnalyzeExpression(gdApp, Guid.Empty, configuredInputExpression);
				foreach (VarRefInfo varRef in varRefs)
				{
					// The offset comes from the variable's position inside the snippet, while the
					// base position comes from the candidate, so a match in a snippet keeps the
					// candidate's encoded position.
					short offset = varRef.varExp.Position.PositionOffset;
					string varName = varRef.varExp.ToString();
					// The length is the text length of the variable expression, so a 5-character
					// name gives length 5.
					var len = (short)varName.Length;
					long l = crossReferenceCandidate.Position.Position;
					// References whose signature could not be resolved produce no node.
					if (varRef.sig != null)
					{
						CrossRefSearchType searchType = CrossRefSearchType.Local;
						// A resolved signature without a resolved variable is searched globally.
						if (varRef.variable == null)
						{
							searchType = CrossRefSearchType.Global;
						}
						ICrossReferenceNode crossRef = CreateCrossReferenceNode(moVisu, varName, varRef.variable, varRef.sig,
							CreateSourcePos(moVisu, l, len, offset), searchType, CrossReferenceMatchType.Name, varRef.access);
						additionalCrossReferences.Add(crossRef);
					}
				}
			}
		}

		/// <summary>
		/// Analyzes an IEC expression
		/// Parses the expressions and visits all variables in it
		/// </summary>
		private IEnumerable<VarRefInfo> AnalyzeExpression(Guid gdApp, Guid gdSig, string stExpression)
		{
			// Returns an empty array when the precompile context, the precompile utilities or the
			// parsed expression is missing, or when any step throws.
			ILanguageModelManager lmgr = SystemInstances.LanguageModelMgr;
			// PreCompileContext
			IPreCompileContext9 ctxPreComp = lmgr.GetPrecompileContext(gdApp) as IPreCompileContext9;
			if (ctxPreComp == null)
			{
				return new VarRefInfo[0];
			}
			IPreCompileUtilities6 utils = PreCompileUtilities;
			if (utils == null)
				return new VarRefInfo[0];

			try
			{
				IExpression expression = ParseExpression(stExpression);
				if (expression == null)
				{
					return new VarRefInfo[0];
				}

				// Signature
				ISignature4 sig = ctxPreComp.GetSignature(gdSig) as ISignature4;

				// Variable vistor
				VarVisitor visitor = new VarVisitor();

				// Visit
				utils.VisitAllVariables(visitor, sig, ctxPreComp, (IExprement)expression);

				// Store
				return visitor.Refs;
			}
			catch (Exception)
			{
				return new VarRefInfo[0];
			}
		}
	}
}
