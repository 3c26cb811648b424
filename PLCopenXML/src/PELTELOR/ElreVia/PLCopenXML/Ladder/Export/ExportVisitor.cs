/*
 * Walks an NWL box tree for one ladder network and builds the matching PLCopenXML graphical
 * objects: contacts or in-variables for operands, blocks for unwired boxes, and coils,
 * out-variables, jumps or returns for assignment outputs. Each object gets a local id from the
 * LD's UniqueIdGenerator and is recorded in a map keyed by its tree item, so the objects built
 * later can point their input connections at objects built earlier. Inputs are visited before
 * their consumer. A stack of the boxes from the root down to the one being visited lets operand
 * visits search upward through wired AND/OR boxes for the element they follow, with reference id 0
 * meaning the left power rail. Initialize resets the per-tree state between trees, while the id
 * lists, the map and the demux registry stay across calls.
 */
using System;

using System.Linq;
using System.Xml;
using System.Collections.Generic;
using System.Diagnostics;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.NWLObject;
using PELTELOR.ElreVia.PLCopenXML.Properties;
using PELTELOR.ElreVia.Utilities;

using NWL = PELTELOR.ElreVia.NWLObject;

namespace PELTELOR.ElreVia.PLCopenXML.Ladder.Export
{
	/// <summary>
	/// Visitor whose Visit* callbacks are driven by IBoxTree.Visit. Wired AND/OR boxes produce no
	/// object of their own: their wiring is turned into connections between the contacts, blocks
	/// and outputs they contain.
	/// </summary>
	internal class ExportVisitor : IBoxTreeVisitor2
	{
		// -----------------------------------------------------------------------------------
		// nested types
		// -----------------------------------------------------------------------------------

		private struct OperandContactID
		{
			/// <summary>
			/// Tree Id of an operand that became a contact. Lookups compare it with IBoxTree.Id
			/// after casting it to long.
			/// </summary>
			public ulong OpId;
			/// <summary>
			/// Local id of the Contact built for that operand.
			/// </summary>
			public ulong ContactId;

			public OperandContactID(ulong OpId, ulong ContactId)
			{
				this.OpId = OpId;
				this.ContactId = ContactId;
			}
		}

		/// <summary>
		/// Pairs an unwired box's tree Id with the local id reserved for its Block.
		/// GetOutputConnections reads these pairs to resolve wired connections that end at a block.
		/// </summary>
		private struct BoxIdToLocalId
		{
			public ulong Id;
			public ulong LocalId;

			public BoxIdToLocalId(ulong id, ulong localId)
			{
				this.Id = id;
				this.LocalId = localId;
			}
		}

		/// <summary>
		/// Wiring kind that an upward stack search looks for. A null BoxCallType? passed to
		/// CalculateRefLocalId means the operand has no wired parent, and its input is the left
		/// power rail.
		/// </summary>
		private enum BoxCallType
		{
			AND,
			OR,
		}

		// -----------------------------------------------------------------------------------
		// private member
		// -----------------------------------------------------------------------------------

		#region [private]

		private LD _ld;
		/// <summary>
		/// Box whose inputs are being visited, or null at top level. Nested visits overwrite it, so
		/// VisitBox restores it after each input.
		/// </summary>
		private NWL.IBoxTreeBox _ibtbCurrent;
		/// <summary>
		/// Starts at 1 and increases on every Initialize and on every demux without input. AddGob
		/// receives it, so objects are grouped by the branch they were built in.
		/// </summary>
		private ulong _currentBranchId = 1;
		/// <summary>
		/// Tree item to created object. Connection lookups find nothing for items that are not yet
		/// visited or that are wired boxes, since neither has an entry.
		/// </summary>
		private Dictionary<INWLItem, GraphicalObjectBase> _map = new Dictionary<INWLItem, GraphicalObjectBase>();
		/// <summary>
		/// Demuxes that carry an input, keyed by VarId. A demux without input is resolved through
		/// this table to the one with the same VarId. Initialize does not clear it.
		/// </summary>
		private Dictionary<int, NWL.IBoxTreeDemux> _topLevelDemuxes = new Dictionary<int, IBoxTreeDemux>();
		private IPLCopenXMLExportReporter _reporter;             // reporter to callback
		/// <summary>
		/// Boxes from the root down to the one being visited. Helper searches pop it temporarily
		/// and must leave it unchanged through RestoreStack.
		/// </summary>
		private Stack<NWL.IBoxTree> _stack = new Stack<NWL.IBoxTree>();

		/// <summary>
		/// Filled only for boolean operands, because only CreateContact adds to it.
		/// </summary>
		private List<OperandContactID> _operandContactIdList = new List<OperandContactID>();

		List<BoxIdToLocalId> ibtbIdToLocalIdList = new List<BoxIdToLocalId>();
		/// <summary>
		/// Holds the contacts built with no enclosing box. After the root box is finished, it holds
		/// the ids that feed the rung's end, as computed by CalculateOutPutPointsForCoil.
		/// </summary>
		List<ulong> _outputRefLocalIds = new List<ulong>();
		/// <summary>
		/// True until the first operand, box or assign is visited. This lets VisitAssign tell a
		/// root assignment from a nested one.
		/// </summary>
		bool _bTopLevel;
		#endregion

		// -----------------------------------------------------------------------------------
		// construction
		// -----------------------------------------------------------------------------------

		/// <summary> Initializes a new instance of the ExportVisitor class. </summary>
		/// <param name="ld">LD.</param>
		/// <param name="reporter">IPLCopenXMLExportReporter.</param>
		internal ExportVisitor(LD ld, IPLCopenXMLExportReporter reporter)
		{
			// Both dependencies are used on every visit, so missing ones fail at construction
			// rather than mid-export.
			if (ld == null)
				throw new ArgumentNullException("ld");
			if (reporter == null)
				throw new ArgumentNullException("reporter");

			_ld = ld;
			_reporter = reporter;
			_bTopLevel = true;
		}

		#region IBoxTreeVisitor Members

		#region VisitDemux
		/// <summary>Visits a demux.</summary>
		/// <param name="ibtdm">IBoxTreeDemux.</param>
		public void VisitDemux(IBoxTreeDemux ibtdm)
		{
			// The demux is registered after its input is visited, so lookups through it find the
			// input's objects already in the map. A demux without input only starts a new branch
			// id.
			if (ibtdm.Input != null)
			{
				ibtdm.Input.Visit(this);
				_topLevelDemuxes[ibtdm.VarId] = ibtdm;
			}
			else
				_currentBranchId++;
		}
		#endregion

