/*
 * Static helpers shared by the CFC editor. They hold type GUID constants and drawing pens, find
 * the focused editor and the edited CFC object, and query an implementation object's items:
 * connections by pin or element, free pins, pin texts, connection marks, pages and separate
 * networks. Most queries scan implObj.Items or pass a CollectItemsVisitor to Accept, so each call
 * walks the whole chart. Signature and variable lookups can call ForceLoad and retry when nothing
 * is found. The routing helpers keep the routing path table in step when connections go away, and
 * RemoveConnectionMarks replaces source/sink connection mark pairs with direct connections through
 * undoable actions.
 */
namespace PELTELOR.ElreVia.CFCEditor
{
	#region Using Directives

	using System;
	using System.Collections;
	using System.Collections.Generic;
	using System.Diagnostics;
	using System.Drawing;
	using System.Linq;
	using System.Windows.Forms;

	using PELTELOR.ElreVia.Controls;
	using PELTELOR.ElreVia.Core;
	using PELTELOR.ElreVia.Core.Commands;
	using PELTELOR.ElreVia.Core.Components;
    using PELTELOR.ElreVia.Core.LanguageModel;
	using PELTELOR.ElreVia.Core.Objects;
	using PELTELOR.ElreVia.Core.Online;
	using PELTELOR.ElreVia.Core.Views;
	using PELTELOR.ElreVia.CFCObject;
	using KindOfCall = PELTELOR.ElreVia.CFCObject.KindOfCall;
	using PELTELOR.ElreVia.ImplementationObject;
	using PELTELOR.ElreVia.Utilities;
	using PELTELOR.ElreVia.OnlineUI;


    #endregion


	/// <summary>
	/// This class implements a namespace for common constants and static methods.
	/// </summary>
	abstract partial class Common
	{
		#region Constants

		#region Components

		/// <summary>
		/// Component type GUIDs. This class compares some of them against
		/// TypeGuidAttribute.FromObject(...).Guid and passes others to
		/// ComponentManager.Singleton.CreateInstance, so changing a value breaks the match with
		/// objects that carry the old GUID.
		/// </summary>
		public static readonly Guid GUID_POUEDITOR = new Guid("{2901B2C5-E7FE-4c1d-942A-14B41ED5B3F3}");
		public static readonly Guid GUID_ACTIONEDITOR = new Guid("{CDE46CD3-C5A2-409d-91CE-5E74D22F761A}");
		public static readonly Guid GUID_METHODEDITOR = new Guid("{004DCB39-E930-417e-A3A3-560DDF29907C}");
		public static readonly Guid GUID_TRANSITIONEDITOR = new Guid("{8BA0AB49-7356-4680-9A53-1440E4791B04}");
		public static readonly Guid GUID_PROPERTYACCESSOREDITOR = new Guid("{b6fb6fda-a458-444f-90cb-87b48fe9bade}");

		/// <summary>
		/// GetTextForPin tests the box, selector, composer, input and output GUIDs to decide which
		/// text belongs to a pin.
		/// </summary>
		public static readonly Guid GUID_CFCINPUTELEMENT = new Guid("{D51129F5-DF27-4886-99D1-C564D2E2C1F6}");
		public static readonly Guid GUID_CFCOUTPUTELEMENT = new Guid("{8D9E2B78-3EFE-4fe4-8160-F3A7381DDD8F}");
		public static readonly Guid GUID_CFCBOXELEMENT = new Guid("{F5BECF35-B1F3-4274-B411-81D4B63A1516}");
		public static readonly Guid GUID_CFCJUMPELEMENT = new Guid("{404FA8FC-32E0-49d9-B784-1152D85CE7B3}");
		public static readonly Guid GUID_CFCLABELELEMENT = new Guid("{0ED44292-0B2C-49ee-B8BF-907DDCA2ABD0}");
		public static readonly Guid GUID_CFCRETURNELEMENT = new Guid("{B3224749-F9D1-4135-A0DB-010F406D1105}");
		public static readonly Guid GUID_CFCCOMPOSERELEMENT = new Guid("{A4751422-6E5B-4ae2-A4E0-8FFF1ADC15A8}");
		public static readonly Guid GUID_CFCSELECTORELEMENT = new Guid("{F7F87748-4E00-446f-A611-911D09BA7BCC}");

		public static readonly Guid GUID_CFCCOMMENTELEMENT = new Guid("{3487D131-7FD4-48ac-9E99-9E275C3B8FF8}");

		public static readonly Guid GUID_CFCINPUTPIN = new Guid("{C994F6E0-311A-4a1c-BC38-75FE34892406}");
		public static readonly Guid GUID_CFCINPUTPINWITHSETRESET = new Guid("{5C3476A8-05C5-430e-861C-9CFA51D68CA8}");
		public static readonly Guid GUID_CFCOUTPUTPIN = new Guid("{65582D84-CF18-4ca0-BE59-BF5A3D00B8F8}");
		public static readonly Guid GUID_CFCINOUTPIN = new Guid("{1570565E-4CD5-490e-9211-F9985790D5DB}");
		public static readonly Guid GUID_CFCTEXT = new Guid("{72F2B13F-5349-4a8a-BBE6-2BCCF3F42179}");
		public static readonly Guid GUID_CFCRETURNTEXT = new Guid("{FFF1E223-4C07-403a-8F65-EE9035C0AD4D}");
		public static readonly Guid GUID_CFCCONNECTION = new Guid("{5AE2E111-ECFF-4a21-B647-2D4DA63F8DB7}");
		public static readonly Guid GUID_CFCPARAMETER = new Guid("{16471219-97CE-4580-8682-E60492A6D970}");

		/// <summary>
		/// Source and sink connection marks are both elements; only these type GUIDs tell them
		/// apart in GetSourceConnectionMark, GetSinkConnectionMarks and RemoveConnectionMarks.
		/// </summary>
		public static readonly Guid GUID_CFCSINKCONNECTIONMARK = new Guid("{9E94943E-4951-4DA7-A4E2-1F1BB71A6228}");
		public static readonly Guid GUID_CFCSOURCECONNECTIONMARK = new Guid("{CFA51168-A508-4D4F-A62D-D65BD44A895B}");

		public static readonly Guid GUID_CFCPAGE = new Guid("{CCD3E0F5-8AE3-4237-8D37-0CF1C2D18184}");

		/// <summary>
		/// CreateCFCRoutingConnection and RemoveConnectionOutOfRoutingTable create routing table
		/// entries from this GUID.
		/// </summary>
		public static readonly Guid GUID_CFCROUTINGCONNECTION = new Guid("{93C117EB-0884-403B-B01E-28B89F47E041}");
		public static readonly Guid GUID_CFCPOINT = new Guid("{B3E42B54-B8F2-45D3-825D-747F82F244A0}");

		public static readonly Guid GUID_CFCMONITORINGCONNECTION = new Guid("{1E4091D3-6357-4FBA-8FCC-88A04E43B957}");

		public static readonly Guid GUID_CFCCONNECTIONPATHTABLE = new Guid("{4B8BCC79-5980-4868-B49E-005A8148859B}");

		public static readonly Guid GUID_CFCELEMENTGROUP = new Guid("{40F31271-CE51-4E9F-AE8F-76EC963FC82E}");

		public static readonly Guid GUID_TOOLBOXVIEWFACTORY = new Guid("{1C243B97-28C7-494b-BF6C-4B158342FA86}");

		public static readonly Guid GUID_EDITUNDO = new Guid("{9ECCAF22-3293-4165-943E-88C2C40B4A58}");
		public static readonly Guid GUID_EDITREDO = new Guid("{871B29A1-9E9F-47f9-A5CE-D56C40976743}");
		public static readonly Guid GUID_EDITCUT = new Guid("{586FB001-60CA-4dd1-A2F9-F9319EE13C95}");
		public static readonly Guid GUID_EDITCOPY = new Guid("{E76B8E0B-9247-41e7-93D5-80FE36AF9449}");
		public static readonly Guid GUID_EDITPASTE = new Guid("{73A7678B-2707-44f6-963B-8A4B3C05A331}");
		public static readonly Guid GUID_EDITDELETE = new Guid("{C5AAECF0-F55A-4864-871E-4584D1CCC9AF}");
		public static readonly Guid GUID_EDITSELECTALL = new Guid("{1C36CA5E-E26D-4edc-9AB7-C7D87690C328}");

		public static readonly Guid GUID_BINARYARCHIVEWRITER = new Guid("{09F6E846-4A4C-42b7-A18A-FC6B591081D8}");
		public static readonly Guid GUID_BINARYARCHIVEREADER = new Guid("{FC219EFA-AD09-425e-9F61-DD7D291245D0}");

		public static readonly Guid GUID_GOTODEFINITIONCOMMAND = new Guid("{D19A9182-FC62-4EA5-BD01-CAD58E092281}");
		public static readonly Guid GUID_AUTONAMESERVICEPROVIDER = new Guid("{7D4E44DB-A645-453F-B444-6B8B29A12843}");

		public static readonly Guid GUID_AUTODECLARESERVICE = new Guid("{6E2568C1-9E75-4f9e-891B-A13CEE274F51}");
		public static readonly Guid GUID_FORCEVARIABLESERVICE = new Guid("{781B4FAF-2BE2-4496-806E-D41836C2828D}");

		public static readonly Guid GUID_POUEMBEDDEDDIFFVIEWER = new Guid("{5D7540D9-C9D7-42bb-839D-2F5572EB9889}");
		public static readonly Guid GUID_ACTIONEMBEDDEDDIFFVIEWER = new Guid("{A126F9C1-DBDB-44a6-883B-E40B13E727EB}");
		public static readonly Guid GUID_METHODEMBEDDEDDIFFVIEWER = new Guid("{5528E8DC-07D5-49e0-8102-7B034410D973}");
		public static readonly Guid GUID_PROPERTYACCESSOREMBEDDEDDIFFVIEWER = new Guid("{A805B1F1-583B-4b2b-A61F-C70CCF7A4086}");
		public static readonly Guid GUID_TRANSITIONEMBEDDEDDIFFVIEWER = new Guid("{DB2373D1-8B63-4a41-B9F1-460A8EF7F7E0}");
		public static readonly Guid GUID_DIFFENGINE = new Guid("{7C7CB79F-1A93-490b-A445-0323F024BFD1}");
		public static readonly Guid GUID_CFC_ITEM_COMPARER = new Guid("{5564174A-90B5-40A8-A282-651885BB8E31}");
        public static readonly Guid GUID_CFC_EMBEDDEDDIFFVIEWER = new Guid("{39F913BE-55A2-4F63-A678-37EBFE9439D7}");

		public static readonly Guid GUID_CFCIMPLEMENTATIONOBJECT = new Guid("{32D3375E-C010-41e2-9E43-B2FBF4F2B374}");
		public static readonly Guid GUID_PAGEORIENTED_CFCIMPLEMENTATIONOBJECT = new Guid("{30124A67-851D-45EB-873A-0374FA1CFA68}");
        public static readonly Guid GUID_POUIMAGEPROPERTY = new Guid("{BB741845-1EC5-4be9-BB0D-2CF7058AF574}");

