/*
 * Stores paired X and Y float samples in two RealList arrays, either as a fixed-capacity ring that
 * overwrites the oldest pair or, with ring mode off, as a plain array whose end is set from
 * outside. AddSample writes the newest pair in ring mode. GetXValue and GetDataPoint take a
 * logical index, 0 being the oldest sample, and MapIndex turns it into a slot. GetLastIndex gives
 * the highest logical index readers may use. Resize sets the capacity and the wrap limit MaxIndex,
 * which is 0 until it runs.
 */
using System;
using System.Collections.Generic;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace
{
	public class PlotRingBuffer
	{
		public RealList XValues;
		
		public RealList YValues;
		
		/// <summary>
		/// Slot of the oldest sample in ring mode; -1 together with EndIndex -1 marks a buffer that
		/// has never received a sample.
		/// </summary>
		public int StartIndex;
		
		/// <summary>
		/// Slot of the newest sample in ring mode; once the ring has wrapped, StartIndex sits one
		/// past it, wrapping at MaxIndex.
		/// </summary>
		public int EndIndex;
		
		public int MaxIndex;
		
		public bool IsRingMode;
		
		/// <summary>
		/// End index reported by GetLastIndex when ring mode is off; it is set only through
		/// SetLastUsedIndex.
		/// </summary>
		public int LastUsedIndex;
		
		public PlotRingBuffer(IGlobalContext GlobalContext)
			: base()
		{
			__GlobalContext __glob = ((__GlobalContext)(GlobalContext));
			Reset(false,false,GlobalContext);
		}
		
		public virtual void __init(IGlobalContext GlobalContext)
		{
			__GlobalContext __glob = ((__GlobalContext)(GlobalContext));
			XValues = new RealList(GlobalContext);
			YValues = new RealList(GlobalContext);
			StartIndex = -1;
			EndIndex = -1;
			MaxIndex = 0;
			IsRingMode = true;
			LastUsedIndex = 0;
		}
		
		public virtual object __getDeepCopy(IGlobalContext GlobalContext)
		{
			__GlobalContext __glob = ((__GlobalContext)(GlobalContext));
			PlotRingBuffer __obj = new PlotRingBuffer(GlobalContext);
			__obj.__MOVE(this,GlobalContext);
			return ((object)(__obj));
		}
		
		public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
		{
			PlotRingBuffer __obj = ((PlotRingBuffer)(obj));
			XValues = ((RealList)(__obj.XValues.__getDeepCopy(GlobalContext)));
			YValues = ((RealList)(__obj.YValues.__getDeepCopy(GlobalContext)));
			StartIndex = __obj.StartIndex;
			EndIndex = __obj.EndIndex;
			MaxIndex = __obj.MaxIndex;
			IsRingMode = __obj.IsRingMode;
			LastUsedIndex = __obj.LastUsedIndex;
		}
		
		public virtual bool Reset(bool initRetains, bool inCopyCode, IGlobalContext GlobalContext)
		{
			__init(GlobalContext);
			bool __ret = new bool();
			return __ret;
		}
		
		/// <summary>
		/// In ring mode, Start equal to End yields -1 and an unwrapped ring yields EndIndex. Start
		/// above End means the ring is full, so the last logical index is MaxIndex. Example with
		/// capacity 4 after five samples: Start 1, End 0, result 3.
		/// </summary>
		public virtual int GetLastIndex(IGlobalContext GlobalContext)
		{
			int result = 0;
			if (IsRingMode) {
				if ((StartIndex == EndIndex)) {
					result = -1;
				} else {
					if ((StartIndex < EndIndex)) {
						result = EndIndex;
					} else {
						result = MaxIndex;
					}
					
				}
				
			} else {
				result = LastUsedIndex;
			}
			
			return result;
		}
		
		public virtual void SetRingMode(bool ringMode, IGlobalContext GlobalContext)
		{
			IsRingMode = ringMode;
		}
		
		public virtual bool IsReady(bool inCopyCode, IGlobalContext GlobalContext)
		{
			bool __ret = new bool();
			return __ret;
		}
		
		public virtual void SetLastUsedIndex(int lastIndex, IGlobalContext GlobalContext)
		{
			LastUsedIndex = lastIndex;
		}
		
		/// <summary>
		/// Writes straight to the slot with no MapIndex translation, unlike GetXValue; in non-ring
		/// mode the mapping is the identity, so both address the same element.
		/// </summary>
		public virtual void SetXValue(long index, float value, IGlobalContext GlobalContext)
		{
			XValues.SetReal(index,((float)(value)),GlobalContext);
		}
		
		public virtual float GetXValue(long index, IGlobalContext GlobalContext)
		{
			float result = 0;
			long physicalIndex = 0;
			// Masking keeps the low 32 bits, the UDINT range.
			physicalIndex = ((((MapIndex(index,GlobalContext)) & 4294967295))) & 4294967295;
			result = ((float)(XValues.GetValue(physicalIndex,GlobalContext)));
			return result;
		}
		
		public virtual void SetYValue(long index, float value, IGlobalContext GlobalContext)
		{
			YValues.SetReal(index,((float)(value)),GlobalContext);
		}
		
		/// <summary>
		/// Does nothing outside ring mode. The first sample sets both indices to 0. Capacity 4
		/// (MaxIndex 3): four samples fill slots 0 to 3 with Start 0 and End 3. The fifth wraps End
		/// to 0 and moves Start to 1, overwriting slot 0. From then on both advance together, so
		/// the oldest pair is dropped each time.
		/// </summary>
		public virtual void AddSample(float xValue, float yValue, IGlobalContext GlobalContext)
		{
			if (IsRingMode) {
				if (((StartIndex < 0) & (EndIndex < 0))) {
					EndIndex = 0;
					StartIndex = 0;
				} else {
					if ((StartIndex <= EndIndex)) {
						EndIndex = EndIndex + 1;
						if ((EndIndex > MaxIndex)) {
							EndIndex = 0;
							StartIndex = 1;
						}
						
					} else {
						EndIndex = EndIndex + 1;
						StartIndex = StartIndex + 1;
						if ((StartIndex > MaxIndex)) {
							StartIndex = 0;
						}
						
					}
					
				}
				
				// X and Y are written at the same slot so that the two lists stay paired.
				XValues.SetReal(__ConversionFunctions.DINT_TO_UDINT(EndIndex),((float)(xValue)),GlobalContext);
				YValues.SetReal(__ConversionFunctions.DINT_TO_UDINT(EndIndex),((float)(yValue)),GlobalContext);
			}
			
		}
		
		/// <summary>
		/// Reserves the same capacity in both lists and sets MaxIndex to capacity - 1; StartIndex
		/// and EndIndex are left as they are.
		/// </summary>
		public virtual void Resize(long capacity, IGlobalContext GlobalContext)
		{
			XValues.Reserve(capacity,GlobalContext);
			YValues.Reserve(capacity,GlobalContext);
			MaxIndex = (((__ConversionFunctions.UDINT_TO_DINT(capacity)) - 1));
		}
		
		public virtual PlotVector GetDataPoint(long index, IGlobalContext GlobalContext)
		{
			PlotVector result = new PlotVector(GlobalContext);
			long physicalIndex = 0;
			physicalIndex = ((((MapIndex(index,GlobalContext)) & 4294967295))) & 4294967295;
			result.Y = ((float)(YValues.GetValue(physicalIndex,GlobalContext)));
			result.X = ((float)(XValues.GetValue(physicalIndex,GlobalContext)));
			return result;
		}
		
		/// <summary>
		/// Only a wrapped ring needs translation: logical index i becomes slot (i + StartIndex) mod
		/// capacity. Example with capacity 4, Start 2, End 1: logical 0 is slot 2, the oldest, and
		/// logical 3 is slot 1, the newest.
		/// </summary>
		public virtual long MapIndex(long index, IGlobalContext GlobalContext)
		{
			long result = 0;
			if (IsRingMode) {
				if ((StartIndex == EndIndex)) {
					result = ((index) & 4294967295);
				} else {
					if ((StartIndex < EndIndex)) {
						result = ((index) & 4294967295);
					} else {
						result = ((((__ConversionFunctions.DINT_TO_UDINT(((__ConversionFunctions.UDINT_TO_DINT(index) + StartIndex)) % (MaxIndex + 1))) & 4294967295)));
					}
					
				}
				
			} else {
				result = ((index) & 4294967295);
			}
			
			return result;
		}
		
		public virtual void OnDataChanged(IGlobalContext GlobalContext)
		{
		}
	}
}