		#region VisitMux
		/// <summary>Visits a mux.</summary>
		/// <param name="ibtm">IBoxTreeMux.</param>
		public void VisitMux(NWL.IBoxTreeMux ibtm)
		{
		}
		#endregion

		#region VisitOperand
		/// <summary>Visits a operand.</summary>
		/// <param name="ibto">IBoxTreeOperand.</param>
		public void VisitOperand(NWL.IBoxTreeOperand ibto)
		{
			// Any operand visit means later assigns are nested ones.
			_bTopLevel = false;

			List<ulong> llrefLocalId = new List<ulong>();

			if (_ibtbCurrent!=null)
			{
				// The enclosing box's wiring decides how the predecessor is found. AND looks at
				// the previous input, and OR looks at the parent chain. An unwired block, or no
				// box at all, gives [0], which is the power rail.
				if (_ld.IsWiredAnd(_ibtbCurrent, TypeHandlingMode.ConsiderExpression))
					llrefLocalId = CalculateRefLocalId(ibto, BoxCallType.AND);
				else if (_ld.IsWiredOr(_ibtbCurrent, TypeHandlingMode.ConsiderExpression))
					llrefLocalId = CalculateRefLocalId(ibto, BoxCallType.OR);
				else
					llrefLocalId = CalculateRefLocalId(ibto, null);
			}
			else
			{
				llrefLocalId = CalculateRefLocalId(ibto, null);
			}

			// The id is taken after the predecessor lookup, which itself allocates no ids.
			ulong nLocalId = _ld.UniqueIdGenerator.GetNextLocalId();

			#region contact
			// Boolean operands become contacts wired to their predecessors. Any other operand
			// becomes an InVariable that has no input connection and is later referenced by its
			// consumer's CreateConnectionPointIn.
			if (_ld.IsBoolean(ibto.Operand, TypeHandlingMode.Full))
			{
				CreateContact(ibto, _ibtbCurrent, llrefLocalId, nLocalId);
			#endregion
			}
			#region InVariable
			else
			{
				ConnectionPointOut connectionPointOut = new ConnectionPointOut(null, null, null, null, null, false);

				string text = ibto.Operand != null ? ibto.Operand.OperandExpr : null;

				bool negated;
				EdgeModifier edgeModifier;
				StorageModifier storageModifier;
				// Splits the operand flags into negation, edge and storage modifiers for the
				// element.
				GOBHelper.GetFlags(ibto.Flags, out negated, out edgeModifier, out storageModifier);

				AddData addData = GetAddData(ibto, null, "inVariable");

				InVariable inVariable = new InVariable(null, addData, null, nLocalId, 0, 0, null, 0, connectionPointOut, text, negated, edgeModifier, storageModifier);
				AddObject(ibto, inVariable);
			}
			#endregion
		}
		#endregion

		#region VisitBox
		/// <summary>Visits a box.</summary>
		/// <param name="ibtb">IBoxTreeBox.</param>
		public void VisitBox(NWL.IBoxTreeBox ibtb)
		{
			// Any box visit means later assigns are nested ones.
			_bTopLevel = false;

			// Pushed before the inputs are visited, so that CalculateRefLocalId sees this box at
			// the top of the stack when its operands are processed.
			_stack.Push(ibtb);
			
			NWL.IBoxTreeBox ibtbCurrent = ibtb;
			_ibtbCurrent = ibtbCurrent;

			long nLocalId = -1;
			// Only unwired boxes become Blocks. Their id is reserved before the inputs are visited
			// and recorded so that GetOutputConnections can resolve it by tree Id. Otherwise
			// nLocalId stays -1, which GenerateFBDBlock never sees, because it returns null for
			// wired boxes first.
			if (!_ld.IsWired(ibtb, TypeHandlingMode.ConsiderExpression))
			{
				nLocalId = (long)_ld.UniqueIdGenerator.GetNextLocalId();
				ibtbIdToLocalIdList.Add(new BoxIdToLocalId((ulong)ibtb.Id, (ulong)nLocalId));
			}

			if (ibtb.InputItemList!=null)
			{
				foreach (NWL.IBoxTree ibt in ibtb.InputItemList)
				{
					ibt.Visit(this);
					// An input that is itself a box sets _ibtbCurrent to that box, so it is reset
					// for the next sibling operand.
					_ibtbCurrent = ibtbCurrent;
				}
			}

			// The block's inputs are built from objects that already exist, because all inputs
			// were visited above.
			Block block = GenerateFBDBlock(nLocalId, ibtb);

			if (block != null)
				AddObject(ibtb, block);

			// A count of 1 means this is the root box. CalculateOutPutPointsForCoil pops it and
			// pushes a wrapper box in its place, so the Pop below removes the wrapper and leaves
			// the stack empty.
			if (_stack.Count == 1)
				CalculateOutPutPointsForCoil();

			_stack.Pop();
		}
		#endregion