		#endregion

		#region Colors and Styles

		/// <summary>
		/// These static pens are single shared instances. GetPenForConnection hands out the two
		/// monitoring pens directly, so callers that change or dispose a returned pen affect every
		/// later drawing.
		/// </summary>
		public static readonly Pen PEN_MONITORING_BOOL_TRUE = new Pen(Color.Blue, 3);
		public static readonly Pen PEN_MONITORING_BOOL_FALSE = new Pen(Color.Black, 3);
		public static readonly Pen PEN_SELECTEDCONNECTION = new Pen(Color.Red);
		public static readonly Pen PEN_DEFAULT = new Pen(Color.Black);

		/// <summary>
		/// Shadow offset and width are in pixels. The shadow colours are lightened versions of gray
		/// and red, made with ControlPaint.LightLight.
		/// </summary>
		public static readonly int SHADOW_DISTANCE = 1;
		public static readonly Color SHADOW_COLOR = ControlPaint.LightLight(Color.Gray);
		public static readonly Color SHADOW_COLLISION_COLOR = ControlPaint.LightLight(Color.Red);
		public static readonly int SHADOW_WIDTH = 3;

		#endregion

		#region Versions
		/// <summary>
		/// The ElreVia version in which the RoutingPaths concept was implemented.
		/// </summary>
		public static readonly Version V3_4_1_0 = new Version(3, 4, 1, 0);

		#endregion

		#endregion

		#region Attributes
		
		/// <summary>
		/// Lazily filled cache behind the CompilerVersionManager property. It stays null until a
		/// lookup returns an instance.
		/// </summary>
		static ICompilerVersionManager6 COMPILER_VERSION_MANAGER;

		#endregion

		#region Properties

		/// <summary>
		/// Gets the currently focused CFCEditor.
		/// </summary>
		public static CFCEditor FocusedCFCEditor
		{
			// Returns the first CFCEditor among the controls reported as focused. It returns null
			// when none are focused or none is a CFCEditor.
			get
			{
				Control[] focusedControls = UIHelper.GetFocusedControls();
				if (focusedControls != null)
				{
					foreach (Control c in focusedControls)
					{
						if (c is CFCEditor)
							return (CFCEditor) c;
					}
				}
				return null;
			}
		}

		/// <summary>
		/// True if currently a CFCObject is in edit.
		/// </summary>
		public static bool IsEditingCFCObject
		{
			// Only the meta object stub's list of embedded object types is checked, so the object
			// itself is not loaded. Any embedded type assignable to ICFCImplementationObject
			// counts.
			get
			{
				IEditorView view = SystemInstances.Engine.Frame.EditorViewInFront;

				if (view != null && SystemInstances.ObjectMgr.ExistsObject(view.Editor.ProjectHandle, view.Editor.ObjectGuid))
				{
					IMetaObjectStub editedObjStub = SystemInstances.ObjectMgr.GetMetaObjectStub(view.Editor.ProjectHandle, view.Editor.ObjectGuid);
					Debug.Assert(editedObjStub != null);
					Type[] editedObjEmbeddedTypes = editedObjStub.EmbeddedObjectTypes;
					if (editedObjEmbeddedTypes != null)
					{
						foreach (Type t in editedObjEmbeddedTypes)
						{
							if (typeof(ICFCImplementationObject).IsAssignableFrom(t))
								return true;
						}
					}
				}

				return false;
			}
		}

		/// <summary>
		/// Gets the CFC implemenation object that is edited at the moment.
		/// </summary>
		public static ICFCImplementationObject EditedCFCObject
		{
			// Unlike IsEditingCFCObject, this loads the object for reading and returns the first
			// embedded object that is an ICFCImplementationObject. It returns null when no editor
			// view is in front, or when the object is not an IObject2 or has no such embedded
			// object.
			get
			{
				IEditorView view = SystemInstances.Engine.Frame.EditorViewInFront;

				if (view != null)
				{
					IMetaObject editedObj = SystemInstances.ObjectMgr.GetObjectToRead(view.Editor.ProjectHandle, view.Editor.ObjectGuid);
					Debug.Assert(editedObj != null);
					IEmbeddedObject[] embeddedObjs = (editedObj.Object as IObject2)?.EmbeddedObjects;
					if (embeddedObjs != null)
					{
						foreach (IEmbeddedObject embObj in embeddedObjs)
						{
							if (embObj is ICFCImplementationObject)
								return (ICFCImplementationObject) embObj;
						}
					}
				}

				return null;
			}
		}

		#endregion

		#region Methods

		/// <summary>
		/// Chooses a pen for a monitored connection, or returns null when no rule applies. With an
		/// online reference: flow control not yet reached gives a new gray pen; flow control
		/// reached with state OK gives the TRUE/FALSE pen for a value that parses as a Boolean,
		/// otherwise a new black pen; a BOOL connection in state OK gives the TRUE/FALSE pen only
		/// when the value parses. Without an online reference, a BOOL connection's offline Value
		/// picks the TRUE/FALSE pen the same way.
		/// </summary>
		internal static Pen GetPenForConnection(ICFCMonitoringConnection connection)
		{
			Pen p = null;
			if (connection.OnlineVarRef != null)
			{
				// Monitoring of the online reference is resumed on every pen request, before its
				// flags and value are read.
				connection.OnlineVarRef.ResumeMonitoring();
				if (connection.OnlineVarRef is IOnlineVarRef5 && ((IOnlineVarRef5)connection.OnlineVarRef).FlowControl && !((IOnlineVarRef5)connection.OnlineVarRef).Reached)
				{
					p = new Pen(Color.Gray);
				}
				else if (connection.OnlineVarRef is IOnlineVarRef5 && ((IOnlineVarRef5)connection.OnlineVarRef).FlowControl && ((IOnlineVarRef5)connection.OnlineVarRef).Reached 
					&& connection.OnlineVarRef.State == VarRefState.OK)
				{
					bool b;
					// The value is compared through its string form. For example, a value printing
					// as "True" gives the blue monitoring pen, and "False" gives the black one.
					if (Boolean.TryParse(connection.OnlineVarRef.Value.ToString(), out b))
					{
						p = b ? Common.PEN_MONITORING_BOOL_TRUE : Common.PEN_MONITORING_BOOL_FALSE;
					}
					else
					{
						p = new Pen(Color.Black);
					}
				}
					
				else if (connection.TypeClass == TypeClass.BOOL && connection.OnlineVarRef.State == VarRefState.OK)
				{
					// For plain BOOL monitoring an unparsable value leaves p null, unlike the
					// flow-control branch, which falls back to black.
					bool b;
					if (Boolean.TryParse(connection.OnlineVarRef.Value.ToString(), out b))
					{
						p = b ? Common.PEN_MONITORING_BOOL_TRUE : Common.PEN_MONITORING_BOOL_FALSE;
					}
				}
			}
			else if (connection.TypeClass == TypeClass.BOOL && connection.Value != null)
			{
				// This is the offline case: the connection carries its own Value instead of an
				// online variable reference.
				bool b;
				if (Boolean.TryParse(connection.Value.ToString(), out b))
				{
					p = b ? Common.PEN_MONITORING_BOOL_TRUE : Common.PEN_MONITORING_BOOL_FALSE;
				}
			}

			return p;
		}

		/// <summary>
		/// Gives both end pins of a connection the same pen. Ends whose cell is missing or is not a
		/// CFCPinCell are skipped, and a null connection does nothing.
		/// </summary>
		internal static void SetPinPen(GfxEdAdapter adapter, ICFCConnection connection, Pen pen)
		{
			if (connection != null)
			{
				CFCPinCell sourcePinCell = adapter.GetCellForItem(connection.SourcePinId) as CFCPinCell;
				if (sourcePinCell != null)
				{
					sourcePinCell.Pen = pen;
				}

				CFCPinCell destPinCell = adapter.GetCellForItem(connection.DestinationPinId) as CFCPinCell;
				if (destPinCell != null)
				{
					destPinCell.Pen = pen;
				}
			}
		}
		
		/// <summary>
		/// Returns a new list of every connection that has the pin at either end. It is empty for a
		/// null pin, and throws only for a null implementation object.
		/// </summary>
		internal static IList<ICFCConnection> GetAssociatedConnections(ICFCImplementationObject implObj, ICFCPin pin)
		{
			if (implObj == null)
				throw new ArgumentNullException("implObj");

			LList<ICFCConnection> list = new LList<ICFCConnection>();

			if (pin != null)
				Common.LoadConnectionsFromImplementationObject(implObj, pin, list);

			return list;
		}

		/// <summary>
		/// Matches by pin object reference, not by id. A connection whose SourcePin or
		/// DestinationPin reference is unresolved is not found here, although IsConnected, which
		/// compares ids, would count it.
		/// </summary>
		private static void LoadConnectionsFromImplementationObject(ICFCImplementationObject implObj, ICFCPin pin, LList<ICFCConnection> list)
		{
			IEnumerable<ICFCConnection> connections = implObj.Items.OfType<ICFCConnection>();
			foreach(ICFCItem item in connections)
			{
				ICFCConnection conn = item as ICFCConnection;
				if (conn != null)
				{
					// A pin used as both source and destination of one connection is still added
					// only once, because this is a single test per connection.
					if (conn.SourcePin == pin || conn.DestinationPin == pin)
					{
						list.Add(conn);
					}
				}
			}
		}

		/// <summary>
		/// Returns the element that feeds input number index, through the owner of the connection's
		/// source pin. It returns null when index is out of range, when the input is not a pin, or
		/// when the pin has zero or several connections.
		/// </summary>
		internal static ICFCItem4 GetConnectedInputItem(ICFCImplementationObject implObj, ICFCElement element, int index)
		{
			if (implObj == null)
				throw new ArgumentNullException("implObj");
			if (element == null)
				throw new ArgumentNullException("element");

			ICFCItem4 connectedItem = null;
			if (index < element.Inputs.Count)
			{
				ICFCPin elemPin = element.Inputs[index] as ICFCPin;
				if (elemPin != null)
				{
					IList<ICFCConnection> associatedConnections = Common.GetAssociatedConnections(implObj, elemPin as ICFCPin);
					// Only an input with exactly one connection gives an answer. With no
					// connection, or with more than one, there is no single feeding item.
					if (associatedConnections != null && associatedConnections.Count == 1)
					{
						if (associatedConnections[0].SourcePin != null)
							connectedItem = associatedConnections[0].SourcePin.OwningList.Owner as ICFCItem4;
						else // this is an error situation, but see MBR defect 4699
							connectedItem = implObj.Find(associatedConnections[0].SourcePinId).OwningList.Owner as ICFCItem4;
					}
				}
			}

			return connectedItem;
		}

