/*
 * Routes touch events to visual elements, alongside geometry and bookkeeping helpers, as members
 * of __Visuelembase nested in __GlobalContext. Each method receives the context, and most cast it
 * to __GlobalContext to reach the shared f.Visuelembase tables (Codes, Actions, Constants,
 * States). HandleTouchEvent offers an event to the dialog filter first. If the filter does not
 * settle it, HandleTouchEvent collects the current visualization's element, id and active-id
 * arrays and calls DispatchTouchEvent, which picks one element, all elements, or
 * FindNearestElement. On an aay result the outgoing ElementIndex is deep-copied into
 * clientData.agk.afe. InitElementCounts fills the element totals in Actions that ResetElementData
 * later checks indexes against.
 */
using _3S.ElreVia.ConvertedIECCode;
namespace _3S.ElreVia.IntegratedVisu.__Generated
{ 
	public partial class __GlobalContext : IGlobalContext3, IGlobalContext2, VisuGenerated.IVisuGlobalContextProxy8, VisuGenerated.IVisuGlobalContextProxy7, VisuGenerated.IVisuGlobalContextProxy6, VisuGenerated.IVisuGlobalContextProxy5, VisuGenerated.IVisuGlobalContextProxy4, VisuGenerated.IVisuGlobalContextProxy3, VisuGenerated.IVisuGlobalContextProxy2, VisuGenerated.IVisuGlobalContextProxy, VisuGenerated.IVisuGlobalContextAccess6, VisuGenerated.IVisuGlobalContextAccess5, VisuGenerated.IVisuGlobalContextAccess4, VisuGenerated.IVisuGlobalContextAccess3, VisuGenerated.IVisuGlobalContextAccess2, VisuGenerated.IVisuGlobalContextAccess, IGlobalContext, VisuInterfaceExtensions.Trace.IVisuGlobalContextTraceAccess, VisuInterfaceExtensions.AlarmTable.IVisuGlobalContextAlarmTableAccess2, VisuInterfaceExtensions.AlarmTable.IVisuGlobalContextAlarmTableAccess3
	{ 
		public partial class __Visuelembase 
		{ 
			/// <summary>
			/// Routes one touch event by its type and returns a status code from Codes, masked to
			/// its low 32 bits, so a handler result of -1 would come back as 4294967295. Type aau
			/// goes to the single element whose id matches touchIds[touchIndex]. Type aav is
			/// offered to every element in order until one handler answers. Any other type is
			/// passed, with every argument, to FindNearestElement.
			/// </summary>
			public long DispatchTouchEvent(visuelembase.ClientData2 clientData, VisuGenerated.IVisualElementIEC[] elements, short[] elementIds, short elementCount, visuelembase.ElementIndex current, visuelembase.ElementIndex next, long eventType, long eventParam, short[] touchIds, VisuGenerated.IVisualElementIEC element, short startIndex, short endIndex, short touchIndex, VisuGenerated.IVisualisationIEC visu, bool recurse, short[] activeIds, short activeCount, IGlobalContext GlobalContext )
			{ 
				__GlobalContext f = (__GlobalContext) GlobalContext;
				long result = 0;
				visuelembase.ILayoutHandler handler = null;
				short index = 0;
				short elementId = 0;
				if (eventType == f.Visuelembase.Codes.aau)
				{ 
					// FindIndex searches elementIds for the id at touchIds[touchIndex], so
					// touchIds must have at least touchIndex + 1 entries.
					index = f.Visuelembase.FindIndex(touchIds[touchIndex], elementIds, elementCount, GlobalContext);
					// An index that is negative or not below elementCount gives aba without
					// touching the arrays. A matching element without a layout handler gives dravevio.
					if (index >= 0 & index < elementCount)
					{ 
						__Predefined.__GenericWrapper handlerWrapper = new __Predefined.__GenericWrapper();
						// TryGetElement fills the wrapper with the element's layout handler; the
						// cast handler is called only when TryGetElement reports success.
						bool found = f.Visuelembase.TryGetElement(elements[index], handlerWrapper, GlobalContext);
						handler = (visuelembase.ILayoutHandler) handlerWrapper.value;
						if (found)
						{ 
							elementId = elementIds[index];
							// The handler gets the element's array position and id alongside the
							// event, and its status is returned unchanged apart from the 32-bit
							// mask.
							result = handler.acz(clientData, current, next, eventType, eventParam, touchIds, element, index, elementId, touchIndex, GlobalContext) & 0xFFFFFFFF;
						 } 
						else
						{ 
							result = f.Visuelembase.Codes.dravevio & 0xFFFFFFFF;
						 } 
					 } 
					else
					{ 
						result = f.Visuelembase.Codes.aba & 0xFFFFFFFF;
					 } 
				 } 
				else if (eventType == f.Visuelembase.Codes.aav)
				{ 
					index = 0;
					// The loop runs while index is at most elementCount - 1, so an elementCount of
					// zero or less skips it and returns aaz.
					for(; !(index > elementCount - 1); index ++)
					{ 
						__Predefined.__GenericWrapper handlerWrapper = new __Predefined.__GenericWrapper();
						bool found = f.Visuelembase.TryGetElement(elements[index], handlerWrapper, GlobalContext);
						handler = (visuelembase.ILayoutHandler) handlerWrapper.value;
						if (found)
						{ 
							elementId = elementIds[index];
							// Called before every handler, not once before the loop, so each
							// element's handler gets next right after its own FillDefaults call.
							f.Visuelembase.FillDefaults(next, touchIndex, GlobalContext);
							result = handler.acz(clientData, current, next, eventType, eventParam, touchIds, element, index, elementId, touchIndex, GlobalContext) & 0xFFFFFFFF;
							// Both aay and abd stop the loop at the first element returning them,
							// and both are reported as aay. Any other status is dropped, and if no
							// element stops the loop the result is aaz.
							if (result == f.Visuelembase.Codes.aay | result == f.Visuelembase.Codes.abd)
							{ 
								result = f.Visuelembase.Codes.aay & 0xFFFFFFFF;
								return result;
							 } 
						 } 
					 } 
					result = f.Visuelembase.Codes.aaz & 0xFFFFFFFF;
				 } 
				else
				{ 
					// startIndex, endIndex, visu, recurse and the active id list are used only on
					// this path.
					result = f.Visuelembase.FindNearestElement(clientData, elements, elementIds, elementCount, current, next, eventType, eventParam, touchIds, element, startIndex, endIndex, touchIndex, visu, recurse, activeIds, activeCount, GlobalContext) & 0xFFFFFFFF;
				 } 
				return result;
			 } 

