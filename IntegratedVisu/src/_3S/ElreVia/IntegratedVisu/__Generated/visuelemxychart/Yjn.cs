/*GENERATED*/

using _3S.ElreVia.VisuGenerated;
using _3S.ElreVia.IntegratedVisu.__Generated.__Predefined;
using _3S.ElreVia.IntegratedVisu.__Generated.visuelembase;
using _3S.ElreVia.IntegratedVisu.__Generated.visufplot;

namespace _3S.ElreVia.IntegratedVisu.__Generated.visuelemxychart
{
	public partial class Yjn : _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Fo, _3S.ElreVia.VisuGenerated.IVisualElementIEC3, _3S.ElreVia.VisuGenerated.IClientManagerListener, _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Df, _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Ie, _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Jeh, _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Jgb, _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Cxb, _3S.ElreVia.VisuGenerated.IVisualElementIECGenericAccess, _3S.ElreVia.VisuGenerated.IVisualElementIEC, _3S.ElreVia.VisuGenerated.IGenericAccess
	{
		/// <summary>
		/// Works out whether the chart's output must be redrawn and, if so, rebuilds it. It first
		/// compares the element's size and client allocation with the cached zbx/zby, and marks the
		/// client state dirty when either differs or a full update is requested. It then redraws
		/// from jlf's dirty flags along one of three paths: a direction change, a region-only
		/// repaint, or a refresh of curves whose data counter moved. Finally it copies a pending
		/// output from jlf.yka. It returns true when any of these steps touched the output.
		/// </summary>
		public virtual bool znq(_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Em output, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext globals = (__GlobalContext)(object)GlobalContext;
			
			bool result;
			long currentSize;
			long currentAllocation;
			short curveIndex;
			bool curveChanged;
			bool redraw;
			bool fullRedraw;
			bool directionChanged = false;
			long direction;
			Zla curve;
			bool fullUpdate;
			_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Dz client;
			short iterationState;
			Yjo clientData = null;
			
			// The & 4294967295L mask keeps each value in the unsigned 32-bit range. For example,
			// -1 masked becomes 4294967295.
			currentAllocation = zby & 4294967295L;
		
			currentSize = zmp(GlobalContext) & 4294967295L;
		
			// The allocation is queried only when the size is unchanged. After a size change the
			// cached zby is kept, so the size difference alone sets redraw.
			if (zbx == currentSize)
			{
				currentAllocation = zvh(GlobalContext) & 4294967295L;
			}
		
			fullUpdate = zvs(GlobalContext);
		
		/*Check for any changes in the size of the chart element, client data allocation*/
			redraw = false;
		
			// The non-short-circuit | evaluates both comparisons, and a difference in either one
			// updates both caches.
			if (!(zbx == currentSize) | !(zby == currentAllocation))
			{
				zbx = currentSize & 4294967295L;
				zby = currentAllocation & 4294967295L;
		
				redraw = true;
			}
		
			if (redraw | fullUpdate)
			{
				// Clients are walked only when jmy is not -1.
				if (!(jmy == -1))
				{
					// The client manager's iteration position is saved first and restored after
					// the loop, so an iteration already in progress resumes unchanged. Keep the
					// Save, Begin, GetNext, Restore order.
					iterationState = ((_3S.ElreVia.VisuGenerated.IClientManager) globals.Visuelembase.Ct.aae).SaveIteration(GlobalContext);
		
					((_3S.ElreVia.VisuGenerated.IClientManager) globals.Visuelembase.Ct.aae).BeginIteration(GlobalContext);
					client = (_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Dz)(object)((_3S.ElreVia.VisuGenerated.IClientManager) globals.Visuelembase.Ct.aae).GetNextClient(GlobalContext);
		
					// The loop ends when GetNextClient returns the E.yd sentinel, compared by
					// reference.
					while (!((object)client == globals.Visuelembase.E.yd))
					{
						// The runtime has a single client, and its chart state is jlf.
						clientData = jlf;
						if (!((object)clientData == globals.Visuelembase.E.yd))
						{
							// ykk marks the chart state dirty. ykl is only ever raised here, so a
							// full-update request stays latched until the dirty pass below
							// consumes it.
							clientData.ykk = true;
		
							if (!clientData.ykl)
							{
								clientData.ykl = fullUpdate;
							}
						}
		
						client = (_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Dz)(object)((_3S.ElreVia.VisuGenerated.IClientManager) globals.Visuelembase.Ct.aae).GetNextClient(GlobalContext);
					}
		
					((_3S.ElreVia.VisuGenerated.IClientManager) globals.Visuelembase.Ct.aae).RestoreIteration(iterationState, GlobalContext);
				}
			}
		
		/*Redraw if element is marked as dirty*/
			redraw = false;
		
			// Any of the four flags starts a dirty pass. Only ykk is cleared in this method; rwx,
			// rww and rwv stay as they are.
			if (jlf.ykk | jlf.rwx | jlf.rww | jlf.rwv)
			{
				jlf.ykk = false;
		
				redraw = true;
		
				fullRedraw = true;
		
				// The output starts from amh before the paths below add to it.
				output.__MOVE(amh, GlobalContext);
		
				// The latched ykl, or rwx, decides whether the later curve refresh also rebuilds
				// templates. ykl is cleared so the request is honoured only once.
				fullUpdate = jlf.ykl | jlf.rwx;
				jlf.ykl = false;
		
		/*Update viewing direction*/
				if (ywn == 0)
				{
					if (!((object)ywr == globals.Visuelembase.E.yd))
					{
						// The direction comes from ywr only when ywn is 0 and ywr is present.
						// Otherwise the stored ykj is reused, which counts as no change.
						direction = ywr.GetValueUDINT(GlobalContext) & 4294967295L;
					}
					else
					{
						direction = jlf.ykj & 4294967295L;
					}
				}
				else
				{
					direction = jlf.ykj & 4294967295L;
				}
		
				// A new direction, or rwx, takes the full rebuild path below. directionChanged
				// alone triggers that rebuild even though fullRedraw is cleared here.
				if (!(direction == jlf.ykj) | jlf.rwx)
				{
					jlf.ykj = direction & 4294967295L;
		
					directionChanged = true;
		
					fullRedraw = false;
				}
		
		/*External redraw request*/
				else
				{
					if (jlf.rww | jlf.rwv)
					{
						// A rww or rwv request only repaints the region held in jlf.ykh; no curve
						// data is recomputed.
						globals.Visuelembase.Cq(jlf.ykh.vn, jlf.ykh.vo, output, GlobalContext);
		
						fullRedraw = false;
					}
					else
					{
						curveChanged = false;
		
						curveIndex = 0;
		
						// Curves 0 to ywm-1 are visited. With ywm = 3 the indexes are 0, 1 and 2;
						// with ywm = 0 the loop does not run.
						for (; !(curveIndex > ywm - 1); curveIndex++)
						{
							curve = (Zla)(object)ynv.GetPntWorkingDataCurve(curveIndex, GlobalContext);
		
							if (!((object)curve == globals.Visuelembase.E.yd))
							{
								// The curve's ymg counter is compared with the value last seen in
								// jlf.yme. A difference on an active curve (bgs) stores the new
								// counter and sets ymh, so the partial zpm call refreshes only
								// that curve.
								if (curve.bgs & !(curve.zdc.ymg == jlf.yme[(int)curveIndex].ymg))
								{
									// The & 65535 mask keeps the stored counter in the 16-bit
									// unsigned range.
									jlf.yme[(int)curveIndex].ymg = curve.zdc.ymg & 65535;
									jlf.yme[(int)curveIndex].ymh = true;
		
									curveChanged = true;
								}
							}
						}
		
						if (curveChanged)
						{
							// Passing false as updateAll makes zpm skip every curve whose ymh flag
							// is not set.
							zpm(false, fullUpdate, GlobalContext);
		
							globals.Visuelembase.Cq(jlf.ykh.vn, jlf.ykh.vo, output, GlobalContext);
		
							globals.Visuelembase.Bi(output, 1, 1, 1, 1, GlobalContext);
		
							fullRedraw = false;
						}
					}
				}
		
				// The full rebuild runs in this order: zps lays out the presentation and fills
				// ywv, which zul then consumes; zpm(true) then recomputes every curve.
				if (directionChanged | fullRedraw)
				{
					zps(GlobalContext);
		
					zul(ywv, zbr, GlobalContext);
		
					zkn(GlobalContext);
		
					zse(GlobalContext);
		
					zpm(true, fullUpdate, GlobalContext);
				}
		
				// zre runs at the end of every dirty pass, whichever path was taken.
				zre(GlobalContext);
			}
		
		/*Synchronize output state with internal state*/
		
			if (jlf.yka)
			{
				redraw = true;
		
				// A pending output in jlf.yjz replaces the current one. yka acts as a one-shot
				// flag and is cleared below.
				output.__MOVE(jlf.yjz, GlobalContext);
				globals.Visuelembase.Bi(output, -1, -1, -1, -1, GlobalContext);
		
				jlf.yka = false;
			}
		
			// True when the dirty pass ran or yka supplied an output.
			result = redraw;
			return result;
		}