		/// <summary>
		/// Depth-first flood fill. It stamps the item with nNetworkNumber, then recurses into every
		/// element reached through its inputs and outputs that still carries a negative number. The
		/// caller must first put an entry for every item into itemIdToNetworkNumber, because the
		/// indexer reads neighbours' entries. Recursion depth grows with the length of a connected
		/// chain.
		/// </summary>
		private static void MakeNetwork(
			ICFCItem item,
			int nNetworkNumber,
			LDictionary<long, int> itemIdToNetworkNumber,
			LDictionary<long, long> inputPinIdsToOutputPinIds,
			ICFCImplementationObject implObj)
		{
			Debug.Assert(item != null);
			Debug.Assert(itemIdToNetworkNumber != null);
			
			itemIdToNetworkNumber[item.Id] = nNetworkNumber;

			if (item is ICFCElement)
			{
				ICFCElement elem = (ICFCElement)item;

				for (int i=0; i < elem.Inputs.Count; i++)
				{
					ICFCElement connectedElem = GetElementConnectedAtInput(elem, i, inputPinIdsToOutputPinIds, implObj);
					// A negative number marks an unvisited item. This check stops the recursion
					// from revisiting elements in cycles or in shared branches.
					if (connectedElem != null && itemIdToNetworkNumber[connectedElem.Id] < 0)
					{
						MakeNetwork(connectedElem, nNetworkNumber, itemIdToNetworkNumber, inputPinIdsToOutputPinIds, implObj);
					}
				}

				for (int i=0; i < elem.Outputs.Count; i++)
				{
					foreach (ICFCElement connectedElem in GetElementsConnectedAtOutput(elem, i, inputPinIdsToOutputPinIds, implObj))
					{
						if (itemIdToNetworkNumber[connectedElem.Id] < 0)
						{
							MakeNetwork(connectedElem, nNetworkNumber, itemIdToNetworkNumber, inputPinIdsToOutputPinIds, implObj);
						}
					}
				}
			}
		}

		/// <summary>
		/// Follows the input pin id through the input-to-output map and returns the element that
		/// owns the output pin. It returns null when the input is not a pin, is unconnected, or the
		/// output pin cannot be found or has no owning list.
		/// </summary>
		private static ICFCElement GetElementConnectedAtInput(
			ICFCElement element,
			int nInput,
			LDictionary<long, long> inputPinIdsToOutputPinIds,
			ICFCImplementationObject implObj)
		{
			Debug.Assert(element != null);
			Debug.Assert(nInput >= 0);
			Debug.Assert(nInput < element.Inputs.Count);
			Debug.Assert(inputPinIdsToOutputPinIds != null);
			Debug.Assert(implObj != null);

			ICFCPin inPin = element.Inputs[nInput] as ICFCPin;
			if (inPin == null)
				return null;

			long lConnectedOutputPinId;
			// The map is keyed by input pin id, so each input resolves to at most one output pin.
			if (!inputPinIdsToOutputPinIds.TryGetValue(inPin.Id, out lConnectedOutputPinId))
				return null;

			ICFCPin outPin = implObj.Find(lConnectedOutputPinId) as ICFCPin;
			if (outPin == null || outPin.OwningList == null)
				return null;

			return outPin.OwningList.Owner as ICFCElement;
		}

		/// <summary>
		/// Reverse lookup of the same map. Every entry whose value is this output pin id gives an
		/// input pin, and the pin's owning element is collected. The whole map is scanned for each
		/// output.
		/// </summary>
		private static IEnumerable<ICFCElement> GetElementsConnectedAtOutput(
			ICFCElement element,
			int nOutput,
			LDictionary<long, long> inputPinIdsToOutputPinIds,
			ICFCImplementationObject implObj)
		{
			Debug.Assert(element != null);
			Debug.Assert(nOutput >= 0);
			Debug.Assert(nOutput < element.Outputs.Count);
			Debug.Assert(inputPinIdsToOutputPinIds != null);
			Debug.Assert(implObj != null);

			LList<ICFCElement> list = new LList<ICFCElement>();

			ICFCPin outPin = element.Outputs[nOutput] as ICFCPin;
			if (outPin != null)
			{
				// One output can feed several inputs, so every match is collected instead of
				// stopping at the first.
				foreach (KeyValuePair<long, long> kvp in inputPinIdsToOutputPinIds)
				{
					long lInputPinId = kvp.Key;
					long lOutputPinId = kvp.Value;
					if (lOutputPinId == outPin.Id)
					{
						ICFCPin inPin = implObj.Find(lInputPinId) as ICFCPin;
						if (inPin != null && inPin.OwningList != null && inPin.OwningList.Owner is ICFCElement)
						{
							list.Add((ICFCElement) inPin.OwningList.Owner);
						}
					}
				}
			}

			return list;
		}
		
		/// <summary>
		/// Splits the chart into groups of elements that are linked through connections. Numbers
		/// are given by MakeNetwork, and connections and pages are left out of the result. Example:
		/// with items A, connection C from A to B, then B and D in that order, A and B get network
		/// 0, C gets 1 (a connection is never reached through pins), and D gets 2. The lists become
		/// [A,B], [] and [D], and only the two non-empty ones are yielded.
		/// </summary>
		internal static IEnumerable<IEnumerable<ICFCItem>> SeperateNetworks(ICFCImplementationObject impl)
		{
			// make a list of all connections: input pin id -> output pin id
			LDictionary<long, long> inputPinIdsToOutputPinIds = new LDictionary<long, long>();
			foreach (ICFCItem item in impl.Items)
			{
				if (item is ICFCConnection)
				{
					ICFCPin sourcePin = ((ICFCConnection)item).SourcePin;
					ICFCPin destPin = ((ICFCConnection)item).DestinationPin;
					if (sourcePin != null && destPin != null)
					{
						// The destination is the input pin. If two connections end at the same
						// input, the later one in Items replaces the earlier entry.
						inputPinIdsToOutputPinIds[destPin.Id] = sourcePin.Id;
					}
				}
			}
			
			// create a network number for every item
			LDictionary<long, int> itemIdToNetworkNumber = new LDictionary<long, int>();
			// Counts networks and serves as the next number. After the loop it equals the number
			// of networks started, and the array below is sized by it.
			int nNetworkNumber = 0;
			foreach (ICFCItem item in impl.Items)
			{
				if (! (item is ICFCPage)) // pages (declaration/implemenation) handled separately
					itemIdToNetworkNumber[item.Id] = -1;
			}
			// Every non-page item still at -1 starts a new network. Items reached by an earlier
			// flood fill are skipped.
			foreach (ICFCItem item in impl.Items)
			{
				if (! (item is ICFCPage) // pages (declaration/implemenation) handled separately
					 && itemIdToNetworkNumber[item.Id] < 0)
				{
					MakeNetwork(item, nNetworkNumber, itemIdToNetworkNumber, inputPinIdsToOutputPinIds, impl);
					nNetworkNumber++;
				}
			}
			
			// create an enumeration of lists of networks without connection items
			LList<ICFCItem>[] networkLists = new LList<ICFCItem>[nNetworkNumber];
			// A list is created for every network number, even one that will stay empty.
			// Connection items take their own numbers and are then left out, which is why the
			// final filter drops empty lists.
			foreach (KeyValuePair<long,int> pair in itemIdToNetworkNumber)
			{
				if (networkLists[pair.Value] == null)
					networkLists[pair.Value] = new LList<ICFCItem>();
				
				ICFCItem item = impl.Find(pair.Key);
				if (! (item is ICFCConnection) && ! (item is ICFCPage))
				{
					networkLists[pair.Value].Add(item);
				}
			}

            // The yield makes the method lazy: the maps and numbering above are built only when
            // enumeration starts, and again on each new enumeration.
            foreach (LList<ICFCItem> network in networkLists.Where<LList<ICFCItem>>(p => p.Count > 0))
                yield return network;
		}
		
		/// <summary>Whether a value of the type class is watched as it is: BOOL to LTIME and
		/// enumerations (the platform's type classes have no class "elementary").</summary>
		internal static bool IsElementary(TypeClass typeClass)
		{
			// The test relies on the numeric order of the TypeClass members. Every value above
			// NONE up to and including ENUM counts, so adding members inside that range changes
			// the result.
			return typeClass > TypeClass.NONE && typeClass <= TypeClass.ENUM;
		}

		/// <summary>
		/// Finds the type class of a connection's first expression. An expression that is null or
		/// contains "???" gives NONE. A known identifier gives its type's class. Otherwise the
		/// owner of the source pin (an ICFCItem5) has its full non-implicit statements parsed
		/// behind an assignment to a dummy variable, and the derived type of the last declaration
		/// found is used. If that fallback throws, the result is NONE, and if nothing is found the
		/// result is null.
		/// </summary>
		internal static TypeClass? GetTypeClass(IHost host, IPreCompileContext pcc, ICFCConnection connection, string stPOU)
		{
			TypeClass? type = null;

			string stExpression = connection.GetExpression(0);
			// Returning here skips the precompile context for expressions that still hold the
			// "???" placeholder.
			if (stExpression == null || stExpression.Contains("???"))
				return TypeClass.NONE;

			IIdentifierInfo[] iii = pcc.GetIdentifierInfo(host.ObjectGuid, stExpression);
			// No info, an empty array, or a first entry without type all fall through to the
			// parse-based inference.
			if (iii == null || (iii != null && (iii.Length == 0 || iii[0].Type == null)))
			{
				ICFCPin pin = (connection.SourcePin == null) ? host.ImplementationObject.Find(connection.SourcePinId) as ICFCPin : connection.SourcePin;
				try
				{
					if (pin != null)
					{
						ICFCItem5 item = (pin != null && pin.OwningList != null) ? pin.OwningList.Owner as ICFCItem5 : null;

						// Avoid missing ICFCItem5 late bound declarations if possible
						if (item != null && !string.IsNullOrEmpty(item.FullStatementsNotImplicit))
						{
							// Putting the statements on the right of an assignment lets
							// ParseForUnknownIdentifiers declare the helper variable with an
							// inferred type.
							LStringBuilder lsb = new LStringBuilder(" dummyCFCLazyInference := ");
							lsb.AppendLine(item.FullStatementsNotImplicit);

							IDeclarationInfo[] dii = pcc.ParseForUnknownIdentifiers(lsb.ToString(), stPOU, string.Empty);
							if (dii != null && dii.Length > 0)
							{
								// The last declaration is taken as the helper variable's
								// declaration, so its derived type is the inferred one.
								type = dii[dii.Length - 1].DerivedType.Class;
							}
						}
					}
				}
				catch (Exception)
				{
					// Any parse failure is reported as NONE instead of being passed on.
					type = TypeClass.NONE;
				}
			}
			else
			{
				type = iii[0].Type.Class;
			}

			return type;
		}