			/// <summary>
			/// Handles one touch event. The dialog filter gets it first, and the current
			/// visualization's elements are collected and DispatchTouchEvent run only if the filter
			/// neither returns aay or abc nor sets the cxx flag. The ElementIndex stored in
			/// clientData.agk.afe is replaced by a deep copy of next only on aay. On every path
			/// except the cxx early return, its cxq is set back to the afq value current had on
			/// entry.
			/// </summary>
			public long HandleTouchEvent(visuelembase.ClientData2 clientData, visuelembase.ElementIndex current, visuelembase.ElementIndex next, long eventType, long eventParam, short[] touchIds, VisuGenerated.IVisualElementIEC element, IGlobalContext GlobalContext )
			{ 
				__GlobalContext f = (__GlobalContext) GlobalContext;
				long result = 0;
				VisuGenerated.IVisualisationIEC visu = null;
				VisuGenerated.IVisualElementIEC[] elements = null;
				short[] elementIds = null;
				short count = 0;
				visuelembase.ElementFilter filter = null;
				VisuGenerated.IVisualElementIEC previousElement = null;
				short[] activeIds = null;
				short activeCount = 0;
				visuelembase.ElementArrayProvider provider = null;
				result = f.Visuelembase.Codes.aaz & 0xFFFFFFFF;
				filter = ((visuelembase.IVisualisationSelector) f.Visuelembase.Actions.aab).GetDialogs(GlobalContext);
				// Read before the filter and dispatch calls, so the value written back to cxq on
				// return is the one from entry.
				previousElement = current.afq;
				// cxx is cleared here, so if it is set when the filter returns, it was set during
				// this event; the check below then returns at once unless eventType is aao or aam.
				clientData.agk.afe.cxx = false;
				// next starts with current's cxv; the dispatch path below resets it to -1 after
				// calling ado.
				next.cxv = current.cxv;
				result = filter.ace(clientData, current, next, eventType, eventParam, touchIds, element, GlobalContext) & 0xFFFFFFFF;
				if (result == f.Visuelembase.Codes.aay)
				{ 
					// When edi reports true for next.afs, that handle is replaced with a copy of
					// current.aft before next is committed.
					if (f.Visuelembase.edi(next.afs, GlobalContext))
					{ 
						next.afs = (cmpvisuhandler.ElementHandle) current.aft.__getDeepCopy(GlobalContext);
					 } 
					// A deep copy is stored, so later changes to next do not reach the client
					// state; cxq is then set on the stored copy, not on next.
					clientData.agk.afe = (visuelembase.ElementIndex) next.__getDeepCopy(GlobalContext);
					f.Visuelembase.ResetDirtyFlags(clientData, GlobalContext);
					clientData.agk.afe.cxq = previousElement;
					return result;
				 } 
				else if (clientData.agk.afe.cxx & !(eventType == f.Visuelembase.Codes.aao | eventType == f.Visuelembase.Codes.aam))
				{ 
					return result;
				 } 
				else if (result == f.Visuelembase.Codes.abc)
				{ 
					clientData.agk.afe.cxq = previousElement;
					return result;
				 } 
				else
				{ 
					// When next still carries a cxv other than -1, its handle is taken from the
					// stored state's aft, ado is called on the client, and cxv is reset to -1
					// before dispatching.
					if (next.cxv != -1)
					{ 
						next.afs = (cmpvisuhandler.ElementHandle) clientData.agk.afe.aft.__getDeepCopy(GlobalContext);
						f.Visuelembase.Actions.aac.ado(clientData, GlobalContext);
						next.cxv = -1;
					 } 
					visu = ((visuelembase.IVisualisationSelector) f.Visuelembase.Actions.aab).GetCurrentVisu(clientData, GlobalContext);
					f.Visuelembase.RequestLayout(visu, clientData, GlobalContext);
					// From here current refers to the live stored ElementIndex rather than the
					// caller's object, so dispatch and commit read the stored state as it is after
					// RequestLayout.
					current = clientData.agk.afe;
					{ 
						ConvertedIECCode.ShortWrapper countWrapper = new ConvertedIECCode.ShortWrapper(0);
						VisuGenerated.IVisualElementIEC[] elementArray = visu.GetElementArray(countWrapper, GlobalContext);
						count = countWrapper.value;
						elements = elementArray;
					 }
					{ 
						ConvertedIECCode.ShortWrapper countWrapper = new ConvertedIECCode.ShortWrapper(0);
						short[] idArray = visu.GetElementIdArray(countWrapper, GlobalContext);
						// count is overwritten by the id array's count, and dispatch indexes both
						// the element array and the id array up to this second value.
						count = countWrapper.value;
						elementIds = idArray;
					 }
					// A visualization that is not an ElementArrayProvider leaves activeIds null
					// and activeCount zero.
					if ((provider = visu as visuelembase.ElementArrayProvider) != null)
					{ 
						{ 
							ConvertedIECCode.ShortWrapper countWrapper = new ConvertedIECCode.ShortWrapper(0);
							short[] activeArray = provider.cxa(countWrapper, GlobalContext);
							activeCount = countWrapper.value;
							activeIds = activeArray;
						 }
					 } 
					// Dispatch starts at touch index 0, with start and end index both set to abj
					// and recurse true.
					result = f.Visuelembase.DispatchTouchEvent(clientData, elements, elementIds, count, current, next, eventType, eventParam, touchIds, element, f.Visuelembase.Codes.abj, f.Visuelembase.Codes.abj, 0, visu, true, activeIds, activeCount, GlobalContext) & 0xFFFFFFFF;
					if (result == f.Visuelembase.Codes.aay)
					{ 
						if (f.Visuelembase.edi(next.afs, GlobalContext))
						{ 
							next.afs = (cmpvisuhandler.ElementHandle) current.aft.__getDeepCopy(GlobalContext);
						 } 
						// Same commit as after the filter, but the stored copy also records, in
						// afr, the visualization the event was dispatched in.
						clientData.agk.afe = (visuelembase.ElementIndex) next.__getDeepCopy(GlobalContext);
						clientData.agk.afe.afr = visu;
						f.Visuelembase.ResetDirtyFlags(clientData, GlobalContext);
					 } 
					clientData.agk.afe.cxq = previousElement;
					// RefreshElement runs after every dispatch, whatever result it returned.
					f.Visuelembase.RefreshElement(visu, clientData, GlobalContext);
					return result;
				 } 
			 } 

