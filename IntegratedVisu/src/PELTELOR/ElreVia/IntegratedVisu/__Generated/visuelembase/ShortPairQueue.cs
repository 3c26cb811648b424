/*
 * Pairs left and right entries in two parallel short arrays indexed by TopIndex. PushLeft moves
 * TopIndex up before storing, while PushRight stores at TopIndex and then moves it down. Because
 * of this, a right entry lands in the slot of the most recent unmatched left entry, and TryRetire
 * clears a pair whose values agree. The Read methods hand slot values to a RenderTarget, and Clear
 * or __init restore the empty state.
 */
using System.Windows.Forms;
using System.Xml.Serialization;
using PELTELOR.ElreVia.VisuGenerated;
using PELTELOR.ElreVia.ConvertedIECCode;
using __Predefined = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase {
    public class ShortPairQueue 
    {
        public  bool Enabled;

        public  short LeftCount;

        public  short RightCount;

        /// <summary>
        /// -1 when no left entry is outstanding.
        /// </summary>
        public  short TopIndex;

        public  short Marker;

        /// <summary>
        /// TryRetire runs only when ThrottleValue &gt;= ThrottleLimit; at their initial 0 the check
        /// passes.
        /// </summary>
        public  short ThrottleValue;

        public  short ThrottleLimit;

        public  short[] LeftSlots;

        public  short[] RightSlots;

        public ShortPairQueue(IGlobalContext GlobalContext)
		{
			__GlobalContext thisContext = (__GlobalContext)GlobalContext;
			this.Prepare(false, false, GlobalContext);

		}
		
        public virtual void __init(IGlobalContext GlobalContext)
		{
			__GlobalContext thisContext = (__GlobalContext)GlobalContext;
			this.Enabled = true;
			this.LeftCount = 0;
			this.RightCount = 0;
			this.TopIndex = -1;
			this.Marker = 0;
			this.ThrottleValue = 0;
			this.ThrottleLimit = 0;
			// Both arrays are created through __CREATE_1 with dimension 39 and are not filled with
			// -1 here, unlike in Clear.
			this.LeftSlots = __Predefined.__ArrayCopy.__CREATE_1(new int[] { 39 } , GlobalContext);
			this.RightSlots = __Predefined.__ArrayCopy.__CREATE_1(new int[] { 39 } , GlobalContext);

		}

        public virtual object __getDeepCopy(IGlobalContext GlobalContext)
		{
			__GlobalContext thisContext = (__GlobalContext)GlobalContext;
			ShortPairQueue __getDeepCopyResult = new ShortPairQueue(GlobalContext);
			__getDeepCopyResult.__MOVE(this, GlobalContext);
			return __getDeepCopyResult;
		}

        /// <summary>
        /// Copies the scalars and moves the source's slot contents into this instance's existing
        /// arrays.
        /// </summary>
        public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
		{
			ShortPairQueue __tempCastObj = (ShortPairQueue)obj;
			this.Enabled = __tempCastObj.Enabled;
			this.LeftCount = __tempCastObj.LeftCount;
			this.RightCount = __tempCastObj.RightCount;
			this.TopIndex = __tempCastObj.TopIndex;
			this.Marker = __tempCastObj.Marker;
			this.ThrottleValue = __tempCastObj.ThrottleValue;
			this.ThrottleLimit = __tempCastObj.ThrottleLimit;
			__Predefined.__ArrayCopy.__MOVE(__tempCastObj.LeftSlots, this.LeftSlots, GlobalContext);
			__Predefined.__ArrayCopy.__MOVE(__tempCastObj.RightSlots, this.RightSlots, GlobalContext);
		}
		
        public virtual bool Prepare(bool initFlag, bool retainFlag, IGlobalContext GlobalContext)
		{
			this.__init(GlobalContext);
			bool result = false;
			return result;
		}
				
		/// <summary>
		/// Does nothing when both counts are 0. A count of 1 passes the single slot at start, and a
		/// larger count passes the whole array with start and count. A count of 0 or less returns
		/// false.
		/// </summary>
		public virtual bool ReadRightSlots(RenderTarget target, short start, short count, IGlobalContext GlobalContext)
		{
			bool result = false;
			if (!this.IsEmpty(GlobalContext))
			{
				if (count == 1)
				{
					result = target.coa(this.RightSlots[start], GlobalContext);
				}
				else
				{
					if (count > 1)
					{
						result = target.cvd(start, count, this.RightSlots, GlobalContext);
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Retires any matched pair before pushing, so the retire check sees the state left by the
		/// previous right push.
		/// </summary>
		public virtual bool AcceptLeft(RenderTarget target, short id, IGlobalContext GlobalContext)
		{
			bool result = false;
			this.TryRetire(GlobalContext);
			this.FlushSink(target, GlobalContext);
			this.PushLeft(id, GlobalContext);
			result = true;
			return result;
		}

		public virtual bool AcceptRight(RenderTarget target, short id, IGlobalContext GlobalContext)
		{
			bool result = false;
			this.PushRight(id, GlobalContext);
			this.TryRetire(GlobalContext);
			result = true;
			return result;
		}
				
		public virtual bool FlushSink(RenderTarget target, IGlobalContext GlobalContext)
		{
			bool result = false;
			return result;
		}
		
		/// <summary>
		/// TopIndex must be at least 0, meaning an unmatched left entry exists, or the store
		/// indexes outside the array.
		/// </summary>
		public virtual bool PushRight(short id, IGlobalContext GlobalContext)
		{
			bool result = false;
			this.RightSlots[TopIndex] = id;
			TopIndex--;
			this.RightCount++;
			return result;
		}
                                                        
		/// <summary>
		/// Marks slots 0 through MaxIndex * 2 inclusive as -1, so both arrays need more than
		/// MaxIndex * 2 elements.
		/// </summary>
		public virtual bool Clear(IGlobalContext GlobalContext)
		{
			__GlobalContext thisContext = (__GlobalContext)GlobalContext;
			bool result = false;
			short i = 0;
			this.Enabled = true;
			this.LeftCount = 0;
			this.RightCount = 0;
			this.ThrottleValue = 0;
			this.ThrottleLimit = 0;
			this.TopIndex = -1;
			this.Marker = 0;
			i = 0;
			while (i <= thisContext.Visuelembase.Constants.MaxIndex * 2)
			{
				this.LeftSlots[i] = -1;
				this.RightSlots[i] = -1;
				i++;
			}
			return result;
		}

        public virtual bool PushLeft(short id, IGlobalContext GlobalContext)
		{
			bool result = false;
			TopIndex++;
			this.LeftCount++;
			this.LeftSlots[TopIndex] = id;
			return result;
		}

        public virtual bool ReadLeftSlots(RenderTarget target, short start, short count, IGlobalContext GlobalContext)
		{
			bool result = false;
			if (!this.IsEmpty(GlobalContext))
			{
				if (count == 1)
				{
					result = target.cmz(this.LeftSlots[start], GlobalContext);
				}
				else
				{
					if (count > 1)
					{
						result = target.cvn(start, count, this.LeftSlots, GlobalContext);
					}
				}
			}
			return result;
		}
		
		public virtual bool SetEnabled(bool enabled, IGlobalContext GlobalContext)
		{
			bool result = false;
			this.Enabled = enabled;
			return result;
		}
				
		public virtual bool IsEmpty(IGlobalContext GlobalContext)
		{
			bool result = false;
			result = (LeftCount == 0) && (RightCount == 0);
			return result;
		}

		/// <summary>
		/// Checks the slot at TopIndex + RightCount. For example, after PushLeft(3), PushLeft(7)
		/// and PushRight(7), TopIndex is 0 and RightCount is 1, so slot 1 holds 7 on both sides and
		/// one pair is retired.
		/// </summary>
		public virtual bool TryRetire(IGlobalContext GlobalContext)
		{
			bool result = false;
			short i = 0;
			if ((this.ThrottleValue >= this.ThrottleLimit) && (LeftCount > 0) && (RightCount > 0))
			{
				i = (short)(this.TopIndex + this.RightCount);
				if (this.LeftSlots[i] == this.RightSlots[i])
				{
					this.LeftCount--;
					this.RightCount--;
					this.LeftSlots[i] = -1;
					this.RightSlots[i] = -1;
				}
			}
			return result;
		}

		public virtual bool CheckSink(RenderTarget target, IGlobalContext GlobalContext)
		{
			bool result = false;
			return result;
		}

        public virtual void Finish(IGlobalContext GlobalContext)
		{
		}
        
		public virtual bool PollSink(RenderTarget target, IGlobalContext GlobalContext)
		{
			bool result = false;
			return result;
		}
				
		public virtual bool GetEnabled(IGlobalContext GlobalContext)
		{
			bool result = false;
			bool i = false;
			i = Enabled;
			result = i;
			return result;
		}        
	}
}