		/// <summary>
		/// The value is ignored; the method always reports true.
		/// </summary>
		public virtual bool znz(long value, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			bool result;
		
			result = true;
			return result;
		}

		/// <summary>
		/// No object is supplied; the result is always null.
		/// </summary>
		public virtual _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Jec jeb(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Jec result;
			
			result = null;
			return result;
		}

		/// <summary>
		/// Takes the x axis at index ywl and the first y axis that is enabled (zjh) and has a scale
		/// (zcz). When both exist and jmy is not -1, it captures the current borders from jlf via
		/// zrg. It then walks the clients, applying each one's stored axis settings and mapping the
		/// captured borders through that scale, and marks them with rww. Last, it reapplies jlf's
		/// own stored settings to the shared scale objects.
		/// </summary>
		public virtual void zoe(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext globals = (__GlobalContext)(object)GlobalContext;
			
			Zdb xAxis;
			Zdb yAxis;
			short yAxisIndex;
			short iterationState;
			_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Dz client;
			Yjo clientData = null;
			float xStart;
			float xEnd;
			float yStart;
			float yEnd;
		
		/*Determine x axis*/
			xAxis = (Zdb)(object)ynv.GetPntWorkingDataAxis(ywl, GlobalContext);
			yAxis = null;
		
		/*Determine y axes*/
			yAxisIndex = 0;
		
			// The first enabled y axis that has a scale wins. If none qualifies, yAxis is cleared
			// so that the condition below skips the synchronization.
			for (; !(yAxisIndex > ywk - 1); yAxisIndex++)
			{
				yAxis = (Zdb)(object)ynv.GetPntWorkingDataAxis(yAxisIndex, GlobalContext);
		
				if (!((object)yAxis == globals.Visuelembase.E.yd) & yAxis.zjh & !((object)yAxis.zcz == globals.Visuelembase.E.yd))
				{
					break;
				}
			}
		
			// When no axis qualifies, the loop leaves yAxisIndex equal to ywk; for example, with
			// ywk = 2 it stops at 2, which is greater than 1.
			if (yAxisIndex > ywk - 1)
			{
				yAxis = null;
			}
		
			if (!((object)xAxis == globals.Visuelembase.E.yd) & xAxis.zjh & !((object)xAxis.zcz == globals.Visuelembase.E.yd) & !((object)yAxis == globals.Visuelembase.E.yd))
			{
		
		/*Store current axis borders to local variables*/
				if (!(jmy == -1))
				{
					// The borders are captured as floats before any client changes the shared
					// scale objects.
					xStart = (float)zrg(ywl, jlf.ymr, GlobalContext);
					xEnd = (float)zrg(ywl, jlf.ymt, GlobalContext);
		
					yStart = (float)zrg(yAxisIndex, jlf.yms, GlobalContext);
					yEnd = (float)zrg(yAxisIndex, jlf.ymu, GlobalContext);
		
					iterationState = ((_3S.ElreVia.VisuGenerated.IClientManager) globals.Visuelembase.Ct.aae).SaveIteration(GlobalContext);
		
					((_3S.ElreVia.VisuGenerated.IClientManager) globals.Visuelembase.Ct.aae).BeginIteration(GlobalContext);
					client = (_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Dz)(object)((_3S.ElreVia.VisuGenerated.IClientManager) globals.Visuelembase.Ct.aae).GetNextClient(GlobalContext);
		
					while (!((object)client == globals.Visuelembase.E.yd))
					{
						clientData = jlf;
						if (!((object)clientData == globals.Visuelembase.E.yd) & !((object)clientData == (object)jlf))
						{
							if (!(clientData.ykn == globals.Visuelembase.E.yd))
							{
		
		/*Apply x-axes borders*/
								if (clientData.ykn[(int)ywl].ylj)
								{
									// zaa with indexes 0 and 1 sets the scale's two ends from ykp
									// and ykq, and zau applies ykr. kgp then maps the captured
									// borders through the scale as it is now configured.
									xAxis.zcz.zaa(0, clientData.ykn[(int)ywl].ykp, GlobalContext);
									xAxis.zcz.zaa(1, clientData.ykn[(int)ywl].ykq, GlobalContext);
		
									xAxis.zcz.zau(clientData.ykn[(int)ywl].ykr, GlobalContext);
		
									clientData.ymr = xAxis.zcz.kgp((float)xStart, GlobalContext);
									clientData.ymt = xAxis.zcz.kgp((float)xEnd, GlobalContext);
								}
		
		/*Apply y-axes borders*/
								if (clientData.ykn[(int)yAxisIndex].ylj)
								{
									yAxis.zcz.zaa(0, clientData.ykn[(int)yAxisIndex].ykp, GlobalContext);
									yAxis.zcz.zaa(1, clientData.ykn[(int)yAxisIndex].ykq, GlobalContext);
		
									yAxis.zcz.zau(clientData.ykn[(int)yAxisIndex].ykr, GlobalContext);
		
									clientData.yms = yAxis.zcz.kgp((float)yStart, GlobalContext);
									clientData.ymu = yAxis.zcz.kgp((float)yEnd, GlobalContext);
								}
		
		/*Signal to virtual element manager that element is marked as dirty which will cause the element*/
		/*to be redrawn the next time it calls the manage method*/
								clientData.rww = true;
							}
						}
		
						client = (_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Dz)(object)((_3S.ElreVia.VisuGenerated.IClientManager) globals.Visuelembase.Ct.aae).GetNextClient(GlobalContext);
					}
		
					((_3S.ElreVia.VisuGenerated.IClientManager) globals.Visuelembase.Ct.aae).RestoreIteration(iterationState, GlobalContext);
		
		/*Store last border of current curve*/
					if (!((object)xAxis.zcz == globals.Visuelembase.E.yd) & jlf.ykn[(int)ywl].ylj)
					{
						// jlf's settings are reapplied after the client loop, so the shared scale
						// is left configured for jlf's own state.
						xAxis.zcz.zaa(0, jlf.ykn[(int)ywl].ykp, GlobalContext);
						xAxis.zcz.zaa(1, jlf.ykn[(int)ywl].ykq, GlobalContext);
		
						xAxis.zcz.zau(jlf.ykn[(int)ywl].ykr, GlobalContext);
					}
		
					if (!((object)yAxis.zcz == globals.Visuelembase.E.yd) & jlf.ykn[(int)yAxisIndex].ylj)
					{
						yAxis.zcz.zaa(0, jlf.ykn[(int)yAxisIndex].ykp, GlobalContext);
						yAxis.zcz.zaa(1, jlf.ykn[(int)yAxisIndex].ykq, GlobalContext);
		
						yAxis.zcz.zau(jlf.ykn[(int)yAxisIndex].ykr, GlobalContext);
					}
				}
			}
		}