		#region VisitAssign
		/// <summary>Visits a assigment.</summary>
		/// <param name="ibta">ibta.</param>
		public void VisitAssign(NWL.IBoxTreeAssign ibta)
		{
			// The flag is captured before the RValue visit clears it.
			bool bTopLevel = _bTopLevel;
			_bTopLevel = false;

			ConnectionPointIn connectionPointIn = null;
			ConnectionPointOut connectionPointOut = null;

			if (ibta.RValue != null)
			{
				// The RValue is visited first so that CreateConnectionPointIn can find its objects
				// in the map.
				ibta.RValue.Visit(this);
				connectionPointIn = CreateConnectionPointIn(ibta.RValue);
			}

			LDictionary<string, XmlDocument> addDataInterMediate = null;

			// A nested assignment gets an extra add-data entry whose root element "intermediate"
			// holds "true". A root assignment gets none.
			if (!bTopLevel)
			{
				addDataInterMediate = new LDictionary<string, XmlDocument>();

				XmlDocument intermediate = new XmlDocument();
				intermediate.AppendChild(intermediate.CreateElement("intermediate"));
				intermediate.DocumentElement.InnerXml = "true";

				addDataInterMediate["http://www.3s-software.com/plcopenxml/ldintermediate"] = intermediate;
			}

			// Each output operand becomes its own element with its own local id, and all of them
			// start from the connection built from the RValue.
			if (ibta.Outputs != null && ibta.Outputs.List != null)
			{
				foreach (IOperand output in ibta.Outputs.List)
				{
					ulong nLocalId = _ld.UniqueIdGenerator.GetNextLocalId();
					string text = output.OperandExpr;

					bool negated;
					EdgeModifier edgeModifier;
					StorageModifier storageModifier;
					GOBHelper.GetFlags(output.Flags, out negated, out edgeModifier, out storageModifier);

					GraphicalObjectBase gob;

					#region (output.Flags.Jump)
					// Jump is checked before Return, and both take precedence over coil and
					// out-variable, whatever the operand type.
					if (output.Flags.Jump)
					{
						AddData addData = GetAddData(output, addDataInterMediate, "jump");
						gob = new Jump(null, addData, null, nLocalId, 0, 0, null, 0, connectionPointIn, text);
					}
					#endregion
					#region (output.Flags.Return)
					else if (output.Flags.Return)
					{
						AddData addData = GetAddData(output, addDataInterMediate, "return");
						gob = new Return(null, addData, null, nLocalId, 0, 0, null, 0, connectionPointIn);
					}
					#endregion
					else
					{
						connectionPointOut = new ConnectionPointOut(null, null, null, null, null, false);
						
						#region (ibta.RValue is IBoxTreeDemux)
						// For a demux source, the connection point is rebuilt with the same
						// reference ids, with this output's expression as each connection's last
						// argument. Because connectionPointIn is reassigned, the next output in
						// the loop starts from the rebuilt point and its text is replaced again.
						if ( (ibta.RValue is IBoxTreeDemux)
						)
						{
							List<ulong> refLocalIdList = new List<ulong>();
							List<Connection> connectionList = connectionPointIn.GetInputConnections().ToList();
							
							foreach ( Connection connection in connectionList )
							{
								refLocalIdList.Add(connection.RefLocalId);
							} 

							connectionPointIn = CreateConnectionPointIn(refLocalIdList, text);
						} 
						#endregion

						#region (_ld.IsBoolean(output, TypeHandlingMode.Full))
						// The output's type chooses the element: boolean becomes a Coil, and
						// anything else becomes an OutVariable carrying the edge modifier.
						if (_ld.IsBoolean(output, TypeHandlingMode.Full))
						{
							AddData addData = GetAddData(output, addDataInterMediate, "coil");

							gob = new Coil(null, addData, null, nLocalId, 0, 0, null, connectionPointIn, connectionPointOut, text, storageModifier, negated);
						}
						#endregion
						else
						{								
							AddData addData = GetAddData(output, addDataInterMediate, "outVariable");

							gob = new OutVariable(null, addData, null, nLocalId, 0, 0, null, 0, connectionPointIn, text, negated, edgeModifier, storageModifier);
						}
					}
					AddObject(output, gob);
				}
			}
		}
		#endregion
		#endregion

		// -----------------------------------------------------------------------------------
		// private methods
		// -----------------------------------------------------------------------------------

		#region GetAddData
		private AddData GetAddData(INWLItem item, LDictionary<string, XmlDocument> addData, string stElement)
		{
			// The result starts from the given dictionary, or an empty one. Then every registered
			// add-data provider may append entries for the element name, keyed by the owning
			// object's project handle and guid. A provider that returns null adds nothing.
			AddData reAddData;
			if (addData == null)
			{
				reAddData = new AddData(new LDictionary<string, XmlDocument>());
			}
			else
			{
				reAddData = new AddData(addData);
			}

			foreach (IPLCopenXMLAddDataProvider provider in PLCopenXMLExportService.AddDataProviders)
			{
				IData[] ldAddData = provider.GetAddDataObjectLDBody(stElement, _ld._implObj.OwnerObject.MetaObject.ProjectHandle, _ld._implObj.OwnerObject.MetaObject.ObjectGuid, item, _reporter);

				if (ldAddData != null)
				{
					foreach (IData data in ldAddData)
						reAddData.AddNewData(data.Name, data.HandleUnknown, data.Content);
				}
			}

			return reAddData;
		} 
		#endregion

		#region Initialize
		/// <summary>
		/// Must run between trees. It clears the per-tree stack, current box, output list and
		/// top-level flag, and it opens a new branch id. Objects, contact ids, block ids and demux
		/// registrations stay, so later trees can still reference them.
		/// </summary>
		public void Initialize()
		{
			_stack.Clear();
			_ibtbCurrent = null;
			_outputRefLocalIds = new List<ulong>();
			_currentBranchId++;
			_bTopLevel = true;
		}
		#endregion

		#region RestoreStack
		/// <summary>
		/// Popping tempStack yields the elements in the reverse of the order they were taken off
		/// _stack, so pushing them back restores the original order. An empty temp stack returns at
		/// once.
		/// </summary>
		private void RestoreStack(Stack<NWL.IBoxTree> tempStack)
		{
			try
			{
				while (true)
				{
					if (tempStack.Count == 0)
						return;
					
					_stack.Push(tempStack.Pop());
				}
			}
			catch (Exception)
			{
			}
		}
		#endregion

		#region CreateConnectionPointIn(2)
		/// <summary>
		/// Single-source form of the list overload below.
		/// </summary>
		private ConnectionPointIn CreateConnectionPointIn(ulong refLocalId, string stExpression)
		{
			List<ulong> refLocalIdList = new List<ulong>()
			{
				refLocalId
			};

			ConnectionPointIn connectionPointIn = CreateConnectionPointIn(refLocalIdList, stExpression);

			return connectionPointIn;
		}
		#endregion

		#region CreateConnectionPointIn(2 - Multi-Line-Comparisons)
		/// <summary>
		/// Creates one Connection per reference id, all with the same expression. An empty list
		/// gives a connection point with an empty Connections.
		/// </summary>
		private ConnectionPointIn CreateConnectionPointIn(List<ulong> refLocalIdList, string stExpression)
		{
			List<Connection> connectionList = new List<Connection>();

			foreach (ulong refLocalId in refLocalIdList)
			{
				Connection connection = new Connection(null, null, null, refLocalId, stExpression);
				connectionList.Add(connection);
			}
			
			Connections connections = new Connections(connectionList);
			return new ConnectionPointIn(null, connections, null, null);
		}
		#endregion

