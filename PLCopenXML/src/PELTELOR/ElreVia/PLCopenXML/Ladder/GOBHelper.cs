/*
 * Helps import a ladder diagram into networks. CreateNetwork walks the graphical objects from a
 * starting element through an ImportVisitor. RunOneLine follows the main line and pushes branching
 * nodes onto a stack, and CreateSubTree then drains that stack, using GetMembership to decide how
 * each branch is inserted. Once networks exist, comments, titles and labels are attached by
 * local-id ranges taken from the NetworkSorter, and leftover comments get empty networks of their
 * own. Lookup, delete and move helpers address networks by Id rather than by position, and the
 * flag helpers map IFlags to negation, edge and storage modifiers and back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PELTELOR.ElreVia.NWLObject;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.PLCopenXML.Ladder.Import;
using PELTELOR.ELREVIA.PLCopenXMLCommon;

namespace PELTELOR.ElreVia.PLCopenXML.Ladder
{
	/// <summary>
	/// Stateless helper; every member is static and all shared state lives in the LD, ImportVisitor
	/// or INWLImplementationObject passed in.
	/// </summary>
	internal class GOBHelper
	{
		/// <summary>
		/// Marker inside a BoxInputVariable's FormalParameter that separates the parameter name
		/// from an expression embedded after it.
		/// </summary>
		internal const string FormalParameterExpressionSplitter = ":expr:";

		/// <summary>
		/// Builds an input point with exactly one Connection that refers to id; a null or empty
		/// formalParameter both select the constructor without a formal parameter.
		/// </summary>
		public static ConnectionPointIn CreateConnectionPointIn(ulong id, string formalParameter)
		{
			Connection con;
			if (String.IsNullOrEmpty(formalParameter))
				con = new Connection(null, null, null, id);
			else
				con = new Connection(null, null, null, id, formalParameter);
			List<Connection> connectionList = new List<Connection>();
			connectionList.Add(con);
			Connections conns = new Connections(connectionList);

			ConnectionPointIn ret = new ConnectionPointIn(null, conns, null, "0");
			return ret;
		}

		/// <summary>
		/// Splits at the first marker and strips the tail from the variable as a side effect, so a
		/// second call returns the bare name. Example: "IN1:expr:a+b" gives index 3, tail
		/// ":expr:a+b", result "a+b", and FormalParameter becomes "IN1". Without a marker the name
		/// is returned and nothing is changed.
		/// </summary>
		public static string GetExpressionFromFormalParameter(BoxInputVariable boxInputVariable)
		{
			string formalParameter = boxInputVariable.FormalParameter;
			int indexExpression = formalParameter.IndexOf(GOBHelper.FormalParameterExpressionSplitter);
			if (indexExpression == -1)
				return formalParameter;
			string formalParameterExpressionSplitter = formalParameter.Substring(indexExpression); // :expr::expression
			string expression = formalParameterExpressionSplitter.Replace(GOBHelper.FormalParameterExpressionSplitter, ""); // expression
			boxInputVariable.FormalParameter = formalParameter.Replace(formalParameterExpressionSplitter, "");
			return expression;
		}

		/// <summary>
		/// The order matters: RunOneLine fills gobStack with every node that had more than one
		/// follower, CreateSubTree consumes that stack, and only then are intermediates connected
		/// and the network dropped if nothing landed in it.
		/// </summary>
		public static void CreateNetwork(LD ld, ulong localId, ImportVisitor importVisitor, GraphicalObjectBase startingGob, bool appendStartingGob)
		{
			importVisitor.CurrentSubTreeIsParallel = false;
			Stack<GraphicalObjectBase> gobStack = new Stack<GraphicalObjectBase>();
			importVisitor.InsertNetwork(localId);
			if (appendStartingGob)
				importVisitor.InsertGOB(startingGob, localId, new List<GraphicalObjectBase>(), false, Pos.Begin);
			RunOneLine(importVisitor, localId, startingGob, gobStack);
			CreateSubTree(ld, localId, importVisitor, gobStack);
			importVisitor.ConnectIntermediates(localId);
			importVisitor.RemoveEmptyNetwork(localId);
		}

		/// <summary>
		/// Drains the stack of branching nodes and handles each unprocessed follower according to
		/// its Membership. PartOfCommonOr and PartOfNewNetwork followers are not inserted here.
		/// </summary>
		private static void CreateSubTree(LD ld, ulong networkLocalId, ImportVisitor importVisitor, Stack<GraphicalObjectBase> gobStack)
		{
			while (gobStack.Count > 0)
			{
				// Each popped node starts as a parallel subtree; only the PartOfBranch path
				// switches this back to false.
				importVisitor.CurrentSubTreeIsParallel = true;
				GraphicalObjectBase selectedGob = gobStack.Pop();
				List<GraphicalObjectBase> followers = importVisitor.GetFollowers(selectedGob, false, true);
				followers = importVisitor.GetUnProcessedElements(followers);
				foreach (GraphicalObjectBase gobNext in followers)
				{
					// Returning here leaves the method entirely, so the remaining followers and
					// any nodes still on the stack are not handled in this call.
					if (gobNext.LocalId == Common.DummyContact)
						return;
					long branchId = -1;
					GraphicalObjectBase gobEnd = importVisitor.GetSharedNode(gobNext, out branchId);
					Membership membership = GOBHelper.GetMembership(gobNext, gobEnd, branchId, importVisitor);
					// Terminals that do not open a branch hang directly below the node they
					// follow.
					if ((gobNext is Coil || gobNext is Jump || gobNext is Return) && membership != Membership.PartOfBranch)
					{
						List<GraphicalObjectBase> selection = new List<GraphicalObjectBase>();
						selection.Add(selectedGob);
						importVisitor.InsertGOB(gobNext, networkLocalId, selection, false, Pos.Down);
					}
					else if (membership == Membership.PartOfBranch)
					{
						importVisitor.CurrentSubTreeIsParallel = false;
						List<GraphicalObjectBase> selection = new List<GraphicalObjectBase>();
						selection.Add(selectedGob);
						ulong IdOfAlreadyCreatedDemux = 0;
						bool alreadyCreatedDemux = false;
						// Looks for a demux whose input is the selected node. Among demuxes
						// sharing its VarId, the one with the highest Id is reused; if several
						// inputs match, the last match wins.
						if (importVisitor.alreadyCreatedDemuxList != null)
							foreach (IBoxTreeDemux treeDemux in importVisitor.alreadyCreatedDemuxList)
							{
								// es wird nach Demux gesucht, der selektierter Kn‹pfe als Input hat ( z.B. dem_2)
								if (treeDemux.Input != null && treeDemux.Input.Id == (long)selectedGob.LocalId)
								{
									// im DemuxList werden alle Demuxen, welche die gleiche Variable aufweisen rausgeholt (dem_1) 
									var filteredDemuxList = importVisitor.alreadyCreatedDemuxList.Where(x => x.VarId == treeDemux.VarId);
									// alle Demuxe werden geordnet und der Erste wird genommen 
									IBoxTreeDemux orderedDemux = filteredDemuxList.OrderByDescending(y => y.Id).FirstOrDefault();
									alreadyCreatedDemux = true;
									IdOfAlreadyCreatedDemux = (ulong)orderedDemux.Id;
								}
							}

						// The selection holds only selectedGob, so a new demux is routed from that
						// single node.
						List<ulong> routes = ConvertFromGobToLocalIdList(selection);
						IBoxTreeDemux demux;
						// A new demux goes right of the selected node; a reused one gets a further
						// demux stacked below it, so branches sharing a variable line up
						// vertically.
						if (!alreadyCreatedDemux)
							importVisitor.InsertDemux(networkLocalId, routes, out demux, Pos.Right, ld.UniqueIdGenerator);
						else
							importVisitor.InsertDemux(networkLocalId, new List<ulong>() { IdOfAlreadyCreatedDemux }, out demux, Pos.Down, ld.UniqueIdGenerator);

						importVisitor.InsertGOB(gobNext, networkLocalId, new List<ulong>() { (ulong)demux.Id }, false, Pos.Right);

						// If walking the new line pushed new branching nodes, they are handled
						// recursively before the remaining followers of the current node.
						int oldCount = gobStack.Count;
						RunOneLine(importVisitor, networkLocalId, gobNext, gobStack);
						if (oldCount < gobStack.Count)
							CreateSubTree(ld, networkLocalId, importVisitor, gobStack);
					}
					else if (membership == Membership.PartOfOr || membership == Membership.PartOfDirectAssignment)
					{
						// Only the elements reached both forward from selectedGob to gobEnd and
						// backward from gobEnd are kept, so the OR covers exactly the span between
						// the two nodes.
						List<GraphicalObjectBase> selection = importVisitor.GetSelectionBetween2Nodes(selectedGob, gobEnd);
						List<GraphicalObjectBase> readSubNetworkToRevert = importVisitor.GetSelectionBetween2NodesReverse(gobEnd, selectedGob);
						selection = selection.Intersect(readSubNetworkToRevert).ToList();
						importVisitor.InsertGOB(gobNext, networkLocalId, selection, true, Pos.Down);
						RunOneLine(importVisitor, networkLocalId, gobNext, gobStack);
					}
				}
			}
		}

		/// <summary>
		/// Classifies a follower from its shared end node. A non-rail end gives PartOfOr. No end
		/// with a non-rail input gives PartOfDirectAssignment or PartOfCommonOr for matching
		/// terminals, else PartOfBranch. A right-rail end whose branch id matches an added element
		/// gives PartOfOr. Otherwise a non-rail input gives PartOfBranch and a left-rail input
		/// gives PartOfNewNetwork.
		/// </summary>
		private static Membership GetMembership(GraphicalObjectBase gobNext, GraphicalObjectBase gobEnd, long branchId, ImportVisitor importVisitor)
		{
			List<GraphicalObjectBase> gobsEndingin_rem_RightPowerRail = importVisitor.GetElementsAllreadyAddedEndingInRightPowerRail();
			if (gobEnd != null && !(gobEnd is RightPowerRail))
				return Membership.PartOfOr;
			else if (gobEnd == null && gobNext.GetInputConnections().FirstOrDefault().RefLocalId != Common.ReservedIdLeftPowerRail)
			{
				if (gobNext is Coil || gobNext is Jump || gobNext is Return)
				{
					if (importVisitor.IsSimilarTerminalAlreadyAdded(gobNext))
						return Membership.PartOfDirectAssignment;
					else if (importVisitor.IsTerminalWithAtLeastOneSimilarConnectionAlreadyAdded(gobNext))
						return Membership.PartOfCommonOr;
				}

				return Membership.PartOfBranch;
			}
			else
			{
				if (gobEnd is RightPowerRail)
				{
					// Compares branchId with the BranchId of the rail connection that comes from
					// each element already ending in the right rail; an equal id means this path
					// joins that OR.
					RightPowerRail rpr = gobEnd as RightPowerRail;
					foreach (GraphicalObjectBase gobEndingAndAdded in gobsEndingin_rem_RightPowerRail)
					{
						List<Connection> connList = rpr.GetInputConnections().ToList();
						long branchIdNew = connList.Where(x => x.RefLocalId == gobEndingAndAdded.LocalId).
						FirstOrDefault().BranchId;
						if (branchId == branchIdNew)
							return Membership.PartOfOr;
					}
				}
				if (gobNext.GetInputConnections() != null && gobNext.GetInputConnections().FirstOrDefault().RefLocalId != Common.ReservedIdLeftPowerRail)
					return Membership.PartOfBranch;
				return Membership.PartOfNewNetwork;
			}
		}

		/// <summary>
		/// Matches on the item Id, not on list position; returns null when no network has that id.
		/// </summary>
		public static INetwork GetNetWorkByLocalID(INWLImplementationObject implObj, ulong localId)
		{
			List<INetwork> networkList = implObj.NetworkList.ToList();
			return networkList.FirstOrDefault(network => ((INWLItem)network).Id == (long)localId);
		}

		/// <summary>
		/// Position of the first network with the id in the current NetworkList order, or -1;
		/// CalculateNetworkInsertionIndex relies on the -1.
		/// </summary>
		public static int GetNetworkIndexByLocalId(INWLImplementationObject implObj, ulong localId)
		{
			List<INetwork> networkList = implObj.NetworkList.ToList();
			int index = 0;
			foreach (INetwork network in networkList)
			{
				if (((INWLItem)network).Id == (long)localId)
					return index;
				index++;
			}
			return -1;
		}

		/// <summary>
		/// The index from the snapshot is valid for RemoveNetwork because the method returns right
		/// after the first removal; false means no network had the id.
		/// </summary>
		public static bool DeleteNetworkById(INWLImplementationObject implObj, ulong localId)
		{
			List<INetwork> networkList = implObj.NetworkList.ToList();
			int index = 0;
			foreach (INetwork network in networkList)
			{
				if (((INWLItem)network).Id == (long)localId)
				{
					implObj.RemoveNetwork(index);
					return true;
				}
				index++;
			}
			return false;
		}

		public static bool IsGobPartOfNetwork(INetwork network, GraphicalObjectBase gob)
		{
			// Membership is decided only by whether the network holds an item with the same
			// LocalId.
			INWLItem networkGOB = network.GetItemById((long)gob.LocalId);
			if (networkGOB == null)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// A start element either has no input connection or is fed by an InVariable. A reference
		/// to an id not found in ld._objects yields null, which is not an InVariable, so the result
		/// is false.
		/// </summary>
		public static bool IsStartingGob(LD ld, GraphicalObjectBase gob)
		{
			Connection connection = gob.GetInputConnections().FirstOrDefault();
			if (connection == null) // InVar/OutVar, BoxVar
				return true;
			GraphicalObjectBase inputGOB = ld._objects.Where(x => x.LocalId == connection.RefLocalId).FirstOrDefault();
			if (!(inputGOB is InVariable))
				return false;
			return true;
		}

		/// <summary>
		/// Range for network i runs from the max local id of network i-1 (0 for the first) to its
		/// own max, both inclusive. Example: maxima 10 and 25 give ranges 0..10 and 10..25, so id
		/// 10 falls into both.
		/// </summary>
		public static void SetLabel(LD ld, INWLImplementationObject implObj)
		{
			List<GraphicalObjectBase> labelListAdded = new List<GraphicalObjectBase>();
			long localIdRangeStart = 0;
			List<INetwork> networkList = implObj.NetworkList.ToList();
			for (int i = 0; i < networkList.Count; i++)
			{
				INetwork network = networkList[i];
				long localIdRangeEnd = ld.NetworkSorter.GetMaxLocalIdFromNetWork((ulong)network.Id);
				if (i > 0)
				{
					long prevNetworkId = networkList[i - 1].Id;
					localIdRangeStart = ld.NetworkSorter.GetMaxLocalIdFromNetWork((ulong)prevNetworkId);
				}
				GOBHelper.AppendNetworkLabel(ld, implObj, network, (ulong)localIdRangeStart, (ulong)localIdRangeEnd, labelListAdded);
			}
		}

		/// <summary>
		/// Uses the same ranges as SetLabel but shares one tracking list, so the leftover pass
		/// below sees every comment, title and label already used.
		/// </summary>
		public static void SetCommentTitleAndLabel(LD ld, INWLImplementationObject implObj)
		{
			List<GraphicalObjectBase> commentTitleListAdded = new List<GraphicalObjectBase>();
			long localIdRangeStart = 0;
			List<INetwork> networkList = implObj.NetworkList.ToList();
			for (int i = 0; i < networkList.Count; i++)
			{
				INetwork network = networkList[i];
				long localIdRangeEnd = ld.NetworkSorter.GetMaxLocalIdFromNetWork((ulong)network.Id);
				if (i > 0)
				{
					long prevNetworkId = networkList[i - 1].Id;
					localIdRangeStart = ld.NetworkSorter.GetMaxLocalIdFromNetWork((ulong)prevNetworkId);
				}
				GOBHelper.AppendNetworkComment(ld, implObj, network, (ulong)localIdRangeStart, (ulong)localIdRangeEnd, commentTitleListAdded);
				GOBHelper.AppendNetworkTitle(ld, implObj, network, (ulong)localIdRangeStart, (ulong)localIdRangeEnd, commentTitleListAdded);
				GOBHelper.AppendNetworkLabel(ld, implObj, network, (ulong)localIdRangeStart, (ulong)localIdRangeEnd, commentTitleListAdded);
			}
			//append the comment/title left there, at networks without local id
			GOBHelper.SetCommentTitleAndLabelForEmptyNetwork(ld, implObj, commentTitleListAdded);
		}

		/// <summary>
		/// Builds an empty network for each Comment or VendorElement not yet used, pairing it with
		/// the next remaining element by list order if that element is of the other kind.
		/// </summary>
		public static void SetCommentTitleAndLabelForEmptyNetwork(LD ld, INWLImplementationObject implObj, List<GraphicalObjectBase> commentTitleListAdded)
		{
			var list_rem_filteredCommentList = new List<GraphicalObjectBase>();
			int bufferOfCountOfRemFilteredCommentsList = 0;
			int currentrem_countOffilteredCommentsList = 0;
			do
			{
				list_rem_filteredCommentList = ld._objects
					.Where(c => (c is Comment || c is VendorElement) && commentTitleListAdded.Contains(c) == false).ToList();
				currentrem_countOffilteredCommentsList = list_rem_filteredCommentList.Count;
				// Nothing left to place ends the method before any network id is taken from the
				// generator.
				if (currentrem_countOffilteredCommentsList == 0)
					return;
				GraphicalObjectBase gobFirst = list_rem_filteredCommentList.First();
				List<ulong> gobLocalIds = new List<ulong>();
				commentTitleListAdded.Add(gobFirst);
				gobLocalIds.Add(gobFirst.LocalId);
				GraphicalObjectBase gobSecond = null;
				Comment comment = null;
				VendorElement vendorElement = null;
				Label label = null;
				if (gobFirst is Comment)
				{
					// The as-cast yields null when the next remaining element is another Comment,
					// so no pairing happens then.
					gobSecond = list_rem_filteredCommentList.Where(x => x.LocalId > gobFirst.LocalId).FirstOrDefault() as VendorElement;
					comment = gobFirst as Comment;
					vendorElement = gobSecond as VendorElement;
				}
				else if (gobFirst is VendorElement)
				{
					gobSecond = list_rem_filteredCommentList.Where(x => x.LocalId > gobFirst.LocalId).FirstOrDefault() as Comment;
					comment = gobSecond as Comment;
					vendorElement = gobFirst as VendorElement;
				}
				else if (gobFirst is Label)
				{
					//INFO: The Label can't be placed before a Title/Comment -> so no further checks are required!
					label = gobFirst as Label;
				}
				if (gobSecond != null)
				{
					gobLocalIds.Add(gobSecond.LocalId);
					commentTitleListAdded.Add(gobSecond);
				}
				if (label != null)
				{
					if (label.LocalId < gobLocalIds.First() || label.LocalId > gobLocalIds.Last())
						label = null; 

				}
				// The terminals registered for the new id are its first and last element ids (the
				// same id twice when unpaired), which the sorter uses to place the network.
				ulong networkLocalId = ld.UniqueIdGenerator.GetNextLocalId();
				if (gobLocalIds != null)
				{
					ld.NetworkSorter.AddTerminal(networkLocalId, gobLocalIds.First());
					ld.NetworkSorter.AddTerminal(networkLocalId, gobLocalIds.Last());
				}
				if (label != null)
					ld.NetworkSorter.AddTerminal(networkLocalId, label.LocalId);
				int networkIdIndex = GOBHelper.CalculateNetworkInsertionIndex(ld, implObj, networkLocalId);
				INetwork network = GOBHelper.CreateEmptyNetwork(networkLocalId, comment, vendorElement, label);
				implObj.InsertNetwork(networkIdIndex, network);
				//check for elements which don't have an correct network assoziated
				//     and append them to an empty network
				//RUN this approach as long as all comments were added to an empty network
				list_rem_filteredCommentList = ld._objects
					.Where(c => (c is Comment || c is VendorElement) && commentTitleListAdded.Contains(c) == false).ToList();
				// Each pass marks at least gobFirst as added, so the recount is smaller and the
				// loop continues until the leftovers run out.
				bufferOfCountOfRemFilteredCommentsList = list_rem_filteredCommentList.Count;
			} while (list_rem_filteredCommentList.Count > 0 &&
				bufferOfCountOfRemFilteredCommentsList < currentrem_countOffilteredCommentsList);
		}


		/// <summary>
		/// True only when the element's AddData holds a document, under a fixed element-type key,
		/// whose root text is "networktitle"; null element, null AddData or null document give
		/// false.
		/// </summary>
		private static bool IsNetworkTitle(VendorElement gob)
		{
			if (gob == null)
				return false;
			if (gob.AddData == null)
				return false;
			System.Xml.XmlDocument xmlDoc = gob.AddData["http://www.3s-software.com/plcopenxml/fbdelementtype"];
			string fbdElementType = xmlDoc != null ? xmlDoc.DocumentElement.InnerText : null;
			if (fbdElementType != null && fbdElementType == "networktitle")
				return true;
			return false;
		}

		/// <summary>
		/// Follows the first unprocessed follower step by step, inserting each one inside the line
		/// after its predecessor. Example: A with followers B and C pushes A, inserts B after A and
		/// continues from B, leaving C for CreateSubTree. It stops when there are no unprocessed
		/// followers.
		/// </summary>
		private static void RunOneLine(ImportVisitor importVisitor, ulong selectedNetworkId, GraphicalObjectBase selectedGob, Stack<GraphicalObjectBase> gobStack)
		{
			// loop
			while (true)
			{
				List<GraphicalObjectBase> followers = importVisitor.GetFollowers(selectedGob, true, true);
				followers = importVisitor.GetUnProcessedElements(followers);
				if (followers == null)
					return;
				if (followers.Count == 0) // INFO: BoxVariables etc...
					return;
				if (followers.Count > 1)
					gobStack.Push(selectedGob);
				GraphicalObjectBase gobNext = followers.First();
				importVisitor.InsertGOB(gobNext, selectedNetworkId, new List<GraphicalObjectBase>() { selectedGob }, false, Pos.Inside);
				selectedGob = gobNext;
			}
		}

		/// <summary>
		/// Takes the last Comment in ld._objects order within the inclusive range; it is recorded
		/// as used only when a network is given.
		/// </summary>
		public static void AppendNetworkComment(LD ld, INWLImplementationObject implObj, INetwork network, ulong localIdRangeStart, ulong localIdRangeEnd, List<GraphicalObjectBase> commentTitleListAdded)
		{
			Comment comment = ld._objects.
				Where(x => x.LocalId >= localIdRangeStart && x.LocalId <= localIdRangeEnd && x is Comment).LastOrDefault() as Comment;
			if (network != null && comment != null)
			{
				network.Comment = comment.Content;
				commentTitleListAdded.Add(comment);
			}
		}

		/// <summary>
		/// Only the last VendorElement in range is tested, so an earlier title in the same range is
		/// ignored if a non-title follows it. The title is recorded as used even when network is
		/// null.
		/// </summary>
		public static void AppendNetworkTitle(LD ld, INWLImplementationObject implObj, INetwork network, ulong localIdRangeStart, ulong localIdRangeEnd, List<GraphicalObjectBase> commentTitleListAdded)
		{
			VendorElement vendorElement = ld._objects.
				Where(x => x.LocalId >= localIdRangeStart && x.LocalId <= localIdRangeEnd && x is VendorElement).LastOrDefault() as VendorElement;
			if (vendorElement != null && GOBHelper.IsNetworkTitle(vendorElement))
			{
				List<string> titleRows = new List<string>();
				titleRows.Add(vendorElement.AlternativeText);
				if (network != null)
					network.Title = String.Join(Environment.NewLine, titleRows);
				commentTitleListAdded.Add(vendorElement);
			}
		}

		/// <summary>
		/// Same range rule with the label Name; SetCommentTitleAndLabel passes its shared list
		/// here, so labels count as used there too.
		/// </summary>
		public static void AppendNetworkLabel(LD ld, INWLImplementationObject implObj, INetwork network, ulong localIdRangeStart, ulong localIdRangeEnd, List<GraphicalObjectBase> labelListAdded)
		{
			Label label = null;
			label = ld._objects.
				Where(x => x.LocalId >= localIdRangeStart && x.LocalId <= localIdRangeEnd && x is Label).LastOrDefault() as Label;
			if (network != null && label != null)
			{
				network.Label = label.Name;
				labelListAdded.Add(label);
			}
		}

		/// <summary>
		/// Creates the network through the component manager and marks both IL and FBD as valid.
		/// Title, comment and label are each optional; the returned INetworkWithIL reference is the
		/// same object.
		/// </summary>
		public static INetwork CreateEmptyNetwork(ulong localId, Comment comment, VendorElement vendorElement, Label label)
		{
			INetwork network = (INetwork)ComponentManager.Singleton.CreateInstance(Common.GUID_NETWORK);
			((INWLItem)network).Id = (long)localId;
			INetworkWithIL networkIlfbd = network as INetworkWithIL;
			networkIlfbd.ILValid = networkIlfbd.FBDValid = true;
			if (vendorElement != null)
			{
				if (GOBHelper.IsNetworkTitle(vendorElement))
				{
					List<string> titleRows = new List<string>();
					titleRows.Add(vendorElement.AlternativeText);
					if (network != null)
						network.Title = String.Join(Environment.NewLine, titleRows);
				}
			}
			if (comment != null)
				network.Comment = comment.Content;

			if (label != null)
				network.Label = label.Name;

			return networkIlfbd;
		}

		/// <summary>
		/// Places the new network right after the network the sorter picks for its highest terminal
		/// id. Example: a picked network at index 2 gives 3; no pick (-1) gives 0. A picked id
		/// missing from the list throws.
		/// </summary>
		public static int CalculateNetworkInsertionIndex(LD ld, INWLImplementationObject implObj, ulong networkId)
		{
			ulong newMaxTerminalId = (ulong)ld.NetworkSorter.GetMaxTerminalIdFromNetwork((ulong)networkId);
			long previouslyNetworkNetworkId = ld.NetworkSorter.CalculateSuitableNetworkForTerminalId(newMaxTerminalId);
			int networkIdIndex = 0;
			if (previouslyNetworkNetworkId > -1)
			{
				networkIdIndex = GOBHelper.GetNetworkIndexByLocalId(implObj, (ulong)previouslyNetworkNetworkId);
				if (networkIdIndex == -1)
					throw new Exception(String.Format("No valid position index information available for the network with the id: '{0}'", (ulong)networkId));
				networkIdIndex++;
			}
			return networkIdIndex;
		}

		/// <summary>
		/// The index applies to the list after removal; an unknown id leaves the list unchanged.
		/// </summary>
		public static void MoveNetworkToIndex(INWLImplementationObject implObj, int networkIndex, ulong networkId)
		{
			INetwork network = GOBHelper.GetNetWorkByLocalID(implObj, networkId);
			if (network != null)
			{
				GOBHelper.DeleteNetworkById(implObj, networkId);
				implObj.InsertNetwork(networkIndex, network);
			}
		}

		/// <summary>
		/// A null input gives an empty list rather than null.
		/// </summary>
		public static List<ulong> ConvertFromGobToLocalIdList(List<GraphicalObjectBase> graphicalObjectBaseList)
		{
			List<ulong> gobLocalIdList = new List<ulong>();
			if (graphicalObjectBaseList != null)
				gobLocalIdList = graphicalObjectBaseList.Select(gob => gob.LocalId).ToList();
			return gobLocalIdList;
		}
				
		/// <summary>
		/// Set with Negation means Reset and reports bNegated as false; Set alone means Set;
		/// Negation alone means negated. Ftrig wins over Rtrig when both are set. Null flags give
		/// all defaults.
		/// </summary>
		internal static void GetFlags(IFlags flags, out bool bNegated, out EdgeModifier edge, out StorageModifier storage)
		{
			if (flags != null)
			{
				bNegated = flags.Negation && !flags.Set;
				if (flags.Ftrig)
					edge = EdgeModifier.Falling;
				else if (flags.Rtrig)
					edge = EdgeModifier.Rising;
				else
					edge = EdgeModifier.None;


				if (flags.Set)
				{
					if (flags.Negation)
						storage = StorageModifier.Reset;
					else
						storage = StorageModifier.Set;
				}
				else
					storage = StorageModifier.None;
			}
			else
			{
				bNegated = false;
				edge = EdgeModifier.None;
				storage = StorageModifier.None;
			}
		}

		/// <summary>
		/// Inverse of GetFlags. Edge and Set are cleared first so only the requested modifier
		/// stays, and a storage modifier overwrites Negation, so bNegated is ignored unless storage
		/// is None. Example: Reset writes Set=true and Negation=true, which GetFlags reads back as
		/// Reset, not negated.
		/// </summary>
		internal static void SetFlags(IFlags flags, bool bNegated, EdgeModifier edge, StorageModifier storage)
		{
			if (flags == null)
				return;
			flags.Negation = bNegated;
			flags.Ftrig = false;
			flags.Rtrig = false;
			switch (edge)
			{
				case EdgeModifier.Rising:
					flags.Rtrig = true;
					break;
				case EdgeModifier.Falling:
					flags.Ftrig = true;
					break;
			}
			flags.Set = false;
			switch (storage)
			{
				case StorageModifier.Set:
					flags.Set = true;
					flags.Negation = false;
					break;
				case StorageModifier.Reset:
					flags.Set = true;
					flags.Negation = true;
					break;
			}
		}

		/// <summary>
		/// Only adds to the existing flags: false, EdgeModifier.None and StorageModifier.None leave
		/// the current values in place. Storage is applied last, so Set clears a negation turned on
		/// just before.
		/// </summary>
		internal static void UpgradeFlags(IFlags flags, bool bNegated, EdgeModifier edge, StorageModifier storage)
		{
			if (flags == null)
				return;
			if (bNegated)
				flags.Negation = true;
			switch (edge)
			{
				case EdgeModifier.Rising:
					flags.Rtrig = true;
					flags.Ftrig = false;
					break;
				case EdgeModifier.Falling:
					flags.Ftrig = true;
					flags.Rtrig = false;
					break;
			}
			switch (storage)
			{
				case StorageModifier.Set:
					flags.Set = true;
					flags.Negation = false;
					break;
				case StorageModifier.Reset:
					flags.Set = true;
					flags.Negation = true;
					break;
			}
		}
	}
}