			/// <summary>
			/// Packs point into elementEvent.aff, vf in the upper 16 bits and vg in the lower 16,
			/// then clears afg. For vf 3 and vg 5 that gives 3 × 65536 + 5 = 196613. The point is
			/// deep-copied first, and the method always returns false.
			/// </summary>
			public bool SetEventPosition(cmpvisuhandler.PointValue point, cmpvisuhandler.ElementEvent elementEvent, IGlobalContext GlobalContext )
			{ 
				point = (cmpvisuhandler.PointValue) point.__getDeepCopy(GlobalContext);
				bool RETVAL = false;
				elementEvent.aff = (__Predefined.__ConversionFunctions.INT_TO_DWORD(point.vf) << 16) + __Predefined.__ConversionFunctions.INT_TO_DWORD(point.vg) & 0xFFFFFFFF;
				elementEvent.afg = 0;
				return RETVAL;
			 } 

			/// <summary>
			/// Returns 0 when element equals Constants.yd or when ElementInfo does not answer
			/// States.zf. Otherwise it returns the aff value ElementInfo wrote into the info block,
			/// masked to 32 bits.
			/// </summary>
			public long GetElementId(VisuGenerated.IVisualElementIEC element, IGlobalContext GlobalContext )
			{ 
				__GlobalContext f = (__GlobalContext) GlobalContext;
				long result = 0;
				visuelembase.ElementInfoBlock info = new visuelembase.ElementInfoBlock(GlobalContext);
				if (element == f.Visuelembase.Constants.yd)
				{ 
					result = 0;
					return result;
				 } 
				// The block is prepared with afn true and afl set to States.yu before ElementInfo
				// fills it.
				info.afn = true;
				info.afl = f.Visuelembase.States.yu;
				if (element.ElementInfo(info, GlobalContext) == f.Visuelembase.States.zf)
				{ 
					result = __Predefined.__ConversionFunctions.DWORD_TO_DWORD(info.aff) & 0xFFFFFFFF;
				 } 
				return result;
			 } 