		/// <summary>
		/// Collects every connection with either end on one of the element's pins. It tests whether
		/// a pin's OwningList is the element's Inputs or Outputs list object, and throws for null
		/// arguments.
		/// </summary>
		internal static IList<ICFCConnection> GetAssociatedConnections(ICFCImplementationObject implObj, ICFCElement element)
		{
			if (implObj == null)
				throw new ArgumentNullException("implObj");
			if (element == null)
				throw new ArgumentNullException("element");

			LList<ICFCConnection> list = new LList<ICFCConnection>();
			
			ICFCConnection[] connections = implObj.Items.OfType<ICFCConnection>().ToArray();
			foreach (ICFCItem item in implObj.Items.OfType<ICFCConnection>())
			{
				ICFCConnection conn = item as ICFCConnection;
				if (conn != null)
				{
					// Each end is tested against both lists, so a connection is found whichever
					// way it points. A connection from one of the element's outputs to its own
					// input is still added once.
					if (conn.SourcePin != null && conn.SourcePin.OwningList == element.Outputs
						|| conn.SourcePin != null && conn.SourcePin.OwningList == element.Inputs
						|| conn.DestinationPin != null && conn.DestinationPin.OwningList == element.Outputs
						|| conn.DestinationPin != null && conn.DestinationPin.OwningList == element.Inputs)
					{
						list.Add(conn);
					}
				}
			}
			
			return list;
		}
		
		/// <summary>
		/// Draws a double underline two pixels apart, at three and at one pixel above the bottom of
		/// rect and across its full width.
		/// </summary>
		public static void DrawLineMessageIndication(Graphics g, Pen pen, Rectangle rect)
		{
			g.DrawLine(
				pen,
				rect.Left, rect.Bottom - 3,
				rect.Right, rect.Bottom - 3);
			g.DrawLine(
				pen,
				rect.Left, rect.Bottom -1,
				rect.Right, rect.Bottom  -1);
		}
		
		/// <summary>
		/// Draws a zigzag along two pixels above the bottom in steps of 4 pixels. Each step rises
		/// one pixel, then falls two. For example, rect.Left 10 and Right 18 draw steps at x 10 and
		/// 14, the last one ending at x 17.
		/// </summary>
		public static void DrawWavyMessageIndication(Graphics g, Pen pen, Rectangle rect)
		{
			int y = rect.Bottom - 2;
			for (int x = rect.Left; x < rect.Right; x += 4)
			{
				g.DrawLine(pen, x, y, x + 1, y - 1);
				g.DrawLine(pen, x + 1, y - 1, x + 3, y + 1);
			}
		}
		
		/// <summary>
		/// Compares pin ids rather than pin object references, so connections whose pin references
		/// are unresolved still count. It returns at the first match and throws for null arguments.
		/// </summary>
		public static bool IsConnected(ICFCImplementationObject implObj, ICFCPin pin)
		{
			if (implObj == null)
				throw new ArgumentNullException("implObj");
			if (pin == null)
				throw new ArgumentNullException("pin");

			foreach (ICFCItem item in implObj.Items)
			{
				ICFCConnection conn = item as ICFCConnection;
				if (conn != null)
				{
					// Either end counts, so an output pin that feeds something is connected just
					// as an input pin that is fed is.
					if (conn.SourcePinId == pin.Id || conn.DestinationPinId == pin.Id)
					{
						return true;
					}
				}
			}
			return false;
		}

        /// <summary>
        /// A variable marked with the hide attribute is hidden, and so is a null one.
        /// </summary>
        public static bool IsHidden(IVariable variable)
        {
            if (variable == null)
                return true; // do not show unknown in this case

            return variable.HasAttribute(CompileAttributes.ATTRIBUTE_HIDE);
        }

		/// <summary>
		/// Dispatches on the identifier flags: the variable branch wins over the signature branch
		/// when both flags are set. It returns null when neither flag is set.
		/// </summary>
		public static Icon GetIcon(IIdentifierInfo iii)
		{
			if (iii == null)
				throw new ArgumentNullException("iii");

			if (((iii.Flags & IdentifierFlags.IsVariable) == IdentifierFlags.IsVariable))
			{
				return GetIcon(iii.Variable);
			}
			else if (((iii.Flags & IdentifierFlags.IsSignature) == IdentifierFlags.IsSignature))
			{
				return GetIcon(iii.Signature);
			}

			return null;
		}

		/// <summary>
		/// Finds the precompile context that holds the signature, maps its library path to a
		/// project handle, and asks the frame for the object's icon. Any failure returns null: no
		/// signature, no context, or an exception while reading the stub or icon.
		/// </summary>
		private static Icon GetIcon(ISignature signature)
		{
			if (signature == null)
				return null;

			IPreCompileContext pcc;
			SystemInstances.LanguageModelMgr.FindSignature(signature.ObjectGuid, out pcc);
			if (pcc == null)
				return null;

			int projectHandle = -1;
			string stLibraryPath = pcc.LibraryPath;

			// An empty library path means the signature belongs to the primary project itself.
			if (stLibraryPath == null || stLibraryPath.Length == 0)
			{
				projectHandle = SystemInstances.Engine.Projects.PrimaryProject.Handle;
			}
			else
			{
				// check if the projects in event log are the library projects
				IProject[] projects = SystemInstances.Engine.Projects.Projects;
				Debug.Assert(projects != null);
				foreach (IProject project in projects)
				{
					// Projects are matched by Id against the library path, ignoring case. With no
					// match the handle stays -1 and the lookup below runs with it, so failures are
					// caught by the catch below.
					if (String.Compare(project.Id, stLibraryPath, StringComparison.OrdinalIgnoreCase) == 0)
					{
						projectHandle = project.Handle;
						break;
					}
				}
			}

			try
			{
				IMetaObjectStub metaObjectStub = SystemInstances.ObjectMgr.GetMetaObjectStub(projectHandle, signature.ObjectGuid);
				Debug.Assert(metaObjectStub != null);
				Icon icon = SystemInstances.Engine.Frame.GetIconForObject(metaObjectStub, false);
				if (icon == null)
				{
					// When the first call to GetIconForObject gives no icon, the call is repeated
					// with the flag flipped to true.
					icon = SystemInstances.Engine.Frame.GetIconForObject(metaObjectStub, true);
				}
				return icon;
			}
			catch
			{
				return null;
			}
		}

		/// <summary>
		/// Picks a resource icon by variable kind. Flags are tested in a fixed order (input,
		/// output, in-out, static, temp, enum constant, then the property attribute), and the first
		/// hit wins. Anything else gets the generic variable icon, and a null variable gives null.
		/// </summary>
		private static Icon GetIcon(IVariable variable)
		{
			// if the identifier info has an associated variable, use its icon
				if (variable == null)
					return null;

				// A variable carrying more than one of these flags gets the icon of the earliest
				// tested one.
				if (variable.GetFlag(VarFlag.Input))
				{
					return SystemInstances.Engine.ResourceManager.GetIcon(typeof(Common), "PELTELOR.ElreVia.CFCEditor.Resources.VarInputSmall.ico");
				}
				if (variable.GetFlag(VarFlag.Output))
				{
					return SystemInstances.Engine.ResourceManager.GetIcon(typeof(Common), "PELTELOR.ElreVia.CFCEditor.Resources.VarOutputSmall.ico");
				}
				if (variable.GetFlag(VarFlag.InOut))
				{
					return SystemInstances.Engine.ResourceManager.GetIcon(typeof(Common), "PELTELOR.ElreVia.CFCEditor.Resources.VarInOutSmall.ico");
				}
				if (variable.GetFlag(VarFlag.Static))
				{
					return SystemInstances.Engine.ResourceManager.GetIcon(typeof(Common), "PELTELOR.ElreVia.CFCEditor.Resources.VarStatSmall.ico");
				}
				if (variable.GetFlag(VarFlag.Temp))
				{
					return SystemInstances.Engine.ResourceManager.GetIcon(typeof(Common), "PELTELOR.ElreVia.CFCEditor.Resources.VarTempSmall.ico");
				}
				if (variable.GetFlag(VarFlag.GlobalEnumConst))
				{
					return SystemInstances.Engine.ResourceManager.GetIcon(typeof(Common), "PELTELOR.ElreVia.CFCEditor.Resources.EnumSmall.ico");
				}
				if (variable.HasAttribute(CompileAttributes.ATTRIBUTE_PROPERTY))
				{
					if (variable.HasAttribute(CompileAttributes.ATTRIBUTE_TRANSITION))
					{
						return SystemInstances.Engine.ResourceManager.GetIcon(typeof(Common), "PELTELOR.ElreVia.CFCEditor.Resources.TransitionSmall.ico");
					}
					else
					{
						return SystemInstances.Engine.ResourceManager.GetIcon(typeof(Common), "PELTELOR.ElreVia.CFCEditor.Resources.PropertySmall.ico");
					}
				}


			return SystemInstances.Engine.ResourceManager.GetIcon(typeof(Common), "PELTELOR.ElreVia.CFCEditor.Resources.VarSmall.ico");
		}
		/// <summary>
		/// This method uses the same language model manager and precompile context functions as the compiler,
		/// and in addition, if nothing was found but the focused CFC editor is excluded from the build, the
		/// signatures are searched without restricting them to the build project.
		/// </summary>
		internal static ISignature[] FindSignaturesByName(int nProjectHandle, Guid callingObjectGuid, string stName, bool bForceLoadLibraries)
		{
			// Tries up to three lookups and stops at the first non-empty result. The first is the
			// normal lookup. The second runs only when the focused editor is excluded from the
			// build, with Guid.Empty passed as the extra argument of the ILanguageModelManager9
			// overload. The third runs only when bForceLoadLibraries is set: ForceLoad runs, then
			// the same overload is tried again.
			ISignature[] retVal = SystemInstances.LanguageModelMgr.FindSignaturesByName(nProjectHandle, callingObjectGuid, stName);

			ILanguageModelManager9 lmm9 = SystemInstances.LanguageModelMgr as ILanguageModelManager9;
			CFCEditor editor = Common.FocusedCFCEditor;
		
			// The unrestricted search needs both the excluded-from-build editor and the
			// ILanguageModelManager9 interface. Without either, retVal stays as found.
			if (retVal == null || retVal.Length == 0)
			{
				if (editor != null && editor.IsExcludedFromBuild && lmm9 != null)
				{
					retVal = lmm9.FindSignaturesByName(nProjectHandle, Guid.Empty, callingObjectGuid, stName);
				}
			}
			// ForceLoad runs whenever the result is still empty and forcing is requested, even
			// when lmm9 is null and no retry can follow.
			if (retVal == null || retVal.Length == 0)
			{
				if(bForceLoadLibraries)
				{
					Common.ForceLoad();
					if (lmm9 != null)
						retVal = lmm9.FindSignaturesByName(nProjectHandle, Guid.Empty, callingObjectGuid, stName);
				}
			}

			return retVal;
		}