		#region CreateConnectionPointIn(ibtbCurrent)
		/// <summary>
		/// Builds the input connection that points at whatever produces a tree item's value.
		/// Unresolved cases, including a null item, give a connection point without connections.
		/// </summary>
		private ConnectionPointIn CreateConnectionPointIn(NWL.IBoxTree boxTree)
		{
			if (boxTree == null)
				return new ConnectionPointIn(null, null, null, null);

			if (boxTree is NWL.IBoxTreeBox)
			{
				GraphicalObjectBase gob;
				// No entry exists for a wired box, because it is never added, or for an item not
				// yet visited.
				_map.TryGetValue(boxTree, out gob);

				if (gob == null)
				{
					NWL.IBoxTreeBox ibtb = boxTree as NWL.IBoxTreeBox;

					// A wired box has no object of its own, so the connection goes to every
					// element that carries its output, as GetOutputConnections collects them.
					if ( _ld.IsWired((NWL.IBoxTreeBox) ibtb, TypeHandlingMode.ConsiderExpression))
					{
						List<ulong> outputConnections = new List<ulong>();
						GetOutputConnections(ibtb, outputConnections);
						Connections connections = CreateConnections(outputConnections);

						return new ConnectionPointIn(null, connections, null, null);
					}
					else
					{
						return new ConnectionPointIn(null, null, null, null);
					}
				}
				else
				{
					NWL.IBoxTreeBox ibtb = (NWL.IBoxTreeBox)boxTree;

					Block block = gob as Block;

					// For a block with outputs, the connection uses the first output slot that has
					// no operand bound, by its formal parameter. If every output is bound, it
					// falls through to an unconnected point.
					if (block != null && ibtb.Outputs != null && ibtb.Outputs.List != null && (ibtb.Outputs.List.Length > 0))
					{
						for (int i = 0; i < ibtb.Outputs.List.Length; i++)
						{
							if (ibtb.Outputs.List[i] == null)
							{ 
								Connection connection = new Connection(null, null, null, block.LocalId, block.OutputVariables[i].FormalParameter);
								Connections connections = new Connections(new List<Connection>(){connection});

								return new ConnectionPointIn(null, connections, null, null);
							}
						}
				    }
					else if (block.OutputVariables != null && block.OutputVariables.Count == 1)
					{
						Connection connection = new Connection(null, null, null, block.LocalId, block.OutputVariables[0].FormalParameter);
						Connections connections = new Connections(new List<Connection>(){connection});
							
						return new ConnectionPointIn(null, connections, null, null);
					}
				}

				return new ConnectionPointIn(null, null, null, null);
			}
			else if (boxTree is NWL.IBoxTreeOperand)
			{
				GraphicalObjectBase gob;
				_map.TryGetValue(boxTree, out gob);

				if (gob == null)
					return new ConnectionPointIn(null, null, null, null);

				Connection connection = new Connection(null, null, null, gob.LocalId, null);

				Connections connections = new Connections(new List<Connection>(){connection});
				return new ConnectionPointIn(null, connections, null, null);
			}
			else if (boxTree is NWL.IBoxTreeDemux)
			{
				// A demux is resolved to the registered demux with the same VarId and recurses on
				// that demux's input.
				NWL.IBoxTreeDemux ibtdm = (NWL.IBoxTreeDemux)boxTree;

				NWL.IBoxTreeDemux ibtdmTop;
				_topLevelDemuxes.TryGetValue(ibtdm.VarId, out ibtdmTop);

				if (ibtdmTop == null)
					return new ConnectionPointIn(null, null, null, null);

				return CreateConnectionPointIn(ibtdmTop.Input);
			}
			else if (boxTree is NWL.IBoxTreeAssign)
			{
				// An assign passes on the source of its RValue.
				return CreateConnectionPointIn(((NWL.IBoxTreeAssign)boxTree).RValue);
			}

			return new ConnectionPointIn(null, null, null, null);
		} 
		#endregion
		
		#region CreateConnections
		/// <summary>
		/// Same as the list overload of CreateConnectionPointIn, but each connection's last
		/// argument is null.
		/// </summary>
		private static Connections CreateConnections(List<ulong> localIdList)
		{
			List<Connection> connectionList = new List<Connection>();

			foreach (ulong localId in localIdList)
			{
				Connection connection = new Connection(null, null, null, localId, null);
				connectionList.Add(connection);
			}

			Connections connections = new Connections(connectionList);
			return connections;
		} 
		#endregion
				
		#region AddObject
		/// <summary>
		/// A repeated item replaces its earlier map entry. The generator receives every object with
		/// the branch it belongs to.
		/// </summary>
		private void AddObject(INWLItem nwlItem, GraphicalObjectBase gob)
		{
			_map[nwlItem] = gob;
			_ld.UniqueIdGenerator.AddGob(gob, _currentBranchId);
		} 
		#endregion
		
		#region CreateContact
		/// <summary>
		/// The contact gets one connection per predecessor id, where 0 is the rail. Several ids
		/// arise when the predecessor is an OR, for example contacts a and b in parallel giving [id
		/// a, id b].
		/// </summary>
		private void CreateContact(NWL.IBoxTreeOperand ibto, NWL.IBoxTreeBox ibtbCurrent, List<ulong> refLocalIdList, ulong nLocalId)
		{
			List<Connection> connectionList = new List<Connection>();

			foreach (ulong refLocalId in refLocalIdList)
			{
				Connection connection = new Connection(null, null, null, refLocalId, null);
				connectionList.Add(connection);
			}
			
			Connections connections = new Connections(connectionList);

			ConnectionPointIn connectionPointIn = new ConnectionPointIn(null, connections, null, null);

			bool negated;
			EdgeModifier edgeModifier;
			StorageModifier storageModifier;
			GOBHelper.GetFlags(ibto.Flags, out negated, out edgeModifier, out storageModifier);

			AddData addData = GetAddData(ibto, null, "contact");

			Contact boxIn = new Contact(null, addData, null, nLocalId, 0, 0, null, connectionPointIn, negated, ibto.Operand.OperandExpr, edgeModifier, storageModifier);
			AddObject(ibto, boxIn);

			// Recorded so that later series inputs and GetOperandLocalId can resolve this operand
			// to its contact.
			_operandContactIdList.Add(new OperandContactID((ulong) ibto.Id, boxIn.LocalId));

			// A contact with no enclosing box is directly an output source of the rung.
			if (ibtbCurrent == null)
				_outputRefLocalIds.Add(nLocalId);
		} 
		#endregion
		