			/// <summary>
			/// Plain lookup in clientData.ca.cc; an index outside that array makes the access throw
			/// IndexOutOfRangeException.
			/// </summary>
			public visuelembase.ElementData GetElementData(visuelembase.ClientData2 clientData, int index, IGlobalContext GlobalContext )
			{ 
				visuelembase.ElementData RETVAL = null;
				visuelembase.ElementData[] dataArray = null;
				dataArray = clientData.ca.cc;
				RETVAL = dataArray[index];
				return RETVAL;
			 } 

			/// <summary>
			/// Clears agu and both corner points of ce for every index from startIndex up to but
			/// not including endIndex; for 2 and 5 that is indexes 2, 3 and 4. A startIndex at or
			/// above endIndex does nothing. Before each index, fhv receives whether it is below
			/// Actions.bw, the total InitElementCounts computes. Always returns false.
			/// </summary>
			public bool ResetElementData(int startIndex, int endIndex, visuelembase.ClientData2 clientData, IGlobalContext GlobalContext )
			{ 
				__GlobalContext f = (__GlobalContext) GlobalContext;
				bool RETVAL = false;
				int index = 0;
				visuelembase.ElementData elementData = null;
				index = startIndex;
				for(; !(index > endIndex - 1); index ++)
				{ 
					f.Visuelembase.fhv(index < f.Visuelembase.Actions.bw, GlobalContext);
					elementData = f.Visuelembase.GetElementData(clientData, index, GlobalContext);
					elementData.agu = 0;
					elementData.ce.vn.vf = 0;
					elementData.ce.vn.vg = 0;
					elementData.ce.vo.vf = 0;
					elementData.ce.vo.vg = 0;
				 }
				return RETVAL;
			 } 

