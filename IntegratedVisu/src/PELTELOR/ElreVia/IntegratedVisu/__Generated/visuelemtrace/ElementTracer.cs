/*
 * Follows a segment whose ends change over successive calls and classifies how they move.
 * BeginTrace stores the first segment and sets State to 1. Each ContinueTrace stores a newer
 * segment in PreviousSpan. ComputeTraceState compares that segment with the first one and with the
 * one it saw on its previous call, updates the Out and EdgeCode fields, and returns 0, 1 or 2.
 * BeginTrace, ContinueTrace, ComputeTraceState and ReleaseOwner use one owner check, while
 * SetOwner and Reset change Owner without it.
 */
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace
{
	public class ElementTracer 
	{
		/// <summary>
		/// Low and high coordinates of CurrentSpan on each axis. Only ComputeTraceState writes
		/// them, and only on an axis where CurrentSpan and PreviousSpan run the same way.
		/// </summary>
		public short OutX1;
		public short OutX2;
		public short OutY1;
		public short OutY2;
		/// <summary>
		/// Position latched for each end. BeginTrace sets all four to NoEdge, and classification
		/// waits until none of them equals NoEdge.
		/// </summary>
		public short EdgeCodeX1;
		public short EdgeCodeX2;
		public short EdgeCodeY1;
		public short EdgeCodeY2;
		/// <summary>
		/// CurrentSpan holds the BeginTrace segment and PreviousSpan the newest ContinueTrace
		/// segment. LastSpan holds the PreviousSpan seen by the last ComputeTraceState call, or the
		/// BeginTrace segment before any such call.
		/// </summary>
		public Segment CurrentSpan;
		public Segment PreviousSpan;
		public Segment LastSpan;
		/// <summary>
		/// Direction each end had on the last ComputeTraceState call; the Hold fields below count
		/// the calls left before a reversed end latches.
		/// </summary>
		public bool ChangedX1;
		public bool ChangedX2;
		public bool ChangedY1;
		public bool ChangedY2;
		public short HoldX1;
		public short HoldX2;
		public short HoldY1;
		public short HoldY2;
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 Owner;
		/// <summary>
		/// 0 until BeginTrace sets it to 1. The first accepted ContinueTrace moves it to 2, and
		/// ReleaseOwner or Reset return it to 0.
		/// </summary>
		public short State;
		/// <summary>
		/// Raised by each accepted ContinueTrace and overwritten by SetCounter. BeginTrace,
		/// ReleaseOwner and Reset leave it alone.
		/// </summary>
		public short Counter;
		/// <summary>
		/// Marks an unlatched edge code. While it holds its initial -1, a real position of -1
		/// latched into an edge code reads the same as no edge.
		/// </summary>
		public short NoEdge;
		/// <summary>
		/// Steady calls a reversed end must wait before latching. At its initial 0, a reversal
		/// latches on the same call.
		/// </summary>
		public short Delay;
		/// <summary>
		/// A span must be strictly greater than this value, 10 by default, for ComputeTraceState to
		/// return 1.
		/// </summary>
		public short Threshold;
	
		public ElementTracer(IGlobalContext GlobalContext)
		{
			__GlobalContext __global = (__GlobalContext)GlobalContext;
			Initialize(false, false, GlobalContext);
		}
	
	
		public virtual void __init(IGlobalContext GlobalContext)
		{
			__GlobalContext __global = (__GlobalContext)GlobalContext;
			OutX1 = (short)0;
			OutX2 = (short)0;
			OutY1 = (short)0;
			OutY2 = (short)0;
			EdgeCodeX1 = (short)0;
			EdgeCodeX2 = (short)0;
			EdgeCodeY1 = (short)0;
			EdgeCodeY2 = (short)0;
			CurrentSpan = new Segment(GlobalContext);
			PreviousSpan = new Segment(GlobalContext);
			LastSpan = new Segment(GlobalContext);
			ChangedX1 = false;
			ChangedX2 = false;
			ChangedY1 = false;
			ChangedY2 = false;
			HoldX1 = (short)0;
			HoldX2 = (short)0;
			HoldY1 = (short)0;
			HoldY2 = (short)0;
			Owner = null;
			State = (short)0;
			Counter = (short)0;
			NoEdge = (short)-1;
			Delay = (short)0;
			Threshold = (short)10;
		}
	
	
		public virtual object __getDeepCopy(IGlobalContext GlobalContext)
		{
			__GlobalContext __global = (__GlobalContext)GlobalContext;
			ElementTracer __result = new ElementTracer(GlobalContext);
			__result.__MOVE(this, GlobalContext);
			return __result;
		}


		public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
		{
			ElementTracer other = (ElementTracer)obj;
			this.OutX1 = other.OutX1;
			this.OutX2 = other.OutX2;
			this.OutY1 = other.OutY1;
			this.OutY2 = other.OutY2;
			this.EdgeCodeX1 = other.EdgeCodeX1;
			this.EdgeCodeX2 = other.EdgeCodeX2;
			this.EdgeCodeY1 = other.EdgeCodeY1;
			this.EdgeCodeY2 = other.EdgeCodeY2;
			this.CurrentSpan = (Segment) other.CurrentSpan.__getDeepCopy(GlobalContext);
			this.PreviousSpan = (Segment) other.PreviousSpan.__getDeepCopy(GlobalContext);
			this.LastSpan = (Segment) other.LastSpan.__getDeepCopy(GlobalContext);
			this.ChangedX1 = other.ChangedX1;
			this.ChangedX2 = other.ChangedX2;
			this.ChangedY1 = other.ChangedY1;
			this.ChangedY2 = other.ChangedY2;
			this.HoldX1 = other.HoldX1;
			this.HoldX2 = other.HoldX2;
			this.HoldY1 = other.HoldY1;
			this.HoldY2 = other.HoldY2;
			this.Owner = other.Owner;
			this.State = other.State;
			this.Counter = other.Counter;
			this.NoEdge = other.NoEdge;
			this.Delay = other.Delay;
			this.Threshold = other.Threshold;
		}
	
	
		public virtual bool Initialize(bool retainFlag, bool copyFlag, IGlobalContext GlobalContext)
		{
			__init(GlobalContext);
			bool __result = false;
			return __result;
		}
	
	
		/// <summary>
		/// Clears Owner and State without the owner check that ReleaseOwner applies. Spans, edge
		/// codes and Counter are left as they were.
		/// </summary>
		public virtual void Reset(IGlobalContext GlobalContext)
		{
			__GlobalContext __global = (__GlobalContext)GlobalContext;
			Owner = null;
			State = (short)0;
		}

	
		/// <summary>
		/// Sets Owner with no check. BeginTrace does not take ownership, so apart from __MOVE this
		/// is the only method here that sets Owner to a given client.
		/// </summary>
		public virtual void SetOwner(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 client, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			Owner = client;
		}
	
	
		/// <summary>
		/// Outputs come in x1, y1, x2, y2 order, the same order GetEdgeCodes uses. They are 0 until
		/// a ComputeTraceState call writes them.
		/// </summary>
		public virtual void GetPositions(PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper x1, PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper y1, PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper x2, PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper y2, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			x1.value = OutX1;
			y1.value = OutY1;
			x2.value = OutX2;
			y2.value = OutY2;
		}
	
	
		/// <summary>
		/// Stores any value, negatives included, and always returns false.
		/// </summary>
		public virtual bool SetCounter(short value, IGlobalContext GlobalContext)
		{
			bool __result = false;
			Counter = value;
			return __result;
		}
	
	    public virtual short GetCounter(IGlobalContext GlobalContext)
		{
			short __result = (short)0;
			__result = Counter;
			return __result;
		}
	    
	
	    /// <summary>
	    /// Returns 0 if the owner check fails, State is 0, or an edge code is still NoEdge.
	    /// Otherwise it returns 1 or 2 as described below. State itself is only read here.
	    /// </summary>
	    public virtual short ComputeTraceState(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 client, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __global = (__GlobalContext)GlobalContext;
			short state = (short)0;
			short spanX = (short)0;
			short spanY = (short)0;
			bool movedX1 = false;
			bool movedX2 = false;
			bool movedY1 = false;
			bool movedY2 = false;
			short posX1 = (short)0;
			short posX2 = (short)0;
			short posY1 = (short)0;
			short posY2 = (short)0;
			bool hit = false;
			short delay = (short)0;

			delay = Delay;

			// The value in Visuelembase.Constants2.NullObject lets any client through, as does the current owner.
			if ((Owner == __global.Visuelembase.Constants2.NullObject || Owner == client) && State != (short)0)
			{

				// When both spans run low to high on X, the Out values come from CurrentSpan and
				// pos and span from PreviousSpan. For example, Current 10 to 40 and Previous 12 to
				// 50 give OutX 10 and 40, posX 12 and 50, and spanX 38. If the spans run opposite
				// ways, OutX keep their old values and posX and spanX stay 0.
				if (CurrentSpan.Start.Origin.X <= CurrentSpan.End.Origin.X)
				{
					if (PreviousSpan.Start.Origin.X <= PreviousSpan.End.Origin.X)
					{
						OutX1 = CurrentSpan.Start.Origin.X;
						OutX2 = CurrentSpan.End.Origin.X;
						posX1 = PreviousSpan.Start.Origin.X;
						posX2 = PreviousSpan.End.Origin.X;
						spanX = (short)(PreviousSpan.End.Origin.X - PreviousSpan.Start.Origin.X);
					}

				}
				else
				{
					// This branch is reached only when Start.X exceeds End.X. The ends are
					// swapped, so Current 40 to 10 and Previous 50 to 12 also give 10, 40, 12, 50
					// and 38.
					if (CurrentSpan.Start.Origin.X >= CurrentSpan.End.Origin.X)
					{
						if (PreviousSpan.Start.Origin.X >= PreviousSpan.End.Origin.X)
						{
							OutX1 = CurrentSpan.End.Origin.X;
							OutX2 = CurrentSpan.Start.Origin.X;
							posX1 = PreviousSpan.End.Origin.X;
							posX2 = PreviousSpan.Start.Origin.X;
							spanX = (short)(PreviousSpan.Start.Origin.X - PreviousSpan.End.Origin.X);
						}

					}
				}

				if (CurrentSpan.Start.Origin.Y <= CurrentSpan.End.Origin.Y)
				{
					if (PreviousSpan.Start.Origin.Y <= PreviousSpan.End.Origin.Y)
					{
						OutY1 = CurrentSpan.Start.Origin.Y;
						OutY2 = CurrentSpan.End.Origin.Y;
						posY1 = PreviousSpan.Start.Origin.Y;
						posY2 = PreviousSpan.End.Origin.Y;
						spanY = (short)(PreviousSpan.End.Origin.Y - PreviousSpan.Start.Origin.Y);
					}

				}
				else
				{
					if (CurrentSpan.Start.Origin.Y >= CurrentSpan.End.Origin.Y)
					{
						if (PreviousSpan.Start.Origin.Y >= PreviousSpan.End.Origin.Y)
						{
							OutY1 = CurrentSpan.End.Origin.Y;
							OutY2 = CurrentSpan.Start.Origin.Y;
							posY1 = PreviousSpan.End.Origin.Y;
							posY2 = PreviousSpan.Start.Origin.Y;
							spanY = (short)(PreviousSpan.Start.Origin.Y - PreviousSpan.End.Origin.Y);
						}

					}
				}


				// An end counts as moved when its PreviousSpan coordinate is at or below its
				// LastSpan coordinate. For example, start X 12 now and 15 before gives -3, so
				// movedX1 is true. The short operands are widened to int, so the subtraction
				// cannot overflow.
				movedX1 = PreviousSpan.Start.Origin.X - LastSpan.Start.Origin.X <= 0;
				movedX2 = PreviousSpan.End.Origin.X - LastSpan.End.Origin.X <= 0;
				movedY1 = PreviousSpan.Start.Origin.Y - LastSpan.Start.Origin.Y <= 0;
				movedY2 = PreviousSpan.End.Origin.Y - LastSpan.End.Origin.Y <= 0;
				// LastSpan takes a copy of PreviousSpan here, so the next call measures movement
				// from this segment rather than from the BeginTrace segment.
				LastSpan = (Segment) PreviousSpan.__getDeepCopy(GlobalContext);
				// On the first call after BeginTrace every edge code is NoEdge. The Changed flags
				// are therefore seeded from the current moves and the holds are cleared. As a
				// result, that call never counts as a reversal and each end latches its pos at
				// once.
				if (EdgeCodeX1 == NoEdge && EdgeCodeX2 == NoEdge && EdgeCodeY1 == NoEdge && EdgeCodeY2 == NoEdge)
				{

					ChangedX1 = movedX1;
					ChangedX2 = movedX2;
					ChangedY1 = movedY1;
					ChangedY2 = movedY2;
					HoldX1 = (short)0;
					HoldX2 = (short)0;
					HoldY1 = (short)0;
					HoldY2 = (short)0;

				}


				// A reversal restarts the hold at Delay, and a steady direction counts the hold
				// down by one per call before latching pos. With Delay 2, the reversal call sets
				// Hold to 2, the next two steady calls bring it to 0, and the third steady call
				// latches. Another reversal before then restarts the wait.
				if (ChangedX1 != movedX1)
				{

					ChangedX1 = movedX1;
					HoldX1 = delay;
					if (HoldX1 <= 0)
					{
						EdgeCodeX1 = posX1;
					}

				}
				else
				{
					if (HoldX1 <= 0)
					{
						EdgeCodeX1 = posX1;
					}
					else
					{
						HoldX1--;
					}
				}


				// The same hold-and-latch rule applies to X2 here and to Y1 and Y2 below.
				if (ChangedX2 != movedX2)
				{

					ChangedX2 = movedX2;
					HoldX2 = delay;
					if (HoldX2 <= 0)
					{
						EdgeCodeX2 = posX2;
					}

				}
				else
				{
					if (HoldX2 <= 0)
					{
						EdgeCodeX2 = posX2;
					}
					else
					{
						HoldX2--;
					}
				}


				if (ChangedY1 != movedY1)
				{

					ChangedY1 = movedY1;
					HoldY1 = delay;
					if (HoldY1 <= 0)
					{
						EdgeCodeY1 = posY1;
					}

				}
				else
				{
					if (HoldY1 <= 0)
					{
						EdgeCodeY1 = posY1;
					}
					else
					{
						HoldY1--;
					}
				}


				if (ChangedY2 != movedY2)
				{

					ChangedY2 = movedY2;
					HoldY2 = delay;
					if (HoldY2 <= 0)
					{
						EdgeCodeY2 = posY2;
					}

				}
				else
				{
					if (HoldY2 <= 0)
					{
						EdgeCodeY2 = posY2;
					}
					else
					{
						HoldY2--;
					}
				}


				// Classification needs all four edge codes latched. Until then the method returns
				// 0 even while a trace is active.
				if (EdgeCodeX1 != NoEdge && EdgeCodeX2 != NoEdge && EdgeCodeY1 != NoEdge && EdgeCodeY2 != NoEdge)
				{
					hit = false;

					// Opposite moves on one axis with a wide span give 1. For example, movedX1
					// true, movedX2 false and spanX 38 against Threshold 10.
					if (movedX1 && !movedX2 || !movedX1 && movedX2)
					{

						if (spanX > Threshold)
						{
							hit = true;
						}

					}

					if (movedY1 && !movedY2 || !movedY1 && movedY2)
					{

						if (spanY > Threshold)
						{
							hit = true;
						}

					}

					if (hit)
					{
						state = 1;
					}

					// Otherwise any axis whose two ends moved alike gives 2. The result stays 0
					// only when both axes have opposite moves and neither span exceeds Threshold.
					if (state != 1)
					{
						hit = false;

						if (movedX1 && movedX2 || !movedX1 && !movedX2)
						{
							hit = true;
						}

						if (movedY1 && movedY2 || !movedY1 && !movedY2)
						{
							hit = true;
						}

						if (hit)
						{
							state = 2;
						}

					}

				}

			}

			return state;
		}
    
	
		/// <summary>
		/// True only when the owner slot holds the value in Visuelembase.Constants2.NullObject and no trace is
		/// active.
		/// </summary>
		public virtual bool IsIdle(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __global = (__GlobalContext)GlobalContext;
			bool __result = false;
			__result = Owner == __global.Visuelembase.Constants2.NullObject && State == (short)0;
			return __result;
		}
    
	
	    /// <summary>
	    /// Clears Owner and State and returns true when the owner check passes. Otherwise it
	    /// changes nothing and returns false. Spans, edge codes and Counter are kept either way.
	    /// </summary>
	    public virtual bool ReleaseOwner(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 client, IGlobalContext GlobalContext)
		{
			__GlobalContext __global = (__GlobalContext)GlobalContext;
			bool __result = false;

			if (Owner == __global.Visuelembase.Constants2.NullObject || Owner == client)
			{

				Owner = null;
				State = (short)0;
				__result = true;

			}

			return __result;
		}
    
	
	    /// <summary>
	    /// Accepted only for a client that passes the owner check and only while State is not 0,
	    /// which means after BeginTrace. Otherwise it returns false and changes nothing.
	    /// </summary>
	    public virtual bool ContinueTrace(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 client, Segment segment, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __global = (__GlobalContext)GlobalContext;
			segment = (Segment) segment.__getDeepCopy(GlobalContext);
			bool __result = false;

			if ((Owner == __global.Visuelembase.Constants2.NullObject || Owner == client) && State != (short)0)
			{

				if (State == (short)1)
				{

					State = (short)2;

				}

				// PreviousSpan receives its own Segment object rather than the caller's.
				PreviousSpan = (Segment) segment.__getDeepCopy(GlobalContext);
				Counter++;
				__result = true;

			}

			return __result;
		}
		
		public virtual void Tick(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
		}
    
	
	    /// <summary>
	    /// Starts or restarts a trace for a client that passes the owner check, whatever State was;
	    /// otherwise it returns false. Owner, PreviousSpan and Counter stay unchanged, so a
	    /// PreviousSpan from an earlier trace remains until ContinueTrace replaces it.
	    /// </summary>
	    public virtual bool BeginTrace(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 client, Segment segment, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __global = (__GlobalContext)GlobalContext;
			segment = (Segment) segment.__getDeepCopy(GlobalContext);
			bool __result = false;

			if (Owner == __global.Visuelembase.Constants2.NullObject || Owner == client)
			{

				State = (short)1;
				EdgeCodeX1 = NoEdge;
				EdgeCodeX2 = NoEdge;
				EdgeCodeY1 = NoEdge;
				EdgeCodeY2 = NoEdge;
				CurrentSpan = (Segment) segment.__getDeepCopy(GlobalContext);
				LastSpan = (Segment) segment.__getDeepCopy(GlobalContext);
				__result = true;

			}

			return __result;
		}   
	
		
	    public virtual void GetEdgeCodes(PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper edgeX1, PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper edgeY1, PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper edgeX2, PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper edgeY2, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			edgeX1.value = EdgeCodeX1;
			edgeY1.value = EdgeCodeY1;
			edgeX2.value = EdgeCodeX2;
			edgeY2.value = EdgeCodeY2;
		}
	    
	}
	
}