		/// <summary>
		/// Looks up one signature by object GUID. When nothing is found and bForceLoadLibraries is
		/// set, it calls ForceLoad and retries once. precom comes from the last lookup made.
		/// </summary>
		internal static ISignature FindSignature(Guid guidObject, out IPreCompileContext precom, bool bForceLoadLibraries)
		{
			ISignature s = SystemInstances.LanguageModelMgr.FindSignature(guidObject, out precom);
			if (s == null)
			{
				if (bForceLoadLibraries)
				{
					Common.ForceLoad();
					s = SystemInstances.LanguageModelMgr.FindSignature(guidObject, out precom);
				}
			}

			return s;
		}

		/// <summary>
		/// Uses the ILanguageModelManager4 cast directly, with no null check. An empty or null
		/// result is retried once after ForceLoad when forcing is requested.
		/// </summary>
		internal static IVariable2[] LMM4_GetAllVariables(ISignature2 sign, bool bForceLoadLibraries)
		{
			ILanguageModelManager4 lmm4 = SystemInstances.LanguageModelMgr as ILanguageModelManager4;

			IVariable2[] variables = lmm4.GetAllVariables(sign);
			if (variables == null || variables.Length == 0)
			{
				if (bForceLoadLibraries)
				{
					Common.ForceLoad();
					variables = lmm4.GetAllVariables(sign);
				}
			}

			return variables;
		}

		/// <summary>
		/// Finishes loading the primary project, then processes queued library precompile contexts
		/// when the manager supports ILanguageModelManager9. The lookup helpers above call it
		/// before their retry.
		/// </summary>
		private static void ForceLoad()
		{
			// make sure that the primary project is opened
			SystemInstances.ObjectMgr.FinishLoadProject(SystemInstances.Engine.Projects.PrimaryProject.Handle);

			// process the queued languge model manager pre compile contexts if necessary
			if (SystemInstances.LanguageModelMgr is ILanguageModelManager9)
			{
				((ILanguageModelManager9)SystemInstances.LanguageModelMgr).ProcessQueuedLibraryPreCompileContexts(true);
			}
		}
		
        /// <summary>
        /// Returns the operator that a text stands for, or NOP. It accepts a single operator token
        /// followed by end of input, or a Call operator followed by an FB_SEPARATOR operator and
        /// then end of input. Up to three tokens are read, so any text with more tokens, or with a
        /// non-operator first token, gives NOP.
        /// </summary>
        internal static Operator GetOperator(string stString)
        {
            IScanner sc = SystemInstances.LanguageModelMgr.CreateScanner(stString, false, false, false, false);

            IToken tok;
            // Get first token ...
            sc.GetNext(out tok);
                                    
            IToken second = null;
            IToken third = null;

            // ... if its not eof, get second token too ...
            if (tok.Type != TokenType.Eof)
            {
                sc.GetNext(out second);
                // ... again if third token is not eof.
                if (second.Type != TokenType.Eof)
                {
                    // The third token is read only when the second is not end of input, so a
                    // two-token text leaves third null, and the Call form then fails its
                    // third-token check.
                    sc.GetNext(out third);
                }
            }
            // check for operator followed by something
            if (        (tok.Type == TokenType.Operator && sc.GetOperator(tok) != Operator.Call && second != null && second.Type == TokenType.Eof)
                ||      (tok.Type == TokenType.Operator && sc.GetOperator(tok) == Operator.Call && second != null && second.Type == TokenType.Operator && sc.GetOperator(second) == Operator.FB_SEPARATOR && third != null && third.Type == TokenType.Eof ))
            {
                return sc.GetOperator(tok);
            }
            // no operator found so return Unknown
            return Operator.NOP;
        }

		/// <summary>
		/// Extracts the name of a variable declaration.
		/// </summary>
		/// <param name="stDeclarationText">The declaration text.</param>
		/// <param name="type">Returns the type.</param>
		/// <returns>The name of the variable.</returns>
		public static string GetVariableToDeclare(string stDeclarationText, out IType type)
		{
			// type is cleared first, so an unparsable text leaves it null. It can still be set
			// while the method returns an empty string, when the single declaration has no single
			// plain variable name.
			type = null;

			string stDeclaration = stDeclarationText.Trim();
			// The declaration parser expects a terminated declaration, so a missing semicolon is
			// added. For example, "x : INT" becomes "x : INT;", which returns "x" and the INT
			// type.
			if (!stDeclaration.EndsWith(";"))
				stDeclaration += ";";

			IScanner scanner = SystemInstances.LanguageModelMgr.CreateScanner(stDeclaration, false, false, false, false);
			IParser3 parser = SystemInstances.LanguageModelMgr.CreateParser(scanner) as IParser3;

			if (parser != null)
			{
				ISequenceStatement statements = parser.ParseVariableDeclarationList() as ISequenceStatement;
				if (statements != null &&
					statements.Statements.Length == 1)
				{
					IVariableDeclarationStatement declStatement = statements.Statements[0] as IVariableDeclarationStatement;
					if (declStatement != null)
					{
						type = declStatement.DeclaredType;

						IExpression[] names = declStatement.VariableNames;
						// A declaration of several names, such as "a, b : INT", does not give one
						// name, so the method falls through to the empty result.
						if (names != null && names.Length == 1)
						{
							IVariableExpression varExpr = names[0] as IVariableExpression;
							if (varExpr != null)
							{
								return varExpr.Name;
							}
						}
					}
				}
			}
			
			return string.Empty;
		}

        #region CompilerVersion

        /// <summary>
        /// Gets the instance of the compiler version manager, or <c>null</c> if the
        /// instance doesn't exist.
        /// </summary>
        public static ICompilerVersionManager6 CompilerVersionManager
        {
            // The instance is fetched from the instance factory once and cached. The direct cast
            // throws if the returned instance does not implement ICompilerVersionManager6, and a
            // null result is looked up again on each access.
            get
            {
                if (Common.COMPILER_VERSION_MANAGER == null)
                    Common.COMPILER_VERSION_MANAGER = (ICompilerVersionManager6)ComponentManager.Singleton.InstanceFactory.
                            GetSystemInstance(typeof(ICompilerVersionManager).FullName);
                return Common.COMPILER_VERSION_MANAGER;
            }
        }

        #endregion

        /// <summary>
		/// Returns a free input pin of an element.
		/// </summary>
		internal static ICFCPin GetFreeInput(ICFCImplementationObject implObj, ICFCElement element)
		{
			// Returns the first input, in list order, with no associated connection, or null when
			// every input is in use. Connections are found by pin reference, as in
			// LoadConnectionsFromImplementationObject.
			Debug.Assert(implObj != null);
			Debug.Assert(element != null);

			foreach (ICFCPin pin in element.Inputs)
			{
				IList<ICFCConnection> connections = Common.GetAssociatedConnections(implObj, pin);
				if (connections == null || connections.Count == 0)
					return pin;
			}
			return null;
		}

		/// <summary>
		/// Returns a free output pin of an element.
		/// </summary>
		internal static ICFCPin GetFreeOutput(ICFCImplementationObject implObj, ICFCElement element)
		{
			// Same search over Outputs: the first output with no associated connection, or null.
			Debug.Assert(implObj != null);
			Debug.Assert(element != null);

			foreach (ICFCPin pin in element.Outputs)
			{
				IList<ICFCConnection> connections = Common.GetAssociatedConnections(implObj, pin);
				if (connections == null || connections.Count == 0)
					return pin;
			}
			return null;
		}

		/// <summary>
		/// Gets the text of a pin. Only works if the pin is located on a VI-element or a go-to, come-from-element
		/// or assignment.
		/// </summary>
		/// <param name="pin">The pin.</param>
		/// <returns>The text of the pin or <c>null</c>, if there is no text.</returns>
		internal static ICFCText GetTextForPin(ICFCPin pin)
		{
			// The pin's owner is cast directly to ICFCElement. A pin without an owning list gives
			// null.
			ICFCElement element = (ICFCElement) ((pin.OwningList != null) ? pin.OwningList.Owner : null);
			
			if (element == null)
				return null;

			Guid guidElement = TypeGuidAttribute.FromObject(element).Guid;
			if (guidElement == Common.GUID_CFCBOXELEMENT || guidElement == Common.GUID_CFCSELECTORELEMENT
				|| guidElement == Common.GUID_CFCCOMPOSERELEMENT)
			{
				ICFCText pinText = null;
				
				// Box-like elements keep their input texts first, then their output texts, in
				// Texts. For example, with two inputs and one output, input 1 uses Texts[1] and
				// output 0 uses Texts[2 + 0].
				if (element.Inputs.IndexOf(pin) >= 0)
				{
					pinText = element.Texts[element.Inputs.IndexOf(pin)] as ICFCText;
				}
				else if (element.Outputs.IndexOf(pin) >= 0)
				{
					pinText = element.Texts[element.Inputs.Count + element.Outputs.IndexOf(pin)] as ICFCText;
				}

				return pinText;
			}
			else if (guidElement == Common.GUID_CFCINPUTELEMENT || guidElement == Common.GUID_CFCOUTPUTELEMENT)
			{
				// Input and output elements have a single text, which belongs to their one pin
				// whichever pin is asked about.
				return (ICFCText) element.Texts[0];
			}
 
			return null;
		}

		internal static ItemInfo GetItemInfoForPin(IPreCompileContext pcc, ICFCPin pin, Guid objectGuid, int projectHandle)
		{
			// text must be obtained first, because the same element can have different
			// kind of calls, depending on the pin text
			ICFCText text = GetTextForPin(pin);
			if (text != null)
			{
				return GetItemInfoForText(pcc, text, objectGuid, projectHandle);
			}
			return null;
		}


		/// <summary>
		/// Flag held in a static property, so its value is shared by every editor in the process
		/// for as long as it runs.
		/// </summary>
		internal static bool IsAskedForAdvancedRouting { get; set; }
		

        /// <summary>
        /// Message window: Ask once if ElreVia should be configured explicitely to show advanced routing by default.
        /// </summary>
        static internal bool CheckUserForAdvancedRoutingExplicit()
		{
			// The prompt is shown through the message service with an OK-only choice and a fixed
			// key string. The routing advice option is then turned off, and the method returns
			// true every time.
			SystemInstances.MessageService.Prompt(Strings.ExplicitAdvancedRoutingInfoText, PromptChoice.OK, PromptResult.OK, "CFCEditorShowExplicitAdvancedRoutingText", null);
            OptionsHelper.AdviseAdvancedRouting = false;
			return true;
		}

