/*
 * Records one input event and later decides whether a new event continues it, and separately gates
 * periodic updates by elapsed time. Capture stores an accepted event's source, flags and sequence
 * in ElementSnapshot, and CanTrack then pairs the stored kind with the incoming one. Mouse pairs
 * are compared by position through IsWithinReach, akm/akn pairs by code through MatchesKey, and
 * KeyText pairs need no further check. UpdateRateGate needs Configure to set Source and
 * ThresholdMs before IsDue compares elapsed ticks against that threshold. Both classes reset
 * through constructor, Reset and __init in that order, and their deep copies build a fresh
 * instance and then fill it with __MOVE.
 */
using PELTELOR.ElreVia.VisuGenerated;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
    /// <summary>
    /// Kind, FirstCode and SecondCode keep the captured event's Source, Flags and Sequence, each
    /// cut to its low 32 bits; IsActive stays false until Capture accepts an event.
    /// </summary>
    public class ElementSnapshot
    {
        public long Kind;
        public long FirstCode;
        public long SecondCode;
        public bool IsActive;

        /// <summary>
        /// Routing through Reset means a new snapshot starts with every field zero and IsActive
        /// false.
        /// </summary>
        public ElementSnapshot(IGlobalContext GlobalContext)
        {
            Reset((bool)false, (bool)false, GlobalContext);
            return;
        }

        /* initializes this instance */
        public virtual void __init(IGlobalContext GlobalContext)
        {
            this.Kind = (long)(0L);
            this.FirstCode = (long)(0L);
            this.SecondCode = (long)(0L);
            this.IsActive = (bool)(false);
        }

        public virtual object __getDeepCopy(IGlobalContext GlobalContext)
        {
            // The fresh instance is overwritten field by field in __MOVE; all fields are value
            // types, so the copy shares no state with the original.
            ElementSnapshot __tmp = new ElementSnapshot(GlobalContext);
            __tmp.__MOVE((object)this, GlobalContext);
            return __tmp;
        }

        public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
        {
            // The direct cast throws InvalidCastException if obj is not an ElementSnapshot.
            ElementSnapshot __tmpStruct = (ElementSnapshot)obj;
            this.Kind = (long)(__tmpStruct.Kind);
            this.FirstCode = (long)(__tmpStruct.FirstCode);
            this.SecondCode = (long)(__tmpStruct.SecondCode);
            this.IsActive = (bool)(__tmpStruct.IsActive);
        }

        public virtual bool Reset(bool retain, bool cold, IGlobalContext GlobalContext)
        {
            // The retain and cold flags are ignored: every call re-initialises the fields and
            // returns false.
            __init(GlobalContext);
            bool __res = (bool)(false);
            return __res;
        }

        public virtual void Finish(IGlobalContext GlobalContext)
        {
        }

        public virtual bool MatchesKey(VisuEvent evt, IGlobalContext GlobalContext)
        {
            bool result = false;
            // Both codes must match exactly, and the stored codes hold only the low 32 bits of the
            // captured values, so an event with higher bits set in Flags or Sequence will not
            // match.
            result = (bool)(evt.Flags == this.FirstCode && evt.Sequence == this.SecondCode);
            return result;
        }

        public virtual bool IsNearbyPair(VisuEvent evt, IGlobalContext GlobalContext)
        {
            __GlobalContext __globalCtx = (__GlobalContext)GlobalContext;
            bool result = false;
            // Only a stored mouse-move paired with an incoming mouse-move qualifies, and position
            // then decides the result.
            if (this.Kind == __globalCtx.Cmpvisuhandler.EventKind.MouseMove && evt.Source == __globalCtx.Cmpvisuhandler.EventKind.MouseMove)
            {
                if (IsWithinReach(evt, GlobalContext))
                {
                    result = (bool)(true);
                }
            }
            return result;
        }

        public virtual bool CanTrack(VisuEvent evt, IGlobalContext GlobalContext)
        {
            __GlobalContext __globalCtx = (__GlobalContext)GlobalContext;
            bool result = false;
            // A snapshot that was never captured, or was cleared by a null event, never tracks
            // anything.
            if (!this.IsActive || (object)evt == __globalCtx.Visuelembase.Constants2.NullObject)
            {
                return result;
            }
            // Each branch lists the incoming kinds that may follow the stored kind. For example, a
            // stored MouseDown continues with MouseMove or MouseUp within reach, while a second
            // MouseDown falls through to the final check and yields false.
            if (this.Kind == __globalCtx.Cmpvisuhandler.EventKind.MouseDown)
            {
                if (evt.Source == __globalCtx.Cmpvisuhandler.EventKind.MouseMove || evt.Source == __globalCtx.Cmpvisuhandler.EventKind.MouseUp)
                {
                    result = IsWithinReach(evt, GlobalContext);
                    return result;
                }
            }
            else if (this.Kind == __globalCtx.Cmpvisuhandler.EventKind.MouseMove)
            {
                // For a stored move, any event that IsMouseEvent accepts is compared by position.
                if (__globalCtx.Visuelembase.IsMouseEvent(evt, GlobalContext))
                {
                    result = IsWithinReach(evt, GlobalContext);
                    return result;
                }
            }
            else if (this.Kind == __globalCtx.Cmpvisuhandler.EventKind.MouseUp)
            {
                if (evt.Source == __globalCtx.Cmpvisuhandler.EventKind.MouseMove || evt.Source == __globalCtx.Cmpvisuhandler.EventKind.MouseDown)
                {
                    result = IsWithinReach(evt, GlobalContext);
                    return result;
                }
            }
            else if (this.Kind == __globalCtx.Cmpvisuhandler.EventKind.akm)
            {
                // akm and akn accept each other and are compared by their codes rather than by
                // position.
                if (evt.Source == __globalCtx.Cmpvisuhandler.EventKind.akn)
                {
                    result = MatchesKey(evt, GlobalContext);
                    return result;
                }
            }
            else if (this.Kind == __globalCtx.Cmpvisuhandler.EventKind.akn)
            {
                if (evt.Source == __globalCtx.Cmpvisuhandler.EventKind.akm)
                {
                    result = MatchesKey(evt, GlobalContext);
                    return result;
                }
            }
            // This is reached only when no branch above returned. KeyText pairs with a stored akm
            // or akn, and a stored KeyText pairs with an incoming akm or akn, with no code check.
            if ((evt.Source == __globalCtx.Cmpvisuhandler.EventKind.KeyText && (this.Kind == __globalCtx.Cmpvisuhandler.EventKind.akm || this.Kind == __globalCtx.Cmpvisuhandler.EventKind.akn))
                || ((evt.Source == __globalCtx.Cmpvisuhandler.EventKind.akm || evt.Source == __globalCtx.Cmpvisuhandler.EventKind.akn) && this.Kind == __globalCtx.Cmpvisuhandler.EventKind.KeyText))
            {
                result = (bool)(true);
            }
            return result;
        }

        public virtual void Capture(VisuEvent evt, IGlobalContext GlobalContext)
        {
            __GlobalContext __globalCtx = (__GlobalContext)GlobalContext;
            bool accepted = false;
            // A null event clears IsActive but leaves Kind and both codes unchanged.
            if ((object)evt == __globalCtx.Visuelembase.Constants2.NullObject)
            {
                this.IsActive = (bool)(false);
            }
            else
            {
                // Acceptance is tried as mouse events first, then akm/akn, then KeyText; any other
                // source clears IsActive and keeps the previous fields.
                accepted = (bool)(__globalCtx.Visuelembase.IsMouseEvent(evt, GlobalContext));
                if (!accepted)
                {
                    accepted = (bool)(evt.Source == __globalCtx.Cmpvisuhandler.EventKind.akm || evt.Source == __globalCtx.Cmpvisuhandler.EventKind.akn);
                }
                if (!accepted)
                {
                    accepted = (bool)(evt.Source == __globalCtx.Cmpvisuhandler.EventKind.KeyText);
                }
                this.IsActive = accepted;
                if (accepted)
                {
                    // Masking to 32 bits means the stored values are never negative.
                    this.Kind = (long)(evt.Source & 4294967295L);
                    this.FirstCode = (long)(evt.Flags & 4294967295L);
                    this.SecondCode = (long)(evt.Sequence & 4294967295L);
                }
            }
        }

        public virtual bool IsWithinReach(VisuEvent evt, IGlobalContext GlobalContext)
        {
            __GlobalContext __globalCtx = (__GlobalContext)GlobalContext;
            bool result = false;
            // The tolerance is strict. With a stored point (10,10), an event at (12,8) gives
            // differences of 2 and 2, both below 3, so it is within reach; an event at (13,10)
            // gives 3 and is not.
            short tolerance = 3;
            cmpvisuhandler.VisuPoint eventPoint = __globalCtx.Visuelembase.GetEventPoint(evt, GlobalContext);
            // The stored point is derived from FirstCode through ext, so position matching depends
            // on what Capture put in FirstCode.
            cmpvisuhandler.VisuPoint storedPoint = __globalCtx.Visuelembase.ext(this.FirstCode, GlobalContext);
            result = (bool)((short)System.Math.Abs(eventPoint.X - storedPoint.X) < tolerance && (short)System.Math.Abs(eventPoint.Y - storedPoint.Y) < tolerance);
            return result;
        }
    }

    /// <summary>
    /// Holds the client data and a shortened update threshold so that IsDue can limit how often an
    /// update counts as due.
    /// </summary>
    public class UpdateRateGate
    {
        public ClientData2 Source;
        public bool HasExplicitRate;
        public bool IsTimed;
        public int ThresholdMs;
        public int RawRate;

        /// <summary>
        /// Construction resets every field, leaving Source null until Configure is called.
        /// </summary>
        public UpdateRateGate(IGlobalContext GlobalContext)
        {
            Reset((bool)false, (bool)false, GlobalContext);
            return;
        }

        /* initializes this instance */
        public virtual void __init(IGlobalContext GlobalContext)
        {
            this.Source = null;
            this.HasExplicitRate = (bool)(false);
            this.IsTimed = (bool)(false);
            this.ThresholdMs = (int)(0);
            this.RawRate = (int)(0);
        }

        public virtual object __getDeepCopy(IGlobalContext GlobalContext)
        {
            UpdateRateGate __tmp = new UpdateRateGate(GlobalContext);
            __tmp.__MOVE((object)this, GlobalContext);
            return __tmp;
        }

        public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
        {
            UpdateRateGate __tmpStruct = (UpdateRateGate)obj;
            // Source is copied by reference, so a copy and its original share the same
            // ClientData2.
            this.Source = __tmpStruct.Source;
            this.HasExplicitRate = (bool)(__tmpStruct.HasExplicitRate);
            this.IsTimed = (bool)(__tmpStruct.IsTimed);
            this.ThresholdMs = (int)(__tmpStruct.ThresholdMs);
            this.RawRate = (int)(__tmpStruct.RawRate);
        }

        public virtual bool Reset(bool retain, bool cold, IGlobalContext GlobalContext)
        {
            __init(GlobalContext);
            bool __res = (bool)(false);
            return __res;
        }

        public virtual bool ShouldSkip(IGlobalContext GlobalContext)
        {
            bool result = false;
            return result;
        }

        public virtual bool IsDue(IGlobalContext GlobalContext)
        {
            bool due = false;
            if (this.IsTimed && this.HasExplicitRate)
            {
                // Elapsed time is TickCount minus Source's LastUpdateTick, converted by
                // TIME_TO_DINT, and the update is due only when it is strictly above the
                // threshold: with ThresholdMs 190, an elapsed 190 is not due and 191 is. Source
                // must already be set by Configure.
                due = (bool)(__ConversionFunctions.TIME_TO_DINT(System.Environment.TickCount - this.Source.GlobalData.LastUpdateTick) > this.ThresholdMs);
            }
            else
            {
                // Unless both IsTimed and HasExplicitRate are set, every call reports due.
                due = (bool)(true);
            }
            return due;
        }

        public virtual void Finish(IGlobalContext GlobalContext)
        {
        }

        public virtual void SetExplicitRate(bool explicitRate, IGlobalContext GlobalContext)
        {
            __GlobalContext __globalCtx = (__GlobalContext)GlobalContext;
            this.HasExplicitRate = explicitRate;
            // HasExplicitRate is stored either way; the two log lines are written only when
            // explicitRate is false.
            if (!this.HasExplicitRate)
            {
                __globalCtx.Visuelembase.LogMessage(new __IecString(91, "Your runtime uses an explicit configuration of the update rate for the targetvisualization."), __globalCtx.Cmplog.EventFlags.FlagA, GlobalContext);
                __globalCtx.Visuelembase.LogMessage(new __IecString(98, "This prevents some optimizations and the configuration of the updaterate by the programming system"), __globalCtx.Cmplog.EventFlags.FlagA, GlobalContext);
            }
        }

        public virtual int GetRawRate(IGlobalContext GlobalContext)
        {
            int result = 0;
            int rate = 0;
            // The result is the low 16 bits of RawRate, so it always falls in 0..65535.
            rate = (int)(this.RawRate & 65535);
            result = (int)(rate & 65535);
            return result;
        }

        public virtual void Configure(ClientData2 clientData, long mode, IGlobalContext GlobalContext)
        {
            __GlobalContext __globalCtx = (__GlobalContext)GlobalContext;
            this.Source = clientData;
            // The threshold is read from the settings manager under UpdateRateMsKey, with
            // VariableNames.UpdateRateMs passed as the second argument.
            this.ThresholdMs = (int)(__globalCtx.Visuelembase.Commands.SettingsManager.GetDintValue(__globalCtx.Visuelembase.VariableNames.UpdateRateMsKey.GetString(), __globalCtx.Visuelembase.VariableNames.UpdateRateMs, GlobalContext));
            // Values above 100 lose 10 and smaller ones are scaled to 90% with integer division:
            // 200 becomes 190, 100 becomes 90, and 55 becomes 49.
            this.ThresholdMs = (int)(this.ThresholdMs > 100 ? this.ThresholdMs - 10 : this.ThresholdMs * 9 / 10);
        }

        public virtual bool SetRawRate(int rate, IGlobalContext GlobalContext)
        {
            bool result = false;
            // Only the low 16 bits are kept, so 70000 is stored as 4464; the method returns false
            // regardless.
            this.RawRate = (int)(rate & 65535);
            return result;
        }

        public virtual bool TryRefresh(IGlobalContext GlobalContext)
        {
            bool result = false;
            return result;
        }
    }
}