			/// <summary>
			/// Unless aac.adm returns abf, finds the first slot of the stored afo array holding a
			/// value above -1 and clamps that value to the last element index. It then calls acc on
			/// that element's layout handler with the values of adt, adk and adi. Returns 0 in
			/// every case.
			/// </summary>
			public long NotifySelectedElement(VisuGenerated.IVisualisationIEC visu, visuelembase.ClientData2 clientData, IGlobalContext GlobalContext )
			{ 
				__GlobalContext f = (__GlobalContext) GlobalContext;
				long result = 0;
				short count = 0;
				VisuGenerated.IVisualElementIEC[] elements = null;
				visuelembase.ILayoutHandler handler = null;
				visuelembase.ElementIndex elementIndex = null;
				short slot = 0;
				if (f.Visuelembase.Actions.aac.adm(GlobalContext) != f.Visuelembase.Codes.abf)
				{ 
					{ 
						ConvertedIECCode.ShortWrapper countWrapper = new ConvertedIECCode.ShortWrapper(0);
						VisuGenerated.IVisualElementIEC[] elementArray = visu.GetElementArray(countWrapper, GlobalContext);
						count = countWrapper.value;
						elements = elementArray;
					 }
					elementIndex = clientData.agk.afe;
					slot = 0;
					for(; !(slot > f.Visuelembase.Codes.abk); slot ++)
					{ 
						if (elementIndex.afo[slot] > -1)
						{ 
							// An entry at or past count is pulled back to count - 1, so with 4
							// elements a stored 7 becomes 3. With no elements it becomes -1, and
							// the check after the loop skips the handler.
							if (!(elementIndex.afo[slot] < count))
							{ 
								elementIndex.afo[slot] = (short)(count - 1);
							 } 
							break;
						 } 
					 }
					if (!(elementIndex.afo[slot] < 0))
					{ 
						__Predefined.__GenericWrapper handlerWrapper = new __Predefined.__GenericWrapper();
						bool found = f.Visuelembase.TryGetElement(elements[elementIndex.afo[slot]], handlerWrapper, GlobalContext);
						handler = (visuelembase.ILayoutHandler) handlerWrapper.value;
						if (found)
						{ 
							handler.acc(elementIndex, f.Visuelembase.Actions.aac.adt(GlobalContext), f.Visuelembase.Actions.aac.adk(GlobalContext), f.Visuelembase.Actions.aac.adi(GlobalContext), 0, 0, GlobalContext);
						 } 
					 } 
				 } 
				return result;
			 } 