		#region CalculateOutPutPointsForCoil
		/// <summary>
		/// Wraps the finished root in a new box whose inputs are [root, extra operand] and asks
		/// which ids feed the extra operand as an AND successor. For a root AND[a, b], the index is
		/// 1 and the predecessor is the root. The wired AND yields its last input b, so
		/// _outputRefLocalIds becomes [contact id of b].
		/// </summary>
		private void CalculateOutPutPointsForCoil()
		{
			NWL.IBoxTreeBox ibtb = (NWL.IBoxTreeBox)ComponentManager.Singleton.CreateInstance(Common.GUID_BOXTREEBOX);
			NWL.IBoxTreeOperand ibto = (NWL.IBoxTreeOperand)ComponentManager.Singleton.CreateInstance(Common.GUID_BOXTREEOPERAND);

			ibto.Operand.OperandExpr = "ToRemove";

			ibtb.AppendInputItem(_stack.Pop());
			ibtb.AppendInputItem(ibto);

			ibtb.CallType = PELTELOR.ElreVia.Core.LanguageModel.Operator.None;

			_stack.Push(ibtb);

			_outputRefLocalIds = CalculateRefLocalId(ibto, BoxCallType.AND);
		} 
		#endregion
		
		#region CalcRefLocalIdForeRunnerIsDemux
		/// <summary>
		/// Resolves a demux predecessor through the registered demux with the same VarId. A box
		/// input gives its output connections, and an operand input gives its mapped object's local
		/// id. Any other input type throws NotSupportedException.
		/// </summary>
		private List<ulong> CalcRefLocalIdForeRunnerIsDemux(NWL.IBoxTree boxTree)
		{
			List<ulong> refLocalIdList = new List<ulong>();

			NWL.IBoxTreeDemux ibtdm = boxTree as NWL.IBoxTreeDemux;
			NWL.IBoxTreeDemux ibtdmTop;
			_topLevelDemuxes.TryGetValue(ibtdm.VarId, out ibtdmTop);

			if (ibtdmTop.Input is NWL.IBoxTreeBox)
			{
				NWL.IBoxTreeBox ibtbT = ibtdmTop.Input as NWL.IBoxTreeBox;
				GetOutputConnections(ibtbT, refLocalIdList);				
			}
			else if (ibtdmTop.Input is NWL.IBoxTreeOperand)
			{
				NWL.IBoxTreeOperand ibtoInput = ibtdmTop.Input as NWL.IBoxTreeOperand;

				GraphicalObjectBase gob;
				_map.TryGetValue(ibtoInput, out gob);
				refLocalIdList.Add(gob.LocalId);
			}
			else
			{
				var tp = ibtdmTop.Input.GetType();
				throw new NotSupportedException(String.Format(Resources.The_type_0_is_not_supported, tp));
			}

			return refLocalIdList;
		} 
		#endregion
		
		#region GetOutputConnections
		/// <summary>
		/// Recursively collects the local ids that carry a tree item's output. An unwired box gives
		/// its block id, an operand gives its contact id, and an assign gives its RValue. A wired
		/// AND gives only its last input, which ends the series, and a wired OR gives every input,
		/// because they are parallel. For example, OR[AND[a, b], c] gives [b, c]. Parallel branches
		/// and terminators throw.
		/// </summary>
		private void GetOutputConnections(NWL.IBoxTree ibt, List<ulong> refLocalIdList)
		{
			if (ibt == null)
				return;
			
			if (refLocalIdList == null)
				refLocalIdList = new List<ulong>();
			
			if (ibt is NWL.IBoxTreeBox)
			{
				NWL.IBoxTreeBox ibtb = ibt as NWL.IBoxTreeBox;

				if (!_ld.IsWired(ibtb, TypeHandlingMode.ConsiderExpression))
				{
					// A box with no recorded entry yields the default struct, so its LocalId is 0.
					ulong localId = ibtbIdToLocalIdList.Where(x => ((long)x.Id) == ibt.Id).FirstOrDefault().LocalId;
					refLocalIdList.Add(localId);
					return;
				}
				else
				{
					if (_ld.IsWiredAnd(ibtb, TypeHandlingMode.ConsiderExpression))
					{
						var x = ibtb.InputItemList[ibtb.InputItemList.Count()-1];
						GetOutputConnections(x, refLocalIdList);
					}
					else if (_ld.IsWiredOr(ibtb, TypeHandlingMode.ConsiderExpression))
					{
						foreach (var x in ibtb.InputItemList)
							GetOutputConnections(x, refLocalIdList);
						
						return;
					}	
				}
			}
			else if (ibt is NWL.IBoxTreeAssign)
			{
				GetOutputConnections(((NWL.IBoxTreeAssign)ibt).RValue, refLocalIdList);
			}
			else if (ibt is NWL.IBoxTreeOperand)
			{
				ulong localId = GetOperandLocalId((NWL.IBoxTreeOperand) ibt);
				refLocalIdList.Add(localId);
			}
			else if (ibt is NWL.IBoxTreeParallel)
			{
				throw new NotImplementedException("Parallel Branch is not implemented yet");
			}
			else if (ibt is NWL.IBoxTreeTerminator)
			{
				throw new NotImplementedException("Terminators are not implemented yet");
			}
		} 
		#endregion

		#region GetLastElementofCallTypeFromStack
		/// <summary>
		/// Walks upward from the parent of the top box to the nearest ancestor with the requested
		/// wiring. index is the position of the child it was reached from in that ancestor. The
		/// stack is restored on every path. A non-box element or a missing child makes the lookup
		/// throw, and the catch turns this into null and -1.
		/// </summary>
		private NWL.IBoxTree GetLastElementofCallTypeFromStack(BoxCallType boxCallType, out int index)
		{
			Stack<NWL.IBoxTree> tempStack = new Stack<NWL.IBoxTree>();
			tempStack.Push(_stack.Pop());

			try
			{
				while (true)
				{
					if (_stack.Count == 0)
					{
						index = -1;
						RestoreStack(tempStack);
						return null;
					}

					NWL.IBoxTreeBox ibtbPop = _stack.Pop() as NWL.IBoxTreeBox;
					NWL.IBoxTreeBox ibtbPeek = tempStack.Peek() as NWL.IBoxTreeBox;

					index = ibtbPop.InputItemList.ToList().IndexOf(ibtbPeek);

					tempStack.Push(ibtbPop);

					if ((_ld.IsWiredAnd(ibtbPop, TypeHandlingMode.ConsiderExpression) && (boxCallType == BoxCallType.AND)) ||
						(_ld.IsWiredOr(ibtbPop, TypeHandlingMode.ConsiderExpression) && (boxCallType == BoxCallType.OR)))
					{
						RestoreStack(tempStack);
						return ibtbPop;
					}
				}
			}
			catch (Exception)
			{
				index = -1;
				RestoreStack(tempStack);
				return null;
			}
		}
		#endregion
		