		/// <summary>
		/// Builds a tooltip text. For a variable, the first line holds the section keyword, any
		/// CONSTANT, RETAIN and PERSISTENT markers, the qualified name, any address, and ": type"
		/// or ": ?". For a signature, the first line holds the POU kind, the parent's name, the
		/// name and any library path in brackets. A tidied comment follows on later lines.
		/// Signature kinds outside the switch return null.
		/// </summary>
		private static ItemInfo GetItemInfo(IPreCompileContext pcc, ISignature signature, IVariable variable, string localInstancePath)
		{
			LStringBuilder sb = new LStringBuilder();
			IType type = null;
			string stComment = null;

			if (variable != null)
			{
				if (variable.GetFlag(VarFlag.GlobalVar))
				{
					sb.Append("VAR_GLOBAL ");
				}
				else if (variable.GetFlag(VarFlag.InOut))
				{
					sb.Append("VAR_IN_OUT ");
				}
				else if (variable.GetFlag(VarFlag.Input))
				{
					sb.Append("VAR_INPUT ");
				}
				else if (variable.GetFlag(VarFlag.Output))
				{
					sb.Append("VAR_OUTPUT ");
				}
				else if (variable.GetFlag(VarFlag.Static))
				{
					sb.Append("VAR_STAT ");
				}
				else if (variable.GetFlag(VarFlag.Temp))
				{
					sb.Append("VAR_TEMP ");
				}
				else
				{
					sb.Append("VAR ");
				}
				// Markers follow the section keyword. For example, a constant input x : INT of
				// signature FB gives "VAR_INPUT CONSTANT FB.x : INT".
				if (variable.GetFlag(VarFlag.Constant))
				{
					sb.Append("CONSTANT ");
				}
				if (variable.GetFlag(VarFlag.Retain))
				{
					sb.Append("RETAIN ");
				}
				if (variable.GetFlag(VarFlag.Persistent))
				{
					sb.Append("PERSISTENT ");
				}
				// The signature only qualifies the variable name here; its own kind and comment
				// are not used in this branch.
				if (signature != null) { sb.Append(signature.OrgName + "."); }
				sb.Append(variable.OrgName + " ");
				
				if (variable.Address != null)
				{
					sb.Append("AT " + variable.Address.ToString() + " ");
				}
				if (variable.Type != null)
				{
					sb.Append(": " + variable.Type.ToString());
					type = variable.Type;
				}
				else
				{
					sb.Append(": ?");
				}
				stComment = variable.Comment;
			}
			else if (signature != null)
			{
				// Only the POU kinds listed get a header. Any other kind returns null, so no
				// tooltip is built.
				switch (signature.POUType)
				{
					case Operator.Action:
						sb.Append("ACTION ");
						break;
					case Operator.FUNCTION:
						sb.Append("FUNCTION ");
						break;
					case Operator.FunctionBlock:
						sb.Append("FUNCTION_BLOCK ");
						break;
					case Operator.Program:
						sb.Append("PROGRAM ");
						break;
					case Operator.TYPE:
						sb.Append("TYPE ");
						break;
					case Operator.VAR_GLOBAL:
						sb.Append("VAR_GLOBAL ");
						break;
					case Operator.VarAccess:
						sb.Append("VAR_ACCESS ");
						break;
					case Operator.VAR_CONFIG:
						sb.Append("VAR_CONFIG ");
						break;
					case Operator.Method:
						sb.Append("METHOD ");
						break;
					case Operator.PROPERTY:
						sb.Append("PROPERTY ");
						break;
					default:
						return null; // show nothing for other components (e.g. Macrocall)
				}

				// A nested signature such as a method is shown as Parent.Name, when the parent
				// signature can be found in pcc.
				if (signature.ParentObjectGuid != Guid.Empty)
				{
					ISignature scopeObj = pcc.GetSignature(signature.ParentObjectGuid);
					if (scopeObj != null)
					{
						sb.Append(scopeObj.OrgName + ".");
					}
				}

				sb.Append(signature.OrgName);

				// Library signatures get the library path in brackets after the name. Project
				// signatures do not.
				if (!string.IsNullOrEmpty(signature.LibraryPath))
					sb.Append(" [" + signature.LibraryPath + "]");
				
				if (signature.HasAttribute("''DOCU__COMMENT"))
				{
					stComment = signature.GetAttributeValue("''DOCU__COMMENT");
				}
			}


			// append the comment
			if (!string.IsNullOrEmpty(stComment))
			{
				//Handle new line issues and replace tags
				stComment = stComment.Replace("<summary>", string.Empty)
									.Replace("</summary>", string.Empty)
									.Replace('\r', ' ')
									.Replace('\n', ' ')
									.Replace('\t', ' ');

				// Replacement repeats until no double space is left. A single pass would turn
				// three spaces into two.
				while (stComment.IndexOf("  ") >= 0)
					stComment = stComment.Replace("  ", " ");

				stComment = stComment.Trim();

                // ToolTipSize is configurable
                int? maxTooltipLength = null;
                // Length and row limits can be overridden through OEM customization values in the
                // "CFCEditor" section. Without them the defaults are 80 characters and 10 rows.
                if ((SystemInstances.Engine is IEngine3) && ((IEngine3)SystemInstances.Engine).OEMCustomization.HasValue("CFCEditor", "MaxTooltipCommentLength"))
                {
                    maxTooltipLength = ((IEngine3)SystemInstances.Engine).OEMCustomization.GetIntValue("CFCEditor", "MaxTooltipCommentLength");
                }

                int? maxTooltipRows = null;
                if ((SystemInstances.Engine is IEngine3) && ((IEngine3)SystemInstances.Engine).OEMCustomization.HasValue("CFCEditor", "MaxTooltipCommentRowCount"))
                {
                    maxTooltipRows = ((IEngine3)SystemInstances.Engine).OEMCustomization.GetIntValue("CFCEditor", "MaxTooltipCommentRowCount");
                }

                // A comment within the length limit stays as it is. A longer one is cut into
                // pieces by Split with the length limit, and at most the row limit of pieces is
                // kept, each followed by a new line.
                if (stComment.Length > (maxTooltipLength.HasValue ? maxTooltipLength.Value : 80))
                {
                    IEnumerable<string> splittedComment = stComment.Split((maxTooltipLength.HasValue ? maxTooltipLength.Value : 80));

                    stComment = string.Empty;
                    int i = 0;
                    foreach (string s in splittedComment)
                    {
                        // Pieces beyond the row limit are dropped without any marker that the text
                        // was cut.
                        if (i == (maxTooltipRows.HasValue ? maxTooltipRows.Value : 10))
                        {
                            break;
                        }
                        stComment += s + Environment.NewLine;
                        ++i;
                    }
                }

				if( !string.IsNullOrEmpty( stComment ) )
				{
					sb.Append(Environment.NewLine + stComment );
				}
			}

			return new ItemInfo(localInstancePath, sb.ToString(), type);
		}

		/// <summary>
		/// Returns the variable of the first identifier info for the text, or null when none is
		/// found. That variable itself may also be null for non-variable identifiers.
		/// </summary>
		private static IVariable FindVariableByExpressionText(IPreCompileContext pcc, string stExpressionText, Guid objectGuid)
		{
			IIdentifierInfo[] iiArray = pcc.GetIdentifierInfo(objectGuid, stExpressionText);
			if (iiArray == null || iiArray.Length == 0)
				return null;
			return iiArray[0].Variable;
		}

		/// <summary>
		/// Maps a call text to a signature by call kind, always taking the first match found. IEC,
		/// macro, method and property-accessor calls look up the whole text.
		/// </summary>
		private static ISignature FindSignatureByTypeText(int projectHandle, Guid objectGuid, string stTypeText, KindOfCall kindOfCall)
		{
			switch(kindOfCall)
			{
				case KindOfCall.IEC:
				case KindOfCall.Macro:
				case KindOfCall.Method:
				case KindOfCall.PropertyAccessor:
				{
					ISignature[] typeSignatures = SystemInstances.LanguageModelMgr.FindSignaturesByName(projectHandle, objectGuid, stTypeText);
					if (typeSignatures == null || typeSignatures.Length == 0)
						return null;
					return typeSignatures[0];
				}
				case KindOfCall.Property:
				case KindOfCall.Transition:
				{
					// For properties and transitions, the text before the last dot names the
					// class, and the class signature is returned. For example, "FB_A.Prop" looks
					// up "FB_A". Text without a dot gives null.
					int pointIndex = stTypeText.LastIndexOf('.');
					if (pointIndex < 0)
						return null;
					ISignature[] classSignatures = SystemInstances.LanguageModelMgr.FindSignaturesByName(projectHandle, objectGuid, stTypeText.Substring(0, pointIndex));
					if (classSignatures == null || classSignatures.Length == 0)
						return null;
					return classSignatures[0];
				}
				// For actions, the class found before the last dot is searched for a sub-signature
				// whose name equals the part after the dot, ignoring case. For example, "FB_A.Act"
				// returns FB_A's Act signature.
				case KindOfCall.Action:
				{
					int pointIndex = stTypeText.LastIndexOf('.');
					if (pointIndex < 0)
						return null;
					string stClassName = stTypeText.Substring(0, pointIndex);
					string stActionName = stTypeText.Substring(pointIndex + 1);
					ISignature[] typeSignatures = SystemInstances.LanguageModelMgr.FindSignaturesByName(projectHandle, objectGuid, stClassName);
					if (typeSignatures == null || typeSignatures.Length == 0)
						return null;
					ISignature[] actionSignatures = typeSignatures[0].SubSignatures;
					if (actionSignatures == null)
						return null;
					foreach (ISignature action in actionSignatures)
					{
						if (string.Equals(action.OrgName, stActionName, StringComparison.OrdinalIgnoreCase))
							return action;
					}
					return null;
				}
				default:
					return null;
			}
		}

		/// <summary>
		/// Walks from the object up through its parents until a stub's type is an application
		/// object, and uses that application object's precompile context.
		/// </summary>
		internal static IPreCompileContext GetPrecompileContext(int projectHandle, Guid objectGuid)
		{
			// find the apobject guid
			Guid guidApobj = Guid.Empty;
			Guid guid = objectGuid;
			// The walk ends at a parent of Guid.Empty. When no application object is found,
			// guidApobj stays Guid.Empty, and the context is requested for that GUID.
			while (guid != Guid.Empty)
			{
				IMetaObjectStub stub = SystemInstances.ObjectMgr.GetMetaObjectStub(projectHandle, guid);
				Debug.Assert(stub != null);

				if (typeof(PELTELOR.ElreVia.ApplicationObject.IApplicationObject).IsAssignableFrom(stub.ObjectType))
				{
					guidApobj = guid;
					break;
				}

				guid = stub.ParentObjectGuid;
			}

			return SystemInstances.LanguageModelMgr.GetPrecompileContext(guidApobj);
		}

		/// <summary>
		/// Returns the meta object stub's name for the object; the stub is expected to exist.
		/// </summary>
		internal static string GetPOUName(int projectHandle, Guid objectGuid)
		{
			string stPOUName = string.Empty;

			IMetaObjectStub stub = SystemInstances.ObjectMgr.GetMetaObjectStub(projectHandle, objectGuid);
			Debug.Assert(stub != null);

			stPOUName = stub.Name;

			return stPOUName;
		}
		