		/// <summary>
		/// When retain is false, releases jmy and xfw through aqj.ml, skipping any that equals -1,
		/// and sets each to 0. In every case it unregisters oal from the client manager and frees
		/// the memory held under amo. It always returns false.
		/// </summary>
		public virtual bool arn(bool retain, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext globals = (__GlobalContext)(object)GlobalContext;
			
			bool result = false;
			
			if (!retain)
			{
				if (!(jmy == -1))
				{
					globals.Visuelembase.Ct.aqj.ml(jmy, GlobalContext);
		
					jmy = 0;
				}
		
				if (!(xfw == -1))
				{
					globals.Visuelembase.Ct.aqj.ml(xfw, GlobalContext);
		
					xfw = 0;
				}
			}
		/*Remove xychart element from client manager's list of listeners*/
			((_3S.ElreVia.VisuGenerated.IClientManager2) globals.Visuelembase.Ct.aae).RemoveClientManagerListener(oal, GlobalContext);
		
		/*Free memory allocated for xychart element in client manager*/
			((_3S.ElreVia.VisuGenerated.IClientManager2) globals.Visuelembase.Ct.aae).FreeMemoryForVisualElement(amo, GlobalContext);
			return result;
		}

		/// <summary>
		/// For each curve, maps its data points from index zln to zlo into pixel pairs in the short
		/// buffer of template 0, dropping consecutive duplicates, and reports the point count
		/// through zqz. Curves that lack data, an axis or a scale report 0. With updateAll false,
		/// only curves flagged ymh are processed. With updateTemplates set, the extra templates are
		/// converted from curve.zlh. It always returns false.
		/// </summary>
		public virtual bool zpm(bool updateAll, bool updateTemplates, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext globals = (__GlobalContext)(object)GlobalContext;
			
			bool result = false;
			
			short curveIndex;
			int offset;
			short templateIndex;
			int pointIndex;
			short allocIndex;
			
			int count;
			short yAxisIndex;
			int firstIndex = 0;
			int lastIndex = 0;
			int countDim0;
			int countDim1;
			int minCount;
			long bufferLength;
			int doubledLength;
			long allocSize;
			_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString indexText = new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
			float xValue = 0;
			float yValue = 0;
			_3S.ElreVia.IntegratedVisu.__Generated.visufplot.Yzv yScale = null;
			_3S.ElreVia.IntegratedVisu.__Generated.visufplot.Yzv xScale = null;
			short[] buffer;
			float[] templateData;
			Ymk templateEntry;
			Ymk template;
			bool suppressRead;
			float xPixel;
			float yPixel;
			short xPoint;
			short yPoint;
			Zla curve;
			Zdb axis;
			Ysh curveSource;
			int lower0;
			int upper0;
			int lower1;
			int upper1;
			bool templateUpdated = false;
			_3S.ElreVia.ConvertedIECCode.IntWrapper firstWrapper;
			_3S.ElreVia.ConvertedIECCode.IntWrapper lastWrapper;
			bool rangeInvalid;
		
			curveIndex = 0;
		
			for (; !(curveIndex > ywm - 1); curveIndex++)
			{
				curveSource = (Ysh)(object)ynv.GetPntCurve(curveIndex, GlobalContext);
				curve = (Zla)(object)ynv.GetPntWorkingDataCurve(curveIndex, GlobalContext);
		
				if (!((object)curve == globals.Visuelembase.E.yd) & !((object)curveSource == globals.Visuelembase.E.yd))
				{
		
		/*Update curve border info*/
					curve.zlo = 0;
					curve.zln = 0;
		
		/*Check for update of curve data*/
					if (!curve.bgs)
					{
						// zqz with a count of 0 reports an empty template 0 for an inactive curve.
						zqz(0, curveIndex, 0, GlobalContext);
		
						continue;
					}
		
					else if (curve.zdc.ysi)
					{
						zqz(0, curveIndex, 0, GlobalContext);
		
						continue;
					}
		
					else if (!updateAll & !jlf.yme[(int)curveIndex].ymh)
					{
						continue;
					}
		
		/*Identify curve's axes*/
					yAxisIndex = zux(curveIndex, GlobalContext);
		
					if (yAxisIndex < 0)
					{
						zqz(0, curveIndex, 0, GlobalContext);
		
						continue;
					}
		
		/*Check y axis*/
					axis = (Zdb)(object)ynv.GetPntWorkingDataAxis(yAxisIndex, GlobalContext);
		
					if (!((object)axis == globals.Visuelembase.E.yd))
					{
						if (!axis.bgs)
						{
							zqz(0, curveIndex, 0, GlobalContext);
		
							continue;
						}
		
						yScale = axis.zcz;
					}
		
		/*Check x axis*/
					axis = (Zdb)(object)ynv.GetPntWorkingDataAxis(ywl, GlobalContext);
		
					if (!((object)axis == globals.Visuelembase.E.yd))
					{
						xScale = axis.zcz;
					}
		
					// Without both scales nothing can be mapped, so the curve reports 0 points.
					if ((object)yScale == globals.Visuelembase.E.yd | (object)xScale == globals.Visuelembase.E.yd)
					{
						zqz(0, curveIndex, 0, GlobalContext);
					}
					else
					{
						// The IntWrapper objects let zro return the first and last indexes by
						// reference; its boolean result marks an invalid range.
						firstWrapper = new _3S.ElreVia.ConvertedIECCode.IntWrapper();
						firstWrapper.value = firstIndex;
						lastWrapper = new _3S.ElreVia.ConvertedIECCode.IntWrapper();
						lastWrapper.value = lastIndex;
						rangeInvalid = zro(curveIndex, firstWrapper, lastWrapper, GlobalContext);
						firstIndex = firstWrapper.value;
						lastIndex = lastWrapper.value;
		
						if (rangeInvalid)
						{
							zqz(0, curveIndex, 0, GlobalContext);
						}
		
						else
						{
		
		/*Restrict curve's evaluation range*/
							curve.zln = firstIndex;
							curve.zlo = lastIndex;
		
							// First greater than last means the range is empty.
							if (curve.zln > curve.zlo)
							{
								zqz(0, curveIndex, 0, GlobalContext);
							}
							else
							{
								lower0 = curve.zle.GetLowerBorder((short)0, GlobalContext);
								upper0 = curve.zle.GetUpperBorder((short)0, GlobalContext);
								lower1 = curve.zle.GetLowerBorder((short)1, GlobalContext);
								upper1 = curve.zle.GetUpperBorder((short)1, GlobalContext);
		
								// Each dimension holds upper - lower + 1 elements. The smaller
								// count bounds the points, and the buffer needs two shorts per
								// point. For example, dimensions 0..99 and 0..49 give 100 and 50,
								// so minCount is 50 and bufferLength is 100.
								countDim0 = upper0 - lower0 + 1;
								countDim1 = upper1 - lower1 + 1;
								minCount = System.Math.Min(countDim0, countDim1);
		
								bufferLength = __ConversionFunctions.DINT_TO_UDINT(minCount * 2) & 4294967295L;
		
		/*Reallocate template */
								if (jlf.yme[(int)curveIndex].ymj == globals.Visuelembase.E.yd)
								{
		
									// The template count zlg comes from ytf and is at least 1.
									if (curve.zdc.ytf > 0)
									{
										curve.zlg = curve.zdc.ytf;
									}
									else
									{
										curve.zlg = 1;
									}
		
									if (globals.Visuelembase.Ct.zl)
									{
		
									}
									else
									{
										// The template array is taken from curve.zlf only when
										// Ct.zl is false.
										jlf.yme[(int)curveIndex].ymj = curve.zlf;
									}
		
									if (!(jlf.yme[(int)curveIndex].ymj == globals.Visuelembase.E.yd))
									{
										allocIndex = 0;
		
										for (; !(allocIndex > curve.zlg - 1); allocIndex++)
										{
											templateEntry = jlf.yme[(int)curveIndex].ymj[(int)allocIndex];
											templateEntry.yml = 0;
		
											// The allocation size is twice bufferLength; for
											// example, 100 gives 200. It is requested under amo
											// and ami, and a failed allocation is reported through
											// Gd with the curve index as text.
											doubledLength = __ConversionFunctions.UDINT_TO_DINT(bufferLength) + __ConversionFunctions.UDINT_TO_DINT(bufferLength);
											allocSize = __ConversionFunctions.DINT_TO_UDINT(doubledLength) & 4294967295L;
		
											templateEntry.azb = (short[])(object)((_3S.ElreVia.VisuGenerated.IClientManager5) globals.Visuelembase.Ct.aae).AllocateMemory2(amo, (_3S.ElreVia.VisuGenerated.IVisuStructClientData)ami, allocSize, 2L, GlobalContext);
		
											if (!(templateEntry.azb == globals.Visuelembase.E.yd))
											{
												templateEntry.yml = 0;
											}
											else
											{
												indexText.__MOVE(__ConversionFunctions.INT_TO_STRING(curveIndex));
												globals.Visuelembase.Gd(zck, yts.ywb(globals.Visuelemxychart.Ytw.yuf, false, GlobalContext), indexText, globals.Visuelemxychart.Zwh.ept, GlobalContext);
											}
										}
									}
									else
									{
										// Without a template array the curve gets zero templates
										// and the error is reported.
										curve.zlg = 0;
		
										indexText.__MOVE(__ConversionFunctions.INT_TO_STRING(curveIndex));
										globals.Visuelembase.Gd(zck, yts.ywb(globals.Visuelemxychart.Ytw.yuf, false, GlobalContext), indexText, globals.Visuelemxychart.Zwh.ept, GlobalContext);
									}
								}
		
								// zlt keeps ytg before the next branch may clear it.
								curve.zlt = curve.zdc.ytg;
		
		/*Switching off template synchronization with the value of forced increments led to curve skipping, as *
		 *the new values were inserted after the style update                                                 */
								if (templateUpdated) /*update triggered by template update*/
								{
									// templateUpdated can only be true here if the template pass
									// of an earlier curve in this same call set it. The next curve
									// then clears ytg on both its working and source data and
									// skips its own point conversion.
									templateUpdated = false;
									curve.zdc.ytg = 0;
		
									curveSource.ytg = 0;
								}
								else
								{
									suppressRead = false;
		
									// Template 0 holds the main curve; its azb buffer receives the
									// x/y pixel pairs.
									template = zrq(curveIndex, 0, GlobalContext);
									buffer = template.azb;
		
									if (buffer == globals.Visuelembase.E.yd)
									{
										zqz(0, curveIndex, 0, GlobalContext);
									}
									else
									{
										count = 0;
		
										for (pointIndex = firstIndex; pointIndex <= lastIndex; pointIndex++)
										{
											if (!suppressRead)
											{
												yValue = (float)curve.zle.GetDataYUnchecked(pointIndex, GlobalContext);
												xValue = (float)curve.zle.GetDataXUnchecked(pointIndex, GlobalContext);
											}
											else
											{
												if (globals.Visuelembase.Ct.zl)
												{
		
												}
												else
												{
													yValue = 0;
													xValue = 0;
												}
											}
		
											// A value that zyk rejects is drawn as 0.
											if (!globals.Visuelemxychart.zyk((float)xValue, GlobalContext))
											{
												xValue = 0;
											}
		
											if (!globals.Visuelemxychart.zyk((float)yValue, GlobalContext))
											{
												yValue = 0;
											}
		
											// zal maps a value to a pixel coordinate. The clamp to
											// ±32760 keeps REAL_TO_INT within the short range; for
											// example, 40000 becomes 32760.
											xPixel = (float)xScale.zal((float)xValue, GlobalContext);
											yPixel = (float)yScale.zal((float)yValue, GlobalContext);
		
											if (xPixel < -32760)
											{
												xPixel = -32760;
											}
											else if (xPixel > 32760)
											{
												xPixel = 32760;
											}
		
											if (yPixel < -32760)
											{
												yPixel = -32760;
											}
											else if (yPixel > 32760)
											{
												yPixel = 32760;
											}
		
											xPoint = __ConversionFunctions.REAL_TO_INT((float)xPixel);
											yPoint = __ConversionFunctions.REAL_TO_INT((float)yPixel);
		
											// The && stops buffer[count-2] from being read when
											// count is 0. A point that maps to the same pixel as
											// the previous one is dropped. For example, (10,5),
											// (10,5), (11,5) store two pairs, so count reaches 4.
											if (count != 0 && xPoint == buffer[count - 2] & yPoint == buffer[count + 1 - 2])
											{ /*skip double entry*/
		
											}
											else
											{
												buffer[count] = xPoint;
												buffer[count + 1] = yPoint;
		
												count = count + 2;
											}
										}
		
										// count held shorts; halving it gives points, so 4 becomes
										// 2.
										count = count / 2;
		
										zqz(count, curveIndex, 0, GlobalContext);
		
										curve.zlk = true;
										curve.zll = true;
		
										// Entry i of zlh feeds template i+1. With zlg = 3,
										// templateIndex runs over 0 and 1, filling templates 1 and
										// 2.
										if (updateTemplates & curve.zlg > 1 & !(curve.zlh == globals.Visuelembase.E.yd))
										{
											templateUpdated = false;
		
											for (templateIndex = 0; templateIndex <= curve.zlg - 1 - 1; templateIndex++)
											{
												if (curve.zlh[(int)templateIndex].zlj)
												{
													template = zrq(curveIndex, (short)(templateIndex + 1), GlobalContext);
													buffer = template.azb;
		
													if (buffer == globals.Visuelembase.E.yd)
													{
														zqz(0, curveIndex, (short)(templateIndex + 1), GlobalContext);
													}
													else
													{
														templateData = curve.zlh[(int)templateIndex].nd;
														firstIndex = curve.zlh[(int)templateIndex].yto;
														lastIndex = curve.zlh[(int)templateIndex].ytp;
														count = 0;
		
														for (pointIndex = firstIndex; pointIndex <= lastIndex; pointIndex++)
														{
															// nd holds interleaved x,y pairs starting at yto.
															// For example, with yto 5 and pointIndex 7 the pair
															// starts at offset 4.
															offset = pointIndex - firstIndex;
															offset = offset * 2;
		
															xValue = (float)templateData[offset];
															yValue = (float)templateData[offset + 1];
		
															if (!globals.Visuelemxychart.zyk((float)xValue, GlobalContext))
															{
																xValue = 0;
															}
		
															if (!globals.Visuelemxychart.zyk((float)yValue, GlobalContext))
															{
																yValue = 0;
															}
		
															xPixel = (float)xScale.zal((float)xValue, GlobalContext);
															yPixel = (float)yScale.zal((float)yValue, GlobalContext);
		
															if (xPixel < -32760)
															{
																xPixel = -32760;
															}
															else if (xPixel > 32760)
															{
																xPixel = 32760;
															}
		
															if (yPixel < -32760)
															{
																yPixel = -32760;
															}
															else if (yPixel > 32760)
															{
																yPixel = 32760;
															}
		
															xPoint = __ConversionFunctions.REAL_TO_INT((float)xPixel);
															yPoint = __ConversionFunctions.REAL_TO_INT((float)yPixel);
		
															if (count != 0 && xPoint == buffer[count - 2] & yPoint == buffer[count + 1 - 2])
															{ /*skip double entry*/
		
															}
															else
															{
																buffer[count] = xPoint;
																buffer[count + 1] = yPoint;
		
																count = count + 2;
															}
														}
		
														count = count / 2;
		
														zqz(count, curveIndex, (short)(templateIndex + 1), GlobalContext);
		
														curve.zlh[(int)templateIndex].zlk = true;
														curve.zlh[(int)templateIndex].zll = true;
		
														// This flag makes the next curve in this call take
														// the ytg-reset branch above.
														templateUpdated = true;
													}
												}
											}
										}
									}
								}
							}
						}
					}
				}
			}
		
			return result;
		}