		#region GetSuperiorBox
		/// <summary>
		/// Returns the parent of the top box and the top box's position in the parent's inputs.
		/// With only one element on the stack, it returns null and -1. The stack is left as it was.
		/// </summary>
		private NWL.IBoxTreeBox GetSuperiorBox(out int index)
		{
			Stack<NWL.IBoxTree> tempStack = new Stack<NWL.IBoxTree>();
			tempStack.Push(_stack.Pop());

			try
			{
				if (_stack.Count() == 0)
				{
					index = -1;
					RestoreStack(tempStack);
					return null;
				}

				NWL.IBoxTreeBox ibtbPop = _stack.Pop() as NWL.IBoxTreeBox;
				NWL.IBoxTreeBox ibtbPeek = tempStack.Peek() as NWL.IBoxTreeBox;
				
				index = ibtbPop.InputItemList.ToList().IndexOf(ibtbPeek);
				tempStack.Push(ibtbPop);
				RestoreStack(tempStack);
				return ibtbPop;
			}
			catch (Exception)
			{
				index = -1;

				RestoreStack(tempStack);
				return null;
			}
		}
		#endregion

		#region GetNextBoxOfType
		/// <summary>
		/// First takes elements off the stack down to and including ibtbStart, then continues
		/// upward like GetLastElementofCallTypeFromStack. The search starts above ibtbStart, so a
		/// match is never ibtbStart itself.
		/// </summary>
		private NWL.IBoxTreeBox GetNextBoxOfType(BoxCallType boxCallTypeTarget, NWL.IBoxTreeBox ibtbStart, out int index)
		{
			Stack<NWL.IBoxTree> tempStack = new Stack<NWL.IBoxTree>();

			do
			{
				if (_stack.Peek() != ibtbStart)
				{
					tempStack.Push(_stack.Pop());
				}
				else
				{
					tempStack.Push(_stack.Pop());
					break;
				}
			} while (tempStack.Count > 0);

			try
			{
				while (true)
				{
					if (_stack.Count == 0)
					{
						index = -1;
						RestoreStack(tempStack);
						return null;
					}

					NWL.IBoxTreeBox ibtbPop = _stack.Pop() as NWL.IBoxTreeBox;
					NWL.IBoxTreeBox ibtbPeek = tempStack.Peek() as NWL.IBoxTreeBox;

					tempStack.Push(ibtbPop);

					if ((_ld.IsWiredAnd(ibtbPop, TypeHandlingMode.ConsiderExpression) && (boxCallTypeTarget == BoxCallType.AND)) ||
						(_ld.IsWiredOr(ibtbPop, TypeHandlingMode.ConsiderExpression) && (boxCallTypeTarget == BoxCallType.OR)))
					{
						// index is computed only for the matching box: the position of the box it
						// was reached from.
						index = ibtbPop.InputItemList.ToList().IndexOf(ibtbPeek);
						RestoreStack(tempStack);
						return ibtbPop;
					}
				}
			}
			catch (Exception)
			{
				index = -1;

				RestoreStack(tempStack);
				return null;
			}
		}
		#endregion
       
		#region GetIndexOfInput
		/// <summary>
		/// Finds the operand's input position, either directly or as the RValue of an assign input.
		/// The comparisons are by reference. Returns -1 if the operand is not among the inputs.
		/// </summary>
		private int GetIndexOfInput(NWL.IBoxTreeBox ibtb, NWL.IBoxTreeOperand ibto)
		{
			Debug.Assert(ibtb != null);
			
			NWL.IBoxTree[] inputItemList = ibtb.InputItemList;
			
			for (int i = 0; i < inputItemList.Length; i++)
			{
				NWL.IBoxTree ibt = inputItemList[i];
				
				if (ibt is IBoxTreeOperand && ibt == ibto)
				{
					return i;
				}
				else if (ibt is NWL.IBoxTreeAssign && ((ibt as NWL.IBoxTreeAssign).RValue is NWL.IBoxTreeOperand) &&
					((ibt as NWL.IBoxTreeAssign).RValue == ibto))
				{
					return i;
				}
			}

			return -1;
		} 
		#endregion
		