		/// <summary>
		/// Finds a source connection mark whose text equals name, ignoring case. The mark with id
		/// doNotConsiderThisOneId is skipped, which lets a mark being renamed ignore itself. The
		/// first match is returned, and ambiguous is set when more than one mark matches; otherwise
		/// null is returned and ambiguous is false.
		/// </summary>
		internal static ICFCElement GetSourceConnectionMark(ICFCImplementationObject implObj, string name, long? doNotConsiderThisOneId, out bool ambiguous)
		{
			CollectItemsVisitor visitor = new CollectItemsVisitor(delegate(ICFCItem item)
			{
				var connMark = item as ICFCElement;
				if (connMark == null)
					return false;

				if (doNotConsiderThisOneId != null && connMark.Id == doNotConsiderThisOneId.Value)
					return false;

				if (TypeGuidAttribute.FromObject(connMark).Guid != Common.GUID_CFCSOURCECONNECTIONMARK)
					return false;

				Debug.Assert(connMark.Texts != null);
				Debug.Assert(connMark.Texts.Count == 1);
				string text = ((ICFCText) connMark.Texts[0]).Text;

				return String.Equals(name, text, StringComparison.OrdinalIgnoreCase);
			});
			implObj.Accept(visitor);

			ICFCElement result = null;
			ambiguous = false;
			// Only the first mark is kept. Later ones only raise the ambiguity flag.
			foreach (ICFCElement connMark in visitor.Result)
			{
				if (result == null)
				{
					result = connMark;
				}
				else
				{
					ambiguous = true;
				}
			}

			return result;
		}

		/// <summary>
		/// Checks whether the item is a input text.
		/// </summary>
		/// <param name="element">Element to check.</param>
		/// <param name="text">Membership to be checked.</param>
		internal static bool IsElementTextInputText(ICFCElement element, ICFCItem text)
		{
			if (element == null)
				throw new ArgumentNullException("element");
			if (text == null)
				throw new ArgumentNullException("text");

			// Input texts come first in Texts, so any index below the input count belongs to an
			// input.
			if (element.Texts.IndexOf(text.Id) < element.Inputs.Count)
				return true;

			return false;
		}

		/// <summary>
		/// Returns every sink connection mark whose single text equals name, ignoring case.
		/// </summary>
		internal static IEnumerable<ICFCItem> GetSinkConnectionMarks(ICFCImplementationObject implObj, string name)
		{
			CollectItemsVisitor visitor = new CollectItemsVisitor(delegate(ICFCItem item)
			{
				var connMark = item as ICFCElement;
				if (connMark == null)
					return false;

				if (TypeGuidAttribute.FromObject(connMark).Guid != Common.GUID_CFCSINKCONNECTIONMARK)
					return false;

				Debug.Assert(connMark.Texts != null);
				Debug.Assert(connMark.Texts.Count == 1);
				string text = ((ICFCText) connMark.Texts[0]).Text;

				return String.Equals(name, text, StringComparison.OrdinalIgnoreCase);
			});
			implObj.Accept(visitor);
			return visitor.Result;
		}

		/// <summary>
		/// Returns baseName while no source mark uses it, unless alwaysAppendNumber is set.
		/// Otherwise it returns the first "baseName-n" with n from 1 that no source mark uses. For
		/// example, with marks "M" and "M-1" present, it returns "M-2". Sink marks are not checked.
		/// </summary>
		internal static string GetUniqueConnectionMarkName(ICFCImplementationObject implObj, string baseName, bool alwaysAppendNumber)
		{
			bool dummy;
			if (!alwaysAppendNumber && GetSourceConnectionMark(implObj, baseName, null, out dummy) == null)
				return baseName;

			// The loop has no upper bound. It ends only when a free name is found, checking each
			// candidate with a full visitor pass.
			int n = 1;
			while (true)
			{
				string name = String.Format("{0}-{1}", baseName, n);
				if (GetSourceConnectionMark(implObj, name, null, out dummy) == null)
					return name;

				n++;
			}
		}

		/// <summary>
		/// Collects connections through ConnectionRoutingVisitor for the given rectangle. It
		/// returns an empty array instead of null when the visitor found none.
		/// </summary>
		internal static ICFCConnection[] GetPageConnections(GfxEdAdapter adapter, Rectangle filterRect)
		{
			ConnectionRoutingVisitor visitor = new ConnectionRoutingVisitor(adapter, filterRect);
			adapter.Host.ImplementationObject.Accept(visitor);
			if (visitor.Connections == null)
				return new LList<ICFCConnection>().ToArray();

			return visitor.Connections;
		}

		/// <summary>
		/// Lazy iterator: the visitor runs when enumeration starts, and again on every new
		/// enumeration.
		/// </summary>
		internal static IEnumerable<ICFCPage> GetPages(ICFCImplementationObject implObj)
		{
			CollectItemsVisitor visitor = new CollectItemsVisitor(delegate(ICFCItem item) { return item is ICFCPage; });
			implObj.Accept(visitor);
			foreach (ICFCItem page in visitor.Result)
				yield return (ICFCPage) page;
		}

        /// <summary>
        /// Returns the elements whose OwningPage is the given page object, compared by reference.
        /// Elements that are not ICFCElement2 are skipped, and the visitor runs on each
        /// enumeration.
        /// </summary>
        internal static IEnumerable<ICFCElement> GetPageElements(ICFCImplementationObject implObj, ICFCPage page)
        {
            CollectItemsVisitor visitor = new CollectItemsVisitor(item => (item is ICFCElement2 && ((ICFCElement2)item).OwningPage == page));
            implObj.Accept(visitor);
            foreach (ICFCItem obj in visitor.Result)
                yield return (ICFCElement)obj;
        }

		/// <summary>
		/// Creates a CFCRoutingConnection for the respective connection item.
		/// </summary>
		/// <param name="connectionId">Id of the connection,</param>
		/// <param name="correspondingPageId">Id of the opened page at the moment of creating (typically the selected page) null if not a page is opened</param>
		internal static ICFCRoutingConnection CreateCFCRoutingConnection(long connectionId, long? correspondingPageId)
		{
			ICFCRoutingConnection routConn = (ICFCRoutingConnection)ComponentManager.Singleton.CreateInstance(Common.GUID_CFCROUTINGCONNECTION);
			routConn.ConnectionId = connectionId;
			routConn.CorrespondingPageId = correspondingPageId;
			
			return routConn;
		}

		/// <summary>
		/// Gives a page id only when exactly one page is selected. No selection or several selected
		/// pages give null.
		/// </summary>
		internal static long? GetSelectedPageId(IHost host)
		{
			if (host.SelectedPageIds == null || host.SelectedPageIds.Length != 1)
				return null;

			return host.SelectedPageIds[0];
		}

		/// <summary>
		/// Creates a CFCRoutingConnection for the respective connection item.
		/// </summary>
		/// <param name="connectionId">Id of the connection,</param>
		internal static ICFCRoutingConnection CreateCFCRoutingConnection(long connectionId, IHost host)
		{
			// Same as the overload above, except that the page id comes from the host's selection
			// through GetSelectedPageId.
			long? correspondingPageId = GetSelectedPageId(host);

			ICFCRoutingConnection routConn = (ICFCRoutingConnection)ComponentManager.Singleton.CreateInstance(Common.GUID_CFCROUTINGCONNECTION);
			routConn.ConnectionId = connectionId;
			routConn.CorrespondingPageId = correspondingPageId;
			
			return routConn;
		}

		/// <summary>
		/// Remove a Connection from the routing table:
		/// - removes bending points, that just have one member joined to it
		/// </summary>
		/// <param name="table">Current routing table.</param>
		/// <param name="connection">Connection that has to be removed.</param>
		/// <param name="bConnectionDeleted">Indicates whether the connection will also be deleted from the list. True: the containing jointflag is removed</param>
		internal static void RemoveConnectionOutOfRoutingTable(ICFCConnectionPathTable table, ICFCConnection connection, bool bConnectionDeleted)
		{
			// Newer tables return their stored entry for the connection, so its locked state and
			// points are used. Older tables get a fresh routing connection instance instead.
			ICFCRoutingConnection2 connToDelete = null;
			if( table is ICFCConnectionPathTable3 )
				connToDelete = ( (ICFCConnectionPathTable3)table ).GetConnection( connection.Id ) as ICFCRoutingConnection2;
			else //< 3.5.1.0
				connToDelete = ComponentManager.Singleton.CreateInstance( Common.GUID_CFCROUTINGCONNECTION ) as ICFCRoutingConnection2;

			if (connToDelete != null)
			{
				// A locked entry is left in the table while the connection itself survives. When
				// bConnectionDeleted is true, it is removed anyway.
				if( !connToDelete.IsLocked || bConnectionDeleted )
				{
					RemoveJointFlagsIfNecessary( connToDelete, table );

					//Route points can be removed
					connToDelete.ConnectionId = connection.Id;
				
					//Remove the connection itself from the table 
					table.RemoveConnection( connToDelete );
				}
			}
		}