			/// <summary>
			/// Builds a rectangle of the given size centred on the middle of anchor and kept inside
			/// bounds, axis by axis. An axis where bounds is not larger than size is stretched to
			/// bounds and sets fits to false. The other axis is then scaled by the same ratio to
			/// keep the proportions of size; when both axes are limited the result spans bounds.
			/// Inputs are deep-copied, and fits is only ever set to false, so the caller must
			/// initialise it.
			/// </summary>
			public cmpvisuhandler.ElementHandle CenterRectangleInBounds(cmpvisuhandler.ElementHandle anchor, cmpvisuhandler.ElementHandle bounds, cmpvisuhandler.PointValue size, ConvertedIECCode.BoolWrapper fits, IGlobalContext GlobalContext )
			{ 
				__GlobalContext f = (__GlobalContext) GlobalContext;
				anchor = (cmpvisuhandler.ElementHandle) anchor.__getDeepCopy(GlobalContext);
				bounds = (cmpvisuhandler.ElementHandle) bounds.__getDeepCopy(GlobalContext);
				size = (cmpvisuhandler.PointValue) size.__getDeepCopy(GlobalContext);
				cmpvisuhandler.ElementHandle RETVAL = new cmpvisuhandler.ElementHandle(GlobalContext);
				cmpvisuhandler.ElementHandle rect = new cmpvisuhandler.ElementHandle(GlobalContext);
				float scale = 1F;
				bool widthLimited = false;
				bool heightLimited = false;
				if (bounds.vo.vf - bounds.vn.vf > size.vf)
				{ 
					// Centring example: anchor x from 100 to 200 and width 50 give 200 - 50 - 25 =
					// 125, so the rectangle spans 125 to 175; halves use integer division.
					rect.vn.vf = (short)(anchor.vo.vf - (anchor.vo.vf - anchor.vn.vf) / 2 - size.vf / 2);
					rect.vo.vf = (short)(rect.vn.vf + size.vf);
					// The lower edge is pushed to 0, not to bounds.vn.vf, and an upper edge past
					// bounds.vo.vf then moves the whole rectangle back.
					if (rect.vn.vf < 0)
					{ 
						rect.vo.vf = (short)(rect.vo.vf - rect.vn.vf);
						rect.vn.vf = 0;
					 } 
					if (rect.vo.vf > bounds.vo.vf)
					{ 
						rect.vn.vf = (short)(rect.vn.vf - (rect.vo.vf - bounds.vo.vf));
						rect.vo.vf = bounds.vo.vf;
					 } 
				 } 
				else
				{ 
					rect.vn.vf = bounds.vn.vf;
					rect.vo.vf = bounds.vo.vf;
					// fits is written only when it is not Constants.yd.
					if (!(fits == f.Visuelembase.Constants.yd))
					{ 
						fits.value = false;
					 } 
					widthLimited = true;
				 } 
				if (bounds.vo.vg - bounds.vn.vg > size.vg)
				{ 
					rect.vn.vg = (short)(anchor.vo.vg - (anchor.vo.vg - anchor.vn.vg) / 2 - size.vg / 2);
					rect.vo.vg = (short)(rect.vn.vg + size.vg);
					if (rect.vn.vg < 0)
					{ 
						rect.vo.vg = (short)(rect.vo.vg - rect.vn.vg);
						rect.vn.vg = 0;
					 } 
					if (rect.vo.vg > bounds.vo.vg)
					{ 
						rect.vn.vg = (short)(rect.vn.vg - (rect.vo.vg - bounds.vo.vg));
						rect.vo.vg = bounds.vo.vg;
					 } 
				 } 
				else
				{ 
					rect.vn.vg = bounds.vn.vg;
					rect.vo.vg = bounds.vo.vg;
					if (!widthLimited)
					{ 
						// Height is the limiting axis here and the width was not stretched, so the
						// width is scaled by bounds height over size height and recentred on
						// anchor.
						scale = (bounds.vo.vg - bounds.vn.vg) * 1F / size.vg;
						size.vf = __Predefined.__ConversionFunctions.REAL_TO_INT(size.vf * scale);
						rect.vn.vf = (short)(anchor.vo.vf - (anchor.vo.vf - anchor.vn.vf) / 2 - size.vf / 2);
						rect.vo.vf = (short)(rect.vn.vf + size.vf);
						if (rect.vn.vf < 0)
						{ 
							rect.vo.vf = (short)(rect.vo.vf - rect.vn.vf);
							rect.vn.vf = 0;
						 } 
						if (rect.vo.vf > bounds.vo.vf)
						{ 
							rect.vn.vf = (short)(rect.vn.vf - (rect.vo.vf - bounds.vo.vf));
							rect.vo.vf = bounds.vo.vf;
						 } 
					 } 
					if (!(fits == f.Visuelembase.Constants.yd))
					{ 
						fits.value = false;
					 } 
					heightLimited = true;
				 } 
				// Example: bounds 0 to 100 wide and 0 to 400 high with size 200 by 100 stretch the
				// width, so scale is 100 / 200 = 0.5 and the height becomes 50, recentred on
				// anchor.
				if (!heightLimited & widthLimited)
				{ 
					scale = (bounds.vo.vf - bounds.vn.vf) * 1F / size.vf;
					size.vg = __Predefined.__ConversionFunctions.REAL_TO_INT(size.vg * scale);
					rect.vn.vg = (short)(anchor.vo.vg - (anchor.vo.vg - anchor.vn.vg) / 2 - size.vg / 2);
					rect.vo.vg = (short)(rect.vn.vg + size.vg);
					if (rect.vn.vg < 0)
					{ 
						rect.vo.vg = (short)(rect.vo.vg - rect.vn.vg);
						rect.vn.vg = 0;
					 } 
					if (rect.vo.vg > bounds.vo.vg)
					{ 
						rect.vn.vg = (short)(rect.vn.vg - (rect.vo.vg - bounds.vo.vg));
						rect.vo.vg = bounds.vo.vg;
					 } 
				 } 
				RETVAL = (cmpvisuhandler.ElementHandle) rect.__getDeepCopy(GlobalContext);
				return RETVAL;
			 } 