		/// <summary>
		/// Resets the counters and the flag held in the given client data to zero or false.
		/// </summary>
		public virtual void zpn(Yjo data, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			data.ynb = 0;
			data.ync = false;
			data.szo = 0;
			data.szp = 0;
			data.szq = 0;
			data.szr = 0;
			data.szs = 0;
			data.szt = 0;
			data.szu = 0;
			data.szv = 0;
		}

		/// <summary>
		/// Converts a DINT to INT, capping values above 32767 at 32767. The first overflow is
		/// reported through Gc, and zcf stays set so later overflows are not reported again. Values
		/// at or below the limit, including negative ones, go straight through DINT_TO_INT.
		/// </summary>
		public virtual short zpp(int value, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext globals = (__GlobalContext)(object)GlobalContext;
			
			short result;
			short limit;
		
			result = 0;
			limit = 32767;
		
			if (value > limit)
			{
				if (!zcf)
				{
					zcf = true;
		
					globals.Visuelembase.Gc(zck, yts.ywb(globals.Visuelemxychart.Ytw.yux, false, GlobalContext), globals.Visuelemxychart.Zwh.eps, GlobalContext);
				}
		
				result = limit;
			}
			else
			{
				result = __ConversionFunctions.DINT_TO_INT(value);
			}
		
			return result;
		}