		#region CalculateRefLocalId
		/// <summary>
		/// Returns the local ids of the element(s) that come immediately before an operand in the
		/// wiring. An operand with no wired parent gives [0], the rail. The first input of an AND,
		/// or any input of an OR, has its predecessor outside the box, so the search moves up the
		/// stack. A later AND input follows input index-1.
		/// </summary>
		private List<ulong> CalculateRefLocalId(NWL.IBoxTreeOperand ibto, BoxCallType? boxCallType)
		{
			
			List<ulong> refLocalIdList = new List<ulong>();
			
			if (boxCallType == null)
			{
				refLocalIdList.Add(0);
				return refLocalIdList;
			}

			NWL.IBoxTreeBox ibtb = _stack.Peek() as NWL.IBoxTreeBox;

			ulong refLocalId = 0;
			int index = GetIndexOfInput(ibtb, ibto);

			if (index == -1)
				throw new Exception(String.Format(Resources.ExportVisitor_CalculateRefLocalId_InputParameter_0_not_found_, ibto));
			
			// Example: in AND[x, OR[a, c]], a is input 0 of the OR, so the parent AND is found at
			// index 1, and a follows input 0, which is x.
			if (index == 0 || boxCallType == BoxCallType.OR)
			{
				ibtb = GetSuperiorBox(out index);
				
				if (ibtb == null)
				{
					refLocalIdList.Add(0);
					return refLocalIdList;
				}
				
				// Parallel OR branches share the predecessor of the nearest enclosing AND, so the
				// OR parent is skipped.
				if (_ld.IsWiredOr(ibtb, TypeHandlingMode.ConsiderExpression))
				{
					NWL.IBoxTree ibtbLast = GetLastElementofCallTypeFromStack(BoxCallType.AND, out index);
					ibtb = ibtbLast as NWL.IBoxTreeBox;
					
					if (ibtb == null)
					{
						refLocalIdList.Add(0);
						return refLocalIdList;
					}
				}

				if (_ld.IsWiredAnd(ibtb, TypeHandlingMode.ConsiderExpression))
				{
					int tempIndex = index;
				
					NWL.IBoxTreeBox ibtbTemp = _stack.Peek() as NWL.IBoxTreeBox;
					int indexOfInputIbtb = ibtb.InputItemList.ToList().IndexOf(ibtbTemp);

					// When the box at the top is an OR that is the first input of this AND, the
					// series before it lies further up. The next AND above is used, or else the
					// saved index if none is found.
					if (_ld.IsWiredOr(ibtbTemp, TypeHandlingMode.ConsiderExpression) &&
						_ld.IsWiredAnd(ibtb, TypeHandlingMode.ConsiderExpression) &&
						indexOfInputIbtb == 0)
					{
						NWL.IBoxTreeBox ibtbNext = GetNextBoxOfType(BoxCallType.AND, ibtb, out index);
						
						if (index != -1)
						{
							refLocalIdList = CalculateRefLocalIdsForInputItem(ibtbNext, index);
							return refLocalIdList;
						}						
					}

					index = tempIndex;
				}

				
				if (index != -1)
				{
					refLocalIdList = CalculateRefLocalIdsForInputItem(ibtb, index);
					return refLocalIdList;
				}
			}
			else if (boxCallType == BoxCallType.AND)
			{
				// A series successor takes its input from the previous sibling. For an operand,
				// that is the contact id, or the tree Id if it has none.
				NWL.IBoxTree ibt = ibtb.InputItemList[index - 1];

				#region operand
				if (ibt is NWL.IBoxTreeOperand)
				{
					refLocalId = GetOperandLocalId(ibt as NWL.IBoxTreeOperand);
					refLocalIdList.Add(refLocalId);
					return refLocalIdList;
				}
					#endregion
				#region box
				else if (ibt is NWL.IBoxTreeBox)
				{
					NWL.IBoxTreeBox ibtbT = ibt as NWL.IBoxTreeBox;

					// A wired previous sibling contributes all of its output ids. An unwired one
					// contributes its block's local id.
					if (_ld.IsWired((NWL.IBoxTreeBox) ibtbT, TypeHandlingMode.ConsiderExpression))
					{
						GetOutputConnections(ibtbT, refLocalIdList);
					}
					else
					{
						GraphicalObjectBase gob;
						_map.TryGetValue(ibtbT, out gob);
						refLocalId = gob.LocalId;

						refLocalIdList.Add(refLocalId);
					}

					return refLocalIdList;
				}
				#endregion
				#region demux
				else if (ibt is NWL.IBoxTreeDemux)
				{
					refLocalIdList = CalcRefLocalIdForeRunnerIsDemux(ibt);
					
					return refLocalIdList;
				}
				#endregion
				#region assign
				else if (ibt is NWL.IBoxTreeAssign)
				{
					// An assign sibling contributes only the first connection of its source.
					ConnectionPointIn connectionPointIn = CreateConnectionPointIn(ibt);
					IEnumerable<Connection> connections = connectionPointIn.GetInputConnections();
					refLocalId = connections.FirstOrDefault().RefLocalId;
					
					refLocalIdList.Add(refLocalId);
					return refLocalIdList;
				}
				#endregion
				
				// For any other sibling type, its tree Id is used as the reference.
				refLocalId = (ulong)ibtb.InputItemList[index - 1].Id;
			}

			refLocalIdList.Add(refLocalId);

			return refLocalIdList;
		} 
		#endregion

		#region CalculateRefLocalIdsForInputItem
		/// <summary>
		/// Gives the ids that feed input inputItemIndex of the box, meaning the outputs of input
		/// inputItemIndex-1. An index equal to Common.ReservedIdLeftPowerRail, or above it on an
		/// unwired box, gives [0].
		/// </summary>
		private List<ulong> CalculateRefLocalIdsForInputItem(NWL.IBoxTreeBox ibtbInputItem, int inputItemIndex)
		{
			List<ulong> refLocalIdList = new List<ulong>();
			
			if (inputItemIndex == (int) Common.ReservedIdLeftPowerRail)
			{
				refLocalIdList.Add(0);
				return refLocalIdList;
			}
			
			if (inputItemIndex > (int) Common.ReservedIdLeftPowerRail && !_ld.IsWired((NWL.IBoxTreeBox) ibtbInputItem, TypeHandlingMode.ConsiderExpression))
			{
				refLocalIdList.Add(0);
				return refLocalIdList;
			}

			NWL.IBoxTree boxTree = ibtbInputItem.InputItemList[inputItemIndex - 1];
			ulong refLocalId;

			if (boxTree.IsOperand())
			{
				// Assumes the operand became a contact. First throws if it did not.
				refLocalId = _operandContactIdList.Where(x => ((long)x.OpId) == boxTree.Id).First().ContactId;
				refLocalIdList.Add(refLocalId);

				return refLocalIdList;
			}
			else if (boxTree is NWL.IBoxTreeBox)
			{
				NWL.IBoxTreeBox ibtb = boxTree as NWL.IBoxTreeBox;

				if (_ld.IsWired(ibtb, TypeHandlingMode.ConsiderExpression))
				{
					GetOutputConnections(ibtb, refLocalIdList);
				}
				else
				{
					GraphicalObjectBase gob;
					_map.TryGetValue(boxTree, out gob);
					refLocalId = gob.LocalId;

					refLocalIdList.Add(refLocalId);

					return refLocalIdList;
				}

				return refLocalIdList;
			}
			else if (boxTree is NWL.IBoxTreeDemux)
			{
				refLocalIdList = CalcRefLocalIdForeRunnerIsDemux(boxTree);
				return refLocalIdList;
			}
			else if (boxTree is NWL.IBoxTreeAssign)
			{
				// As in CalculateRefLocalId, an assign contributes only its first source
				// connection.
				ConnectionPointIn connectionPointIn = CreateConnectionPointIn(boxTree);
				IEnumerable<Connection> connections = connectionPointIn.GetInputConnections();
				refLocalId = connections.FirstOrDefault().RefLocalId;
							
				refLocalIdList.Add(refLocalId);
				return refLocalIdList;
			}

			throw new Exception(String.Format(Resources.ExportVisitor_CalculateRefLocalId_The_type_0_of_the_input_is_not_supported, boxTree.GetType()));
		}
		#endregion
		