		/// <summary>
		/// Checks whether the deleted connection was the last of its connections having the initial joining point.
		/// If so, they jointflag of that initial joined point is removed.
		/// </summary>
		/// <param name="connection">Connection which is currently being deleted.</param>
		/// <param name="table">Routing Table ( currently not the connection path table )</param>
		static void RemoveJointFlagsIfNecessary( ICFCRoutingConnection2 connection, ICFCConnectionPathTable table )
		{
			// Clears a joint flag on other connections that share this connection's start point.
			// The joint is the last point of this connection flagged as joint, by position in its
			// point array, and on each other connection the first point equal to it loses its
			// Joint flag. Nothing happens when there are no points or no joint.
			if( connection == null || table == null )
				return;

			var points = table.GetPoints( connection );
			if( points != null )
			{
				// The first point is taken as where the connection begins. Only connections with
				// an equal first point share a branch with it.
				var startPoint = points.First(); //The point where the connection starts
				var firstJoints = from ICFCPoint p in points where p.IsJoint == true select p;
				if( firstJoints.Any() )
				{
					// Ordering by array index and taking the last gives the joint nearest the end
					// of this connection's path.
					var lastJoint = firstJoints.OrderBy( luftikus => Array.IndexOf( points, luftikus ) ).Last(); //The last joined route point that has to be removed if necessary !

					// Every connection in the table is checked, passing null to GetConnections,
					// not only those on one page.
					foreach( var c in table.GetConnections( null ) )
					{
						var pts = table.GetPoints( c );

						if( c != connection )
						{
							//check whether a connection has the same startpoint and some routepoints in between, otherwise there is nothing to do
							if( pts != null && pts.First().Equals( startPoint ) )
							{
								// Points are compared with Equals, so a point on another
								// connection matches by value, not by reference.
								var joints = from pt in pts where pt != null && pt.Equals( lastJoint ) select pt;
								var joint = joints.FirstOrDefault();
								if( joint != null )
								{
									// Only the Joint bit is cleared, and the point's other flags
									// are kept.
									joint.Flags &= ~PointFlags.Joint;
								}
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Remove all connections associated with an element from a routing table.
		/// </summary>
		/// <param name="impl">Current implemenation object.</param>
		/// <param name="element">Associated element.</param>
		internal static void RemoveAssociatedConnectionsOutOfRoutingTable(ICFCRoutingImplementationObject impl, ICFCElement element)
		{
			// Every connection touching the element is removed from the element's routing paths.
			// bConnectionDeleted is false, so locked entries stay.
			IList<ICFCConnection> conns = Common.GetAssociatedConnections(impl, element);
			foreach (ICFCConnection conn in conns)
            {
				RemoveConnectionOutOfRoutingTable(impl.RoutingPaths, conn, false);
            }
		}
		/// <summary>
		/// Remove all connections associated with an element, and all other connections starting at the same
		/// source pin, from a routing table.
		/// </summary>
		/// <param name="impl">Current implemenation object.</param>
		/// <param name="element">Associated element.</param>
		internal static void RemoveAllAssociatedConnectionsOutOfRoutingTable(ICFCRoutingImplementationObject impl, ICFCElement element)
		{
			// Besides the element's own connections, each other connection with the same source
			// pin is also removed from the routing table. The routing of a branch from one output
			// is then cleared as a whole.
			IList<ICFCConnection> conns = Common.GetAssociatedConnections(impl, element);
			var connections = (impl as ICFCImplementationObject).Items.OfType<ICFCConnection>();
			foreach (ICFCConnection conn in conns)
			{
				RemoveConnectionOutOfRoutingTable(impl.RoutingPaths, conn, false);
				// The query over Items is lazy and is re-run for each connection. A connection
				// matched here can also be one of the element's own and be removed twice.
				var matches = connections.Where(p => p.SourcePinId == conn.SourcePinId && p.Id != conn.Id);
				if (matches != null && matches.Count() > 0)
					foreach (ICFCConnection connLinkConn in matches)
						RemoveConnectionOutOfRoutingTable(impl.RoutingPaths, connLinkConn, false);
			}
		}
		
		/// <summary>
		/// Remove connection marks (and their connections) assicoaited with some selected items.
		/// </summary>
		/// <param name="action">Callback that executes the undoable actions.</param>
		/// <param name="host">The associated host.</param>
		/// <param name="selectedItems">A list of the associated selected items.</param>
		internal static void RemoveConnectionMarks(Action<IUndoableAction> action, IHost host, IEnumerable<long> selectedItems)
		{
			// Collects, for every selected connection mark (or pin tied to one), the source mark
			// with that text and all sink marks with that text. It also notes, for each pin that a
			// sink mark fed, the output pin that fed the source mark. All marks are then removed
			// in one undoable RemoveAction, and each noted pair gets a new direct connection
			// through an AddAction. Example: A.out feeds source mark "M", and sinks "M" feed B.in
			// and C.in; afterwards A.out connects straight to B.in and C.in.
			Debug.Assert(action != null);
			Debug.Assert(host != null);
			Debug.Assert(selectedItems != null);
			
			// remove connection marks, connections and output pins
			LHashSet<long> removedItemIds = new LHashSet<long>();
			LDictionary<long, long> linkPinIds = new LDictionary<long, long>();
			LDictionary<long, Guid?> linkGroupIds = new LDictionary<long, Guid?>();
			foreach (long lSelectedItemId in selectedItems)
			{
				ICFCItem selectedItem = host.ImplementationObject.Find(lSelectedItemId);
				Debug.Assert(selectedItem != null);

				string stConnectionMarkText = null;
				// A selected pin leads to a mark either by sitting on a mark, or through a
				// connection where a sink mark is the source or a source mark is the destination.
				if (selectedItem is ICFCPin)
				{
					ICFCPin otherPin = (ICFCPin) selectedItem;
					if (otherPin.OwningList.Owner is ICFCElement)
					{
						ICFCElement otherElement = (ICFCElement) otherPin.OwningList.Owner;
						if (TypeGuidAttribute.FromObject(otherElement).Guid == Common.GUID_CFCSOURCECONNECTIONMARK
							|| TypeGuidAttribute.FromObject(otherElement).Guid == Common.GUID_CFCSINKCONNECTIONMARK)
						{
							Debug.Assert(otherElement.Texts != null);
							Debug.Assert(otherElement.Texts.Count > 0);
							stConnectionMarkText = ((ICFCText) otherElement.Texts[0]).Text;
						}
						else
						{
							// When several connections lead to marks, the last one found sets the
							// text.
							IList<ICFCConnection> connections = Common.GetAssociatedConnections(host.ImplementationObject, otherPin);
							if (connections != null) foreach (ICFCConnection connection in connections)
							{
								ICFCElement otherSourceElem = connection.SourcePin.OwningList.Owner as ICFCElement;
								ICFCElement otherDestElem = connection.DestinationPin.OwningList.Owner as ICFCElement;
								if (otherSourceElem != null
									&& TypeGuidAttribute.FromObject(otherSourceElem).Guid == Common.GUID_CFCSINKCONNECTIONMARK)
								{
									Debug.Assert(otherSourceElem.Texts != null);
									Debug.Assert(otherSourceElem.Texts.Count > 0);
									stConnectionMarkText = ((ICFCText) otherSourceElem.Texts[0]).Text;
								}
								else if (otherDestElem != null
									&& TypeGuidAttribute.FromObject(otherDestElem).Guid == Common.GUID_CFCSOURCECONNECTIONMARK)
								{
									Debug.Assert(otherDestElem.Texts != null);
									Debug.Assert(otherDestElem.Texts.Count > 0);
									stConnectionMarkText = ((ICFCText) otherDestElem.Texts[0]).Text;
								}
							}
						}
					}
				}
				else if (selectedItem is ICFCElement)
				{
					ICFCElement selectedElement = (ICFCElement) selectedItem;
					if (TypeGuidAttribute.FromObject(selectedElement).Guid == Common.GUID_CFCSOURCECONNECTIONMARK
						|| TypeGuidAttribute.FromObject(selectedElement).Guid == Common.GUID_CFCSINKCONNECTIONMARK)
					{
						Debug.Assert(selectedElement.Texts != null);
						Debug.Assert(selectedElement.Texts.Count > 0);
						stConnectionMarkText = ((ICFCText) selectedElement.Texts[0]).Text;
					}
				}

				// Nothing is removed for this text unless a source mark exists and has at least
				// one connection.
				if (stConnectionMarkText != null)
				{
					bool bDummy;
					ICFCElement sourceConnectionMark = Common.GetSourceConnectionMark(host.ImplementationObject, stConnectionMarkText, null, out bDummy);
					if (sourceConnectionMark != null)
					{
						IList<ICFCConnection> sourceConnections = Common.GetAssociatedConnections(host.ImplementationObject, sourceConnectionMark);
						if (sourceConnections != null && sourceConnections.Count > 0)
						{
							// The source pin of the source mark's first connection is the output
							// that fed the mark. It becomes the source of every new connection for
							// this text.
							long lInputPinId = sourceConnections[0].SourcePinId;

							IEnumerable<ICFCItem> sinkConnectionMarks = Common.GetSinkConnectionMarks(host.ImplementationObject, stConnectionMarkText);
							if (sinkConnectionMarks != null) 
							{
								foreach (ICFCItem sinkConnectionMarkItem in sinkConnectionMarks)
								{
									if (sinkConnectionMarkItem is ICFCElement)
									{
										IList<ICFCConnection> sinkConnections = Common.GetAssociatedConnections(host.ImplementationObject, (ICFCElement) sinkConnectionMarkItem);
										if (sinkConnections != null)
											foreach (ICFCConnection sinkConnection in sinkConnections)
											{
												// Keyed by destination pin: each fed pin gets one
												// new connection, and a later text that maps the
												// same pin replaces the earlier source.
												linkPinIds[sinkConnection.DestinationPinId] = lInputPinId;
												if (sinkConnectionMarkItem is ICFCItem5)
												{
													linkGroupIds[sinkConnection.DestinationPinId] = ((ICFCItem5) sinkConnectionMarkItem).ElementGroupId;
												}
											}
									}
								}

								// The hash set holds each mark once, even when several selected
								// items lead to the same text.
								removedItemIds.Add(sourceConnectionMark.Id);

								foreach (ICFCItem sinkConnectionMarkItem in sinkConnectionMarks)
								{
									removedItemIds.Add(sinkConnectionMarkItem.Id);
								}
							}
						}
					}
				}
			}
			
			// remove items in undoable manner
			long[] removedItemIdArray = new long[removedItemIds.Count];
			// All marks are removed in a single RemoveAction, before any new connection is added.
			// The routing paths are passed only when the host has a routing implementation object.
			removedItemIds.CopyTo(removedItemIdArray);
			action(new RemoveAction(host, removedItemIdArray, true, host.RoutingImplementationObject != null ? host.RoutingImplementationObject.RoutingPaths : null));

			// add new connections
			foreach (KeyValuePair<long, long> pair in linkPinIds)
			{
				// A plain connection is created per noted pair, with its pins resolved by id after
				// the removal above.
				ICFCConnection connection = (ICFCConnection) ComponentManager.Singleton.CreateInstance(Common.GUID_CFCCONNECTION);
				Debug.Assert(connection != null);
				
				connection.SourcePin = (ICFCPin) host.ImplementationObject.Find(pair.Value);
				connection.DestinationPin = (ICFCPin) host.ImplementationObject.Find(pair.Key);

				Guid? groupId;
				if (linkGroupIds.TryGetValue(pair.Key, out groupId))
				{
					((ICFCItem5) connection).ElementGroupId = groupId;
				}

				// The element group id recorded from the sink mark, when there was one, is put on
				// the connection before it is added.
				action(new AddAction(host, connection, -1, false, true, host.RoutingImplementationObject != null ? host.RoutingImplementationObject.RoutingPaths : null));
			}
		}

		#region ICFCRoutingConnection

		/// <summary>
		/// Yields the routing entries of the selected page whose connection ids are in
		/// connectionIds, following the order of connectionIds. Ids without an entry are skipped.
		/// The page's entries are fetched when enumeration starts.
		/// </summary>
		internal static IEnumerable<ICFCRoutingConnection> GetRoutingConnectionsByConnectionIds(IEnumerable<long> connectionIds, IHost host)
		{
			ICFCRoutingConnection [] connections = host.RoutingImplementationObject.RoutingPaths.GetConnections(GetSelectedPageId(host));
			foreach (long connectionId in connectionIds)
			{
				ICFCRoutingConnection conn = connections.FirstOrDefault(p => p.ConnectionId == connectionId);
				if (conn != null)
					yield return conn;
			}
		}

		#endregion

		#endregion
	}
}