		/// <summary>
		/// Applies the presentation settings to yyx: the base output from amh, the values from yww,
		/// the legend mode from ywu and the line style from ywy. It then copies two outline corners
		/// from yyx into ywv, which znq passes on to zul.
		/// </summary>
		public virtual void zps(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext globals = (__GlobalContext)(object)GlobalContext;
			
			_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Em outline;
			short lineStyle;
			short legendMode;
		
			outline = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Em(GlobalContext);
		
		/*Update chart presentation*/
			yyx.npm(amh, GlobalContext);
		
			yyx.yxu(yww.vi, yww.agx, yww.qv, GlobalContext);
		
			// yoj 2 selects mode 2 and yoj 0 selects mode 0; every other value selects 1.
			legendMode = 1;
		
			if (ywu.yoj == 2)
			{
				legendMode = 2;
			}
			else 
			{
				if (ywu.yoj == 0)
				{
					legendMode = 0;
				}
			}
		
			yyx.yxt(legendMode, 0, yxf, yxi, GlobalContext);
		
			// yxa values 0 to 4 pass through unchanged; any other value falls back to 0.
			if (ywy.yxa == 1)
			{
				lineStyle = 1;
			}
			else if (ywy.yxa == 3)
			{
				lineStyle = 3;
			}
			else if (ywy.yxa == 0)
			{
				lineStyle = 0;
			}
			else if (ywy.yxa == 2)
			{
				lineStyle = 2;
			}
			else if (ywy.yxa == 4)
			{
				lineStyle = 4;
			}
			else
			{
				lineStyle = 0;
			}
		
			yyx.yxw(lineStyle, ywy.yxe, ywy.li, GlobalContext);
		
		/*Overwrite output clipping area with element size*/
			outline = yyx.yxp(GlobalContext);
		
			// The outline's apr corner goes to ywv.vn and its apt corner to ywv.vo, replacing the
			// previous area.
			ywv.vn.vf = outline.ahu[(int)globals.Visuelembase.E.apr].vf;
			ywv.vn.vg = outline.ahu[(int)globals.Visuelembase.E.apr].vg;
		
			ywv.vo.vf = outline.ahu[(int)globals.Visuelembase.E.apt].vf;
			ywv.vo.vg = outline.ahu[(int)globals.Visuelembase.E.apt].vg;
		}
	}
}