		#region GetOperandLocalId
		/// <summary>
		/// Returns the operand's contact id, or its own tree Id when it has no contact. In that
		/// case First throws and the catch supplies the fallback.
		/// </summary>
		private ulong GetOperandLocalId(NWL.IBoxTreeOperand ibto)
		{
			ulong refLocalId;
			try
			{
				refLocalId = _operandContactIdList.Where(x => ((long)x.OpId) == ibto.Id).First().ContactId;
			}
			catch (Exception)
			{                
				refLocalId = (ulong)ibto.Id;
			}

			return refLocalId;
		} 
		#endregion
		
		#region GenerateFBDBlock
		/// <summary>
		/// Returns null for wired boxes, which become connections only. An unwired box must have
		/// had its id reserved in VisitBox, and otherwise this throws.
		/// </summary>
		private Block GenerateFBDBlock(long localId, NWL.IBoxTreeBox ibtb)
		{
			if (_ld.IsWired(ibtb, TypeHandlingMode.ConsiderExpression))
				return null;

			if (localId == -1)
				throw new Exception(String.Format(Resources.ExportVisitor_GenerateFBDBlock_The_localId_for_the_element_0_callType_1_instance_2_was_not_generated,
				    ibtb, ibtb.CallType, ibtb.Instance));

			#region typeTag
			string typeTag;
			bool isExtendable;

			// The call type picks the call-type tag and whether an unnamed default output is
			// allowed. Functions, methods, super calls and operators allow it, while actions,
			// function blocks and programs do not.
			switch (ibtb.CallType)
			{
				case Operator.ActionCall:
					typeTag = "action";
					isExtendable = false;
					
					break;

				case Operator.FunCall:
					typeTag = "function";
					isExtendable = true;
					
					break;

				case Operator.FBCall:
					typeTag = "functionblock";
					isExtendable = false;
					
					break;

				case Operator.ProgCall:
					typeTag = "program";
					isExtendable = false;
					
					break;

				case Operator.MethodCall:
					typeTag = "method";
					isExtendable = true;
					
					break;

				case Operator.SuperCall:
					typeTag = "super";
					isExtendable = true;
					
					break;

				default:
					typeTag = "operator";
					isExtendable = true;

					break;
			}
			#endregion

			List<BoxInputVariable> inputVariables = new List<BoxInputVariable>();

			if (ibtb.InputItemList != null)
			{
				for (int i = 0; i < ibtb.InputItemList.Length; i++)
				{
					string name = null;
					// Names come from InputParams by position. Missing or empty names become In1,
					// In2, and so on, so the third unnamed input is "In3".
					if (ibtb.InputParams != null && ibtb.InputParams.Names != null && i < ibtb.InputParams.Names.Length)
						name = ibtb.InputParams.Names[i];
				
					if (String.IsNullOrEmpty(name))
						name = "In" + (i + 1);
				
					bool negated;
					EdgeModifier edgeModifier;
					StorageModifier storageModifier;
					GOBHelper.GetFlags(ibtb.InputItemList[i].Flags, out negated, out edgeModifier, out storageModifier);

					// Each input's connection is resolved now, which relies on the inputs having
					// been visited.
					ConnectionPointIn connectionPointIn = CreateConnectionPointIn(ibtb.InputItemList[i]);

					BoxInputVariable boxInputVariable = new BoxInputVariable(null, name, negated, edgeModifier, storageModifier, false, connectionPointIn);
					inputVariables.Add(boxInputVariable);   
				}
			}

			List<BoxOutputVariable> outputVariables = new List<BoxOutputVariable>();

			if (ibtb.Outputs != null && ibtb.Outputs.List != null && ibtb.Outputs.List.Length > 0)
			{
				for (int i = 0; i < ibtb.Outputs.List.Length; i++)
				{
					string name = null;
					// Names come from OutputParams or default to Out1, Out2, and so on. A null
					// output entry gets no flags and no text, which leaves it free for
					// CreateConnectionPointIn to use as the block's connectable output.
					if (ibtb.OutputParams != null && ibtb.OutputParams.Names != null && i < ibtb.OutputParams.Names.Length)
						name = ibtb.OutputParams.Names[i];
				
					if (String.IsNullOrEmpty(name))
						name = "Out" + (i + 1);
				
					bool negated;
					EdgeModifier edgeModifier;
					StorageModifier storageModifier;
					GOBHelper.GetFlags((ibtb.Outputs.List[i] != null ? ibtb.Outputs.List[i].Flags : null), out negated, out edgeModifier, out storageModifier);

					string text = null;
					if (ibtb.Outputs.List[i] != null)
						text = ibtb.Outputs.List[i].OperandExpr;

					ConnectionPointOut connectionPointOut = new ConnectionPointOut(null, text, null, null, null, false);
					BoxOutputVariable boxOutputVariable = new BoxOutputVariable(null, name, negated, edgeModifier, storageModifier, false, connectionPointOut);
					outputVariables.Add(boxOutputVariable);   
				}
			}
			else if (isExtendable)
			{
				BoxOutputVariable outputVariable = new BoxOutputVariable(null, "Out1", false, EdgeModifier.None, StorageModifier.None, false, null);
				outputVariables.Add(outputVariable);  
			}

			string typeName = ibtb.BoxType;
			string instanceName = ibtb.Instance != null ? ibtb.Instance.OperandExpr: null;

			#region addData
			LDictionary<string, XmlDocument> addData = new LDictionary<string, XmlDocument>();

			XmlDocument x = new XmlDocument();
			x.AppendChild(x.CreateElement("CallType"));
			x.DocumentElement.InnerXml = typeTag;

			// The call-type tag is stored as extra add data, next to whatever the providers add
			// for "block".
			addData["http://www.3s-software.com/plcopenxml/fbdcalltype"] = x;

			AddData ad = GetAddData(ibtb, addData, "block");
			#endregion

			Block block = new Block(null, ad, null, (ulong)localId, 0, 0, null, 0, inputVariables, null, outputVariables, typeName, instanceName);
			return block;
		} 
		#endregion

		/// <summary>
		/// Makes the next assign be treated as a root assignment again, without the full reset that
		/// Initialize does.
		/// </summary>
		internal void ResetTopLevel()
		{
			_bTopLevel = true;
		}
	}
}