			/// <summary>
			/// Returns a rectangle whose vo holds size, shrunk to fit the extent eki reports for
			/// bounds while keeping its proportions; rect.vn is left as constructed. The axis with
			/// the smaller ratio is taken from bounds.vo and the other is scaled by that ratio.
			/// fits is set to false only when shrinking happens.
			/// </summary>
			public cmpvisuhandler.ElementHandle FitSizeToBounds(cmpvisuhandler.ElementHandle bounds, cmpvisuhandler.PointValue size, ConvertedIECCode.BoolWrapper fits, IGlobalContext GlobalContext )
			{ 
				__GlobalContext f = (__GlobalContext) GlobalContext;
				bounds = (cmpvisuhandler.ElementHandle) bounds.__getDeepCopy(GlobalContext);
				size = (cmpvisuhandler.PointValue) size.__getDeepCopy(GlobalContext);
				cmpvisuhandler.ElementHandle RETVAL = new cmpvisuhandler.ElementHandle(GlobalContext);
				cmpvisuhandler.ElementHandle rect = new cmpvisuhandler.ElementHandle(GlobalContext);
				float scaleX = 1F;
				float scaleY = 1F;
				bool widthLimited = false;
				cmpvisuhandler.PointValue available = new cmpvisuhandler.PointValue(GlobalContext);
				rect.vo = (cmpvisuhandler.PointValue) size.__getDeepCopy(GlobalContext);
				cmpvisuhandler.ElementHandle boundsArg = bounds;
				cmpvisuhandler.PointValue extent = f.Visuelembase.eki(boundsArg, GlobalContext);
				available = extent;
				if (available.vf < size.vf | available.vg < size.vg)
				{ 
					scaleX = available.vf * 1F / size.vf;
					scaleY = available.vg * 1F / size.vg;
					// Width wins only when it overflows and its ratio is strictly smaller.
					// Available 100 by 100 with size 200 by 100 gives 0.5 against 1, so the height
					// becomes 50. Size 200 by 400 gives 0.5 against 0.25, so the height branch
					// sets the width to 50. Equal ratios go to the height branch.
					if (available.vf < size.vf & scaleX < scaleY)
					{ 
						rect.vo.vf = bounds.vo.vf;
						size.vg = __Predefined.__ConversionFunctions.REAL_TO_INT(size.vg * scaleX);
						rect.vo.vg = size.vg;
						widthLimited = true;
					 } 
					if (!widthLimited & available.vg < size.vg)
					{ 
						rect.vo.vg = bounds.vo.vg;
						size.vf = __Predefined.__ConversionFunctions.REAL_TO_INT(size.vf * scaleY);
						rect.vo.vf = size.vf;
					 } 
					if (!(fits == f.Visuelembase.Constants.yd))
					{ 
						fits.value = false;
					 } 
				 } 
				RETVAL = (cmpvisuhandler.ElementHandle) rect.__getDeepCopy(GlobalContext);
				return RETVAL;
			 } 

			/// <summary>
			/// Delegates to Bv; the PointValue created on the first line is replaced by Bv's
			/// result.
			/// </summary>
			public cmpvisuhandler.PointValue GetEventPoint(cmpvisuhandler.ElementEvent elementEvent, IGlobalContext GlobalContext )
			{ 
				__GlobalContext f = (__GlobalContext) GlobalContext;
				cmpvisuhandler.PointValue RETVAL = new cmpvisuhandler.PointValue(GlobalContext);
				RETVAL = f.Visuelembase.Bv(elementEvent, GlobalContext);
				return RETVAL;
			 } 

			/// <summary>
			/// Inclusive on every edge: with rect from (0,0) to (10,10), both (10,0) and (0,10)
			/// count as inside.
			/// </summary>
			public bool IsPointInRectangle(cmpvisuhandler.PointValue point, cmpvisuhandler.ElementHandle rect, IGlobalContext GlobalContext )
			{ 
				point = (cmpvisuhandler.PointValue) point.__getDeepCopy(GlobalContext);
				bool RETVAL = false;
				RETVAL = point.vf >= rect.vn.vf & point.vf <= rect.vo.vf & point.vg >= rect.vn.vg & point.vg <= rect.vo.vg;
				return RETVAL;
			 } 

