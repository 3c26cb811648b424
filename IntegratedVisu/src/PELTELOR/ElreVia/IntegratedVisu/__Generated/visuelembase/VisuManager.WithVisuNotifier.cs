/*
 * Keeps the list of registered visualisations and, for each client, works out which entry is
 * current and which is main, while also handing out the frame and dialog managers. RegisterVisu,
 * UnregisterVisu and RemoveVisu change VisuList, and the first two raise a change flag through
 * RefreshDialogs. The navigation calls (SetMainVisu, NextMainVisu, LastMainVisu) call Push,
 * MoveNext or MoveBack on the client's by object and then RefreshNames, which updates the shared
 * CurrentName, MainName and IsReady fields. Index lookups end in GetVisualisationOrDefault, and
 * listings are copied into caller buffers by InsertVisualisations or FillVisualisations.
 */
using System;
using System.Collections.Generic;
using PELTELOR.ElreVia.ConvertedIECCode;
using visuinterfaces = PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinterfaces;
using Cmperrors2interfaces = PELTELOR.ElreVia.IntegratedVisu.__Generated.cmperrors2interfaces;
using Visuelembase = PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
using __Predefined = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
/// <summary>
/// One instance serves all clients: CurrentName, MainName and IsReady are single fields, so
/// RefreshNames for one client overwrites the values set for another.
/// </summary>
public class VisuManager : IVisualisationProvider2, IVisuManagerHandler, IVisuManager, VisuGenerated.IVisuManagerBase
{
/// <summary>
/// __init creates this with 21 entries, and __MOVE passes it as the target of __ArrayCopy.__MOVE
/// rather than assigning a new array.
/// </summary>
public VisuGenerated.IVisualisationIEC[] Visualisations;
/// <summary>
/// Backing list for every lookup here; the indices checked against GetCount and handed to
/// GetVisualisationOrDefault are positions in this list.
/// </summary>
public VisualizationList VisuList;
public VisuFrameManager FrameManager;
public DialogVisuElement DialogManager;
/// <summary>
/// Set to true by __init and by RefreshNames when a current visualisation is found; SetReady and
/// __MOVE are the other writers.
/// </summary>
public Boolean IsReady;
/// <summary>
/// Name of the last current visualisation found by RefreshNames, or of the visualisation last
/// passed to RemoveVisu.
/// </summary>
public __Predefined.__IecString CurrentName;
public __Predefined.__IecString MainName;
/// <summary>
/// The constructor runs Prepare, which calls __init, so every field is allocated before the object
/// is returned; the two flags given to Prepare are not read.
/// </summary>
public VisuManager(IGlobalContext GlobalContext)
{
	__GlobalContext __GLOBALS = (__GlobalContext)GlobalContext;
	this.Prepare(false, false, GlobalContext/* THIS*/);

}

/// <summary>
/// Replaces every field with a fresh object, so a second call discards the existing list and
/// managers.
/// </summary>
public virtual void __init(IGlobalContext GlobalContext)
{
	__GlobalContext __GLOBALS = (__GlobalContext)GlobalContext;
	this.Visualisations=  __Predefined.__ArrayCopy.__CREATE_23(new int [] {21}, GlobalContext);
	this.VisuList = new VisualizationList(GlobalContext);
	this.FrameManager = new VisuFrameManager(GlobalContext);
	this.DialogManager = new DialogVisuElement(GlobalContext);
	this.IsReady = true;
	this.CurrentName = new __Predefined.__IecString();
	this.MainName = new __Predefined.__IecString();
}



/// <summary>
/// Builds a new instance, whose constructor has already run __init, and then overwrites its state
/// from this one via __MOVE.
/// </summary>
public virtual object __getDeepCopy(IGlobalContext GlobalContext)
{
	__GlobalContext __GLOBALS = (__GlobalContext)GlobalContext;
	VisuManager copy = new VisuManager(GlobalContext);
	copy.__MOVE(this, GlobalContext);
	return copy;
}


/// <summary>
/// VisuList, FrameManager and DialogManager are replaced by deep copies of the source's, while the
/// two names are moved into this instance's existing string objects; obj must be a VisuManager or
/// the cast throws.
/// </summary>
public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
{
	VisuManager cast = (VisuManager)obj;
	__Predefined.__ArrayCopy.__MOVE(cast.Visualisations,this.Visualisations, GlobalContext);
	this.VisuList = (VisualizationList)(cast.VisuList.__getDeepCopy(GlobalContext));
	this.FrameManager = (VisuFrameManager)(cast.FrameManager.__getDeepCopy(GlobalContext));
	this.DialogManager = (DialogVisuElement)(cast.DialogManager.__getDeepCopy(GlobalContext));
	this.IsReady = cast.IsReady;
	this.CurrentName.__MOVE(cast.CurrentName);
	this.MainName.__MOVE(cast.MainName);
}



/// <summary>
/// Both flags are ignored; the only effect is that __init runs again.
/// </summary>
public virtual void Prepare(bool initRetains, bool inCopyCode, IGlobalContext GlobalContext)
{
	this.__init(GlobalContext);  //CONVERTER: implizite Konstruktor()
}



/// <summary>
/// Pages through the list in batches of 20 with one reused buffer until InsertVisualisations
/// returns 0. Example: with 45 entries the notifier is called with counts 20, 20 and 5 (offsets 0,
/// 20, 40), and the call at offset 45 ends the loop. Because the buffer is reused, only the first
/// received entries hold the current batch.
/// </summary>
public virtual void RegisterVisuNotifier(IVisualisationArrayNotifier notifier, IGlobalContext GlobalContext)
{
	VisuGenerated.IVisualisationIEC[] buffer = null;
	Int16 offset = 0;
	Int16 received = 0;
	Int16 unused = 0;
	Int16 capacity = 0;

	buffer=  __Predefined.__ArrayCopy.__CREATE_23(new int [] {20}, GlobalContext);
	offset = 0;
	received = 0;
	unused = 0;
	capacity = 20;
	while(true)
	{
		received = this.InsertVisualisations(buffer, capacity, offset, GlobalContext);
		// An empty list returns 0 on the first pass, so the notifier is not called at all.
		if ((received > 0))
		{
			notifier.NotifyVisualisationsChanged(buffer, received, GlobalContext);
			offset += received;
		} else {
			break;
		}; // end_if
	};
}



/// <summary>
/// Returns MainName moved into a new __IecString instead of handing out the field object itself.
/// </summary>
public virtual __Predefined.__IecString GetMainName(IGlobalContext GlobalContext)
{
	__Predefined.__IecString result = new __Predefined.__IecString();
	__Predefined.__IecString value = new __Predefined.__IecString();

	value.__MOVE(this.MainName);
	result.__MOVE(value);
	return result;
}



/// <summary>
/// Calls MoveNext on the client's by object, then refreshes the names; the return value is always
/// 0.
/// </summary>
public virtual Int16 NextMainVisu(VisuGenerated.IVisuStructClientData clientData, IGlobalContext GlobalContext)
{
	Int16 result = 0;

	((ClientData2)clientData).GlobalData.by.MoveNext(GlobalContext);
	this.RefreshNames(((ClientData2)clientData), GlobalContext);
	return result;
}



public virtual VisuGenerated.IVisualisationIEC GetVisualisationAt(ClientData2 clientData, Int16 index, IGlobalContext GlobalContext)
{
	VisuGenerated.IVisualisationIEC result = null;

	result = this.GetVisualisationOrDefault(clientData, index, GlobalContext);
	return result;
}



/// <summary>
/// Runs SetMainVisu with the same name for every client whose ahn shares at least one bit with
/// clientMask. Example: mask 6 selects a client with ahn 4 (4 &amp; 6 = 4) and skips one with ahn
/// 1. The return value stays 0 whatever the results for individual clients.
/// </summary>
public virtual Int16 SetMainVisuByMask(Int16 clientMask, __Predefined.__IecString name, IGlobalContext GlobalContext)
{
	__GlobalContext __GLOBALS = (__GlobalContext)GlobalContext;
	name = (__Predefined.__IecString)name.__getDeepCopy();
	/* VAR_EXTERNAL */
	Int16 result = 0;

	Int16 iterationState = 0;
	ClientData2 client = null;

	// The client manager's iteration position is saved here and restored at the end, so a caller
	// already iterating over clients can carry on after this nested walk.
	iterationState = (Int16)((VisuGenerated.IClientManager)__GLOBALS.Visuelembase.Commands.ClientManager).SaveIteration((IGlobalContext)GlobalContext);
	((VisuGenerated.IClientManager)__GLOBALS.Visuelembase.Commands.ClientManager).BeginIteration((IGlobalContext)GlobalContext);

	client = (ClientData2)((VisuGenerated.IClientManager)__GLOBALS.Visuelembase.Commands.ClientManager).GetNextClient((IGlobalContext)GlobalContext);
	// GetNextClient yields NullObject once every client has been visited.
	while (!(client == __GLOBALS.Visuelembase.Constants2.NullObject))
	{
		if ((((__Predefined.__ConversionFunctions.INT_TO_DWORD(clientMask) & __Predefined.__ConversionFunctions.INT_TO_DWORD(client.GlobalData.ahn)) != 0)))
		{
			this.SetMainVisu(client, name.GetString(), GlobalContext);
		}; // end_if
		client = (ClientData2)((VisuGenerated.IClientManager)__GLOBALS.Visuelembase.Commands.ClientManager).GetNextClient((IGlobalContext)GlobalContext);
	}; // end_while

	((VisuGenerated.IClientManager)__GLOBALS.Visuelembase.Commands.ClientManager).RestoreIteration(iterationState, (IGlobalContext)GlobalContext);
	return result;
}



/// <summary>
/// Uses the index from by.GetPrevious; an out-of-range index falls back to entry 0 through
/// GetVisualisationOrDefault.
/// </summary>
public virtual VisuGenerated.IVisualisationIEC GetClientVisu(ClientData2 clientData, IGlobalContext GlobalContext)
{
	VisuGenerated.IVisualisationIEC result = null;
	Int16 index = 0;

	index = clientData.GlobalData.by.GetPrevious(GlobalContext);
	result = this.GetVisualisationOrDefault(clientData, index, GlobalContext);
	return result;
}



/// <summary>
/// Returns whatever is in EventFlags.ParentContext, which VisuRegistry.Initialize sets to its
/// TableBuilder.
/// </summary>
public virtual VisuGenerated.IInternCommandManagerBase GetInternCommandManagerBase(IGlobalContext GlobalContext)
{
	__GlobalContext __GLOBALS = (__GlobalContext)GlobalContext;
	VisuGenerated.IInternCommandManagerBase result = null;

	result = __GLOBALS.Visuelembase.EventFlags.ParentContext;
	return result;
}



public virtual Boolean ShouldRefresh(bool force, IGlobalContext GlobalContext)
{
	Boolean result = false;
	return result;
}



/// <summary>
/// Copies up to maxCount entries of VisuList, starting at startIndex, into buffer[0] onward and
/// returns how many were copied. Example: with 45 entries, startIndex 40 and maxCount 20, entries
/// 40 to 44 go to buffer[0] to buffer[4] and the result is 5; a startIndex at or past the end
/// returns 0.
/// </summary>
public virtual Int16 InsertVisualisations(VisuGenerated.IVisualisationIEC[] buffer, Int16 maxCount, Int16 startIndex, IGlobalContext GlobalContext)
{
	__GlobalContext __GLOBALS = (__GlobalContext)GlobalContext;
	Int16 result = 0;

	Int16 unused = 0;
	Int32 i = 0; //CONVERTER: initialize For_Loop

	// A null buffer or a maxCount of 0 returns 0 before the list is read.
	if ( (buffer == __GLOBALS.Visuelembase.Constants2.NullObject | ((Int32)maxCount) == 0) )
	{
		result = 0;
		return result;
	}; // end_if

	for(i = startIndex; i < this.VisuList.GetCount(GlobalContext); i++)
	{
		if ((((Int64)(i - startIndex)) < ((Int64)maxCount)))
		{
			buffer[(Int32)(i - startIndex)] = this.VisuList.GetVisualization(i, GlobalContext);
			result = (Int16)(result + 1);
		} else {
			break;
		}; // end_if
	};
	return result;
}



/// <summary>
/// Returns Cu.aai when VisuList.Remove reports ErrorCode0 and Cu.aah otherwise; only a successful
/// removal raises the change flag through RefreshDialogs.
/// </summary>
public virtual Int16 UnregisterVisu(VisuGenerated.IVisualisationIEC visualisation, IGlobalContext GlobalContext)
{
	__GlobalContext __GLOBALS = (__GlobalContext)GlobalContext;
	Int16 result = 0;
	Int32 position = 0;

	result = (Int16)__GLOBALS.Visuelembase.Cu.aah;
	if ((this.VisuList.Remove(visualisation, GlobalContext) == __GLOBALS.Cmperrors2interfaces.CompileErrorCodes.ErrorCode0))
	{
		result = (Int16)__GLOBALS.Visuelembase.Cu.aai;
		this.RefreshDialogs(GlobalContext);
	}; // end_if

	return result;
}



public virtual FbDialogManager GetDialogState(IGlobalContext GlobalContext)
{
	FbDialogManager result = null;
	FbDialogManager value = null;

	value = this.DialogManager;
	result = value;
	return result;
}



/// <summary>
/// Does nothing unless a current visualisation is resolved from by.GetCurrent. If one is found, it
/// clears the client's ChartMath buffers, records the current name, sets IsReady, and updates
/// MainName from the by.GetPrevious entry when that entry is not null. Because of the entry-0
/// fallback, an out-of-range current index still yields entry 0's name.
/// </summary>
public virtual void RefreshNames(ClientData2 clientData, IGlobalContext GlobalContext)
{
	__GlobalContext __GLOBALS = (__GlobalContext)GlobalContext;
	VisuGenerated.IVisualisationIEC mainVisu = null;
	VisuGenerated.IVisualisationIEC currentVisu = null;

	currentVisu = this.GetVisualisationOrDefault(clientData, clientData.GlobalData.by.GetCurrent(GlobalContext), GlobalContext);
	if ((currentVisu != __GLOBALS.Visuelembase.Constants2.NullObject))
	{
		clientData.GlobalData.ChartMath.ClearBuffers(GlobalContext);
		this.CurrentName.__MOVE(currentVisu.GetName(true, (IGlobalContext)GlobalContext));
		this.IsReady = true;
		mainVisu = this.GetClientVisu(clientData, GlobalContext);
		if ((mainVisu != __GLOBALS.Visuelembase.Constants2.NullObject))
		{
			this.MainName.__MOVE(mainVisu.GetName(true, (IGlobalContext)GlobalContext));
		}; // end_if
	}; // end_if
}



/// <summary>
/// Returns Cu.aai and raises the change flag when VisuList.Add reports ErrorCode0; otherwise it
/// returns Cu.aag and does not refresh.
/// </summary>
public virtual Int16 RegisterVisu(VisuGenerated.IVisualisationIEC visualisation, IGlobalContext GlobalContext)
{
	__GlobalContext __GLOBALS = (__GlobalContext)GlobalContext;
	Int16 result = 0;
	Int16 unused = 0;

	if ((this.VisuList.Add(visualisation, GlobalContext) == __GLOBALS.Cmperrors2interfaces.CompileErrorCodes.ErrorCode0))
	{
		result = (Int16)__GLOBALS.Visuelembase.Cu.aai;
		this.RefreshDialogs(GlobalContext);
	} else {
		result = (Int16)__GLOBALS.Visuelembase.Cu.aag;
	}; // end_if

	return result;
}



/// <summary>
/// Counterpart of NextMainVisu: it calls MoveBack, refreshes the names and always returns 0.
/// </summary>
public virtual Int16 LastMainVisu(VisuGenerated.IVisuStructClientData clientData, IGlobalContext GlobalContext)
{
	Int16 result = 0;

	((ClientData2)clientData).GlobalData.by.MoveBack(GlobalContext);
	this.RefreshNames(((ClientData2)clientData), GlobalContext);
	return result;
}



public virtual ElementCommand GetDialogHost(IGlobalContext GlobalContext)
{
	ElementCommand result = null;

	result = this.DialogManager;
	return result;
}



/// <summary>
/// Works like InsertVisualisations with startIndex 0 and copies the smaller of count and maxCount
/// entries. Example: with 8 entries and maxCount 5, buffer[0] to buffer[4] are filled and 5 is
/// returned.
/// </summary>
public virtual Int16 FillVisualisations(VisuGenerated.IVisualisationIEC[] buffer, Int16 maxCount, IGlobalContext GlobalContext)
{
	__GlobalContext __GLOBALS = (__GlobalContext)GlobalContext;
	Int16 result = 0;
	Int32 i = 0; //CONVERTER: initialize For_Loop

	if ( (buffer == __GLOBALS.Visuelembase.Constants2.NullObject | ((Int32)maxCount) == 0) )
	{
		result = 0;
		return result;
	}; // end_if

	for(i = 0; i < this.VisuList.GetCount(GlobalContext); i++)
	{
		if ((((Int64)result) >= ((Int64)maxCount)))
		{
			break;
		}; // end_if

		buffer[(Int32)result] = this.VisuList.GetVisualization(i, GlobalContext);
		result = (Int16)(result + 1);
	};

	return result;
}



/// <summary>
/// Unlike GetClientVisu, an out-of-range by.GetPrevious index yields null instead of entry 0,
/// because the range check runs before GetVisualisationOrDefault.
/// </summary>
public virtual VisuGenerated.IVisualisationIEC GetVisualisationByIndex(ClientData2 clientData, IGlobalContext GlobalContext)
{
	__GlobalContext __GLOBALS = (__GlobalContext)GlobalContext;
	VisuGenerated.IVisualisationIEC result = null;
	Int16 index = 0;

	index = clientData.GlobalData.by.GetPrevious(GlobalContext);
	if ((index < 0 | ((Int64)index) >= ((Int64)this.VisuList.GetCount(GlobalContext))))
	{
		result = null;
	} else {
		result = this.GetVisualisationOrDefault(clientData, index, GlobalContext);
	}; // end_if
	return result;
}



public virtual IFrameManager GetFrameState(IGlobalContext GlobalContext)
{
	IFrameManager result = null;

	result = this.FrameManager;
	return result;
}



/// <summary>
/// Returns null for a null client or one for which Clients.getClientId gives -1. Otherwise it
/// resolves the index from by.GetStopPointItem, and for a client with ahn 4 whose beg is still -1
/// it first stores that index in beg.
/// </summary>
public virtual VisuGenerated.IVisualisationIEC GetCurrentVisu(ClientData2 clientData, IGlobalContext GlobalContext)
{
	__GlobalContext __GLOBALS = (__GlobalContext)GlobalContext;
	VisuGenerated.IVisualisationIEC result = null;
	Int16 index = 0;

	if ((clientData != __GLOBALS.Visuelembase.Constants2.NullObject))
	{
		if ((__GLOBALS.Visuelembase.Commands.Clients.getClientId(clientData, GlobalContext) != -1))
		{
			index = clientData.GlobalData.by.GetStopPointItem(GlobalContext);
			if ((clientData.GlobalData.beg == -1 & clientData.GlobalData.ahn == 4))
			{
				clientData.GlobalData.beg = index;
			}; // end_if
			result = this.GetVisualisationOrDefault(clientData, index, GlobalContext);
		}; // end_if
	}; // end_if
	return result;
}



/// <summary>
/// Switches a client to the visualisation found by FindVisuIndex, either an exact or a short-name
/// match. Returns -1 for a null client, an unknown client id or a name with no match, and 0
/// otherwise; while EventFlags.hsi is true it does nothing and returns 0.
/// </summary>
public virtual Int16 SetMainVisu(VisuGenerated.IVisuStructClientData clientData, String name, IGlobalContext GlobalContext)
{
	__GlobalContext __GLOBALS = (__GlobalContext)GlobalContext;
	/* VAR_EXTERNAL */
	Int16 result = 0;

	Int16 index = 0;
	VisuGenerated.IVisualisationIEC visu = null;
	Boolean found = false;

	if ((__GLOBALS.Visuelembase.EventFlags.hsi == false))
	{
		if ((((ClientData2)clientData) != __GLOBALS.Visuelembase.Constants2.NullObject))
		{
			if ((__GLOBALS.Visuelembase.Commands.Clients.getClientId(((ClientData2)clientData), GlobalContext) != -1))
			{
				index = this.FindVisuIndex(new __Predefined.__IecString(name), GlobalContext);
				if ((index != -1))
				{
					// Only a real change resets focus, pushes the index, refreshes the names, sets
					// a stop point and increments ViewChangeCount; choosing the already-current
					// entry skips all of this. RefreshNames reads by.GetCurrent, so it runs after
					// Push.
					if ((((Int64)index) != ((Int64)((ClientData2)clientData).GlobalData.by.GetCurrent(GlobalContext))))
					{
						__GLOBALS.Visuelembase.ResetFocus(((ClientData2)clientData), null, GlobalContext);
						((ClientData2)clientData).GlobalData.by.Push(index, GlobalContext);
						this.RefreshNames(((ClientData2)clientData), GlobalContext);
						((ClientData2)clientData).GlobalData.by.SetStopPoint(GlobalContext);
						((ClientData2)clientData).GlobalData.ViewChangeCount = (SByte)(((ClientData2)clientData).GlobalData.ViewChangeCount + 1);
					}; // end_if
					// beg takes the first successfully resolved index and then keeps it, even when
					// that index was already current.
					if ((((ClientData2)clientData).GlobalData.beg == -1))
					{
						((ClientData2)clientData).GlobalData.beg = index;
					}; // end_if
				} else {
					result = -1;
				}; // end_if
			} else {
				result = -1;
			}; // end_if
		} else {
			result = -1;
		}; // end_if
	}; // end_if
	return result;
}



public virtual VisuGenerated.IFrameManagerBase GetFrameManagerBase(IGlobalContext GlobalContext)
{
	VisuGenerated.IFrameManagerBase result = null;

	result = this.FrameManager;
	return result;
}



/// <summary>
/// Same as GetVisualisationByIndex but reads by.GetNext; an out-of-range index yields null.
/// </summary>
public virtual VisuGenerated.IVisualisationIEC GetVisualisationByHandle(ClientData2 clientData, IGlobalContext GlobalContext)
{
	__GlobalContext __GLOBALS = (__GlobalContext)GlobalContext;
	VisuGenerated.IVisualisationIEC result = null;
	Int16 index = 0;

	index = clientData.GlobalData.by.GetNext(GlobalContext);
	if ((index < 0 | ((Int64)index) >= ((Int64)this.VisuList.GetCount(GlobalContext))))
	{
		result = null;
	} else {
		result = this.GetVisualisationOrDefault(clientData, index, GlobalContext);
	}; // end_if
	return result;
}



public virtual VisuGenerated.IDialogManagerBase GetDialogManagerBase(IGlobalContext GlobalContext)
{
	VisuGenerated.IDialogManagerBase result = null;

	result = this.GetDialogHost(GlobalContext);
	return result;
}



/// <summary>
/// Scans the list once. An entry whose full name equals name is returned at once; otherwise the
/// result is the first entry whose short name equals name with its instance number removed, or -1.
/// Example: with a short-name match at index 1 and a full-name match at index 3 the result is 3;
/// with only the short-name match it is 1.
/// </summary>
public virtual Int16 FindVisuIndex(__Predefined.__IecString name, IGlobalContext GlobalContext)
{
	__GlobalContext __GLOBALS = (__GlobalContext)GlobalContext;
	name = (__Predefined.__IecString)name.__getDeepCopy();
	/* VAR_EXTERNAL */
	Int16 result = 0;

	Int16 index = 0;
	VisuGenerated.IVisualisationIEC visu = null;
	__Predefined.__IecString fullName = new __Predefined.__IecString(255);
	__Predefined.__IecString shortName = new __Predefined.__IecString(255);
	__Predefined.__IecString searchName = new __Predefined.__IecString(255);
	Int16 partialMatch = -1;

	index = 0;
	for(; !(index > __Predefined.__ConversionFunctions.DINT_TO_INT(this.VisuList.GetCount(GlobalContext)) - 1); index++)
	{
		visu = this.VisuList.GetVisualization(index, GlobalContext);
		fullName.__MOVE(visu.GetName(true, (IGlobalContext)GlobalContext));
		if ((__GLOBALS.Visuelembase.CompareIecStrings(fullName, name, GlobalContext) == 0))
		{
			result = index;
			return result;
		}; // end_if

		// Once a partial match is recorded, later entries are checked only for full-name equality.
		if ((partialMatch == -1))
		{
			searchName.__MOVE(__GLOBALS.Visuelembase.RemoveInstanceNumber(name, GlobalContext));
			shortName.__MOVE(visu.GetName(false, (IGlobalContext)GlobalContext));
			if ((__GLOBALS.Visuelembase.CompareIecStrings(shortName, searchName, GlobalContext) == 0))
			{
				partialMatch = index;
			}; // end_if
		}; // end_if
	};

	result = partialMatch;
	return result;
}



/// <summary>
/// The list count is narrowed to Int16 through DINT_TO_INT.
/// </summary>
public virtual Int16 GetVisuCount(IGlobalContext GlobalContext)
{
	Int16 result = 0;
	Int16 value = 0;

	result = __Predefined.__ConversionFunctions.DINT_TO_INT(this.VisuList.GetCount(GlobalContext));
	return result;
}



public virtual Boolean GetIsReady(IGlobalContext GlobalContext)
{
	Boolean result = false;
	Boolean value = false;

	value = this.IsReady;
	result = value;
	return result;
}



/// <summary>
/// Moves a registered visualisation to index 0 by swapping, which makes it the entry
/// GetVisualisationOrDefault returns for out-of-range indices. Returns true only if the
/// visualisation was in the list, but CurrentName is updated for any non-null argument.
/// </summary>
public virtual Boolean RemoveVisu(VisuGenerated.IVisualisationIEC visualisation, IGlobalContext GlobalContext)
{
	__GlobalContext __GLOBALS = (__GlobalContext)GlobalContext;
	Boolean result = false;
	Int32 position = 0;

	if ((visualisation != __GLOBALS.Visuelembase.Constants2.NullObject))
	{
		position = this.VisuList.IndexOf(visualisation, GlobalContext);
		if ((position >= 0))
		{
			if ((position != 0))
			{
				this.VisuList.Swap( 0, position, GlobalContext);
			}; // end_if
			result = true;
		}; // end_if

		this.CurrentName.__MOVE(visualisation.GetName(true, (IGlobalContext)GlobalContext));
	}; // end_if
	return result;
}



/// <summary>
/// Takes its own copy of name and delegates to FindVisuIndex, so both give the same result.
/// </summary>
public virtual Int16 FindVisuIndexByName(__Predefined.__IecString name, IGlobalContext GlobalContext)
{
	name = (__Predefined.__IecString)name.__getDeepCopy();
	/* VAR_EXTERNAL */
	Int16 result = 0;

	result = this.FindVisuIndex(name, GlobalContext);
	return result;
}



public virtual void Cleanup(IGlobalContext GlobalContext)
{
}



/// <summary>
/// Marks EventFlags.TimerState as changed; RegisterVisu and UnregisterVisu call this after a
/// successful list change.
/// </summary>
public virtual void RefreshDialogs(IGlobalContext GlobalContext)
{
	__GlobalContext __GLOBALS = (__GlobalContext)GlobalContext;
	__GLOBALS.Visuelembase.EventFlags.TimerState.SetChanged(true, GlobalContext);
}



/// <summary>
/// Central index lookup: any index below 0, or at or beyond the count, maps to entry 0. Example:
/// with 3 entries, indices -1 and 5 both return entry 0, and index 2 returns entry 2.
/// </summary>
public virtual VisuGenerated.IVisualisationIEC GetVisualisationOrDefault(ClientData2 clientData, Int16 index, IGlobalContext GlobalContext)
{
	VisuGenerated.IVisualisationIEC result = null;

	if ((index < 0 | ((Int64)index) >= ((Int64)this.VisuList.GetCount(GlobalContext))))
	{
		result = this.VisuList.GetVisualization(0, GlobalContext);
		return result;
	} else {
		result = this.VisuList.GetVisualization(index, GlobalContext);
		return result;
	}; // end_if
}



/// <summary>
/// Stores the flag and always returns false.
/// </summary>
public virtual Boolean SetReady(Boolean ready, IGlobalContext GlobalContext)
{
	Boolean result = false;

	this.IsReady = ready;
	return result;
}



/// <summary>
/// Returns CurrentName moved into a new __IecString, in the same way as GetMainName.
/// </summary>
public virtual __Predefined.__IecString GetCurrentName(IGlobalContext GlobalContext)
{
	__Predefined.__IecString result = new __Predefined.__IecString();
	__Predefined.__IecString value = new __Predefined.__IecString();

	value.__MOVE(this.CurrentName);
	result.__MOVE(value);
	return result;
}



}
}