			/// <summary>
			/// Tests only bit 1 (value 2): flags 6 gives true and flags 5 gives false.
			/// </summary>
			public bool IsFlagSet(long flags, IGlobalContext GlobalContext )
			{ 
				bool RETVAL = false;
				RETVAL = !((flags & 2) == 0);
				return RETVAL;
			 } 

			/// <summary>
			/// Scans the whole text, keeps the position of the last '.', character code 46, and
			/// passes text and the number of characters after it to Standard.ht. For "ab.cd", a
			/// length of 5 with the dot at 2 gives a count of 5 - 2 - 1 = 2. With no dot, or a dot
			/// only at position 0, the text comes back unchanged, because dotPosition starts at 0
			/// and must be above 0.
			/// </summary>
			public __Predefined.__IecString GetTextAfterLastDot(__Predefined.__IecString text, IGlobalContext GlobalContext )
			{ 
				__GlobalContext f = (__GlobalContext) GlobalContext;
				text = text.__getDeepCopy();
				__Predefined.__IecString RETVAL = new __Predefined.__IecString(255);
				short dotPosition = 0;
				short index = 0;
				short length = 0;
				short dot = 46;
				// Length comes from Stringutils.eba on the raw value and is narrowed to a short by
				// DINT_TO_INT.
				length = __Predefined.__ConversionFunctions.DINT_TO_INT(f.Stringutils.eba(text.value, GlobalContext));
				index = 0;
				for(; !(index > length - 1); index ++)
				{ 
					if (text.getCharacter(index) == dot)
					{ 
						dotPosition = index;
					 } 
				 }
				if (dotPosition > 0)
				{ 
					RETVAL.__MOVE(f.Standard.ht(text, (short)(length - dotPosition - 1), GlobalContext));
				 } 
				else
				{ 
					RETVAL.__MOVE(text);
				 } 
				return RETVAL;
			 } 

			/// <summary>
			/// Sets the shared counters in Actions from two queries. zu gets the count from
			/// aab.buw, cpp gets that count plus the dialog traversal's offset count, and bw gets
			/// cpp plus cpo. With counts 10 and 4 and cpo 2, zu is 10, cpp 14 and bw 16.
			/// ResetElementData compares indexes against bw, so it sees these totals only after
			/// this runs. Always returns false.
			/// </summary>
			public bool InitElementCounts(IGlobalContext GlobalContext )
			{ 
				__GlobalContext f = (__GlobalContext) GlobalContext;
				bool RETVAL = false;
				visuelembase.CountQuery countQuery = new visuelembase.CountQuery(GlobalContext);
				visuelembase.OffsetQuery offsetQuery = new visuelembase.OffsetQuery(GlobalContext);
				visuelembase.VisuTraversal traversal = null;
				visuelembase.ElementFilter filter = null;
				visuelembase.TraversalCallback callback = null;
				f.Visuelembase.Actions.aab.buw(countQuery, GlobalContext);
				f.Visuelembase.Actions.zu = __Predefined.__ConversionFunctions.UDINT_TO_DINT(countQuery.hiq);
				f.Visuelembase.Actions.bw = __Predefined.__ConversionFunctions.UDINT_TO_DINT(countQuery.hiq);
				filter = ((visuelembase.IVisualisationSelector) f.Visuelembase.Actions.aab).GetDialogs(GlobalContext);
				traversal = filter as visuelembase.VisuTraversal;
				traversal.buh(offsetQuery, GlobalContext);
				f.Visuelembase.Actions.bw = __Predefined.__ConversionFunctions.UDINT_TO_DINT(offsetQuery.hiq) + f.Visuelembase.Actions.bw;
				f.Visuelembase.Actions.cpp = f.Visuelembase.Actions.bw;
				f.Visuelembase.Actions.bw = f.Visuelembase.Actions.bw + f.Visuelembase.Actions.cpo;
				// cww is called only when the traversal object is also a TraversalCallback.
				if ((callback = traversal as visuelembase.TraversalCallback) != null)
				{ 
					callback.cww(GlobalContext);
				 } 
				return RETVAL;
			 } 
		} 
	} 
}
